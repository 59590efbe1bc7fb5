using UnityEngine;

public class newLvl : MonoBehaviour {
		/// <summary>
		/// Static flags outlive scene loads; Start clears win and restores normal time so a
		/// reloaded level does not open already won or paused.
		/// </summary>
		public static bool win;
		public static bool die;
		public static int level = 1;
		public int unlockLevel;
		public string nameLVL;
		
		private int score;
		
		public Texture zanovo, menu, fon,next;
		
		// Use this for initialization
		void Start () {
				win = false;
				Time.timeScale = 1f;
		}
		
		// Update is called once per frame
		void Update () {
				
			
				if (win ) {
						
						
						score = PlayerPrefs.GetInt ("Levelmaxscore");
						// Progress only ever rises here, so replaying an earlier level keeps later
						// unlocks.
						if (PlayerPrefs.GetInt ("LevelSave") < unlockLevel) {
								PlayerPrefs.SetInt ("LevelSave", unlockLevel);
								
						}
				}
			
				
		}
		
		/// <summary>
		/// Reaching the object named "NextLvlcolider" wins the level.
		/// </summary>
		void OnTriggerEnter2D(Collider2D col){
				if (col.gameObject.name == "NextLvlcolider")
						win = true;
		}
		
		void OnGUI () {

				if (win) {
				
						
						PlayerPrefs.SetInt ("LevelDieOrWim",1);
						// Pauses physics and timed updates while the menu shows; every scene it
						// leads to restores timeScale to 1 in its Start.
						Time.timeScale = 0;
						GUI.DrawTexture (new Rect (Screen.width / 2 - 125, 60, 300, 300), fon, ScaleMode.StretchToFill);
						GUI.DrawTexture (new Rect (Screen.width / 2 - 75, 320, 65, 65), zanovo, ScaleMode.StretchToFill);
						GUI.DrawTexture (new Rect (Screen.width / 2 , 320, 65, 65), menu, ScaleMode.StretchToFill);
						GUI.DrawTexture (new Rect (Screen.width / 2 + 65, 320, 65, 65), next, ScaleMode.StretchToFill);
						// Each button clears the win/die flag before leaving; retry reloads the
						// current scene by index.
						if (GUI.Button (new Rect (Screen.width / 2 - 75, 320, 65, 65), "", GUIStyle.none)) {
								PlayerPrefs.SetInt ("LevelDieOrWim",0);				
								Application.LoadLevel (Application.loadedLevel);
						}
						if (GUI.Button (new Rect (Screen.width / 2 , 320, 65, 65), "", GUIStyle.none)) {
								PlayerPrefs.SetInt ("LevelDieOrWim",0);	
								Application.LoadLevel ("StartGameMenu");
						}
				
						if (GUI.Button (new Rect (Screen.width / 2 + 65, 320, 65, 65), "", GUIStyle.none)) {
							
								PlayerPrefs.SetInt ("LevelDieOrWim",0);
								// nameLVL must match a scene in the build, or the next button
								// loads nothing.
								Application.LoadLevel (nameLVL);
						}
						// A styleless button used only as a label to show the score read from
						// "Levelmaxscore".
						GUI.Button (new Rect (Screen.width / 2 + 80, 243, 65, 65), "" + score, GUIStyle.none);
				}
		}
		
		
		
}
