using UnityEngine;

public class Score : MonoBehaviour {
		/// <summary>
		/// Static, so win persists across scene loads and is shared by every instance.
		/// </summary>
		public static bool win;
		public static int level = 1;
		public int	unlockLevel;

	

		// Use this for initialization
		void Start () {
			
		}
		
		// Update is called once per frame
		void Update () {
			
			if (win) {
				// Overwrites progress every frame while win is set, even with a lower value.
				PlayerPrefs.SetInt ("LevelSave", unlockLevel);
				
				
				
				
			}
			
			
			
		}


		
}
