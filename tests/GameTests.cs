using System;
using System.IO;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The scripts and the stand-in keep static state: one test at a time, each from a fresh start.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Play {
	protected static string Scene => Application.loadedLevelName;
	protected static characterController Player => Object.FindObjectOfType<characterController>();
	protected static int LevelSave => PlayerPrefs.GetInt("LevelSave");

	protected static void Start(string scene, int levelSave = 0) {
		Game.Start(scene);
		// Engine.Start clears PlayerPrefs, so progress is written after it. The new scene's Awake
		// calls have already run by then; only later reads, such as those in Start during the
		// first frame, see the value.
		PlayerPrefs.SetInt("LevelSave", levelSave);
	}
	/// <summary>A finger at screen point x, y (origin bottom-left), held for the frames.</summary>
	protected static void Tap(float x, float y, int frames = 1) {
		// Fingers are in screen pixels from the bottom-left and go down only in the first frame.
		// Run lifts them afterwards, but an axis set earlier still applies.
		Input.fingers.Add(new Vector2(x, y));
		Engine.Run(frames);
	}
	protected static void Walk(float axis, int frames) {
		Input.axis = axis;
		Engine.Run(frames);
	}
	protected static string Printed(Action act) {
		var output = new StringWriter();
		var console = Console.Out;
		Console.SetOut(output);
		// finally puts the console back even when the action throws.
		try { act(); } finally { Console.SetOut(console); }
		return output.ToString();
	}
}

public class Menus : Play {
	[Fact]
	public void StartImageLoadsTheLoadingScreen() {
		Start("StartGameMenu");
		Tap(160, 240);
		Assert.Equal("menu.vibor.loading", Scene);
	}

	[Fact]
	public void LoadingScreenGoesToLevelSelect() {
		Start("menu.vibor.loading");
		Tap(400, 300);
		Assert.Equal("menu.vibor", Scene);
	}

	[Fact]
	public void LevelSelectLoadsLevelOneAndGoesBack() {
		Start("menu.vibor");
		// Level 1's button covers x 40 to 140 and y 430 to 530, so this taps its centre. The back
		// button built at (40, 10) is hit the same way by (90, 60) below.
		Tap(90, 480);
		Assert.Equal("Act_1_Lvl_1", Scene);
		Start("menu.vibor");
		Engine.Run(1);
		Tap(90, 60);
		Assert.Equal("StartGameMenu", Scene);
	}

	[Fact]
	public void DebugPanelResetsAndPrintsProgress() {
		Start("StartGameMenu", 105);
		Assert.Equal("105", Printed(() => Tap(110, 570)).Trim());
		Tap(60, 390);
		Assert.Equal(0, LevelSave);
	}

	[Fact]
	public void TestScreenButtons() {
		Start("Testscript");
		Tap(30, 590);
		Assert.Equal("Act_1_Lvl_2", Scene);
		Start("Testscript", 1);
		Tap(610, 590);
		Assert.Equal("Testscript", Scene);
		Start("Testscript", 2);
		Tap(610, 590);
		Assert.Equal("Act_1_Lvl_3", Scene);
	}
}

public class Locks : Play {
	/// <summary>
	/// Destroyed objects leave the scene at the end of their frame, so a hidden button or lock is
	/// no longer found.
	/// </summary>
	static bool Shown(string name) => Array.Exists(Object.FindObjectsOfType<GUITexture>(), t => t.gameObject.name == name);

	[Fact]
	public void ProgressSwapsLevelTwosButtonAndLock() {
		Start("menu.vibor");
		// One frame runs the scripts' Start, and any Destroy they call takes effect at its end.
		Engine.Run(1);
		Assert.False(Shown("LvL2"));
		Assert.True(Shown("lock2"));
		Start("menu.vibor", 102);
		Engine.Run(1);
		Assert.True(Shown("LvL2"));
		Assert.False(Shown("lock2"));
	}

	[Fact]
	public void LevelTwoLoadsOnlyFrom102() {
		Start("menu.vibor", 101);
		// Level 2's button is built at (190, 430), so this taps its centre.
		Tap(240, 480);
		Assert.Equal("menu.vibor", Scene);
		Start("menu.vibor", 102);
		Tap(240, 480);
		Assert.Equal("Act_1_Lvl_2", Scene);
	}
}

public class Player : Play {
	[Fact]
	public void AxisWalksAndTurns() {
		Start("Act_1_Lvl_1");
		Walk(1, 10);
		Assert.True(Player.transform.position.x > 1);
		Assert.True(Player.transform.localScale.x > 0);
		Walk(-1, 1);
		Assert.True(Player.transform.localScale.x < 0);
	}

	[Fact]
	public void JumpButtonJumpsOnlyFromTheGround() {
		Start("Act_1_Lvl_1");
		Tap(730, 70);
		Assert.Equal(14, Player.rigidbody2D.velocity.y, 2);
		Engine.Run(5);
		float rising = Player.rigidbody2D.velocity.y;
		Tap(730, 70);
		Assert.True(Player.rigidbody2D.velocity.y < rising);
		Assert.True(Player.transform.position.y > 2);
		Start("Act_1_Lvl_1");
		// A held finger reports Began only in its first frame and Stationary in the next two.
		Tap(730, 70, 3);
		Assert.InRange(Player.rigidbody2D.velocity.y, 0, 14);
	}

