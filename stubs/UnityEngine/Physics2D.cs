// A plain stand-in for the Unity engine: 2D bodies and box colliders, with one physics step a frame.
namespace UnityEngine {
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		internal List<Collider2D> triggers = new();
		/// <summary>Mass 1: the force acts for one physics step.</summary>
		public void AddForce(Vector2 force) => velocity += force * 0.02f;
	}

	/// <summary>A box of the given size around its transform's position.</summary>
	public class Collider2D : Component {
		public bool isTrigger;
		public Vector2 size = new Vector2(1, 1);

		internal bool Overlaps(Collider2D o) {
			Vector2 a = transform.position, b = o.transform.position;
			return Math.Abs(a.x - b.x) < (size.x + o.size.x) / 2 && Math.Abs(a.y - b.y) < (size.y + o.size.y) / 2;
		}
		internal float Distance(Vector2 point) {
			Vector2 c = transform.position;
			float dx = Math.Max(Math.Abs(point.x - c.x) - size.x / 2, 0), dy = Math.Max(Math.Abs(point.y - c.y) - size.y / 2, 0);
			return MathF.Sqrt(dx * dx + dy * dy);
		}
	}

	public static class Physics2D {
		public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) =>
			Object.FindObjectsOfType<Collider2D>().FirstOrDefault(c => (layerMask & 1 << c.gameObject.layer) != 0 && c.Distance(point) <= radius);

		/// <summary>Gravity, then each body moves one axis at a time and solid colliders stop it; entered triggers are told to its scripts.</summary>
		internal static void Step(float dt) {
			var colliders = Object.FindObjectsOfType<Collider2D>();
			foreach (var body in Object.FindObjectsOfType<Rigidbody2D>()) {
				var box = body.gameObject.GetComponent<Collider2D>();
				var t = body.transform;
				body.velocity.y -= 9.81f * dt;
				for (int axis = 0; axis < 2; axis++) {
					var from = t.position;
					t.position = from + (axis == 0 ? new Vector3(body.velocity.x * dt, 0) : new Vector3(0, body.velocity.y * dt));
					if (box && colliders.Any(c => c != box && !c.isTrigger && box.Overlaps(c))) {
						t.position = from;
						if (axis == 0) body.velocity.x = 0; else body.velocity.y = 0;
					}
				}
				if (!box) continue;
				var inside = colliders.Where(c => c != box && c.isTrigger && box.Overlaps(c)).ToList();
				foreach (var c in inside.Except(body.triggers))
					foreach (var script in body.gameObject.components.OfType<MonoBehaviour>().ToList()) Engine.Send(script, "OnTriggerEnter2D", c);
				body.triggers = inside;
			}
		}
	}
}
