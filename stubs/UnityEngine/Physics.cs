// Stand-in for the engine's 2D physics, plain: bodies integrate gravity, forces and drag; colliders
// are unrotated boxes; a solid collider with no body is ground; triggers send enter/stay/exit.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ForceMode2D { Force, Impulse }

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		/// <summary>Degrees per second.</summary>
		public float angularVelocity;
		public float mass = 1;
		public float drag;
		public float angularDrag = 0.05f;
		public float gravityScale = 1;
		public bool isKinematic;
		public bool freezeRotation;
		internal Vector2 force;
		internal float torque;

		public void AddForce(Vector2 f, ForceMode2D mode = ForceMode2D.Force)
		{
			if (mode == ForceMode2D.Impulse) velocity += f / mass;
			else force += f;
		}

		public void AddTorque(float t, ForceMode2D mode = ForceMode2D.Force)
		{
			if (mode == ForceMode2D.Impulse) angularVelocity += t / inertia * Mathf.Rad2Deg;
			else torque += t;
		}

		public void AddForceAtPosition(Vector2 f, Vector2 position, ForceMode2D mode = ForceMode2D.Force)
		{
			AddForce(f, mode);
			Vector2 r = position - (Vector2)transform.position;
			AddTorque(r.x * f.y - r.y * f.x, mode);
		}

		/// <summary>That of a box the size of the body's collider.</summary>
		float inertia
		{
			get
			{
				Collider2D c = GetComponent<Collider2D>();
				Vector2 h = c == null ? new Vector2(0.5f, 0.5f) : c.half;
				return mass * (h.x * h.x + h.y * h.y) / 3;
			}
		}
	}

	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		internal virtual Vector2 half { get { return Vector2.zero; } }

		internal bool Overlaps(Collider2D other)
		{
			Vector2 a = transform.position, b = other.transform.position;
			return Math.Abs(a.x - b.x) <= half.x + other.half.x && Math.Abs(a.y - b.y) <= half.y + other.half.y;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		internal override Vector2 half { get { return size / 2; } }
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
		/// <summary>
		/// A circle is tested as its bounding square, so its corners overlap where Unity's circle
		/// would not.
		/// </summary>
		internal override Vector2 half { get { return new Vector2(radius, radius); } }
	}

	public static class Physics2D
	{
		public static Vector2 gravity = new Vector2(0, -9.81f);
		/// <summary>Ground friction: sliding slows by this times g, spin by this times 100 radians
		/// per second squared.</summary>
		const float Friction = 0.4f;
		internal static readonly HashSet<(Collider2D, Collider2D)> pairs = new HashSet<(Collider2D, Collider2D)>();

		internal static void Step(float dt)
		{
			List<Collider2D> colliders = new List<Collider2D>();
			List<Rigidbody2D> bodies = new List<Rigidbody2D>();
			foreach (GameObject go in Engine.scene.ToArray())
			{
				if (!go.activeInHierarchy) continue;
				foreach (Collider2D c in go.GetComponents<Collider2D>())
					if (c.enabled) colliders.Add(c);
				bodies.AddRange(go.GetComponents<Rigidbody2D>());
			}
			foreach (Rigidbody2D rb in bodies)
			{
				// Kinematic bodies are not moved at all here; in Unity they still move by their
				// velocity and ignore only forces and gravity.
				if (!rb.isKinematic) Move(rb, dt, colliders);
				rb.force = Vector2.zero;
				rb.torque = 0;
			}
			Triggers(colliders);
		}

		static void Move(Rigidbody2D rb, float dt, List<Collider2D> colliders)
		{
			rb.velocity += (gravity * rb.gravityScale + rb.force / rb.mass) * dt;
			rb.velocity *= 1 / (1 + rb.drag * dt);
			if (rb.freezeRotation) rb.angularVelocity = 0;
			else
			{
				rb.AddTorque(rb.torque * dt, ForceMode2D.Impulse);
				rb.angularVelocity *= 1 / (1 + rb.angularDrag * dt);
			}
			Transform t = rb.transform;
			t.position = t.position + (Vector3)(rb.velocity * dt);
			t.eulerAngles = new Vector3(0, 0, t.eulerAngles.z + rb.angularVelocity * dt);

			Collider2D own = rb.GetComponent<Collider2D>();
			if (own == null || !own.enabled || own.isTrigger) return;
			foreach (Collider2D ground in colliders)
			{
				// Only a body against a ground collider with no body collides; two bodies pass
				// through each other and no OnCollisionEnter2D is sent, unlike Unity.
				if (ground.isTrigger || ground.GetComponent<Rigidbody2D>() != null || !own.Overlaps(ground)) continue;
				Vector3 p = t.position;
				float top = ground.transform.position.y + ground.half.y;
				// A body centred below the ground's centre passes through it; Unity separates
				// overlapping solids from any side.
				if (p.y < ground.transform.position.y) continue;
				t.position = new Vector3(p.x, top + own.half.y, p.z);
				rb.velocity.y = Math.Max(rb.velocity.y, 0);
				rb.velocity.x = Slow(rb.velocity.x, Friction * -gravity.y * dt);
				rb.angularVelocity = Slow(rb.angularVelocity, Friction * 100 * Mathf.Rad2Deg * dt);
			}
		}

		static float Slow(float v, float by) { return Math.Abs(v) <= by ? 0 : v - Math.Sign(v) * by; }

		/// <summary>Where a body's collider and another collider overlap and either is a trigger.</summary>
		static void Triggers(List<Collider2D> colliders)
		{
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			List<bool> hasBody = colliders.ConvertAll(c => c.GetComponent<Rigidbody2D>() != null);
			for (int i = 0; i < colliders.Count; i++)
			{
				if (!hasBody[i]) continue;
				Collider2D a = colliders[i];
				for (int j = 0; j < colliders.Count; j++)
				{
					Collider2D b = colliders[j];
					if (a.gameObject == b.gameObject || (!a.isTrigger && !b.isTrigger) || (hasBody[j] && j < i)) continue;
					if (a.Overlaps(b)) now.Add((a, b));
				}
			}
			List<(Collider2D, Collider2D)> before = new List<(Collider2D, Collider2D)>(pairs);
			foreach ((Collider2D a, Collider2D b) in now)
				Send(a, b, pairs.Contains((a, b)) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
			foreach ((Collider2D a, Collider2D b) in before)
				if (!now.Contains((a, b))) Send(a, b, "OnTriggerExit2D");
			pairs.Clear();
			pairs.UnionWith(now);
		}

		static void Send(Collider2D a, Collider2D b, string message)
		{
			Engine.SendTo(a.gameObject, message, b);
			Engine.SendTo(b.gameObject, message, a);
		}
	}
}
