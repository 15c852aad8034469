// Stand-in for the Unity engine: plain box physics (shared/engine.md). Colliders are axis-aligned
// boxes; a rigidbody falls under gravity; a pair that starts to overlap gets OnTriggerEnter or
// OnCollisionEnter; rays hit the nearest box. Not Unity's code, and no physics engine.
namespace UnityEngine
{
	/// <summary>
	/// Step first moves every rigidbody by gravity and velocity, then tests each pair of colliders
	/// on different objects as axis-aligned boxes. touching holds the pairs that overlapped at the
	/// last Step, keyed by their ordered ids, so only newly overlapping pairs get OnTriggerEnter or
	/// OnCollisionEnter, sent to both objects. Raycast and CharacterController.Move read the same
	/// boxes through Colliders.
	/// </summary>
	public class Collider : Component
	{
		public bool isTrigger;

		public Vector3 size = new Vector3(1, 1, 1);

		internal Vector3 Min(Vector3 at) => at - this.size / 2;

		internal Vector3 Max(Vector3 at) => at + this.size / 2;
	}

	public class BoxCollider : Collider
	{
	}

	public class Rigidbody : Component
	{
		public bool freezeRotation;

		public bool useGravity = true;

		public Vector3 velocity;
	}

	public class CharacterController : Collider
	{
		public CharacterController()
		{
			this.size = new Vector3(1, 2, 1);
		}

		// Moves by motion, stopping on the top of a solid box below.
		public CollisionFlags Move(Vector3 motion)
		{
			Vector3 from = this.transform.position, to = from + motion;
			CollisionFlags flags = CollisionFlags.None;
			foreach (Collider other in Physics.Colliders().Where(c => c != this && !c.isTrigger))
			{
				Vector3 min = other.Min(other.transform.position), max = other.Max(other.transform.position);
				Vector3 lo = this.Min(to), hi = this.Max(to);
				bool over = lo.x < max.x && hi.x > min.x && lo.z < max.z && hi.z > min.z;
				if (over && motion.y < 0 && this.Min(from).y >= max.y - 1e-4f && lo.y < max.y)
				{
					to.y += max.y - lo.y;
					flags |= CollisionFlags.CollidedBelow;
				}
			}
			this.transform.position = to;
			return flags;
		}
	}

	[Flags]
	public enum CollisionFlags
	{
		None = 0,
		CollidedBelow = 4
	}

	public struct ContactPoint
	{
		public Vector3 point { get; internal set; }

		public Vector3 normal { get; internal set; }
	}

	public class Collision
	{
		public Collider collider { get; internal set; }

		public GameObject gameObject => this.collider.gameObject;

		public ContactPoint[] contacts { get; internal set; }
	}

	public struct Ray
	{
		public Vector3 origin;

		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction.normalized;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point { get; internal set; }

		public Collider collider { get; internal set; }
	}

	public static class Physics
	{
		static readonly Vector3 gravity = new Vector3(0, -9.81f, 0);

		internal static HashSet<(int, int)> touching = new HashSet<(int, int)>();

		internal static Collider[] Colliders() => Engine.Live().SelectMany(g => g.components.OfType<Collider>()).ToArray();

		internal static void Step()
		{
			foreach (Rigidbody body in Engine.Live().SelectMany(g => g.components.OfType<Rigidbody>()))
			{
				if (body.useGravity)
					body.velocity += gravity * Time.deltaTime;
				body.transform.position += body.velocity * Time.deltaTime;
			}
			Collider[] all = Colliders();
			HashSet<(int, int)> now = new HashSet<(int, int)>();
			List<(Collider, Collider)> entering = new List<(Collider, Collider)>();
			for (int i = 0; i < all.Length; i++)
				for (int j = i + 1; j < all.Length; j++)
				{
					Collider a = all[i], b = all[j];
					(int, int) key = (Math.Min(a.id, b.id), Math.Max(a.id, b.id));
					// Any two overlapping colliders qualify here, even with no Rigidbody on
					// either; Unity sends these messages only when at least one side has a
					// Rigidbody.
					if (a.gameObject != b.gameObject && Overlap(a, b) && now.Add(key) && !touching.Contains(key))
						entering.Add((a, b));
				}
			touching = now;
			foreach ((Collider a, Collider b) in entering)
			{
				if (a.isTrigger || b.isTrigger)
				{
					Engine.SendAll(a.gameObject, "OnTriggerEnter", b);
					Engine.SendAll(b.gameObject, "OnTriggerEnter", a);
				}
				else
				{
					Engine.SendAll(a.gameObject, "OnCollisionEnter", Contact(a, b));
					Engine.SendAll(b.gameObject, "OnCollisionEnter", Contact(b, a));
				}
			}
		}

