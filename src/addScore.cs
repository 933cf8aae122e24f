using UnityEngine;

public class addScore : MonoBehaviour {

	//Score variable
	private GameObject score;

	// Use this for initialization
	void Start () {
	score = GameObject.FindWithTag ("counter");
	}

	//When a ball hits me, add a point
	void OnCollisionEnter2D(Collision2D coll){
		// Adds a point for every Ball contact, with no cap or destruction.
		if (coll.gameObject.tag == "Ball") {
			score.GetComponent<Score>().addPoint();
		}
	}
}
