/*
 * Shows the end-of-round results screen. On Start it loads the stored best score and best streak
 * from PlayerPrefs, and it overwrites either one when the round just played matches or beats it.
 * OnGUI then draws the round figures and the best figures each frame, along with contact, home and
 * replay buttons.
 */
using System;
using UnityEngine;

[Serializable]
public class GUIControl : MonoBehaviour
{
	public Texture2D clockIcon;
	public Texture2D hpIcon;
	public Texture2D levelCompleteTitle;
	public Texture2D levelFailTitle;
	public Texture2D levelFailTitle2;
	public Texture2D playerTitle1;
	public Texture2D playerTitle2;
	public Texture2D playerTitle3;
	public GUIStyle contactIcon;
	public GUIStyle replayBtn;
	public GUIStyle homeBtn;
	public GUIStyle moreGamesBtn;
	public GUIStyle textStyle;
	public GUIStyle textBlueStyle;
	public int bestScore;
	public int bestStreak;
	public virtual void Start()
	{
		// GetInt yields 0 when the key is absent, so on a first run any non-negative result is
		// stored. Both bests are read before being written, so the labels show the value saved
		// before this round even when it was just beaten.
		bestScore = PlayerPrefs.GetInt("HighScore");
		bestStreak = PlayerPrefs.GetInt("BestStreak");
		if ( PlayerPrefs.HasKey ( "HighScore" ) )
		{
			Debug.Log("has hiscore variablein player prefs");
		}
		if ( holdScore.currentScore >= bestScore )
		{
			PlayerPrefs.SetInt("HighScore",holdScore.currentScore);
		}
		if ( PlayerPrefs.HasKey ( "BestStreak" ) )
		{
			Debug.Log("has best streak variablein player prefs");
		}
		if ( holdScore.bestStreakScore >= bestStreak )
		{
			PlayerPrefs.SetInt("BestStreak",holdScore.bestStreakScore);
		}
	}
	
	public virtual void OnGUI()
	{
		if ( GUI.Button(new Rect(Screen.width - 64,Screen.height - 64,64,64),string.Empty,contactIcon) )
		{
			Application.OpenURL(DataCenter.contactURL);
		}
		if ( GUI.Button(new Rect(64,Screen.height - 64,64,64),string.Empty,replayBtn) )
		{
			Application.LoadLevel("Game");
		}
		if ( GUI.Button(new Rect(0,Screen.height - 64,64,64),string.Empty,homeBtn) )
		{
			Application.LoadLevel("menu");
		}
		// The four labels sit 32 pixels apart from y 128 to 224, in a 300-wide column starting 160
		// left of center; "Your Best Streak" is drawn at 192, above "Highest Streak" at 224.
		GUI.Label(new Rect(Screen.width / 2 - 160,128,300,64),string.Format("Your Score:{0}",holdScore.currentScore),textStyle);
		GUI.Label(new Rect(Screen.width / 2 - 160,160,300,64),string.Format("HighScore:{0}",bestScore),textStyle);
		GUI.Label(new Rect(Screen.width / 2 - 160,224,300,64),string.Format("Highest Streak:{0}",bestStreak),textStyle);
		GUI.Label(new Rect(Screen.width / 2 - 160,192,300,64),string.Format("Your Best Streak:{0}",holdScore.bestStreakScore),textStyle);
		// A second, larger replay button is centered horizontally with its top at y 296 (128 +
		// 168).
		if ( GUI.Button(new Rect(Screen.width / 2 - 64,128 + 168,128,128),string.Empty,replayBtn) )
		{
			Application.LoadLevel("Game");
		}
	}
}
