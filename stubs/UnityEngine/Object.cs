// Stand-in for the Unity engine: Object and GameObject, the things a scene holds. Written from the
// scripts' calls and Unity's documentation; not Unity's code.
namespace UnityEngine
{
	/// <summary>
	/// Gives every Object a rising id, which serves as its hash and as the key for collider pairs,
	/// and a destroyed flag that makes it false and equal to null. A GameObject registers itself
	/// with Engine when created, adds its Transform first and hands back the first component of the
	/// asked type.
	/// </summary>
	public class Object
	{
		static int count;

		internal readonly int id = ++count;

		internal bool destroyed;

		public virtual string name { get; set; }

		// A destroyed object compares equal to null and is false, as in Unity.
		public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

		public static bool operator ==(Object a, Object b) => a && b ? ReferenceEquals(a, b) : (bool)a == (bool)b;

		public static bool operator !=(Object a, Object b) => !(a == b);

		public override bool Equals(object o) => ReferenceEquals(this, o);

		public override int GetHashCode() => id;

		public static void Destroy(Object obj, float t = 0f) => Engine.DestroyLater(obj, t);

		public static void DestroyObject(Object obj, float t = 0f) => Engine.DestroyLater(obj, t);

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.kept = true;
		}

		public static Object Instantiate(Object original) => Engine.Instantiate(original, null, null);

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => Engine.Instantiate(original, position, rotation);
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		internal bool activeSelf = true;

		internal bool kept;

		public string tag = "Untagged";

		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			this.transform = this.AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool active { get => this.activeSelf; set => this.activeSelf = value; }

		public void SetActive(bool value) => this.activeSelf = value;

		internal bool activeInHierarchy => this.activeSelf && !this.destroyed && (this.transform.parent == null || this.transform.parent.gameObject.activeInHierarchy);

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			this.components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component => (T)this.components.FirstOrDefault(c => c is T);

		public GUITexture guiTexture => this.GetComponent<GUITexture>();

		public static GameObject Find(string name) => Engine.Live().FirstOrDefault(g => g.name == name);

		public static GameObject FindGameObjectWithTag(string tag) => Engine.Live().FirstOrDefault(g => g.tag == tag);
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public RequireComponent(Type type)
		{
		}
	}

	public sealed class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName)
		{
		}
	}
}
