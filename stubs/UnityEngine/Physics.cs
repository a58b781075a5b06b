// Stand-in for the Unity engine, not Unity's code: axis-aligned boxes, gravity, blocking and landing,
// and rays, just enough for a runner on tiles.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float mass = 1;
		public float gravityScale = 1;
		internal Vector2 force;
		internal List<Collider2D> touching = new List<Collider2D>();

		public void AddForce(Vector2 f) => force = force + f;
	}

	public class Collider2D : Component {
		public Vector2 size = new Vector2(1, 1);
		internal float left => transform.position.x - size.x / 2;
		internal float right => transform.position.x + size.x / 2;
		internal float bottom => transform.position.y - size.y / 2;
		internal float top => transform.position.y + size.y / 2;

		public bool OverlapPoint(Vector2 point) =>
			point.x >= left && point.x <= right && point.y >= bottom && point.y <= top;
	}

	public class BoxCollider2D : Collider2D { }

	public class Collision2D {
		public GameObject gameObject;
	}

	public struct RaycastHit2D {
		public Vector2 point;
	}

	public static class Physics2D {
		static List<Collider2D> Boxes() => Engine.scene.Select(g => g.collider2D).Where(c => c != null).ToList();

		/// The nearest box on the masked layers along the ray; an origin inside a box hits at the origin.
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance = Mathf.Infinity, int layerMask = -1) {
			var hit = new RaycastHit2D();
			float best = distance;
			// A mask of -1 also hits layer 2, which Unity's default,
			// Physics2D.DefaultRaycastLayers, leaves out.
			foreach (var b in Boxes().Where(b => (layerMask & 1 << b.gameObject.layer) != 0)) {
				float near = 0, far = best;
				Slab(origin.x, direction.x, b.left, b.right, ref near, ref far);
				Slab(origin.y, direction.y, b.bottom, b.top, ref near, ref far);
				if (near <= far) {
					best = near;
					hit.point = origin + direction * near;
				}
			}
			return hit;
		}

		static void Slab(float o, float d, float lo, float hi, ref float near, ref float far) {
			if (d == 0) {
				if (o < lo || o > hi) near = float.MaxValue;
				return;
			}
			float a = (lo - o) / d, b = (hi - o) / d;
			near = Math.Max(near, Math.Min(a, b));
			far = Math.Min(far, Math.Max(a, b));
		}

		/// One physics step: gravity and forces, a move along x against blocking boxes, then along y
		/// onto boxes that carry the body; a new contact sends OnCollisionEnter2D.
		internal static void Step(float dt) {
			var boxes = Boxes();
			foreach (var rb in Engine.scene.Select(g => g.rigidbody2D).Where(r => r != null).ToList()) {
				var me = rb.collider2D;
				float hw = me.size.x / 2, hh = me.size.y / 2;
				var p = rb.transform.position;
				var now = new List<Collider2D>();
				rb.velocity = rb.velocity + new Vector2(0, -9.81f * rb.gravityScale * dt) + rb.force * (dt / rb.mass);
				rb.force = new Vector2();

				p.x += rb.velocity.x * dt;
				foreach (var b in boxes.Where(b => b != me)) {
					if (Overlap(p.x, hw, b.left, b.right) > 0 && Overlap(p.y, hh, b.bottom, b.top) > 0 && b.top > p.y - hh + 0.1f) {
						p.x = p.x < (b.left + b.right) / 2 ? b.left - hw : b.right + hw;
						rb.velocity.x = 0;
						now.Add(b);
					}
				}

				float bottom = p.y - hh;
				p.y += rb.velocity.y * dt;
				if (rb.velocity.y < 0) {
					foreach (var b in boxes.Where(b => b != me)) {
						if (Overlap(p.x, hw, b.left, b.right) > 0.1f && b.top <= bottom + 0.1f && p.y - hh < b.top) {
							p.y = b.top - 0.01f + hh;
							rb.velocity.y = 0;
							now.Add(b);
						}
					}
				}
				rb.transform.position = p;

				foreach (var b in now.Except(rb.touching).ToList()) {
					// In this stub only the moving body's scripts get the message, unlike Unity,
					// which also sends it to the scripts on the other object.
					foreach (var s in rb.GetComponents<MonoBehaviour>()) Engine.Send(s, "OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
				}
				rb.touching = now;
			}
		}

		static float Overlap(float center, float half, float lo, float hi) => Math.Min(center + half, hi) - Math.Max(center - half, lo);
	}
}
