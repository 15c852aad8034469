// The scenes the scripts expect, built as Unity's editor would hold them: objects, prefabs and the
// inspector's values for every field a script reads. Art is a blank placeholder (an empty GUIStyle,
// a texture with no image, components with nothing to draw).
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Each scene's place in this list is its build index: Application.LoadLevel(int) takes
	/// scenes[index], so 0 is Logo, 1 is menu and 6 is Walk. LoadLevel(string) matches names
	/// ignoring case. Engine.Reset clears this list, so Register has to run after Reset.
	/// </summary>
	public static void Register()
	{
		Engine.AddScene("Logo", Logo);
		Engine.AddScene("menu", Menu);
		Engine.AddScene("Game", Game);
		Engine.AddScene("GameOver", GameOver);
		Engine.AddScene("Break", Break);
		Engine.AddScene("moregames", MoreGames);
		Engine.AddScene("Walk", Walk);
	}

	/// <summary>
	/// The parent is set before the position, and Transform.position is a world position. So x, y
	/// and z place the object in the world, not relative to its parent. The children made under
	/// Player act as offsets only because the player stays at the origin while the scene is built.
	/// </summary>
	static GameObject Make(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent ? parent.transform : null;
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	/// <summary>
	/// Returns the object it was given, so a call can wrap Make and go on with it, as in
	/// Box(Make(...), 1).AddComponent&lt;...&gt;().
	/// </summary>
	static GameObject Box(GameObject g, float size, bool trigger = false)
	{
		BoxCollider box = g.AddComponent<BoxCollider>();
		box.size = new Vector3(size, size, size);
		box.isTrigger = trigger;
		return g;
	}

	/// <summary>
	/// Engine.Frame turns a click into OnMouseDown only through Camera.main, which looks for this
	/// tag. A scene that makes no camera here, such as GameOver or moregames, gets no OnMouseDown
	/// from clicks.
	/// </summary>
	static void MainCamera(float y, float z)
	{
		GameObject camera = Make("Main Camera", 0, y, z);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
	}

	/// <summary>
	/// Returns the TextMesh rather than the object, so callers reach the object through its
	/// gameObject to add scripts or to make it a prefab.
	/// </summary>
	static TextMesh Text(string name, string text, float x, float y, float z)
	{
		GameObject g = Make(name, x, y, z);
		g.AddComponent<Renderer>();
		TextMesh mesh = g.AddComponent<TextMesh>();
		mesh.text = text;
		return mesh;
	}

	// An effect that shows briefly: a particle burst removed after a while.
	static GameObject Burst(string name, float seconds)
	{
		GameObject g = Make(name);
		g.AddComponent<ParticleSystem>();
		g.AddComponent<Destory>().destroyTimer = seconds;
		// Once Engine.Prefab has taken the burst out of the scene, it appears in play only as
		// copies made by Instantiate.
		return Engine.Prefab(g);
	}

	static void Logo()
	{
		MainCamera(0, -10);
		GUIControl_Logo logo = Make("Logo").AddComponent<GUIControl_Logo>();
		logo.logo = new GUIStyle();
		logo.homeScene = "menu";
	}

	static void Menu()
	{
		MainCamera(0, -10);
		GUIControl_Home home = Make("GUI").AddComponent<GUIControl_Home>();
		home.gameTitle = new Texture2D();
		home.playBtn = new GUIStyle();
		home.moreGamesBtn = new GUIStyle();
		home.textStyle = new GUIStyle();
		mainMenuControl menu = Make("MainMenu").AddComponent<mainMenuControl>();
		// Startsurvival and Startmissions name the Game and Break scenes registered above.
		// Application.LoadLevel(string) looks a name up in that list; an unknown name prints a
		// message and leaves the scene as it is.
		menu.Startsurvival = "Game";
		menu.Startmissions = "Break";
		// Boxes the camera sees: at screen (660, 118) and (140, 118).
		Box(Make("ExitButton", 5, -3.5f, 0), 1).AddComponent<ExitButton>();
		Box(Make("MoreGames", -5, -3.5f, 0), 1).AddComponent<loadMenu>().levelname = "moregames";
		// The title starts at y 8, five units above its _enterPos of (0, 3, 0).
		Make("Title", 0, 8, 0).AddComponent<MoveObject>()._enterPos = new Vector3(0, 3, 0);
		Make("Cloud", -4, 2, 2).AddComponent<Float>();
		Make("Badge", 4, 2, 0).AddComponent<ad>();
	}

	// A pickup prefab with its two named looks and its tone.
	static GameObject Pickup<T>(string name, string before, string after) where T : MonoBehaviour, new()
	{
		GameObject g = Make(name);
		g.AddComponent<T>();
		// The pitch is set on the prefab's AudioSource, and Instantiate's copies clone component
		// fields, so every copied pickup starts with 0.05.
		g.AddComponent<AudioSource>().pitch = 0.05f;
		// Both look children sit at the pickup's origin, since the pickup itself is still at the
		// origin when they are made.
		Make(before, 0, 0, 0, g);
		Make(after, 0, 0, 0, g);
		return Engine.Prefab(g);
	}

	static Transform Obstacle<T>(string name, string tag) where T : MonoBehaviour, new()
	{
		// Every obstacle in the dispenser's list is a size-2 trigger box carrying Obstacle with
		// offset 3, a full 360 degrees of rotation and flip on. Only T and the tag tell them
		// apart.
		GameObject g = Box(Make(name), 2, true);
		g.tag = tag;
		Obstacle obstacle = g.AddComponent<Obstacle>();
		obstacle._offset = 3;
		obstacle._maxRotation = 360;
		obstacle._flip = true;
		// A rock is the Obstacle alone; a ramp carries its trick trigger beside it.
		if (!g.GetComponent<T>())
			g.AddComponent<T>();
		// Dispenser._obstacles holds Transforms, so the prefab's transform is returned instead of
		// the object.
		return Engine.Prefab(g).transform;
	}

	/// <summary>
	/// The prefabs come first, and each is taken out of the scene as it is finished. The player's
	/// effect arrays and both dispensers then point at those prefabs, while everything built after
	/// them stays in the scene.
	/// </summary>
	static void Game()
	{
		TextMesh levelUp = Text("LevelUpText", "LEVEL UP", 0, 2, 5);
		levelUp.gameObject.AddComponent<FadeOut>()._fadeoutSpeed = 1;
		levelUp.gameObject.AddComponent<Destory>().destroyTimer = 1;
		LookAtTarget look = levelUp.gameObject.AddComponent<LookAtTarget>();
		// (0, 2, -8) is exactly where MainCamera(2, -8) below puts the camera.
		look._targetPosition = new Vector3(0, 2, -8);
		look.flipLook = true;
		Engine.Prefab(levelUp.gameObject);
		TextMesh go = Text("GoText", "GO!", 0, 2, 5);
		go.gameObject.AddComponent<FadeOut>()._fadeoutSpeed = 1;
		// GoText gets TimedObjectDestructor with its default settings, while LevelUpText above is
		// removed by Destory after one second.
		go.gameObject.AddComponent<TimedObjectDestructor>();
		Engine.Prefab(go.gameObject);
		GameObject explosion = Make("Explosion");
		explosion.AddComponent<ParticleSystem>();
		TimedObjectDestructor blast = explosion.AddComponent<TimedObjectDestructor>();
		blast.detachChildren = true;
		// The explosion detaches its children, and this Smoke child carries its own two-second
		// Destory timer.
		Make("Smoke", 0, 0, 0, explosion).AddComponent<Destory>().destroyTimer = 2;
		Engine.Prefab(explosion);

		GameObject ring = Pickup<Ring>("Ring", "Yellow", "Green");
		// The offsets are set on the prefab, so every copy of a ring, flame ring, shield or item
		// starts with 2 for both.
		ring.GetComponent<Ring>()._offsetX = 2;
		ring.GetComponent<Ring>()._offsetY = 2;
		GameObject flame = Pickup<flameTrigger>("FlameRing", "white", "red");
		flame.GetComponent<flameTrigger>()._offsetX = 2;
		flame.GetComponent<flameTrigger>()._offsetY = 2;
		// Of the pickups, only the shield gets a collider, a size-1 trigger, and the shield tag.
		// The rings and the item have none.
		GameObject shieldPickup = Box(Pickup<shield>("Shield", "pink", "blue"), 1, true);
		shieldPickup.tag = "shield";
		shieldPickup.GetComponent<shield>()._offsetX = 2;
		shieldPickup.GetComponent<shield>()._offsetY = 2;
		Item item = Make("Item").AddComponent<Item>();
		item._offsetX = 2;
		item._offsetY = 2;
		Engine.Prefab(item.gameObject);
		// A solid half-unit box with a Rigidbody, so the ball can fall and collide. The explosion
		// prefab from above is its explosionObject.
		GameObject ball = Box(Make("CannonBall"), 0.5f);
		ball.AddComponent<Rigidbody>();
		EnemyCannonBall cannonBall = ball.AddComponent<EnemyCannonBall>();
		cannonBall.WaterSplashObject = Burst("WaterSplash", 1);
		cannonBall.explosionObject = explosion.transform;
		Engine.Prefab(ball);

		// The camera must exist before Camera.main is used further down. It sits two units up and
		// eight back from the player at the origin.
		MainCamera(2, -8);
		// A solid box: obstacles and the shield carry triggers, and a cannon ball collides with it.
		GameObject player = Box(Make("Player"), 1);
		player.tag = "Player";
		player.AddComponent<Animation>();
		player.AddComponent<ControlsMouse>();
		Player p = player.AddComponent<Player>();
		p.deadScene = "GameOver";
		p.displayFor = 1;
		p._flySpeed = 10;
		p._controlEffects = new[] { go.transform };
		p._levelUpEffects = new[] { levelUp.transform };
		p.GUI1 = Make("HurtOverlay");
		p.GUI1.AddComponent<GUITexture>();
		p.shieldObj = Make("ShieldBubble", 0, 0, 0, player);
		p.myFlameObj = Make("Flame", 0, 0, 0, player);
		// The boost trail sits one unit behind the player on z, and the array holds its transform.
		p._boost = new[] { Make("Boost", 0, 0, -1, player).transform };
		p._boost[0].gameObject.AddComponent<ParticleSystem>();
		p._crashEffect = Make("Crash").AddComponent<ParticleSystem>();
		p._crashEffect.gameObject.AddComponent<AudioSource>();
		p._splashEffect = Make("Splash", 0, -1.5f, 0).AddComponent<ParticleSystem>();
		p._scoreText = Text("ScoreText", "0", -3, 4, 5);
		p._speedText = Text("SpeedText", "0", 3, 4, 5);
		p._streakText = Text("StreakText", "1X", 0, 4, 5);
		Make("ScoreHolder").AddComponent<holdScore>().player = p;
		// These three components go onto whatever Camera.main returns, which is the camera made
		// above through its MainCamera tag.
		Camera.main.gameObject.AddComponent<Shake>();
		Camera.main.gameObject.AddComponent<Rigidbody>().useGravity = false;
		Camera.main.gameObject.AddComponent<SmoothLookAt>().target = player.transform;
		// The water lies at y -1.5, the same height as the Splash effect.
		Make("Water", 0, -1.5f, 0).AddComponent<Offset>().gameObject.AddComponent<Renderer>();

		// The dispenser sits 40 units ahead on z. Its limits of 4 and 2 match the ±4 by ±2 area
		// onto which ControlsMouse maps the pointer.
		Dispenser dispenser = Make("Dispenser", 0, 0, 40).AddComponent<Dispenser>();
		// Only the rock is Untagged; the three ramps share the spin tag.
		dispenser._obstacles = new[] { Obstacle<Obstacle>("Rock", "Untagged"), Obstacle<spinTrigger>("SpinRamp", "spin"), Obstacle<leftVertTrigger>("LeftRamp", "spin"), Obstacle<rightVertTrig>("RightRamp", "spin") };
		dispenser._rings = new[] { ring.transform, flame.transform, shieldPickup.transform };
		dispenser._obstaclesRate = 10;
		dispenser._LimitHorizontal = 4;
		dispenser._LimitVertical = 2;
		// Above the flight at the player's depth: its items sit where the player steers onto them, and
		// its balls fall straight down onto the player or past it into the water.
		sideDispencer side = Make("SideDispencer", 0, 4, 0).AddComponent<sideDispencer>();
		side._obstacles = new[] { ball.transform };
		side._rings = new[] { item.transform };
		side._obstaclesRate = 10;
		side._LimitHorizontal = 4;
		side._LimitVertical = 2;
		Make("LevelController").AddComponent<LevelController>();
		Make("Pause").AddComponent<timeStoper>();
	}

	static void GameOver()
	{
		// No object is tagged MainCamera in this scene, so Engine.Frame sends no OnMouseDown here.
		// Every style is a blank GUIStyle.
		GUIControl gui = Make("GUI").AddComponent<GUIControl>();
		gui.contactIcon = new GUIStyle();
		gui.replayBtn = new GUIStyle();
		gui.homeBtn = new GUIStyle();
		gui.moreGamesBtn = new GUIStyle();
		gui.textStyle = new GUIStyle();
		gui.textBlueStyle = new GUIStyle();
	}

	static void Break()
	{
		MainCamera(0, -10);
		TapToBreak tap = Make("Breaker").AddComponent<TapToBreak>();
		tap.hitFX = Burst("HitFX", 0.5f);
		// The popup's text is fixed when the scene is built, from the value DataCenter.hitScore
		// has at that moment.
		TextMesh popup = Text("ScorePopup", "+" + DataCenter.hitScore, 0, 0, 0);
		popup.gameObject.AddComponent<FadeOut>()._fadeoutSpeed = 1;
		popup.gameObject.AddComponent<Destory>().destroyTimer = 1;
		tap.scoreVFX = Engine.Prefab(popup.gameObject);
		GameObject crate = Box(Make("Crate"), 2);
		crate.tag = "breakable";
		crate.AddComponent<Animation>();
		ObjectHP hp = crate.AddComponent<ObjectHP>();
		GameObject debris = Box(Make("Debris"), 1);
		debris.AddComponent<Rigidbody>();
		debris.AddComponent<Destory>();
		// The debris prefab is a solid box with a Rigidbody and Destory with its default timer.
		// The explosion collider below is a size-3 trigger box.
		hp.ragdoll = Engine.Prefab(debris);
		hp.explosionCollider = Engine.Prefab(Box(Make("BlastZone"), 3, true));
		// A floor under the crate that removes the debris on landing.
		GameObject floor = Make("Floor", 0, -3, 0);
		// A 20 by 1 by 20 box centred at y -3, so its top is at y -2.5, below the crate.
		floor.AddComponent<BoxCollider>().size = new Vector3(20, 1, 20);
		floor.AddComponent<destroyAll>();
	}

	static void MoreGames()
	{
		Make("Link").AddComponent<LoadURL>();
		// _level 1 is the menu scene, the second one added in Register.
		Make("Back").AddComponent<LoadLevel>()._level = 1;
	}

	static void Walk()
	{
		MainCamera(3, -10);
		// The ground box is centred at y -0.5 with height 1, so its top is at y 0, and the walker
		// starts two units above it.
		Make("Ground", 0, -0.5f, 0).AddComponent<BoxCollider>().size = new Vector3(20, 1, 20);
		GameObject walker = Make("Walker", 0, 2, 0);
		walker.AddComponent<CharacterController>();
		walker.AddComponent<FPSWalker>();
	}
}
