/*
 * Drives the example's scenes one behaviour at a time. Each test starts through Play.Scene or
 * Play.Fly, advances time with Engine.Frame or Engine.Run, and feeds input through Play.Click,
 * Play.Press or Input. It then asserts on scene names, drawn text, captured console output and
 * component fields. Engine.Scene, Time.time, Player.Health, PlayerPrefs and DataCenter are static,
 * so tests that rely on them set the values they need before checking.
 */
using UnityEngine;
using Xunit;

// One test a job of shared/jobs.md, run through the example's scenes.
public class JobTests
{
	/// <summary>
	/// The +z axis: rotation * forward is the way a transform faces, which Looking compares with
	/// the direction to a target.
	/// </summary>
	static readonly Vector3 forward = new Vector3(0, 0, 1);

	[Fact]
	public void Logo_LoadsMenuAfterThreeSecondsOrAtOnceWhenTapped()
	{
		Play.Scene("Logo");
		// The logo is still up at 2.9 s and the menu is up at 3.1 s, so the timed switch must fall
		// between the two.
		Engine.Run(2.9f);
		Assert.Equal("Logo", Engine.Scene);
		Engine.Run(0.2f);
		Assert.Equal("menu", Engine.Scene);
		Play.Scene("Logo");
		Engine.Frame();
		// The second pass taps the screen centre after one frame, and the menu must load at once
		// without waiting out the timer.
		Play.Click(400, 300);
		Assert.Equal("menu", Engine.Scene);
	}

	[Fact]
	public void HomeMenu_PlayLoadsGameShowingLoadingAndMoreGamesOpensFanPage()
	{
		Play.Scene("menu");
		Engine.Frame();
		// Play.Output captures what the action prints, so a click near the top (400, 40) must
		// print exactly the fan page URL.
		Assert.Equal("OpenURL https://www.facebook.com/pages/Sample-Studio", Play.Output(() => Play.Click(400, 40)).Trim());
		Play.Click(400, 300);
		// The centre click must both draw the loading text and leave the Game scene loaded.
		Assert.True(Play.Drew("NOW LOADING..."));
		Assert.Equal("Game", Engine.Scene);
	}

	[Fact]
	public void MenuButtons_StartSurvivalStartMissionsAndFaceBook()
	{
		Play.Scene("menu");
		Engine.Frame();
		// The FaceBook button must print the same URL that DataCenter.fanPageURL holds.
		Assert.Equal("OpenURL " + DataCenter.fanPageURL, Play.Output(() => Play.Press("MainMenu", "FaceBook")).Trim());
		Play.Press("MainMenu", "StartMissions");
		Engine.Frame();
		Assert.Equal("Break", Engine.Scene);
		// StartMissions left for Break, so the menu is loaded again before StartSurvival is tried.
		Play.Scene("menu");
		Engine.Frame();
		Play.Press("MainMenu", "StartSurvival");
		Engine.Frame();
		Assert.Equal("Game", Engine.Scene);
	}

	[Fact]
	public void Pause_TimeFrozenAtStartUntilResumedAndFrozenAgainByStop()
	{
		Play.Scene("Game");
		Engine.Frame();
		// The game starts paused: a full second of Run leaves Time.time exactly where it was.
		float start = Time.time;
		Engine.Run(1);
		Assert.Equal(start, Time.time);
		Play.Press("Pause", "ResumeTime");
		Engine.Run(1);
		// Once resumed, one second of Run moves Time.time on by one second, within 0.01.
		Assert.Equal(start + 1, Time.time, 0.01f);
		Play.Press("Pause", "StopTime");
		Engine.Run(1);
		Assert.Equal(start + 1, Time.time, 0.01f);
	}

