using UnityEngine;

/// <summary>
/// Each invisible button lies over the arrow drawn for it: left and right.
/// </summary>
public class Testscript : MonoBehaviour {

		
		public int rap;

		public Texture leftBUT, rightBUT, homeBUT;
		public Texture startTexture;
	/*Lvlsbut function*/
	public Texture lvl1;
	public Texture lvl2;
	public Texture lvl3;
	public Texture lvl4;
	public Texture lvl5;
	
	public Texture lvl6;
	public Texture lvl7;
	public Texture lvl8;
	public Texture lvl9;
	public Texture lvl10;
	
	public Texture lvl11;
	public Texture lvl12;
	public Texture lvl13;
	public Texture lvl14;
	public Texture lvl15;
		
		void OnGUI(){
				GUI.DrawTexture (new Rect (1, 0, 500, 500), startTexture, ScaleMode.StretchToFill);
				
				GUI.DrawTexture (new Rect (20, 10, 120, 120), leftBUT, ScaleMode.StretchToFill);
				GUI.DrawTexture (new Rect (600, 10, 120, 120), rightBUT, ScaleMode.StretchToFill);
		
				GUI.DrawTexture (new Rect (300, 300, 120, 120), homeBUT, ScaleMode.StretchToFill);
		
				if( GUI.Button(new Rect (20,10, 120,120),  " ",  GUIStyle.none) ){
			Application.LoadLevel("Act_1_Lvl_2");
		}
		// The right button loads only when "LevelSave" is at least 2.
		if( GUI.Button(new Rect (600,10, 120,120),   " ",  GUIStyle.none)&& PlayerPrefs.GetInt("LevelSave") >= 2){
			Application.LoadLevel("Act_1_Lvl_3");
		}
	}
}
