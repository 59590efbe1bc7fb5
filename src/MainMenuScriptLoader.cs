/*
 * Main menu that draws four textures at screen-relative positions and makes only the first one
 * clickable, loading the scene menu.vibor.loading.
 */
using UnityEngine;

public class MainMenuScriptLoader : MonoBehaviour {
		public GUITexture StartGame;
		public GUITexture About;
		public GUITexture Setting;
		public GUITexture Exit;

		/// <summary>
		/// Divisors of screen width and height: on a 1280-pixel-wide screen, x = 4 puts the left
		/// edge at 320.
		/// </summary>
		public float x, y, x2, y2, x3, y3, x4, y4;
		public Texture fon;
		public Texture settings;
		public Texture avtor;
		public Texture exit;
	
	// Use this for initialization
		void Start () {
				// Time.timeScale persists across scene loads, so a scene that was left paused
				// would otherwise stay paused here.
				Time.timeScale = 1f;
		}
	
	void OnGUI(){


				GUI.DrawTexture (new Rect (Screen.width / x, Screen.height / y, 120, 120), fon, ScaleMode.StretchToFill);
				GUI.DrawTexture (new Rect (Screen.width / x2, Screen.height / y2, 80, 80), settings, ScaleMode.StretchToFill);
				GUI.DrawTexture (new Rect (Screen.width / x3, Screen.height / y3, 80, 80), avtor, ScaleMode.StretchToFill);
				GUI.DrawTexture (new Rect (Screen.width / x4, Screen.height / y4, 120, 120), exit, ScaleMode.StretchToFill);
		
				// This uses the same rectangle as fon, so that texture acts as the button.
				if (GUI.Button (new Rect (Screen.width / x, Screen.height / y, 120, 120), "", GUIStyle.none)) {
						Application.LoadLevel ("menu.vibor.loading");
				}
	

		}
	

	// Update is called once per frame
	void Update () {


	}
}
