using UnityEngine;

/// <summary>
/// A breakout brick: it reverses the ball, adds a point, and is destroyed.
/// </summary>
public class Block : MonoBehaviour {

	//Block contains objects for the ball
	private GameObject player;
	private GameObject score;

	// Use this for initialization
	void Start () {
		//Find all necessary gameobjects
		player = GameObject.FindWithTag ("Ball"); 
		score = GameObject.FindWithTag ("counter");
	}

	//If the ball touches it, reverse the direction and destroy itself
	void OnCollisionEnter2D(Collision2D coll){
		if(coll.gameObject.tag == "Ball"){
			player.GetComponent<BallMove>().reverseDirection();
			score.GetComponent<Score>().addPoint();
			Destroy(gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
