using UnityEngine;
using Xunit;

// The engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Runs the example's scenes through the engine stand-in, as the host does.
static class Play
{
	public static Dispenser dispenser;

	public static sideDispencer side;

	public static void Scene(string name)
	{
		Engine.Reset();
		Scenes.Register();
		Engine.Load(name);
	}

	// The Game scene resumed and past the control delay. The dispensers are off, so only what a
	// test spawns or turns on comes at the player.
	public static Player Fly()
	{
		Scene("Game");
		dispenser = Find<Dispenser>("Dispenser");
		side = Find<sideDispencer>("SideDispencer");
		dispenser.gameObject.SetActive(false);
		side.gameObject.SetActive(false);
		Engine.Frame();
		Press("Pause", "ResumeTime");
		Engine.Run(2.1f);
		return Find<Player>("Player");
	}

	public static T Find<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	public static void Press(string name, string method) => Engine.SendAll(GameObject.Find(name), method);

	public static void Click(float x, float y)
	{
		Input.Press(x, y);
		Engine.Frame();
	}

	public static Transform Spawn(Transform prefab, float x, float y, float z) => (Transform)UnityEngine.Object.Instantiate(prefab, new Vector3(x, y, z), Quaternion.identity);

	// Points where ControlsMouse sends the player to p.
	public static void SteerTo(Vector3 p) => Input.Point((p.x / 4 + 1) * 400, (p.y / 2 + 1) * 300);

	// Spawns a pickup ahead as a dispenser does, steers onto it and flies until it scores.
	public static Transform Pass(Transform prefab)
	{
		Player p = Find<Player>("Player");
		int streak = p._streak;
		Transform pickup = Spawn(prefab, 0, 0, 10);
		Engine.Frame();
		SteerTo(pickup.position);
		for (int i = 0; i < 120 && p._streak == streak; i++)
			Engine.Frame();
		return pickup;
	}

	// A rock flown straight at the player, and time for the hurt to pass.
	public static void Hit(Player p)
	{
		Transform rock = Spawn(dispenser._obstacles[0], p.transform.position.x, 0, 3);
		rock.GetComponent<Obstacle>()._offset = 0;
		Engine.Run(2.2f);
	}

	public static string Output(Action run)
	{
		StringWriter written = new StringWriter();
		TextWriter was = Console.Out;
		Console.SetOut(written);
		try
		{
			run();
		}
		finally
		{
			Console.SetOut(was);
		}
		return written.ToString();
	}

	public static bool Drew(string text) => Engine.Drawn.Any(d => d.EndsWith(text));
}