	[Fact]
	public void Steering_PlayerEasesToPointerWithinLimitsAfterControlDelay()
	{
		Play.Scene("Game");
		Engine.Frame();
		Play.Press("Pause", "ResumeTime");
		Player p = Play.Find<Player>("Player");
		ParticleSystem splash = Play.Find<ParticleSystem>("Splash");
		// The pointer is far to the right, and the asserts show its target clamped to x 4.
		Input.Point(900, 300);
		Engine.Run(1.9f);
		// After 1.9 s the target is already set while the player is still at x 0, so steering
		// starts between 1.9 and 2.1 s.
		Assert.Equal(4f, p._targetPos.x);
		Assert.Equal(0f, p.transform.position.x);
		Engine.Run(0.2f);
		// A z angle in 300 to 359.9 is a roll of -60 to -0.1 degrees, a lean while moving right.
		Assert.InRange(p.transform.localEulerAngles.z, 300f, 359.9f);
		Engine.Run(1);
		// One more second eases the player onto the clamped x 4, and the splash follows its x with
		// emission on.
		Assert.Equal(4f, p.transform.position.x, 0.01f);
		Assert.Equal(p.transform.position.x, splash.transform.position.x);
		Assert.True(splash.enableEmission);
	}

	[Fact]
	public void Spawning_DispensersAlternateStretchesByDistanceAndSpawnFromTheirLists()
	{
		Play.Scene("Game");
		Dispenser dispenser = Play.Find<Dispenser>("Dispenser");
		Engine.Frame();
		Play.Press("Pause", "ResumeTime");
		Input.Point(400, 600);
		// The side dispenser's first item, spawned on the first frame, is taken at once by the
		// player below it.
		HashSet<string> seen = new HashSet<string>(Engine.Live().Select(g => g.name));
		List<string> sections = new List<string>();
		// Each frame adds the live names to seen and logs dispenser._section only when it differs
		// from the last entry, so sections lists the stretches in order.
		for (int i = 0; i < 60 * 13; i++)
		{
			Engine.Frame();
			seen.UnionWith(Engine.Live().Select(g => g.name));
			if (sections.LastOrDefault() != dispenser._section)
				sections.Add(dispenser._section);
		}
		Assert.Equal(new[] { "rings", "obstacles", "rings" }, sections.Take(3));
		Assert.Contains(dispenser._rings, r => seen.Contains(r.name));
		Assert.Contains(dispenser._obstacles, o => seen.Contains(o.name));
		Assert.Contains("Item", seen);
		Assert.Contains("CannonBall", seen);
		// RemoveEmptyEntries drops the empty piece after the final newline, so four drawn lines
		// give four entries; the first spans x -4 to 4 at height 2, depth 40.
		string[] lines = Play.Output(dispenser.OnDrawGizmos).Split('\n', StringSplitOptions.RemoveEmptyEntries);
		Assert.Equal(4, lines.Length);
		Assert.Equal("DrawLine (-4.0, 2.0, 40.0) (4.0, 2.0, 40.0)", lines[0]);
	}

	[Fact]
	public void Ring_GrowsInScoresValueTimesStreakOnceAndLevelsUp()
	{
		Player p = Play.Fly();
		// 4950 sits just under the next level, so this ring's 100 points lift the score to 5050,
		// the level to 2 and the fly speed from 10 to 11.
		p._score = 4950;
		Transform ring = Play.Pass(Play.dispenser._rings[0]);
		Assert.Equal(5050f, p._score);
		Assert.Equal(2, p._streak);
		Assert.Equal(2, p._level);
		Assert.Equal(11f, p._flySpeed);
		Assert.NotNull(GameObject.Find("LevelUpText"));
		Assert.True(ring.localScale.x > 0.5f);
		Assert.False(ring.Find("Yellow").gameObject.active);
		Assert.True(ring.Find("Green").gameObject.active);
		Assert.Equal(0.1f, ring.audio.pitch, 0.001f);
		Assert.True(ring.audio.isPlaying);
		// A second later the score is still 5050, so the ring counted once, and the ring has moved
		// back past z -5.
		Engine.Run(1);
		Assert.Equal("2X", p._streakText.text);
		Assert.Equal(5050f, p._score);
		Assert.True(ring.position.z < -5);
	}

