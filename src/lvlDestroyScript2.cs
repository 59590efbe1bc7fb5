using UnityEngine;

/// <summary>
/// Hides its object while saved progress is below x, e.g. a level button.
/// </summary>
public class lvlDestroyScript2 : MonoBehaviour {
		
		public float x;
	
		// Update is called once per frame
		void Update () {
				if(PlayerPrefs.GetInt("LevelSave") < x)
				Destroy (gameObject);
		}
}
