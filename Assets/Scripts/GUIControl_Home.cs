/*
 * Draws the title screen each frame: a centered title image, a play button that loads the Game
 * scene and raises a flag to show a loading label, and a bottom button that opens
 * DataCenter.fanPageURL.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIControl_Home : MonoBehaviour
{
	public Texture2D gameTitle;
	public GUIStyle playBtn;
	public GUIStyle moreGamesBtn;
	public GUIStyle textStyle;
	private bool enableLoadingText;
	public virtual void Start()
	{
		enableLoadingText = false;
	}
	
	public virtual void OnGUI()
	{
		GUI.Label(new Rect(Screen.width / 2 - 128,96,256,128),gameTitle);
		if ( GUI.Button(new Rect(Screen.width / 2 - 64,Screen.height / 2 - 64,128,128),string.Empty,playBtn) )
		{
			enableLoadingText = true;
			Application.LoadLevel("Game");
		}
		if ( enableLoadingText )
		{
			GUI.Label(new Rect(Screen.width / 2 - 128,Screen.height / 2 + 82,256,64),"NOW LOADING...",textStyle);
		}
		if ( GUI.Button(new Rect(Screen.width / 2 - 64,Screen.height - 67,128,57),string.Empty,moreGamesBtn) )
		{
			Application.OpenURL(DataCenter.fanPageURL);
		}
	}
}