	[Fact]
	public void FlameRing_LevelUpThroughItLightsTheFlameForFiveSeconds()
	{
		Player p = Play.Fly();
		p._score = 4950;
		Transform flame = Play.Pass(Play.dispenser._rings[1]);
		Engine.Frame();
		Assert.Equal(5050f, p._score);
		Assert.Equal(2, p._level);
		Assert.True(p.myFlameObj.active);
		Assert.True(flame.Find("red").gameObject.active);
		Assert.False(flame.Find("white").gameObject.active);
		Engine.Run(4.9f);
		Assert.True(p.myFlameObj.active);
		Engine.Run(0.2f);
		Assert.False(p.myFlameObj.active);
		Assert.False(p.hasFlame);
		// Starting exactly at _scoreToLevel lets the next flame ring level up again, and the flame
		// must still burn 4.8 s after that pass.
		p._score = p._scoreToLevel;
		Play.Pass(Play.dispenser._rings[1]);
		Engine.Run(4.8f);
		Assert.True(p.myFlameObj.active);
	}

	[Fact]
	public void Shield_ScoresRaisesTheShieldAndNoHitHurtsWhileItLasts()
	{
		Player p = Play.Fly();
		p._score = 4950;
		// Without its `shield` trigger, so only the level up raises the shield.
		UnityEngine.Object.Destroy(Play.dispenser._rings[2].GetComponent<BoxCollider>());
		Engine.Frame();
		Transform pickup = Play.Pass(Play.dispenser._rings[2]);
		Engine.Frame();
		Assert.Equal(5050f, p._score);
		Assert.Equal(2, p._level);
		Assert.True(p.hasShield);
		Assert.True(p.shieldObj.active);
		Assert.True(pickup.Find("blue").gameObject.active);
		// While the shield is up, a hit leaves Health at 100; eight seconds later the shield
		// object is gone.
		Play.Hit(p);
		Assert.Equal(100, Player.Health);
		Engine.Run(8);
		Assert.False(p.shieldObj.active);
	}

	[Fact]
	public void Item_ScoresValueTimesStreakOnceWhenThePlayerComesInRange()
	{
		Player p = Play.Fly();
		p._streak = 3;
		// Steering to x 4 at height 2 keeps the player away from the spot where the side
		// dispenser's item appears.
		Play.SteerTo(new Vector3(4, 2, 0));
		Engine.Run(1);
		// The side dispenser's first spawn: an item at the player's depth, out of its reach.
		Play.side.gameObject.SetActive(true);
		Engine.Run(0.5f);
		Transform item = GameObject.Find("Item").transform;
		// The item is live but not yet taken, so the score is still 0.
		Assert.Equal(0f, p._score);
		Play.SteerTo(item.position);
		Engine.Run(1);
		// Reaching the item adds 300 with the streak at 3, raises the streak to 4 and destroys the
		// item, which then converts to false.
		Assert.Equal(300f, p._score);
		Assert.Equal(4, p._streak);
		Assert.False(item);
	}

	[Fact]
	public void Obstacle_HitCostsHealthResetsStreakShakesVibratesShowsHurtAndCrashes()
	{
		Player p = Play.Fly();
		p._streak = 5;
		// The rock is spawned at x 0, height 5 and depth 10; an _offset of 0 brings it onto the
		// player's line.
		Transform rock = Play.Spawn(Play.dispenser._obstacles[0], 0, 5, 10);
		rock.GetComponent<Obstacle>()._offset = 0;
		string output = Play.Output(() =>
		{
			// Up to 180 frames are run, stopping on the first frame that Health drops below 100.
			for (int i = 0; i < 180 && Player.Health == 100; i++)
				Engine.Frame();
		});
		Assert.Equal(0f, rock.position.y);
		Assert.True(rock.position.z < 2);
		// One hit costs 25 of 100 health and resets the streak to 1.
		Assert.Equal(75, Player.Health);
		Assert.Equal(1, p._streak);
		Assert.Contains("Vibrate", output);
		Assert.True(Camera.main.GetComponent<Shake>()._shake > 0.9f);
		Assert.True(p.GUI1.guiTexture.enabled);
		Assert.Equal("GUARD", p.animation.playing);
		// The crash effect is not yet playing at the hit but is playing 1.1 s later, so it starts
		// within that delay.
		Assert.False(p._crashEffect.isPlaying);
		Engine.Run(1.1f);
		Assert.True(p._crashEffect.isPlaying);
		Assert.True(p._crashEffect.audio.isPlaying);
		// By then the hurt overlay has begun to fade, and it is hidden by 4.2 s after the hit.
		Assert.True(p.GUI1.guiTexture.color.a < 1);
		Engine.Run(3.1f);
		Assert.False(p.GUI1.guiTexture.enabled);
	}

