/*
 * Splash screen: clicking the logo loads homeScene at once, and a coroutine started in Start loads
 * it anyway after three seconds, whichever comes first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class GUIControl_Logo : MonoBehaviour
{
	public GUIStyle logo;
	public string homeScene;
	public virtual void Start()
	{
		StartCoroutine_Auto(WaitSec());
	}
	
	public virtual void OnGUI()
	{
		if ( GUI.Button(new Rect(Screen.width / 2 - 128,Screen.height / 2 - 128,256,256),string.Empty,logo) )
		{
			Application.LoadLevel(homeScene);
		}
	}
	
	public virtual IEnumerator WaitSec()
	{
		yield return new WaitForSeconds(3);
		Application.LoadLevel(homeScene);
	}
}
