using UnityEngine;

public class MainMenuScriptLoaging : MonoBehaviour {
		
		public GUITexture StartGameGo;
		
		// Use this for initialization
		void Start () {
				// Restores normal time in case a previous scene paused it.
				Time.timeScale = 1f;
		}

		// Update is called once per frame
		void Update () {

		for (int i = 0; i < Input.touchCount; ++i) {
		
			Touch touch = Input.GetTouch(i);
			
			// Loads the level-select scene.
			if(StartGameGo.HitTest(touch.position)){
				Application.LoadLevel("menu.vibor");
				
			}
		}
	}

	
}
