using UnityEngine;

public class Spawn : MonoBehaviour {

	//initialize objects for the ball and the shot
	private GameObject player;
	public GameObject Shot;
	Vector3 ballPos;

	// Use this for initialization
	void Start () {
	player = GameObject.FindWithTag ("Ball");
	}
	
	// Update is called once per frame
	void Update () {
		ballPos = player.GetComponent<BallMove> ().getPosition ();
		
		//Instantiates the shot that moves downwards
		if (GameObject.Find ("Block") == null) {
			if (ballPos.y < 2 || ballPos.y > 4) {
			Instantiate (Shot, transform.position, transform.rotation);
			}
		}
	}
}
