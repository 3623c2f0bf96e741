// Stand-in for the Unity engine's 2D physics (Physics2D, Collider2D, CircleCollider2D,
// Rigidbody2D): circle colliders, gravity, impulses, and OnTriggerEnter2D once per new contact.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum ForceMode2D { Force, Impulse }

	public class Collider2D : Behaviour
	{
		internal virtual float Radius { get { return 0; } }
		internal bool Overlaps (Vector2 point, float radius)
		{
			return Vector2.Distance (transform.position, point) <= Radius + radius;
		}
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
		internal override float Radius { get { return radius; } }
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float mass = 1;
		public float gravityScale = 1;
		public void AddForce (Vector2 force, ForceMode2D mode)
		{
			velocity += mode == ForceMode2D.Impulse ? force / mass : force / mass * Time.fixedDeltaTime;
		}
	}

	public static class Physics2D
	{
		static Dictionary<Collider2D, HashSet<Collider2D>> contacts = new Dictionary<Collider2D, HashSet<Collider2D>> ();
		static IEnumerable<Collider2D> Colliders { get { return Object.FindObjectsOfType<Collider2D> ().Where (c => c.enabled); } }

		public static Collider2D OverlapPoint (Vector2 point) { return Colliders.FirstOrDefault (c => c.Overlaps (point, 0)); }
		public static Collider2D[] OverlapCircleAll (Vector2 point, float radius, int layerMask)
		{
			return Colliders.Where (c => (layerMask & (1 << c.gameObject.layer)) != 0 && c.Overlaps (point, radius)).ToArray ();
		}
		/// <summary>The collider under a screen point that lies in front of the camera, nearest first.</summary>
		internal static GameObject UnderPointer (Vector3 world)
		{
			Collider2D hit = Colliders.Where (c => c.transform.position.z > world.z && c.Overlaps (world, 0))
				.OrderBy (c => c.transform.position.z).FirstOrDefault ();
			return hit == null ? null : hit.gameObject;
		}

		/// <summary>Moves every body under gravity, then sends OnTriggerEnter2D for new contacts.</summary>
		internal static void Step (float dt)
		{
			Rigidbody2D[] bodies = Object.FindObjectsOfType<Rigidbody2D> ();
			foreach (Rigidbody2D body in bodies) {
				body.velocity += new Vector2 (0, -9.81f * body.gravityScale * dt);
				body.transform.position += (Vector3)(body.velocity * dt);
			}
			var now = new Dictionary<Collider2D, HashSet<Collider2D>> ();
			foreach (Rigidbody2D body in bodies) {
				Collider2D own = body.GetComponent<Collider2D> ();
				if (own == null || !own.enabled || own.destroyed)
					continue;
				HashSet<Collider2D> before;
				contacts.TryGetValue (own, out before);
				now [own] = new HashSet<Collider2D> ();
				foreach (Collider2D other in Colliders.Where (c => c.gameObject != body.gameObject && c.Overlaps (own.transform.position, own.Radius)).ToList ()) {
					now [own].Add (other);
					// Here any overlap counts and only the moving body is told. Unity sends
					// OnTriggerEnter2D only when one collider is a trigger, and it tells both
					// objects.
					if ((before == null || !before.Contains (other)) && own.enabled && !own.destroyed)
						Engine.SendMessage (body.gameObject, "OnTriggerEnter2D", new object[] { other }, false);
				}
			}
			contacts = now;
		}
	}
}