	[Fact]
	public void KeysJumpReloadAndQuit() {
		Start("Act_1_Lvl_1");
		Input.keys.Add(KeyCode.W);
		Engine.Run(1);
		Assert.True(Player.rigidbody2D.velocity.y > 0);
		var before = Player;
		Input.keys.Add(KeyCode.R);
		Engine.Run(1);
		// The reload destroys every old object, so the old player reads false.
		Assert.False(before);
		Assert.Equal("Act_1_Lvl_1", Scene);
		Input.keys.Add(KeyCode.Escape);
		Engine.Run(1);
		Assert.True(Engine.quit);
	}

	[Fact]
	public void CameraIsOrthographicAtSize20() {
		Start("Act_1_Lvl_1");
		var camera = Object.FindObjectOfType<Camera>();
		Assert.True(camera.orthographic);
		Assert.Equal(20, camera.orthographicSize);
	}
}

public class Zones : Play {
	[Fact]
	public void DieColliderReloadsTheLevelAndOthersKillNobody() {
		Start("Act_1_Lvl_1");
		var player = Player;
		Walk(1, 60);
		Assert.True(player);
		Walk(-1, 140);
		Assert.False(player);
		Assert.Equal("Act_1_Lvl_1", Scene);
	}

	[Fact]
	public void MusicZonesSwapAndPlayTheClip() {
		Start("Act_1_Lvl_1");
		string sounds = Printed(() => Walk(1, 100));
		// Replace drops carriage returns so the check holds with either line ending.
		Assert.Equal("sound lessSound\nsound veterSound\n", sounds.Replace("\r", ""));
		Assert.Equal("veterSound", Player.audio.clip.name);
	}

	[Fact]
	public void FinishPausesSavesAndNextPlays() {
		Start("Act_1_Lvl_1");
		Walk(1, 160);
		Assert.Equal(0, Time.timeScale);
		Assert.Contains(GUI.drawn, d => d.StartsWith("next "));
		Assert.Equal(102, LevelSave);
		Tap(470, 270);
		Assert.Equal("Act_1_Lvl_2", Scene);
		Walk(1, 10);
		Assert.True(Player.transform.position.x > 1);
	}

	[Fact]
	public void FinishKeepsHigherProgressAndRetriesOrLeaves() {
		Start("Act_1_Lvl_1", 110);
		Walk(1, 160);
		Assert.Equal(110, LevelSave);
		Tap(330, 270);
		Assert.Equal("Act_1_Lvl_1", Scene);
		Walk(1, 160);
		Tap(410, 270);
		Assert.Equal("StartGameMenu", Scene);
	}

	[Fact]
	public void ScoreWritesItsLevelEveryFrameWhileWon() {
		Start("Act_1_Lvl_1", 110);
		new GameObject("score").AddComponent<Score>().unlockLevel = 105;
		Score.win = true;
		// Score.win is static and every test shares it, so finally resets it for the tests that
		// follow.
		try { Engine.Run(1); } finally { Score.win = false; }
		Assert.Equal(105, LevelSave);
	}
}

public class PauseMenu : Play {
	// Screen points on the showing part of each of the panel's four overlapping images.
	// Pause menu: resume, restart, graphics, main menu; graphics panel: Max, Normal, Low, Back.
	const float X = 380, Row1 = 495, Row2 = 425, Row3 = 330, Row4 = 235;

	/// <summary>
	/// (730, 530) lies inside the pause button, which is built at (680, 480) with size 100.
	/// </summary>
	static void Pause() {
		Start("Act_1_Lvl_1");
		Tap(730, 530);
	}

	[Fact]
	public void PauseShowsTheMenuAndResumeGoesOn() {
		Pause();
		Assert.Equal(0, Time.timeScale);
		Assert.Contains(GUI.drawn, d => d.StartsWith("resumeBut "));
		Tap(X, Row1);
		Assert.Equal(1, Time.timeScale);
		// GUI.drawn is cleared before each frame's OnGUI, so one more frame shows what the resumed
		// game draws.
		Engine.Run(1);
		Assert.Empty(GUI.drawn);
	}

	[Fact]
	public void RestartReloadsTheLevel() {
		Pause();
		var player = Player;
		Tap(X, Row2);
		Assert.False(player);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void GraphicsPanelSetsQualityAndGoesBack() {
		Pause();
		Tap(X, 300); // the graphics image's lower part, drawn over the main-menu image
		Assert.Contains(GUI.drawn, d => d.StartsWith("Max "));
		Tap(X, Row1);
		Assert.Equal(6, QualitySettings.GetQualityLevel());
		Tap(X, Row2);
		Assert.Equal(3, QualitySettings.GetQualityLevel());
		Tap(X, Row3);
		Assert.Equal(1, QualitySettings.GetQualityLevel());
		Tap(X, Row4);
		// A frame passes so that the menu drawn after Back is the one checked.
		Engine.Run(1);
		Assert.Contains(GUI.drawn, d => d.StartsWith("resumeBut "));
	}

	[Fact]
	public void MainMenuAsksFirst() {
		Pause();
		Tap(X, Row4);
		Assert.Equal(0, Time.timeScale);
		Tap(600, 330);
		Engine.Run(1);
		Assert.Contains(GUI.drawn, d => d.StartsWith("resumeBut "));
		Tap(X, Row4);
		Tap(300, 330);
		Assert.Equal("StartGameMenu", Scene);
	}
}
