// A plain stand-in for the Unity engine: objects, components and the value types the scripts use.
namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		/// <summary>False for null and for what was destroyed, with its object.</summary>
		public static implicit operator bool(Object o) => o is not null && !o.destroyed && !(o is Component c && c.gameObject.destroyed);
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object o) => Engine.doomed.Add(o);
		public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();
		/// <summary>
		/// Destroyed components stay in their object's list, so they are still found here, unlike
		/// Unity, which leaves destroyed objects out.
		/// </summary>
		public static T[] FindObjectsOfType<T>() where T : Object => Engine.objects.SelectMany(o => o.components).OfType<T>().ToArray();
	}

	public class GameObject : Object {
		public int layer;
		public readonly Transform transform;
		internal readonly List<Component> components = new();

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}
		public AudioSource audio => GetComponent<AudioSource>();
		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
		public T AddComponent<T>() where T : Component, new() {
			var c = new T { gameObject = this };
			components.Add(c);
			if (c is MonoBehaviour b) Engine.Send(b, "Awake");
			return c;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public AudioSource audio => gameObject.audio;
		public Camera camera => gameObject.GetComponent<Camera>();
		public Rigidbody2D rigidbody2D => gameObject.GetComponent<Rigidbody2D>();
	}

	public class MonoBehaviour : Component {
		internal bool started;
		public static void print(object message) => Console.WriteLine(message);
	}

	/// <summary>A child's position is kept relative to its parent, so it moves with it.</summary>
	public class Transform : Component {
		Transform parentTransform;
		Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent { get => parentTransform; set { var p = position; parentTransform = value; position = p; } }
		public Vector3 position {
			// The parent's localScale is not applied, unlike Unity, where a parent flipped to a
			// negative x scale also mirrors its children's positions.
			get => parentTransform == null ? localPosition : parentTransform.position + localPosition;
			set => localPosition = parentTransform == null ? value : value - parentTransform.position;
		}
	}

	public class Camera : Component {
		public bool orthographic;
		public float orthographicSize = 5;
		public int pixelHeight => Screen.height;
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public void Play() => Console.WriteLine("sound " + clip?.name);
	}

	public class AudioClip : Object { }
	public class Texture : Object { }
	public class Texture2D : Texture { }

	public class SerializeField : Attribute { }
	public class ExecuteInEditMode : Attribute { }
	/// <summary>
	/// The required type is ignored and AddComponent adds nothing for it, unlike Unity, which adds
	/// the required component.
	/// </summary>
	public class RequireComponent : Attribute { public RequireComponent(Type requiredComponent) { } }

	public struct Vector2 {
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y);
		public override string ToString() => $"({x:0.00}, {y:0.00})";
	}

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z = 0) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
	}

	public struct LayerMask {
		public int value;
		public static implicit operator int(LayerMask mask) => mask.value;
		public static implicit operator LayerMask(int value) => new LayerMask { value = value };
	}
}
