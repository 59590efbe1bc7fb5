using UnityEngine;

/// <summary>
/// Hides its object once saved progress reaches x, e.g. a lock overlay.
/// </summary>
public class lvlDestroyScript : MonoBehaviour {
		
		public float x;
	
		// Update is called once per frame
		void Update () {
				// The int progress is compared to the float x.
				if(PlayerPrefs.GetInt("LevelSave") >= x)
				Destroy (gameObject);
		}
}
