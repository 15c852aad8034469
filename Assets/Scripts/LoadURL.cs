/*
 * Opens URLLink in the system browser as soon as the object starts.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadURL : MonoBehaviour
{
	public string URLLink;

	public LoadURL()
	{
		this.URLLink = "http://activeden.net/category/unity-3d";
	}

	public virtual void Start()
	{
		Application.OpenURL(this.URLLink);
	}
}
