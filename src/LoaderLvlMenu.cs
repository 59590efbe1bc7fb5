/*
 * Touch-driven level picker with no state of its own: Update makes sixteen separate passes over
 * the current touches, one per button, in order from level 1 to level 15 and then the back button.
 * Progress is read only from the "LevelSave" key in PlayerPrefs, which other scripts write. The
 * level 1 and back buttons are hit-tested without an existence check, so both must stay assigned
 * in the Inspector.
 */
using UnityEngine;

/// <summary>
/// Level-select screen: each frame every touch is hit-tested against each level button that the
/// destroy scripts have not removed, and a hit loads that level's scene by name.
/// </summary>
public class LoaderLvlMenu : MonoBehaviour {
	/// <summary>
	/// The number in each field matches the scene it loads, Act_1_Lvl_1 through Act_1_Lvl_15.
	/// </summary>
	public GUITexture LvL1;
	public GUITexture LvL2;
	public GUITexture LvL3;
	public GUITexture LvL4;
	public GUITexture LvL5;

	public GUITexture LvL6;
	public GUITexture LvL7;
	public GUITexture LvL8;
	public GUITexture LvL9;
	public GUITexture LvL10;

	public GUITexture LvL11;
	public GUITexture LvL12;
	public GUITexture LvL13;
	public GUITexture LvL14;
	public GUITexture LvL15;

	/// <summary>
	/// Returns to the scene named StartGameMenu.
	/// </summary>
	public GUITexture beckBt;

	void Update(){
		
		
		// Touch positions are in screen pixels, the space GUITexture.HitTest expects; with zero
		// touches no loop body runs and nothing loads.
		for (int i = 0; i < Input.touchCount; ++i) {
			
			Touch touch = Input.GetTouch(i);
			
			if(LvL1.HitTest(touch.position) ){
				Application.LoadLevel("Act_1_Lvl_1");
				
			}
		}

		for (int i = 0; i < Input.touchCount; ++i) {
			
			Touch touch = Input.GetTouch(i);
			
			// Unity's bool test on LvL2 is false once the button object is destroyed or left
			// unassigned, so a removed button is skipped instead of being hit-tested. This button
			// also needs a saved "LevelSave" of at least 102; buttons 3 to 15 have no progress
			// check here.
			if(LvL2 && LvL2.HitTest(touch.position) && PlayerPrefs.GetInt("LevelSave") >= 102){
				Application.LoadLevel("Act_1_Lvl_2");
				
			}
		}

		for (int i = 0; i < Input.touchCount; ++i) {
			
			Touch touch = Input.GetTouch(i);
			
			// Same existence check as level 2, without the progress check.
			if(LvL3 && LvL3.HitTest(touch.position)  ){
				Application.LoadLevel("Act_1_Lvl_3");
				
			}
		}

		for (int i = 0; i < Input.touchCount; ++i) {
			
			Touch touch = Input.GetTouch(i);
			
			if(LvL4 && LvL4.HitTest(touch.position)  ){
				Application.LoadLevel("Act_1_Lvl_4");
				
			}
		}

		for (int i = 0; i < Input.touchCount; ++i) {
			
			Touch touch = Input.GetTouch(i);
			
			if(LvL5 && LvL5.HitTest(touch.position)  ){
				Application.LoadLevel("Act_1_Lvl_5");
				
			}
		}

		for (int i = 0; i < Input.touchCount; ++i) {
			
			Touch touch = Input.GetTouch(i);
			
			if(LvL6 && LvL6.HitTest(touch.position)  ){
				Application.LoadLevel("Act_1_Lvl_6");
				
			}
		}
		
		for (int i = 0; i < Input.touchCount; ++i) {
			
			Touch touch = Input.GetTouch(i);
			
			if(LvL7 && LvL7.HitTest(touch.position)  ){
				Application.LoadLevel("Act_1_Lvl_7");
				
			}
		}
		
		for (int i = 0; i < Input.touchCount; ++i) {
			
			Touch touch = Input.GetTouch(i);
			
			if(LvL8 && LvL8.HitTest(touch.position)  ){
				Application.LoadLevel("Act_1_Lvl_8");
				
			}
		}
		
		for (int i = 0; i < Input.touchCount; ++i) {
			
			Touch touch = Input.GetTouch(i);
			
			if(LvL9 && LvL9.HitTest(touch.position)  ){
				Application.LoadLevel("Act_1_Lvl_9");
				
			}
		}
		
		for (int i = 0; i < Input.touchCount; ++i) {
			
			Touch touch = Input.GetTouch(i);
			
			if(LvL10 && LvL10.HitTest(touch.position)  ){
				Application.LoadLevel("Act_1_Lvl_10");
				
			}
		}

		for (int i = 0; i < Input.touchCount; ++i) {
			
			Touch touch = Input.GetTouch(i);
			
			if(LvL11 && LvL11.HitTest(touch.position)  ){
				Application.LoadLevel("Act_1_Lvl_11");
				
			}
		}
		
		for (int i = 0; i < Input.touchCount; ++i) {
			
			Touch touch = Input.GetTouch(i);
			
			if(LvL12 && LvL12.HitTest(touch.position)  ){
				Application.LoadLevel("Act_1_Lvl_12");
				
			}
		}
		
		for (int i = 0; i < Input.touchCount; ++i) {
			
			Touch touch = Input.GetTouch(i);
			
			if(LvL13 && LvL13.HitTest(touch.position)  ){
				Application.LoadLevel("Act_1_Lvl_13");
				
			}
		}
		
		for (int i = 0; i < Input.touchCount; ++i) {
			
			Touch touch = Input.GetTouch(i);
			
			if(LvL14 && LvL14.HitTest(touch.position)  ){
				Application.LoadLevel("Act_1_Lvl_14");
				
			}
		}
		
		for (int i = 0; i < Input.touchCount; ++i) {
			
			Touch touch = Input.GetTouch(i);
			
			if(LvL15 && LvL15.HitTest(touch.position)  ){
				Application.LoadLevel("Act_1_Lvl_15");
				
			}
		}

		for (int i = 0; i < Input.touchCount; ++i) {
			
			Touch touch = Input.GetTouch(i);
			
			// No existence check here, unlike levels 2 to 15.
			if(beckBt.HitTest(touch.position)  ){
				Application.LoadLevel("StartGameMenu");
				
			}
		}
	}
}
