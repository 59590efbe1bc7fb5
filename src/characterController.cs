/*
 * Drives a 2D character: the horizontal axis sets its sideways speed, W or a touch on the jump
 * button jumps it while grounded, its sprite mirrors to face travel, and Escape quits while R
 * reloads the scene.
 */
using UnityEngine;

public class characterController : MonoBehaviour {
	private bool grounded;
	public Transform groundCheck;
	private bool facingRight =  true;
	public float maxSpeed = 10f;
	public float groundRadius = 0.2f;

	public LayerMask whatIsGround;
	public float jumpForce = 700f;
	public float move;
	public GUITexture jumpButt;

	
	
	void Start(){
	}
	void FixedUpdate () {
	// Both grounded and move are refreshed only each physics step, and Update reads the values
	// from the latest FixedUpdate.
	grounded=Physics2D.OverlapCircle (groundCheck.position, groundRadius, whatIsGround);
        move = Input.GetAxis("Horizontal");
}
	void Update(){

		for(int i = 0, l = Input.touchCount; i != l; i++){
			Touch t = Input.GetTouch(i);
			if(grounded){
				// Like W, a finger jumps once as it goes down; held, it would add the force again
				// before grounded catches up with the jump.
				if(jumpButt.HitTest(t.position) && t.phase == TouchPhase.Began){

					rigidbody2D.AddForce(new Vector2(0, jumpForce));	
				}
			}

		}
		if(grounded && Input.GetKeyDown(KeyCode.W)){
			rigidbody2D.AddForce(new Vector2(0, jumpForce));
		}
		// Only x is overwritten, so gravity and jumps keep working through y; move 0.5 with
		// maxSpeed 10 gives 5.
		rigidbody2D.velocity = new Vector2(move*maxSpeed, rigidbody2D.velocity.y);	
		
		if (move>0  && !facingRight)
			Flip ();
		else if(move<0  && facingRight)
			Flip ();
		
		if(Input.GetKey(KeyCode.Escape)){
			Application.Quit();
		}
		if(Input.GetKeyDown(KeyCode.R)){
			Application.LoadLevel(Application.loadedLevel);
		}
	}
	void Flip() {
		facingRight = !facingRight;
			Vector3 theScale = transform.localScale;
			// Negating x scale mirrors the sprite; a move of 0 keeps the current facing.
			theScale.x *= -1;
			transform.localScale = theScale;
			
		
	}
}
