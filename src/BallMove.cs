using UnityEngine;

public class BallMove : MonoBehaviour {

	//Counts the bounces since the ball last sped up
	private int bounces;
	//Tracks how many intervals exist in total, capped at 100.
	private int scale;

	//Variables for direction, the width and height, the screenWidth depending on device, 
	//and a gameover to flag for once instance
	public int directionH = 5;
	public int directionV = 3;
	private int width = Screen.width;
	private int height = Screen.height;
	private double screenWidth = 2.7f;

	//Initialize gameover gameobject
	public GameObject gameOver;
	//Initialize audiosource variable that will contain the sound effect
	private AudioSource source;
	//Once instance boolean for gameover
	private bool once = true;

	//Getter
	public Vector3 getPosition(){
		return transform.position;
	}

	//Only used in breakout
	public void reverseDirection(){
		directionH = -directionH;
		source.Play ();
	}


	// Use this for initialization
	void Start () {

		//If a phone or small, scale it differently
		if (width < height) {
			screenWidth = 2.7;
		} 
		else {
			screenWidth = 8.7;
		}

		source = GetComponent<AudioSource> ();
	}

	//If the ball hits the paddle, reverse the ball and play the sfx
	void OnCollisionEnter2D(Collision2D coll){
		if(coll.gameObject.tag == "Paddle"){
			directionH = -directionH;
			playSFX();
		}
	}

	//Play the sfx
	void playSFX(){
		source.Play ();
	}

	// Update is called once per frame
	void Update () {

		//If the ball goes out of bounds, the game is over.
		if (transform.position.y <= -5 && directionH < 0) {
			if(once == true){
				Instantiate(gameOver, new Vector2(0 , 0), transform.rotation);
				once = false;
				Destroy(gameObject);
			}
		} else if (transform.position.y >= 5 && directionH > 0) {
			directionH = -directionH;
			bounces++;
			playSFX();
		}

		//Determine the direction on width
		if (transform.position.x <= -screenWidth &&  directionV > 0) {
			directionV = -directionV;
			bounces++;
			playSFX();
		} else if (transform.position.x >= screenWidth && directionV < 0){
			directionV = -directionV;
			bounces++;
			playSFX();

		}

		//Makes the ball faster after enough bounces, until the scale reaches 100
		if ((bounces % (scale + 5) == scale + 4) && (scale < 100)) {

			if(directionH > 0){
				directionH++;
			} else{
				directionH--;
			}

			if(directionV > 0){
				directionV++;
			} else{
				directionV--;
			}

			bounces = 0;
			scale+=10;
		}

		//Move the ball in a direction relative to it's directionH and directionV
		transform.Translate(Vector2.left * directionV * Time.deltaTime ); 
		transform.Translate(Vector2.up * directionH * Time.deltaTime ); 

	}
}
