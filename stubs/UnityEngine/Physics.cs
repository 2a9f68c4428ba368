// Stand-in for the Unity engine (UnityEngine): box colliders, raycasts, triggers, rigidbodies.
// Written from the callers in src/ and example/; not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;

		internal bool Live
		{
			get { return enabled && !destroyed && !gameObject.isAsset && gameObject.activeInHierarchy; }
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = Vector3.one;

		internal Vector3 Center { get { return transform.TransformPoint(center); } }

		internal Vector3[] Axes
		{
			get
			{
				Quaternion r = transform.rotation;
				Vector3 s = transform.lossyScale;
				Vector3 h = new Vector3(Mathf.Abs(s.x * size.x), Mathf.Abs(s.y * size.y), Mathf.Abs(s.z * size.z)) / 2;
				return new[] { r * Vector3.right * h.x, r * Vector3.up * h.y, r * Vector3.forward * h.z };
			}
		}

		internal bool Raycast(Ray ray, out float distance)
		{
			distance = 0;
			Vector3 d = ray.origin - Center;
			float near = float.NegativeInfinity, far = float.PositiveInfinity;
			foreach (Vector3 axis in Axes)
			{
				float half = axis.magnitude;
				if (half == 0) return false;
				Vector3 n = axis / half;
				float o = Vector3.Dot(d, n), v = Vector3.Dot(ray.direction, n);
				if (Mathf.Abs(v) < 1e-8f)
				{
					if (Mathf.Abs(o) > half) return false;
					continue;
				}
				float t1 = (-half - o) / v, t2 = (half - o) / v;
				if (t1 > t2) { float tmp = t1; t1 = t2; t2 = tmp; }
				near = Mathf.Max(near, t1);
				far = Mathf.Min(far, t2);
				if (near > far) return false;
			}
			if (far < 0) return false;
			distance = Mathf.Max(near, 0);
			return true;
		}

		internal bool Overlaps(BoxCollider other)
		{
			Vector3[] a = Axes, b = other.Axes;
			Vector3 between = other.Center - Center;
			List<Vector3> tests = new List<Vector3>(a);
			tests.AddRange(b);
			foreach (Vector3 x in a)
				foreach (Vector3 y in b) tests.Add(Vector3.Cross(x, y));
			foreach (Vector3 t in tests)
			{
				if (t.sqrMagnitude < 1e-12f) continue;
				Vector3 n = t.normalized;
				float ra = 0, rb = 0;
				foreach (Vector3 x in a) ra += Mathf.Abs(Vector3.Dot(x, n));
				foreach (Vector3 y in b) rb += Mathf.Abs(Vector3.Dot(y, n));
				if (Mathf.Abs(Vector3.Dot(between, n)) > ra + rb) return false;
			}
			return true;
		}
	}

	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
		public float distance;

		public Transform transform { get { return collider != null ? collider.transform : null; } }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public Vector3 angularVelocity;
		internal Vector3 force, torque;

		public void AddForce(Vector3 f) { force += f; }
		public void AddForce(float x, float y, float z) { AddForce(new Vector3(x, y, z)); }
		public void AddRelativeForce(float x, float y, float z) { AddForce(transform.rotation * new Vector3(x, y, z)); }
		public void AddRelativeTorque(float x, float y, float z) { torque += transform.rotation * new Vector3(x, y, z); }

		internal void Step(float dt)
		{
			velocity += (force + Physics.gravity) * dt;
			angularVelocity += torque * dt;
			transform.position += velocity * dt;
			float angle = angularVelocity.magnitude * dt * Mathf.Rad2Deg;
			if (angle > 0) transform.rotation = Quaternion.AngleAxis(angle, angularVelocity) * transform.rotation;
			force = torque = Vector3.zero;
		}
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		static IEnumerable<BoxCollider> Colliders()
		{
			// Only box colliders are listed, so raycasts and triggers here see no other collider
			// type, unlike Unity, where sphere, capsule and mesh colliders count as well.
			foreach (GameObject go in Engine.objects.ToArray())
				if (!go.destroyed)
					foreach (Component c in go.components.ToArray())
						if (c is BoxCollider b && b.Live) yield return b;
		}

		/// <summary>
		/// The default mask of -1 hits every layer, including Ignore Raycast (layer 2), which
		/// Unity's default mask leaves out.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float distance = float.PositiveInfinity, int layerMask = -1)
		{
			Ray ray = new Ray(origin, direction);
			hitInfo = new RaycastHit { distance = float.PositiveInfinity };
			foreach (BoxCollider b in Colliders())
			{
				if ((layerMask & (1 << b.gameObject.layer)) == 0) continue;
				if (b.Raycast(ray, out float d) && d <= distance && d < hitInfo.distance)
					hitInfo = new RaycastHit { collider = b, distance = d, point = ray.GetPoint(d) };
			}
			return hitInfo.collider != null;
		}


		internal static void Step(float dt)
		{
			foreach (GameObject go in Engine.objects.ToArray())
				if (!go.destroyed && go.activeInHierarchy && go.GetComponent<Rigidbody>() is Rigidbody rb) rb.Step(dt);
			List<BoxCollider> all = new List<BoxCollider>(Colliders());
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
				{
					BoxCollider a = all[i], b = all[j];
					// A trigger pair needs no Rigidbody here; Unity sends trigger messages only
					// when one of the two has one.
					if (a.gameObject == b.gameObject || !(a.isTrigger || b.isTrigger) || !a.Overlaps(b)) continue;
					now.Add((a, b));
					string message = touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
					Send(a, message, b);
					Send(b, message, a);
				}
			// Pairs that stop overlapping get no OnTriggerExit here, while Unity sends one.
			touching = now;
		}

		static void Send(Collider to, string message, Collider other)
		{
			foreach (Component c in to.gameObject.components.ToArray())
				if (c is MonoBehaviour mb && mb.enabled && mb.started && !mb.destroyed) Engine.Call(mb, message, other);
		}
	}
}
