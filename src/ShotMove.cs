using UnityEngine;

public class ShotMove : MonoBehaviour {

	//Variables
	private bool shootHer;
	private Vector3 weStopped;
	private GameObject paddle;
	public int directionH = -8;
	public int height = 10;

	//Getter
	public Vector3 getPosition(){
		return transform.position;
	}

	// Use this for initialization
	void Start () {
		//Paddle object
		paddle = GameObject.FindWithTag ("Paddle");
	}

	//Collision
	void OnCollisionEnter2D(Collision2D coll){
		if (coll.gameObject.tag == "Paddle") {
			// Stores the offset from the paddle so the shot rides along at the same spot until
			// released.
			weStopped = transform.position - paddle.GetComponent<PaddleTouch>().getPos();
			directionH = 0;
		}

		//If you hit any alien row, destroy yourself
		if (coll.gameObject.tag == "Alien") {
			Destroy (gameObject);
		} else if (coll.gameObject.tag == "Alien1") {
			Destroy (gameObject);
		} else if (coll.gameObject.tag == "Alien2") {
			Destroy (gameObject);
		} else if (coll.gameObject.tag == "Alien3") {
			Destroy (gameObject);
		} else if (coll.gameObject.tag == "Alien4") {
			Destroy (gameObject);
		} else if (coll.gameObject.tag == "Alien5") {
			Destroy (gameObject);
		}

		//If you hit a block, destroy yourself. A block might have invisible hitbox b/c of starting position
		if (coll.gameObject.tag == "Block") {
			Destroy (gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// The shot fires when the paddle is no longer being dragged.
		shootHer = !paddle.GetComponent<PaddleTouch>().getMove();


		//If the shot has a direction and the player has let the finger go off the paddle, then shoot
		if (directionH == 0 && shootHer == true) {
			// Launches upward at speed 7 once the player lets go.
			directionH = 7;
		}

		//All these if's for destroying self at the correct time
		if(transform.position.y >= height){
			Destroy(gameObject);
		}
		// Removes shots past the vertical limit in either direction.
		if(transform.position.y <= -height){
			Destroy(gameObject);
		}

		//If you direction hasn't been determined, stick with the paddle. Shoot straigts up
		if (directionH == 0) {
			transform.position = paddle.GetComponent<PaddleTouch> ().getPos () + weStopped;
		} else {
			transform.Translate (Vector2.up * directionH * Time.deltaTime);
		}

		//If you end up in a new level and still have shots out, then blow up.
		if (GameObject.Find ("Menu(Clone)") != null) {
			Destroy (gameObject);
		}
	}
}