	[Fact]
	public void Tricks_SpinAndVertTriggersPlayTheirAnimationForOneSecondAndNeverHurt()
	{
		Player p = Play.Fly();
		string[] clips = { "spin", "leftVert", "rightVert" };
		for (int i = 0; i < 3; i++)
		{
			// Obstacles 1 to 3 are the spin, left and right vert triggers, taken in the same order
			// as clips.
			Play.Spawn(Play.dispenser._obstacles[i + 1], 0, 0, 3).GetComponent<Obstacle>()._offset = 0;
			// Up to 120 frames are run, stopping as soon as the expected clip starts.
			for (int f = 0; f < 120 && p.animation.playing != clips[i]; f++)
				Engine.Frame();
			Assert.Equal(clips[i], p.animation.playing);
			Engine.Run(0.9f);
			// The clip holds at 0.9 s and has given way to glide by 1.1 s, so each trick lasts
			// about one second.
			Assert.Equal(clips[i], p.animation.playing);
			Engine.Run(0.2f);
			Assert.Equal("glide", p.animation.playing);
		}
		Assert.Equal(100, Player.Health);
	}

	[Fact]
	public void Hud_TextsFollowTheRunAndStreakLabelShrinksBack()
	{
		Player p = Play.Fly();
		// The streak label starts enlarged at 0.3 so that the shrink can be measured.
		p._streakText.transform.localScale = new Vector3(0.3f, 0.3f, 1);
		p._score = 1234;
		p._streak = 7;
		Engine.Frame();
		Assert.Equal("1234", p._scoreText.text);
		// 10 is the starting fly speed; the ring test shows level 2 raising it to 11.
		Assert.Equal("10", p._speedText.text);
		Assert.Equal("7X", p._streakText.text);
		// One frame takes the scale from 0.3 to 0.295 on both axes, and a second of frames brings
		// it down to 0.1 or just above.
		Assert.Equal(0.295f, p._streakText.transform.localScale.x, 0.0001f);
		Assert.Equal(0.295f, p._streakText.transform.localScale.y, 0.0001f);
		Engine.Run(1);
		Assert.InRange(p._streakText.transform.localScale.x, 0.095f, 0.1f);
	}

	[Fact]
	public void GameOver_ShowsAndStoresTheRunAndItsButtonsWork()
	{
		Player p = Play.Fly();
		p._score = 2500;
		p._streak = 4;
		Engine.Frame();
		// GameOver is loaded straight after a frame, with the run's score and streak set on the
		// player.
		Application.LoadLevel("GameOver");
		Engine.Run(0.05f);
		Assert.True(Play.Drew("Your Score:2500"));
		Assert.True(Play.Drew("Your Best Streak:4"));
		// The screen shows the earlier best of 0, while PlayerPrefs already holds this run's 2500
		// and streak of 4.
		Assert.True(Play.Drew("HighScore:0"));
		Assert.Equal(2500, PlayerPrefs.GetInt("HighScore"));
		Assert.Equal(4, PlayerPrefs.GetInt("BestStreak"));
		// The buttons sit along the top: (768, 32) opens the studio site, (32, 32) returns to the
		// menu and (96, 32) restarts the game.
		Assert.Equal("OpenURL http://www.studio.example/", Play.Output(() => Play.Click(768, 32)).Trim());
		Play.Click(32, 32);
		Assert.Equal("menu", Engine.Scene);
		Application.LoadLevel("GameOver");
		Engine.Run(0.05f);
		Play.Click(96, 32);
		Assert.Equal("Game", Engine.Scene);
	}

