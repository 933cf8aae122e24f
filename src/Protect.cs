using UnityEngine;

public class Protect : MonoBehaviour {

	//Variables for different gameobjects and variables for rgb and speed
	public GameObject gameOver;
	public GameObject newSpace;
	public GameObject newWalls;
	public float g;
	public float b;
	private float update = 1f;
	private bool spawn = true;
	private bool once = true;
	public float r = 1f;
	public float speed = 0.025f;

	// Use this for initialization
	void Start () {
	
	}

	//If a ball hits me, Instantiate game over game object
	void OnCollisionEnter2D(Collision2D coll){
		if (coll.gameObject.tag == "Ball") {
			if(once == true){
				Instantiate(gameOver, new Vector2(0 , 0), transform.rotation);
				once = false;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {

		//Cycle through the colors
		SpriteRenderer ren = GetComponent<SpriteRenderer> ();
		// Steps through a colour wheel one channel at a time; speed sets both the step and how
		// close to zero counts as empty.
		if (r >= 1 && b <= speed && g < 1) {
			g += speed;
		} else if (g >= 1 && b <= speed && r > 0) {
			r -= speed;
		} else if (g >= 1 && r <= speed && b < 1) {
			b += speed;
		} else if (b >= 1 && r <= speed && g > 0) {
			g -= speed;
		} else if (g <= speed && b >= 1 && r < 1) {
			r += speed;
		} else if (g <= speed && r >= 1 && b > 0) {
			b -= speed;
		}

		//Change color
		ren.color = new Color(r, g, b, 1f);

		//Because I want it to spawn when it can spawn
		if (GameObject.Find ("Space Invaders(Clone)") == null) {
			if (spawn == true) {
				Instantiate (newSpace, new Vector2 (0, 15), transform.rotation);
				Instantiate (newWalls, new Vector2 (0, -6), transform.rotation);
				Instantiate (newWalls, new Vector2 (0, -6.4f), transform.rotation);
				spawn = false;
		
				//if it has a speed, then reduce amount of time between moves
				if(update > 0.05){
					// Each wave shortens the interval by 1.15 until it is at or below 0.05;
					// AlienMovement reads it only at start.
					update /= 1.15f;
				}
			}
		} else {
			spawn = true;
		}

	}

	//Speed getter
	public float getSpeed(){
		return update;
	}

}
