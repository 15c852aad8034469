// Stand-in for the Unity engine: the frame loop, scenes, messages, coroutines and destruction that
// Unity runs behind the scripts, kept plain (shared/engine.md). The host (example/) registers the
// scenes and drives the frames through Engine. Not Unity's code.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		sealed class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator steps;
			public double resumeAt;
			public int afterFrame;
		}

		// The scene's objects, children included; prefabs are not in it.
		internal static readonly List<GameObject> objects = new List<GameObject>();

		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();

		static readonly List<Routine> routines = new List<Routine>();

		static readonly List<(Object target, double at)> doomed = new List<(Object, double)>();

		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		static string requestedScene;

		static int frame;

		internal static double now;

		internal static List<string> drawing = new List<string>();

		public static string Scene { get; private set; }

		// What OnGUI drew in the last frame.
		public static List<string> Drawn { get; private set; } = new List<string>();

		public static bool Quitting { get; internal set; }

		public static IEnumerable<GameObject> Live() => objects.Where(g => g.activeInHierarchy).ToArray();

		// Clears objects, scenes, time, input and prefs, for a fresh run.
		public static void Reset()
		{
			foreach (GameObject g in objects.ToArray())
				DestroyNow(g);
			scenes.Clear();
			routines.Clear();
			doomed.Clear();
			Physics.touching.Clear();
			PlayerPrefs.values.Clear();
			requestedScene = Scene = null;
			Quitting = false;
			now = 0;
			Time.timeScale = 1;
			Time.deltaTime = 0;
			Input.mousePosition = new Vector3(Screen.width / 2, Screen.height / 2, 0);
			Input.axes.Clear();
			Input.buttons.Clear();
			// A fixed seed makes every run draw the same sequence of numbers, whereas Unity seeds
			// its generator differently each run.
			Random.source = new System.Random(1);
		}

		public static void AddScene(string name, Action build) => scenes.Add((name, build));

		internal static int SceneIndex(string name) => scenes.FindIndex(s => string.Equals(s.name, name, StringComparison.OrdinalIgnoreCase));

		public static void Load(string name)
		{
			RequestScene(SceneIndex(name), name);
			LoadRequested();
		}

		internal static void RequestScene(int index, object asked)
		{
			if (index < 0 || index >= scenes.Count)
				Console.WriteLine("LoadLevel: no scene " + asked);
			else
				requestedScene = scenes[index].name;
		}

		// A prefab: an object kept outside the scene for Instantiate to copy.
		public static GameObject Prefab(GameObject root)
		{
			foreach (Transform t in Tree(root.transform))
				objects.Remove(t.gameObject);
			return root;
		}

		static IEnumerable<Transform> Tree(Transform t) => new[] { t }.Concat(t.children.ToArray().SelectMany(Tree));

		static IEnumerable<MonoBehaviour> Behaviours() => Live().SelectMany(g => g.components.ToArray()).OfType<MonoBehaviour>();

		public static void Run(float seconds)
		{
			for (int i = 0; i < Math.Round(seconds * 60) && !Quitting; i++)
				Frame();
		}

		public static void Frame()
		{
			frame++;
			// Every frame lasts exactly 1/60 second times timeScale, so timeScale 0.5 gives 1/120
			// and 0 stops time. Unity measures deltaTime from real elapsed time.
			Time.deltaTime = Time.timeScale / 60f;
			now += Time.deltaTime;
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.awoken))
				Awake(b);
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started && b.enabled))
			{
				b.started = true;
				Send(b, "Start");
			}
			Call("FixedUpdate");
			Physics.Step();
			if (Input.pressed && Camera.main && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out RaycastHit hit))
				SendAll(hit.collider.gameObject, "OnMouseDown");
			Call("Update");
			foreach (Routine r in routines.ToArray())
			{
				if (!r.owner)
					routines.Remove(r);
				else if (r.afterFrame < frame && now >= r.resumeAt - 1e-6)
				{
					routines.Remove(r);
					Step(r);
				}
			}
			Call("LateUpdate");
			drawing = new List<string>();
			Call("OnGUI");
			Drawn = drawing;
			Input.pressed = false;
			foreach ((Object target, double at) d in doomed.ToArray())
				if (d.at <= now + 1e-6)
				{
					doomed.Remove(d);
					DestroyNow(d.target);
				}
			if (requestedScene != null)
				LoadRequested();
		}

		static void LoadRequested()
		{
			foreach (GameObject g in objects.ToArray())
				if (g.transform.parent == null && !g.kept)
					DestroyNow(g);
			Scene = requestedScene;
			requestedScene = null;
			scenes.First(s => s.name == Scene).build();
		}

		static void Awake(MonoBehaviour b)
		{
			b.awoken = true;
			Send(b, "Awake");
		}

		static void Call(string message)
		{
			foreach (MonoBehaviour b in Behaviours().Where(b => b.started && b.enabled))
				if (b && b.gameObject.activeInHierarchy)
					Send(b, message);
		}

		public static void SendAll(GameObject g, string message, object arg = null)
		{
			foreach (MonoBehaviour b in g.components.OfType<MonoBehaviour>().ToArray())
				if (b)
					Send(b, message, arg);
		}

		// Calls the named message on a behaviour if it has one; one that returns IEnumerator runs as a
		// coroutine. An exception is written out and the frame goes on, as Unity logs it.
		internal static void Send(MonoBehaviour b, string message, object arg = null)
		{
			(Type, string) key = (b.GetType(), message);
			if (!methods.TryGetValue(key, out MethodInfo m))
				methods[key] = m = b.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).FirstOrDefault(i => i.Name == message && i.GetParameters().Length <= 1);
			if (m == null)
				return;
			try
			{
				object result = m.Invoke(b, m.GetParameters().Length == 1 ? new[] { arg } : null);
				if (result is IEnumerator steps)
					StartCoroutine(b, steps);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator steps)
		{
			Step(new Routine { owner = owner, steps = steps });
			return new Coroutine();
		}

		// Runs a coroutine to its next yield: null waits a frame, WaitForSeconds waits scaled time.
		static void Step(Routine r)
		{
			if (!r.steps.MoveNext())
				return;
			// Any yielded value other than WaitForSeconds, including the Coroutine that
			// StartCoroutine returns, resumes on the next frame. Unity waits for a yielded
			// Coroutine to finish.
			r.resumeAt = r.steps.Current is WaitForSeconds w ? now + w.seconds : 0;
			r.afterFrame = frame;
			routines.Add(r);
		}

		internal static void DestroyLater(Object target, float seconds) => doomed.Add((target, now + seconds));

		static void DestroyNow(Object target)
		{
			if (!target)
				return;
			if (target is GameObject g)
			{
				foreach (Transform t in Tree(g.transform))
				{
					objects.Remove(t.gameObject);
					t.gameObject.destroyed = true;
					t.gameObject.components.ForEach(c => c.destroyed = true);
				}
				g.transform.parent?.children.Remove(g.transform);
			}
			else if (target is Component c)
			{
				c.destroyed = true;
				c.gameObject.components.Remove(c);
			}
		}

		// Copies the object (or a component's object) with its children and components; references
		// into the copied tree point at the copy. Awake runs at once.
		internal static Object Instantiate(Object original, Vector3? position, Quaternion? rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
			GameObject root = Copy(source, null, copies);
			if (position.HasValue)
			{
				root.transform.position = position.Value;
				root.transform.rotation = rotation.Value;
			}
			foreach (Component c in copies.Values.OfType<Component>())
				foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (f.GetValue(c) is Object o && copies.TryGetValue(o, out Object copy))
						f.SetValue(c, copy);
			foreach (MonoBehaviour b in Tree(root.transform).Where(t => t.gameObject.activeInHierarchy).SelectMany(t => t.gameObject.components.OfType<MonoBehaviour>().ToArray()))
				Awake(b);
			return copies[original];
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> copies)
		{
			GameObject g = new GameObject(source.name) { tag = source.tag, activeSelf = source.activeSelf };
			copies[source] = g;
			copies[source.transform] = g.transform;
			g.transform.parent = parent;
			g.transform.localPosition = source.transform.localPosition;
			g.transform.localRotation = source.transform.localRotation;
			g.transform.localScale = source.transform.localScale;
			foreach (Component c in source.components.Where(c => c != source.transform))
			{
				Component copy = c.Copy();
				copy.gameObject = g;
				g.components.Add(copy);
				copies[c] = copy;
			}
			foreach (Transform child in source.transform.children)
				Copy(child.gameObject, g.transform, copies);
			return g;
		}

		internal static void Draw(string what) => drawing.Add(what);
	}

	public static class Time
	{
		public static float time => (float)Engine.now;

		public static float deltaTime { get; internal set; }

		public static float timeScale { get; set; } = 1;
	}

	public static class Input
	{
		internal static bool pressed;

		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		internal static readonly HashSet<string> buttons = new HashSet<string>();

		public static Vector3 mousePosition { get; internal set; }

		/// <summary>
		/// Only button 0 can report a press, and only on the frame after Press; Unity also reports
		/// buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && pressed;

		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0;

		public static bool GetButton(string buttonName) => buttons.Contains(buttonName);

		// The host's side: the pointer, a press for one frame, the axes and buttons.
		public static void Point(float x, float y) => mousePosition = new Vector3(x, y, 0);

		public static void Press(float x, float y)
		{
			Point(x, y);
			pressed = true;
		}

		public static void SetAxis(string axisName, float value) => axes[axisName] = value;

		public static void SetButton(string buttonName, bool down)
		{
			if (down)
				buttons.Add(buttonName);
			else
				buttons.Remove(buttonName);
		}
	}

	public static class Screen
	{
		/// <summary>
		/// A fixed 800 by 600 screen, while Unity reports the size of the actual window or display.
		/// </summary>
		public static int width => 800;

		public static int height => 600;
	}

	public static class Application
	{
		public static void LoadLevel(int index) => Engine.RequestScene(index, index);

		public static void LoadLevel(string name) => Engine.RequestScene(Engine.SceneIndex(name), name);

		/// <summary>
		/// Prints the URL instead of opening it in a browser, as Unity does.
		/// </summary>
		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);

		public static void Quit()
		{
			Console.WriteLine("Quit");
			Engine.Quitting = true;
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key) => values.TryGetValue(key, out int v) ? v : 0;

		public static void SetInt(string key, int value) => values[key] = value;

		public static bool HasKey(string key) => values.ContainsKey(key);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine("Debug.Log " + message);
	}

	public static class Handheld
	{
		public static void Vibrate() => Console.WriteLine("Vibrate");
	}

	public static class Gizmos
	{
		public static void DrawLine(Vector3 from, Vector3 to) => Console.WriteLine("DrawLine " + from + " " + to);
	}
}
