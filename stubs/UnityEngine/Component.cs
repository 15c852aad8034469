// Stand-in for the Unity engine: Component, Behaviour, MonoBehaviour and Transform. Written from the
// scripts' calls and Unity's documentation; not Unity's code.
using System.Collections;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => this.gameObject.transform;

		public override string name { get => this.gameObject.name; set => this.gameObject.name = value; }

		/// <summary>
		/// Read-only in this stub, whereas Unity's Component.tag can also be set to change the
		/// object's tag.
		/// </summary>
		public string tag => this.gameObject.tag;

		public T GetComponent<T>() where T : Component => this.gameObject.GetComponent<T>();

		public Animation animation => this.GetComponent<Animation>();

		public AudioSource audio => this.GetComponent<AudioSource>();

		public Renderer renderer => this.GetComponent<Renderer>();

		public Rigidbody rigidbody => this.GetComponent<Rigidbody>();

		public ParticleSystem particleSystem => this.GetComponent<ParticleSystem>();

		public GUITexture guiTexture => this.GetComponent<GUITexture>();

		public GUIText guiText => this.GetComponent<GUIText>();

		// Instantiate's copy of this component with its field values.
		internal virtual Component Copy() => (Component)this.MemberwiseClone();
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;

		internal bool started;

		internal override Component Copy()
		{
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.awoken = copy.started = false;
			return copy;
		}

		public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);

		public Coroutine StartCoroutine_Auto(IEnumerator routine) => Engine.StartCoroutine(this, routine);

		public void Invoke(string methodName, float time) => Engine.StartCoroutine(this, this.InvokeLater(methodName, time));

		IEnumerator InvokeLater(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			Engine.Send(this, methodName);
		}
	}

	public sealed class Coroutine
	{
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class Transform : Component
	{
		Transform _parent;

		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }

		public Quaternion localRotation { get; set; } = Quaternion.identity;

		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		// Setting the parent keeps the world position and rotation, as Unity does.
		public Transform parent
		{
			get => this._parent;
			set
			{
				Vector3 p = this.position;
				Quaternion r = this.rotation;
				this._parent?.children.Remove(this);
				this._parent = value;
				value?.children.Add(this);
				this.position = p;
				this.rotation = r;
			}
		}

		public Vector3 position
		{
			// Only the parent's position and rotation are applied and its localScale is ignored;
			// Unity also scales a child's offset by the parent's scale.
			get => this._parent == null ? this.localPosition : this._parent.position + this._parent.rotation * this.localPosition;
			set => this.localPosition = this._parent == null ? value : Quaternion.Inverse(this._parent.rotation) * (value - this._parent.position);
		}

		public Quaternion rotation
		{
			get => this._parent == null ? this.localRotation : this._parent.rotation * this.localRotation;
			set => this.localRotation = this._parent == null ? value : Quaternion.Inverse(this._parent.rotation) * value;
		}

		public Vector3 localEulerAngles { get => this.localRotation.eulerAngles; set => this.localRotation = Quaternion.Euler(value.x, value.y, value.z); }

		/// <summary>
		/// Searches direct children for an exact name only. Unity's Transform.Find also takes a
		/// path such as a/b, which gives null here.
		/// </summary>
		public Transform Find(string name) => this.children.FirstOrDefault(c => c.name == name);

		public void Rotate(float xAngle, float yAngle, float zAngle) => this.Rotate(new Vector3(xAngle, yAngle, zAngle), Space.Self);

		public void Rotate(Vector3 eulerAngles) => this.Rotate(eulerAngles, Space.Self);

		public void Rotate(Vector3 eulerAngles, Space relativeTo)
		{
			Quaternion q = Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
			if (relativeTo == Space.Self)
				this.localRotation = this.localRotation * q;
			else
				this.rotation = q * this.rotation;
		}

		public void LookAt(Transform target) => this.LookAt(target.position);

		public void LookAt(Vector3 worldPosition) => this.rotation = Quaternion.LookRotation(worldPosition - this.position);

		public Vector3 TransformDirection(Vector3 direction) => this.rotation * direction;

		public void DetachChildren()
		{
			foreach (Transform child in this.children.ToArray())
				child.parent = null;
		}
	}

	public enum Space
	{
		World,
		Self
	}
}
