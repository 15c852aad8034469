/*
 * These tests pin the player rules: each starts a fresh scene through Play, sets player or static
 * fields directly, then passes a pickup, clicks or runs time, and asserts the state that follows.
 */
using UnityEngine;
using Xunit;

// The rules the jobs rest on.
public class RuleTests
{
	[Fact]
	public void LevelUp_ThresholdGrowsByIncrementTimesLevelOneLevelAPickup()
	{
		Player p = Play.Fly();
		// Between the asserted thresholds the gap grows by 2000 a level: 7000 to 11000 is 4000,
		// and 11000 to 17000 is 6000.
		p._score = 4950;
		Play.Pass(Play.dispenser._rings[0]);
		Assert.Equal((7000, 2), (p._scoreToLevel, p._level));
		p._score = 6950;
		Play.Pass(Play.dispenser._rings[0]);
		Assert.Equal((11000, 3), (p._scoreToLevel, p._level));
		// A score far past 11000 still gains only one level from the one pickup.
		p._score = 50000;
		Play.Pass(Play.dispenser._rings[0]);
		Assert.Equal((17000, 4), (p._scoreToLevel, p._level));
		Assert.Equal(13f, p._flySpeed);
	}

	[Fact]
	public void StreakLabel_ScalesWithStreakAboveTenAndCapsAtPointFour()
	{
		Player p = Play.Fly();
		// A streak of 10 gives a label scale of 0.2, and 40 is past the cap, so the scale holds at
		// 0.4.
		p._streak = 10;
		Play.Pass(Play.dispenser._rings[0]);
		Assert.Equal(0.2f, p._streakText.transform.localScale.x, 0.0001f);
		p._streak = 40;
		Play.Pass(Play.dispenser._rings[1]);
		Assert.Equal(0.4f, p._streakText.transform.localScale.x);
		Assert.Equal(0.4f, p._streakText.transform.localScale.y);
	}

	[Fact]
	public void TonePitch_NeverFallsBelowTheCurrentPitchAndStopsAtTheMax()
	{
		Player p = Play.Fly();
		// The pitch is set on the prefab, and Pass returns the spawned clone, which keeps 0.5.
		Play.dispenser._rings[2].audio.pitch = 0.5f;
		Assert.Equal(0.5f, Play.Pass(Play.dispenser._rings[2]).audio.pitch);
		p._streak = 39;
		Assert.Equal(1f, Play.Pass(Play.dispenser._rings[0]).audio.pitch);
	}

	[Fact]
	public void Shield_TriggerAloneRaisesItAndItCountsDownTenSeconds()
	{
		Player p = Play.Fly();
		Play.Pass(Play.dispenser._rings[2]);
		Engine.Frame();
		Assert.Equal(1, p._level);
		Assert.True(p.hasShield);
		Assert.Equal(10f, p.shieldCount);
		// After 4.5 seconds the count reads 6 rather than 5.5, and the stored value matches it.
		Engine.Run(4.5f);
		Assert.Equal(6f, p.shieldCount);
		Assert.Equal(6, PlayerPrefs.GetInt("run time shield time"));
		Engine.Run(5);
		// The shield is still up at 9.5 seconds and gone by 10.5.
		Assert.True(p.hasShield);
		Engine.Run(1);
		Assert.False(p.hasShield);
		Assert.Equal(0f, p.shieldCount);
	}

	[Fact]
	public void Hits_FourthLoadsTheDeadScene()
	{
		Player p = Play.Fly();
		for (int i = 0; i < 3; i++)
			Play.Hit(p);
		Assert.Equal(25, Player.Health);
		Assert.Equal("Game", Engine.Scene);
		Play.Hit(p);
		Assert.Equal("GameOver", Engine.Scene);
	}

	[Fact]
	public void TapToBreak_TapsInsideTheHitIntervalDealNoDamage()
	{
		Play.Scene("Break");
		Engine.Frame();
		DataCenter.hitIntervalTime = 0.5f;
		ObjectHP hp = Play.Find<ObjectHP>("Crate");
		Engine.Run(0.5f);
		Play.Click(400, 300);
		// The second click lands inside the 0.5 second interval, so only one 10 point hit counts.
		Play.Click(400, 300);
		Assert.Equal(90f, hp.currentHealth);
		Engine.Run(0.5f);
		Play.Click(400, 300);
		Assert.Equal(80f, hp.currentHealth);
		// The interval is a static field, so it is put back for the tests after this one.
		DataCenter.hitIntervalTime = 0;
	}

	[Fact]
	public void HighScore_StoredOnlyWhenBeatenOrTied()
	{
		Player p = Play.Fly();
		PlayerPrefs.SetInt("HighScore", 3000);
		PlayerPrefs.SetInt("BestStreak", 9);
		p._score = 2500;
		p._streak = 4;
		Engine.Frame();
		Application.LoadLevel("GameOver");
		Engine.Run(0.05f);
		Assert.Equal(3000, PlayerPrefs.GetInt("HighScore"));
		Assert.Equal(9, PlayerPrefs.GetInt("BestStreak"));
		Assert.True(Play.Drew("HighScore:3000"));
		Assert.True(Play.Drew("Highest Streak:9"));
	}

	[Fact]
	public void Tricks_NoneFromObstaclesThatPassTheFlightOutOfReach()
	{
		Play.Fly();
		Play.dispenser.gameObject.SetActive(true);
		// By the SteerTo mapping this points at (800, 600).
		Play.SteerTo(new Vector3(4, 2, 0));
		for (int i = 0; i < 60 * 90; i++)
		{
			Engine.Frame();
			Assert.False(Player.spinning || Player.vertingLeft || Player.vertingRight);
		}
	}
}
