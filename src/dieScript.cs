using UnityEngine;

public class dieScript : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D (Collider2D col){
		// Restarts only on contact with an object named exactly "dieCollider".
		if(col.gameObject.name == "dieCollider"){
			Application.LoadLevel (Application.loadedLevel);	
		}

	}
}
