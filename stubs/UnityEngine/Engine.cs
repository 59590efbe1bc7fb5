// A plain stand-in for the Unity engine: the player loop that the host drives, scene loading,
// input, time, saved preferences and settings.
using System.Reflection;

namespace UnityEngine {
	/// <summary>The player loop: the scene is the list of live objects, built by the host's callback.</summary>
	public static class Engine {
		public static readonly List<GameObject> objects = new();
		public static bool quit;
		internal static readonly List<Object> doomed = new();
		internal static string[] scenes;
		internal static Action<string> build;
		internal static int next = -1;

		/// <summary>Starts a run afresh: no saved preferences, normal time, and the first scene loaded.</summary>
		public static void Start(string[] sceneNames, Action<string> builder, string first) {
			(scenes, build, quit, Time.timeScale, QualitySettings.level, Input.axis) = (sceneNames, builder, false, 1f, 0, 0f);
			PlayerPrefs.ints.Clear();
			Input.fingers.Clear();
			Input.keys.Clear();
			Application.LoadLevel(first);
			Load();
		}

		/// <summary>Runs frames with the input held, fingers and keys going down in the first; then lifts them.</summary>
		public static void Run(int frames) {
			for (int i = 0; i < frames && !quit; i++) {
				Input.fresh = i == 0;
				GUI.clicks = Input.fresh ? Input.fingers.Select(f => new Vector2(f.x, Screen.height - f.y)).ToList() : new();
				foreach (var b in Object.FindObjectsOfType<MonoBehaviour>().Where(b => !b.started)) {
					b.started = true;
					Send(b, "Start");
				}
				if (Time.timeScale > 0) {
					Send("FixedUpdate");
					Physics2D.Step(0.02f);
				}
				Send("Update");
				Send("LateUpdate");
				GUI.drawn.Clear();
				Send("OnGUI");
				foreach (var o in doomed) {
					o.destroyed = true;
					if (o is GameObject g) objects.Remove(g);
				}
				doomed.Clear();
				Load();
			}
			Input.fingers.Clear();
			Input.keys.Clear();
		}

		static void Load() {
			if (next < 0) return;
			foreach (var o in objects) o.destroyed = true;
			objects.Clear();
			GUI.drawn.Clear();
			(Application.loadedLevel, next) = (next, -1);
			Console.WriteLine("loaded " + Application.loadedLevelName);
			build(Application.loadedLevelName);
		}

		static void Send(string message) => Array.ForEach(Object.FindObjectsOfType<MonoBehaviour>(), b => Send(b, message));
		/// <summary>Calls a script's method by name, private ones too, as the engine does; what it throws is logged and the frame goes on.</summary>
		internal static void Send(MonoBehaviour b, string message, params object[] args) {
			try { b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, args); }
			catch (TargetInvocationException e) { Console.WriteLine($"{b.GetType().Name}.{message}: {e.InnerException.Message}"); }
		}
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName => Engine.scenes[loadedLevel];
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadLevel(int index) => Engine.next = index;
		public static void LoadLevel(string name) {
			if (Array.IndexOf(Engine.scenes, name) is var i && i >= 0) LoadLevel(i);
			else Console.WriteLine($"scene {name} is not in the build");
		}
		public static void Quit() {
			Console.WriteLine("quit");
			Engine.quit = true;
		}
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs {
		internal static readonly Dictionary<string, int> ints = new();
		public static int GetInt(string key) => ints.GetValueOrDefault(key);
		public static void SetInt(string key, int value) => ints[key] = value;
	}

	public static class QualitySettings {
		internal static int level;
		public static int GetQualityLevel() => level;
		public static void SetQualityLevel(int index) {
			level = index;
			Console.WriteLine("quality " + index);
		}
	}

	public static class Time { public static float timeScale = 1f; }
	public static class Screen { public static readonly int width = 800, height = 600; }

	public enum KeyCode { W, R, Escape }
	public enum TouchPhase { Began, Stationary }
	public struct Touch { public Vector2 position; public TouchPhase phase; }

	/// <summary>What the host holds down: fingers in screen pixels (origin bottom-left), keys and the horizontal axis.</summary>
	public static class Input {
		public static readonly List<Vector2> fingers = new();
		public static readonly HashSet<KeyCode> keys = new();
		public static float axis;
		internal static bool fresh;
		public static int touchCount => fingers.Count;
		public static Touch GetTouch(int index) => new Touch { position = fingers[index], phase = fresh ? TouchPhase.Began : TouchPhase.Stationary };
		public static float GetAxis(string axisName) => axisName == "Horizontal" ? axis : 0;
		public static bool GetKey(KeyCode key) => keys.Contains(key);
		public static bool GetKeyDown(KeyCode key) => fresh && keys.Contains(key);
	}
}
