// A plain stand-in for the Unity engine: immediate-mode GUI and GUITexture. No renderer stands
// behind it; GUI keeps what was drawn in the frame for the host to show.
namespace UnityEngine {
	public static class GUI {
		public static readonly List<string> drawn = new();
		/// <summary>Fingers gone down this frame, in GUI coordinates (origin top-left).</summary>
		internal static List<Vector2> clicks = new();

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) => drawn.Add($"{image?.name} {position}");
		public static void Box(Rect position, string text) => drawn.Add($"box '{text}' {position}");
		public static bool Button(Rect position, string text) => Button(position, text, null);
		/// <summary>True for the first button that holds a click; it takes the click from later ones.</summary>
		public static bool Button(Rect position, string text, GUIStyle style) {
			if (!string.IsNullOrWhiteSpace(text)) drawn.Add($"button '{text}' {position}");
			int i = clicks.FindIndex(position.Contains);
			if (i >= 0) clicks.RemoveAt(i);
			return i >= 0;
		}
	}

	public class GUIStyle { public static readonly GUIStyle none = new(); }
	public enum ScaleMode { StretchToFill, ScaleAndCrop }

	public struct Rect {
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) => (this.x, this.y, this.width, this.height) = (x, y, width, height);
		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		public override string ToString() => $"({x}, {y}, {width}, {height})";
	}

	/// <summary>An on-screen image; pixelInset is its rect in screen pixels.</summary>
	public class GUITexture : Component {
		public Rect pixelInset;
		/// <summary>Like any engine call on a destroyed object, throws once the object is destroyed.</summary>
		public bool HitTest(Vector3 screenPosition) =>
			this ? pixelInset.Contains(screenPosition) : throw new InvalidOperationException($"{gameObject.name} has been destroyed but is still used");
	}
}
