using UnityEngine;

/// <summary>
/// Serialized fields kept for the inspector; the callbacks do nothing.
/// </summary>
public class butScript : MonoBehaviour {
		
		public GUITexture jumpGUIbut;
		public Texture2D  bussst;
		public float      x, y;
		
		// Use this for initialization
		void Start () {
		}
		
		// Update is called once per frame
		void Update () {

		}
		
		void OnGUI(){
				
				
		}
}