	[Fact]
	public void TapToBreak_TapsDamageScoreAndSpawnEffectsUntilTheBoxBreaks()
	{
		Play.Scene("Break");
		Engine.Frame();
		// A zero interval lets taps count back to back, and allDestroyed starts false so that
		// breaking the crate can be seen to set it.
		DataCenter.hitIntervalTime = 0;
		DataCenter.allDestroyed = false;
		int score = DataCenter.score;
		GameObject crate = GameObject.Find("Crate");
		ObjectHP hp = crate.GetComponent<ObjectHP>();
		Play.Click(400, 300);
		Assert.Equal("default", crate.GetComponent<Animation>().playing);
		// One tap plays the crate's default clip, takes its health to 90 and adds 1000 to the
		// score.
		Assert.Equal(90f, hp.currentHealth);
		Assert.Equal(score + 1000, DataCenter.score);
		Assert.NotNull(GameObject.Find("HitFX"));
		Assert.NotNull(GameObject.Find("ScorePopup"));
		// Nine more taps break the crate and leave debris and a blast zone, and the blast zone is
		// gone within 0.1 s.
		for (int i = 0; i < 9; i++)
			Play.Click(400, 300);
		Assert.False(crate);
		Assert.True(DataCenter.allDestroyed);
		Assert.NotNull(GameObject.Find("Debris"));
		Assert.NotNull(GameObject.Find("BlastZone"));
		Engine.Run(0.1f);
		Assert.Null(GameObject.Find("BlastZone"));
	}

	[Fact]
	public void CannonBall_SplashesAtTheWaterGoesBelowItAndExplodesOnPlayerOrBall()
	{
		Play.Fly();
		// The side dispenser drops a ball straight onto the player below it.
		Play.side._section = "obstacles";
		// A large _changeSection keeps the dispenser on obstacles for the whole test.
		Play.side._changeSection = 100;
		Play.side.gameObject.SetActive(true);
		Engine.Run(1);
		// Within a second the first ball has exploded on the player without touching the water.
		Assert.Null(GameObject.Find("CannonBall"));
		Assert.NotNull(GameObject.Find("Explosion"));
		Assert.Null(GameObject.Find("WaterSplash"));
		// Its next ball, 60 units of flight later, misses the player steered aside.
		Play.SteerTo(new Vector3(4, 0, 0));
		Engine.Run(5.5f);
		Transform ball = GameObject.Find("CannonBall").transform;
		bool splashed = false;
		// Up to 90 frames are run while the ball lives, noting any frame on which a splash exists.
		for (int i = 0; i < 90 && ball; i++)
		{
			Engine.Frame();
			splashed |= GameObject.Find("WaterSplash") != null;
		}
		Assert.True(splashed);
		Assert.False(ball);
		// The destroyed ball's transform can still be read, and it had sunk to -2.5 or lower.
		Assert.True(ball.position.y <= -2.5f);
		Assert.Null(GameObject.Find("Explosion"));
		Transform prefab = Play.side._obstacles[0];
		// Two balls 0.2 apart vertically overlap at once, and each explodes on the other, giving
		// two explosions.
		Transform upper = Play.Spawn(prefab, -3, 1.2f, 0), lower = Play.Spawn(prefab, -3, 1, 0);
		Engine.Run(0.3f);
		Assert.False(upper || lower);
		Assert.Equal(2, Engine.Live().Count(g => g.name == "Explosion"));
	}

