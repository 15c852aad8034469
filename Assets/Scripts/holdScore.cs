/*
 * Survives scene loads and copies the player's score and Player.bestStreak into static fields each
 * frame, so other scenes can read them; Start resets currentScore to zero.
 */
using System;
using UnityEngine;

[Serializable]
public class holdScore : MonoBehaviour
{
	[NonSerialized]
	public static int currentScore;

	[NonSerialized]
	public static int currentStreak;

	[NonSerialized]
	public static int bestStreakScore;

	public Player player;

	public virtual void Awake()
	{
		UnityEngine.Object.DontDestroyOnLoad(this.transform.gameObject);
	}

	public virtual void Start()
	{
		if (currentScore != 0)
		{
			currentScore = 0;
		}
	}

	public virtual void Update()
	{
		// The float score is truncated to an int.
		currentScore = (int)player._score;
		bestStreakScore = Player.bestStreak;
	}
}
