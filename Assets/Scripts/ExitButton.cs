/*
 * Survives scene loads and quits the application when its collider is clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class ExitButton : MonoBehaviour
{
	public virtual void Awake()
	{
		DontDestroyOnLoad(this.transform.gameObject);
	}

	public virtual void OnMouseDown()
	{
		Application.Quit();
	}
}
