/*
 * Debug panel: Reset writes 0 to "LevelSave", Info prints its value to the console, and a box
 * shows score.
 */
using UnityEngine;

public class TestRestart : MonoBehaviour {
	
	public  float  score;
	
	void OnGUI(){
		
		
		
		if( GUI.Button(new Rect(50,200,100,25), "Reset") ){ 
			
			
						
				PlayerPrefs.SetInt ("LevelSave", 0);
				
			
		}
		
		if( GUI.Button(new Rect(100,25, 100,25), "Info") ){ 
			print(PlayerPrefs.GetInt ("LevelSave"));
			
		}
		
		GUI.Box (new Rect (0,0, 100,100), "Stars: " + score);
		
	}
}
