/*
 * Pauses the game when a touch lands on an on-screen button, then runs a three-panel menu in
 * OnGUI. The main panel resumes, reloads the scene, opens quality options, or asks before leaving
 * for the start menu. Update only opens the menu. Every later change happens through invisible
 * GUI.Button rects placed over drawn textures. Of the menuon, optionsOn and confirmOn flags, the
 * one that is set picks the panel to draw.
 */
using UnityEngine;

public class pmenu : MonoBehaviour {
		public GUITexture knopka;
		public Texture resumeBut;
		public Texture restartBut;
		public Texture menuBut;
		public Texture grafonBut;
		public Texture fon;
		public Texture fonVideo;
		public Texture Max;
		public Texture Normal;
		public Texture Low;
		public Texture BACK;
		public Texture fon2;
		public Texture ok;
		public Texture neok;
		public string Restart;
		public string MainMenu;
		private bool optionsOn = false;
		bool confirmOn = false;
		bool menuon = false;
		/// <summary>
		/// The paused flag stops further touches from reopening the menu while it is up. Only
		/// Resume clears it.
		/// </summary>
		bool paused = false;
		public int itspu = 1;

    void Update () {
		for(int i = 0, l = Input.touchCount; i != l; i++){
			Touch t = Input.GetTouch(i);
        if (knopka.HitTest(t.position) && !paused ) {
				// With timeScale at 0, physics and scaled time stop, but Update and OnGUI keep
				// running, so the menu still answers taps.
				Time.timeScale = 0.0f;
				paused = true;
				menuon = true;
        }
		}

    }
		void OnGUI(){
			if(menuon){
        // Every rect is placed relative to the screen's centre. On an 800-pixel-wide screen, for
        // example, the backdrop starts at x 260 and the buttons at x 375.
        GUI.DrawTexture(new Rect((Screen.width/2)-140,40,360,360), fon, ScaleMode.ScaleAndCrop); 
        GUI.DrawTexture(new Rect((Screen.width/2)-25,70,120,120), resumeBut, ScaleMode.ScaleAndCrop); 
        GUI.DrawTexture(new Rect((Screen.width/2)-25,140,120,120), restartBut, ScaleMode.ScaleAndCrop); 
        GUI.DrawTexture(new Rect((Screen.width/2)-25,280,120,120), menuBut, ScaleMode.ScaleAndCrop); 
        GUI.DrawTexture(new Rect((Screen.width/2)-25,210,120,120), grafonBut, ScaleMode.ScaleAndCrop); 
				// Each invisible button covers the part of its texture that the ones drawn after it
				// leave showing, so a tap goes to the image it lands on.
				if(GUI.Button (new Rect((Screen.width/2)-25,70,120,70),string.Empty, GUIStyle.none)){
					menuon=false;
					paused = false;
					Time.timeScale=1.0f;
				}
				
				if(GUI.Button (new Rect((Screen.width/2)-25,140,120,70),string.Empty, GUIStyle.none)){
					Application.LoadLevel (Application.loadedLevel);
					// The timeScale value carries across a scene reload, so without this reset the
					// reloaded level would stay frozen.
					Time.timeScale=1.0f;
				}
				if(GUI.Button (new Rect((Screen.width/2)-25,330,120,70),string.Empty, GUIStyle.none)){
					menuon=false;
					// Clearing menuon and setting confirmOn swaps to the confirmation panel; timeScale
					// is set to 1 here but the confirmOn block sets it back to 0 in the same pass.
					confirmOn=true;
					Time.timeScale=1.0f;
				}
				if(GUI.Button (new Rect((Screen.width/2)-25,210,120,120),string.Empty, GUIStyle.none)){
					menuon=false;
					optionsOn=true;
				}
		}
		// Only one of menuon, optionsOn and confirmOn is set at a time, so the panels never overlap.
		if(optionsOn){
        GUI.DrawTexture(new Rect((Screen.width/2)-140,40,360,360), fonVideo, ScaleMode.ScaleAndCrop); 
        GUI.DrawTexture(new Rect((Screen.width/2)-25,70,120,120), Max, ScaleMode.ScaleAndCrop); 
        GUI.DrawTexture(new Rect((Screen.width/2)-25,140,120,120), Normal, ScaleMode.ScaleAndCrop); 
        GUI.DrawTexture(new Rect((Screen.width/2)-25,210,120,120), Low, ScaleMode.ScaleAndCrop); 
        GUI.DrawTexture(new Rect((Screen.width/2)-25,280,120,120), BACK, ScaleMode.ScaleAndCrop); 
				if(GUI.Button (new Rect((Screen.width/2)-25,70,120,70),string.Empty, GUIStyle.none)){
					// SetQualityLevel takes an index into the project's quality level list, so
					// these three buttons pick entries 6, 3 and 1.
					QualitySettings.SetQualityLevel(6);
				}
				
				if(GUI.Button (new Rect((Screen.width/2)-25,140,120,70),string.Empty, GUIStyle.none)){
					QualitySettings.SetQualityLevel(3);
				}
				if(GUI.Button (new Rect((Screen.width/2)-25,210,120,70),string.Empty, GUIStyle.none)){
					QualitySettings.SetQualityLevel(1);
				}
				if(GUI.Button (new Rect((Screen.width/2)-25,280,120,120),string.Empty, GUIStyle.none)){
					optionsOn=false;
					menuon = true;
				}
			
		}
			
			if(confirmOn){
				Time.timeScale=0.0f;
        GUI.DrawTexture(new Rect((Screen.width/2)-140,40,360,360), fon2, ScaleMode.ScaleAndCrop); 
        GUI.DrawTexture(new Rect((Screen.width/2)-115,200,120,120), ok, ScaleMode.ScaleAndCrop); 
        GUI.DrawTexture(new Rect((Screen.width/2)+85,200,120,120), neok, ScaleMode.ScaleAndCrop); 
				if(GUI.Button (new Rect((Screen.width/2)-115,200,120,120),string.Empty, GUIStyle.none)){
					// Yes loads the scene named StartGameMenu by name. That scene must be in the
					// build's scene list for LoadLevel to find it.
					Application.LoadLevel ("StartGameMenu");
					Time.timeScale=1.0f;
				}
				if(GUI.Button (new Rect((Screen.width/2)+85,200,120,120),string.Empty, GUIStyle.none)){
					// No returns to the main panel without touching timeScale, which stays at 0.
					confirmOn=false;
					menuon=true;
				}
		}
	}
}
