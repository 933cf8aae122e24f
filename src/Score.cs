using UnityEngine;

public class Score : MonoBehaviour {

	//Initialize variables for time and score
	private float timer;
	private float score;

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {

		//If menu doesn't exist
		if (GameObject.Find ("Menu(Clone)") == null) { 
			// Freezes the timer once the menu appears, so the survival time stops at game over.
			timer = Time.timeSinceLevelLoad;
		}
	}

	//Add to a score variable
	public void addPoint(){
		++score;
	}

	//For menu. Return score versions
	public float returnScore(){
		// The Single scene scores whole seconds survived; other scenes score points.
		if (Application.loadedLevelName == "Single") {
			return Mathf.Floor (timer);
		}
		return score;
	}
}
