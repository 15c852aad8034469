/*
 * Holds game-wide settings and progress flags as public static fields, so any script can read or
 * change them without holding a reference to an instance, and the values last for the whole run
 * rather than for one scene.
 */
using System;
using UnityEngine;

[Serializable]
public class DataCenter : MonoBehaviour
{
	/// <summary>
	/// Unity never serializes static fields, so none of these can be set in the Inspector. The
	/// initializers here are the only defaults, and they are not restored when a new scene loads.
	/// </summary>
	[NonSerialized]
	public static string contactURL = "http://www.studio.example/";

	[NonSerialized]
	public static string fanPageURL = "https://www.facebook.com/pages/Sample-Studio";

	[NonSerialized]
	public static float hitIntervalTime;

	[NonSerialized]
	public static int score;

	[NonSerialized]
	public static int damagePoint = 10;

	[NonSerialized]
	public static float updateTimer = 10f;

	[NonSerialized]
	public static float updateHP = 100f;

	[NonSerialized]
	public static int hitScore = 1000;

	[NonSerialized]
	public static int timeBonus;

	[NonSerialized]
	public static int hitSpeedBonus;

	[NonSerialized]
	public static int hitCounter;

	[NonSerialized]
	public static int bonusMultiplier = 10000;

	[NonSerialized]
	public static int levelBonus = 100000;

	[NonSerialized]
	public static float blinkingInterval = 0.65f;

	[NonSerialized]
	public static bool enableBreak = true;

	[NonSerialized]
	public static bool enableBlinking;

	[NonSerialized]
	public static bool enableGameOver;

	[NonSerialized]
	public static bool enableSpawnOnce = true;

	[NonSerialized]
	public static bool enableSpawnOnceB = true;

	[NonSerialized]
	public static bool allDestroyed;

	[NonSerialized]
	public static bool levelComplete;

	[NonSerialized]
	public static bool levelFail;

	[NonSerialized]
	public static bool enableCounting;

	[NonSerialized]
	public static Vector3 hitFinalPt;

	[NonSerialized]
	public static int yRotation;

	[NonSerialized]
	public static int updateLevel = 1;

	public DataCenter()
	{
	}
}