	[Fact]
	public void Walking_MovesByTheAxesOnTheGroundJumpsAndFalls()
	{
		Play.Scene("Walk");
		Engine.Run(1);
		Transform walker = GameObject.Find("Walker").transform;
		// After a second of settling the walker stands at height 1.
		Assert.Equal(1f, walker.position.y, 0.001f);
		Input.SetAxis("Horizontal", 1);
		Engine.Run(1);
		// Holding Horizontal at 1 for one second moves the walker to about x 6, within 0.15.
		Assert.Equal(6f, walker.position.x, 0.15f);
		Input.SetAxis("Horizontal", 0);
		Input.SetButton("Jump", true);
		// Jump is held for two frames and then released.
		Engine.Frame();
		Engine.Frame();
		Input.SetButton("Jump", false);
		Engine.Run(0.3f);
		Assert.True(walker.position.y > 2);
		Engine.Run(1.5f);
		// 0.3 s later the walker is above 2, and 1.5 s after that it has landed back at 1.
		Assert.Equal(1f, walker.position.y, 0.001f);
	}

	[Fact]
	public void Looking_SmoothLookAtEasesOrSnapsAndLookAtTargetFacesItsTarget()
	{
		Player p = Play.Fly();
		Transform cam = Camera.main.transform;
		// The distance between the camera's facing and the unit direction to the player; it is 0
		// when the camera aims straight at the player.
		float Off() => Vector3.Distance(cam.rotation * forward, (p.transform.position - cam.position).normalized);
		Assert.True(cam.GetComponent<Rigidbody>().freezeRotation);
		Input.Point(800, 600);
		Engine.Frame();
		// Moving the pointer moves the player, and on the first frame the smoothed camera lags
		// behind.
		Assert.True(Off() > 0.01f);
		Engine.Run(2);
		Assert.True(Off() < 0.01f);
		cam.GetComponent<SmoothLookAt>().smooth = false;
		Input.Point(0, 0);
		Engine.Frame();
		// With smoothing off, a single frame aims the camera within 0.001.
		Assert.True(Off() < 0.001f);
		Transform text = Play.Spawn(p._levelUpEffects[0], 3, 2, 5);
		Engine.Frame();
		// The level-up text faces along the line from (0, 2, -8) to itself, so it points away from
		// that spot.
		Assert.True(Vector3.Distance(text.rotation * forward, (text.position - new Vector3(0, 2, -8)).normalized) < 0.001f);
		LookAtTarget look = text.GetComponent<LookAtTarget>();
		look._targetTransform = p.transform;
		look.flipLook = false;
		Engine.Frame();
		// With flipLook off and the player as target, it turns to face the player instead.
		Assert.True(Vector3.Distance(text.rotation * forward, (p.transform.position - text.position).normalized) < 0.001f);
	}

	[Fact]
	public void Motion_AdSpinsFloatBobsMoveObjectEasesInOffsetScrollsShakeSettles()
	{
		Play.Scene("menu");
		Engine.Run(1);
		// One second in, the badge has turned 60 degrees about y.
		Assert.Equal(60f, GameObject.Find("Badge").transform.localEulerAngles.y, 0.5f);
		Transform cloud = GameObject.Find("Cloud").transform;
		Assert.Equal(MathF.Sin(Time.time), cloud.localPosition.y, 0.001f);
		// The cloud bobs as sin of time in height and 10 times sin of time in roll.
		Assert.Equal(10 * MathF.Sin(Time.time), cloud.localEulerAngles.z, 0.01f);
		Transform title = GameObject.Find("Title").transform;
		MoveObject move = title.GetComponent<MoveObject>();
		Engine.Run(1.1f);
		float y = title.position.y;
		Assert.InRange(y, 3.1f, 7.9f);
		// After 1.1 s more the title has settled between heights 3.1 and 7.9, its roll is 150
		// degrees per unit of distance from _enterPos, taken mod 360, and MoveObject has switched
		// itself off.
		Assert.Equal(Vector3.Distance(title.position, move._enterPos) * 150 % 360, title.localEulerAngles.z, 0.1f);
		Assert.False(move.enabled);
		Engine.Run(1);
		Assert.Equal(y, title.position.y);

		Play.Fly();
		// The water texture scrolls 0.1 units per second of Time.time along x.
		Assert.Equal(0.1f * Time.time, Play.Find<Renderer>("Water").material.mainTextureOffset.x, 0.001f);
		Transform cam = Camera.main.transform;
		Vector3 home = cam.position;
		cam.GetComponent<Shake>()._shake = 1;
		Engine.Frame();
		Assert.True(Vector3.Distance(home, cam.position) > 0);
		Engine.Run(1.1f);
		// A shake of 1 moves the camera on the next frame, and 1.1 s later it is back at exactly
		// the home position.
		Assert.Equal(0f, Vector3.Distance(home, cam.position));
	}

