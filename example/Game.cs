// The host's part, which Unity would do: builds each scene's objects with the fields a scene would
// set, and plays them through the stand-in's player loop from commands typed on standard input.
using System;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Game {
	/// <summary>
	/// This is the build order that Application.LoadLevel(int) indexes: the three menus at 0 to 2,
	/// Act_1_Lvl_1 to Act_1_Lvl_15 at 3 to 17, and Testscript at 18, nineteen in all.
	/// </summary>
	public static readonly string[] Scenes = new[] { "StartGameMenu", "menu.vibor.loading", "menu.vibor" }
		.Concat(Enumerable.Range(1, 15).Select(n => "Act_1_Lvl_" + n)).Append("Testscript").ToArray();

	const string Help = "commands: touch X Y, key W|R|Escape, axis V, frame [N], show";

	public static void Main(string[] args) {
		Console.WriteLine(Help);
		Start(args.Length > 0 ? args[0] : "StartGameMenu");
		// Reading stops when a script quits the engine or when standard input ends.
		for (string line; !Engine.quit && (line = Console.ReadLine()) != null;) {
			// A failing command, such as one with a missing or unparsable number, only prints its
			// message.
			try { Command(line.Split(' ', StringSplitOptions.RemoveEmptyEntries)); }
			catch (Exception e) { Console.WriteLine(e.Message); }
		}
	}

	public static void Start(string scene) => Engine.Start(Scenes, Build, scene);

	static void Command(string[] w) {
		switch (w.FirstOrDefault()) {
		// Fingers pile up until the next frame command, which holds them for its frames and then
		// lifts them.
		case "touch": Input.fingers.Add(new Vector2(float.Parse(w[1]), float.Parse(w[2]))); break;
		case "key": Input.keys.Add(Enum.Parse<KeyCode>(w[1])); break;
		// Unlike fingers and keys, the axis is never cleared by a frame run and stays until it is
		// set again.
		case "axis": Input.axis = float.Parse(w[1]); break;
		case "frame": Engine.Run(w.Length > 1 ? int.Parse(w[1]) : 1); break;
		case "show": Show(); break;
		case null: break;
		default: Console.WriteLine(Help); break;
		}
	}

	static void Show() {
		Console.WriteLine($"scene {Application.loadedLevelName}, timeScale {Time.timeScale}, LevelSave {PlayerPrefs.GetInt("LevelSave")}, quality {QualitySettings.GetQualityLevel()}, camera size {Object.FindObjectOfType<Camera>()?.orthographicSize}");
		foreach (var t in Object.FindObjectsOfType<GUITexture>()) Console.WriteLine($"  on screen: {t.gameObject.name} {t.pixelInset}");
		foreach (var d in GUI.drawn) Console.WriteLine("  drew: " + d);
		var player = Object.FindObjectOfType<characterController>();
		if (player) Console.WriteLine($"  player at {player.transform.position}, velocity {player.rigidbody2D.velocity}, facing {(player.transform.localScale.x > 0 ? "right" : "left")}");
	}

	/// <summary>Scenes as Unity would load them; art is a blank placeholder named after its field.</summary>
	static void Build(string scene) {
		// Engine calls this after removing the old scene's objects, so everything made here forms
		// the new scene. Awake runs as each script is added; Start runs only in the next frame.
		switch (scene) {
		case "StartGameMenu":
			var menu = Add<MainMenuScriptLoader>(new GameObject("menu"));
			(menu.x, menu.y, menu.x2, menu.y2, menu.x3, menu.y3, menu.x4, menu.y4) = (8, 2, 2.5f, 2, 1.6f, 2, 1.25f, 2);
			Add<TestRestart>(new GameObject("debug"));
			break;
		case "menu.vibor.loading":
			Add<MainMenuScriptLoaging>(new GameObject("loading")).StartGameGo = Button("StartGameGo", 350, 250);
			break;
		case "menu.vibor":
			var select = Add<LoaderLvlMenu>(new GameObject("levels"));
			for (int n = 1; n <= 15; n++) {
				// Five buttons go in a row, 150 pixels apart, with rows going down. For level 7,
				// (n-1)%5 = 1 and (n-1)/5 = 1, which gives x 190 and y 280.
				float x = 40 + 150 * ((n - 1) % 5), y = 430 - 150 * ((n - 1) / 5);
				var button = Button("LvL" + n, x, y);
				typeof(LoaderLvlMenu).GetField("LvL" + n).SetValue(select, button);
				// Level 1 has no lock. Each other level gets a lock image on its button's rect,
				// and both get x = 100 + n, which is 102 for level 2.
				if (n == 1) continue;
				button.gameObject.AddComponent<lvlDestroyScript2>().x = 100 + n;
				Button("lock" + n, x, y).gameObject.AddComponent<lvlDestroyScript>().x = 100 + n;
			}
			select.beckBt = Button("beckBt", 40, 10);
			break;
		case "Testscript":
			Add<Testscript>(new GameObject("test"));
			break;
		default:
			Level(int.Parse(scene.Substring("Act_1_Lvl_".Length)));
			break;
		}
	}

	static void Level(int n) {
		var ground = Box("ground", new Vector3(50, -1), new Vector2(200, 2), false);
		// Layer 8 is the bit 1 << 8 in the whatIsGround mask given to the controller below.
		ground.gameObject.layer = 8;
		var player = Box("player", new Vector3(0, 1), new Vector2(1, 2), false).gameObject;
		player.AddComponent<Rigidbody2D>();
		player.AddComponent<AudioSource>();
		// The feet are made at the origin and then parented. The parent setter keeps the world
		// position, so the feet sit one unit below the player's centre, at its bottom edge.
		var feet = new GameObject("groundCheck").transform;
		feet.parent = player.transform;
		var controller = player.AddComponent<characterController>();
		(controller.groundCheck, controller.whatIsGround, controller.jumpButt) = (feet, 1 << 8, Button("jumpButt", 680, 20));
		player.AddComponent<dieScript>();
		// Finishing level n saves 101 + n (102 for level 1) and goes on to the next level, or to
		// menu.vibor after level 15.
		var finish = Add<newLvl>(player);
		(finish.unlockLevel, finish.nameLVL) = (101 + n, n < 15 ? "Act_1_Lvl_" + (n + 1) : "menu.vibor");
		Add<MusicLes>(player);
		Box("dieCollider", new Vector3(-10, 5), new Vector2(1, 10), true);
		Box("lessCollider", new Vector3(10, 5), new Vector2(1, 10), true);
		Box("veterCollider", new Vector3(20, 5), new Vector2(1, 10), true);
		Box("NextLvlcolider", new Vector3(30, 5), new Vector2(1, 10), true);
		var camera = new GameObject("camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<Ortho2dCamera>();
		Add<pmenu>(new GameObject("pause")).knopka = Button("knopka", 680, 480);
	}

	static Collider2D Box(string name, Vector3 position, Vector2 size, bool isTrigger) {
		var box = new GameObject(name).AddComponent<Collider2D>();
		(box.transform.position, box.size, box.isTrigger) = (position, size, isTrigger);
		return box;
	}

	static GUITexture Button(string name, float x, float y) {
		var button = new GameObject(name).AddComponent<GUITexture>();
		// Every button is 100 by 100 from its bottom-left corner, so jumpButt at (680, 20) covers
		// x 680 to 780 and y 20 to 120.
		button.pixelInset = new Rect(x, y, 100, 100);
		return button;
	}

	static T Add<T>(GameObject go) where T : Component, new() {
		var script = go.AddComponent<T>();
		// Each public field typed exactly Texture or AudioClip gets a blank object named after it,
		// so drawn lines and played sounds print field names. This happens after AddComponent, so
		// Awake still sees these fields as null.
		foreach (var field in typeof(T).GetFields().Where(f => f.FieldType == typeof(Texture) || f.FieldType == typeof(AudioClip))) {
			var art = (Object)Activator.CreateInstance(field.FieldType);
			art.name = field.Name;
			field.SetValue(script, art);
		}
		return script;
	}
}
