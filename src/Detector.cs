using UnityEngine;

public class Detector : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		//Check if all the aliens are gone
		if (GameObject.Find ("Alien (1)") == null && GameObject.Find ("Alien (4)") == null
		    && GameObject.Find ("Alien (6)") == null && GameObject.Find ("Alien (2)") == null
		    && GameObject.Find ("Alien (5)") == null && GameObject.Find ("Alien (7)") == null
		    && GameObject.Find ("Alien (3)") == null) {

			//Destroy gameplane so it doesn't duplicate with final level
			Destroy(gameObject);
		}
	}
}