		static bool Overlap(Collider a, Collider b)
		{
			Vector3 amin = a.Min(a.transform.position), amax = a.Max(a.transform.position);
			Vector3 bmin = b.Min(b.transform.position), bmax = b.Max(b.transform.position);
			return amin.x < bmax.x && amax.x > bmin.x && amin.y < bmax.y && amax.y > bmin.y && amin.z < bmax.z && amax.z > bmin.z;
		}

		// The collision as self sees it: the contact at the middle of the overlap, its normal along
		// the axis of least overlap, pointing from the other box toward self.
		static Collision Contact(Collider self, Collider other)
		{
			Vector3 smin = self.Min(self.transform.position), smax = self.Max(self.transform.position);
			Vector3 omin = other.Min(other.transform.position), omax = other.Max(other.transform.position);
			Vector3 lo = new Vector3(Math.Max(smin.x, omin.x), Math.Max(smin.y, omin.y), Math.Max(smin.z, omin.z));
			Vector3 hi = new Vector3(Math.Min(smax.x, omax.x), Math.Min(smax.y, omax.y), Math.Min(smax.z, omax.z));
			Vector3 depth = hi - lo, away = (smin + smax) / 2 - (omin + omax) / 2;
			Vector3 normal = depth.x <= depth.y && depth.x <= depth.z ? new Vector3(Math.Sign(away.x), 0, 0)
				: depth.y <= depth.z ? new Vector3(0, Math.Sign(away.y), 0) : new Vector3(0, 0, Math.Sign(away.z));
			return new Collision { collider = other, contacts = new[] { new ContactPoint { point = (lo + hi) / 2, normal = normal } } };
		}

		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default;
			float nearest = float.MaxValue;
			foreach (Collider c in Colliders())
			{
				Vector3 min = c.Min(c.transform.position), max = c.Max(c.transform.position);
				float enter = 0, exit = float.MaxValue;
				float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
				float[] lo = { min.x, min.y, min.z }, hi = { max.x, max.y, max.z };
				for (int i = 0; i < 3 && enter <= exit; i++)
				{
					if (Math.Abs(d[i]) < 1e-7f)
					{
						if (o[i] < lo[i] || o[i] > hi[i])
							enter = float.MaxValue;
						continue;
					}
					float t1 = (lo[i] - o[i]) / d[i], t2 = (hi[i] - o[i]) / d[i];
					enter = Math.Max(enter, Math.Min(t1, t2));
					exit = Math.Min(exit, Math.Max(t1, t2));
				}
				// A box holding the origin gives enter 0, a hit at the origin itself, whereas
				// Unity's Raycast does not report colliders the ray starts inside.
				if (enter <= exit && enter < nearest)
				{
					nearest = enter;
					hitInfo = new RaycastHit { point = ray.origin + ray.direction * enter, collider = c };
				}
			}
			return hitInfo.collider != null;
		}
	}

	public class Camera : Behaviour
	{
		// The first enabled camera tagged MainCamera.
		public static Camera main => Engine.Live().Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c && c.enabled);

		// A ray from the camera through the screen point, with a 60 degree vertical field of view.
		public Ray ScreenPointToRay(Vector3 position)
		{
			float t = MathF.Tan(30 * Mathf.Deg2Rad);
			Vector3 d = new Vector3((position.x / Screen.width * 2 - 1) * t * Screen.width / Screen.height, (position.y / Screen.height * 2 - 1) * t, 1);
			return new Ray(this.transform.position, this.transform.rotation * d);
		}
	}
}
