using UnityEngine;

public class Alien : MonoBehaviour {

	//Initliaize Variables
	private GameObject level1;
	private GameObject level2;
	private GameObject level3;
	private GameObject mover;
	private GameObject score;
	public GameObject Shot;
	private GameObject[] existingShots;
	//Initialize Variable
	private int isItReallyGone = 0;
	public bool canIShoot = false;
	private int rand;

	// Use this for initialization
	void Start () {
		//Find all necessary gameobjects
		mover = GameObject.FindWithTag ("Space Invaders"); 
		score = GameObject.FindWithTag ("counter");
	}

	//OnTrigger Event
	void OnTriggerStay2D(Collider2D other) {

		//Set this object to tag specific level
		if(other.gameObject.tag == "Alien3"){
			level3 = other.gameObject;
		}

		//Set this object to tag specific level
		if(other.gameObject.tag == "Alien2"){
			level2 = other.gameObject;
		}

		//Set this object to tag specific level
		if(other.gameObject.tag == "Alien"){
			level1 = other.gameObject;
		}

	}

	void OnCollisionEnter2D(Collision2D coll){

		//If hit by a ball, destroy object and add score
		if (coll.gameObject.tag == "Ball") {
			score.GetComponent<Score>().addPoint();
			Destroy(gameObject);
		}
	}


	// Update is called once per frame
	void Update () {

		//If the menu doesn't exist
		if (GameObject.Find ("Menu(Clone)") == null) {

			// Counts every object tagged Ball, including this game's shots, so the check below
			// allows at most one extra shot on screen.
			existingShots = GameObject.FindGameObjectsWithTag("Ball");

			//Kill the alien with space
			if (Input.GetKeyDown ("space") && gameObject.tag == "Alien") {
				Destroy(gameObject);
			} 

			//Check if the level below is gone
			if (level1 == null && gameObject.tag == "Alien2") {
				// The counter must pass 2, so the row below has to be seen as gone on three frames
				// before this alien is promoted.
				++isItReallyGone;
			} else if (level2 == null && gameObject.tag == "Alien3") {
				++isItReallyGone;
			}

			//if you reach a threshold, then you know the entire level is dead
			if (isItReallyGone > 2 && gameObject.tag == "Alien2") {
				isItReallyGone = 0;
				gameObject.tag = "Alien";
			} else if (isItReallyGone > 2 && gameObject.tag == "Alien3") {
				isItReallyGone = 0;
				gameObject.tag = "Alien";
			}

			//If you are level one, then you can shoot the bullet ball
			if (gameObject.tag == "Alien") {
				canIShoot = true;
			}

			//Random number from 1 to 7
			rand = Random.Range (1, 8);

			//If a ball hasn't been shot, and you are the random object, then you get to shoot a ball
			if ((gameObject.name == "Alien (" + rand + ")") && existingShots.Length <= 1) {
				shootHer ();
			}
		}

		//if the alien is trying to move out of bounds, make it drop a row instead
		if (transform.position.x >= 5.5 || transform.position.x <= -5.5) {
			mover.GetComponent<AlienMovement>().drop();
		}
	}

	//Instantiate a shot that moves downwards
	public void shootHer(){
		if (canIShoot == true) {
			Instantiate(Shot, new Vector2(transform.position.x , transform.position.y - 1), transform.rotation);
		}
	}
}
