/*
 * A mouse click on this object's collider loads the scene named in levelname.
 */
using System;
using UnityEngine;

[Serializable]
public class loadMenu : MonoBehaviour
{
	public string levelname;

	public virtual void OnMouseDown()
	{
		Application.LoadLevel(levelname);
	}
}