	[Fact]
	public void Lifetimes_DestoryTimedObjectDestructorAndDestroyAllRemoveTheirObjects()
	{
		Player p = Play.Fly();
		Transform text = Play.Spawn(p._levelUpEffects[0], 0, 2, 5);
		Transform blast = Play.Spawn(Play.side._obstacles[0].GetComponent<EnemyCannonBall>().explosionObject, 0, 5, 5);
		Transform smoke = blast.Find("Smoke");
		Engine.Run(0.9f);
		Assert.True(text && blast);
		Engine.Run(0.2f);
		// The text and the blast both outlive 0.9 s and are gone by 1.1 s.
		Assert.False(text || blast);
		Assert.True(smoke);
		// The blast's smoke is unparented before the blast goes, so it survives it and is itself
		// gone a second later.
		Assert.Null(smoke.parent);
		Engine.Run(1);
		Assert.False(smoke);
		// The Break scene's floor removes the crate's debris on landing, before its Destory timer.
		Play.Scene("Break");
		Engine.Frame();
		Play.Find<ObjectHP>("Crate").currentHealth = 0;
		Engine.Frame();
		Transform debris = GameObject.Find("Debris").transform;
		Engine.Run(0.5f);
		Assert.True(debris);
		Engine.Run(0.5f);
		// The debris is still there at 0.5 s and removed by 1 s.
		Assert.False(debris);
	}

	[Fact]
	public void FadeOut_FadesTheFirstOfGuiTextureGuiTextOrTextMesh()
	{
		Play.Scene("Break");
		Engine.Frame();
		DataCenter.hitIntervalTime = 0;
		GameObject both = new GameObject("Both"), text = new GameObject("Text");
		GUITexture texture = both.AddComponent<GUITexture>();
		// both holds a GUITexture and a GUIText, so only the first of them should fade; text has
		// only a GUIText.
		GUIText shadowed = both.AddComponent<GUIText>(), guiText = text.AddComponent<GUIText>();
		both.AddComponent<FadeOut>()._fadeoutSpeed = 1;
		text.AddComponent<FadeOut>()._fadeoutSpeed = 1;
		Play.Click(400, 300);
		TextMesh popup = Play.Find<TextMesh>("ScorePopup");
		// A fade speed of 1 takes alpha from 1 to 0.5 in half a second, within 0.02.
		Engine.Run(0.5f);
		Assert.Equal(0.5f, texture.color.a, 0.02f);
		Assert.Equal(1f, shadowed.material.color.a);
		Assert.Equal(0.5f, guiText.material.color.a, 0.02f);
		// The score popup fades as a TextMesh through its renderer's material colour.
		Assert.Equal(0.5f, popup.renderer.material.color.a, 0.02f);
	}

	[Fact]
	public void Navigation_LoadLevelLoadUrlLoadMenuAndExitButton()
	{
		string output = Play.Output(() =>
		{
			Play.Scene("moregames");
			Engine.Frame();
		});
		// Loading moregames prints its URL and returns to the menu on the first frame.
		Assert.Equal("OpenURL http://activeden.net/category/unity-3d", output.Trim());
		Assert.Equal("menu", Engine.Scene);
		Engine.Frame();
		Play.Click(140, 118);
		Assert.Equal("moregames", Engine.Scene);
		// Clicking at (140, 118) opens moregames with an exit button, and the next frame takes it
		// back to the menu.
		Assert.NotNull(GameObject.Find("ExitButton"));
		Engine.Frame();
		Assert.Equal("menu", Engine.Scene);
		Assert.Equal("Quit", Play.Output(() => Play.Click(660, 118)).Trim());
		// The button at (660, 118) prints Quit and sets Engine.Quitting.
		Assert.True(Engine.Quitting);
	}
}
