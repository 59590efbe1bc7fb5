/*
 * Swaps the object's AudioSource clip and restarts it when a 2D trigger with one of two names is
 * entered.
 */
using UnityEngine;

public class MusicLes : MonoBehaviour {
	public AudioClip lessSound;
	public AudioClip veterSound;
	

	void OnTriggerEnter2D (Collider2D col){
		if (col.gameObject.name == "lessCollider") {
			gameObject.audio.clip = lessSound;
						gameObject.audio.Play ();
				}
		
		if (col.gameObject.name == "veterCollider") {
			gameObject.audio.clip = veterSound;
			gameObject.audio.Play ();
				}
	}
}
