using UnityEngine;

public class Intro : MonoBehaviour {

	//initiailize variables for timer
	private float timer;
	private float seconds;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		timer = Time.timeSinceLevelLoad;
		seconds = Mathf.Floor (timer);
		Debug.Log ("" + seconds);

		//Timer that determines on switching scenes.
		if (seconds > 2) {
			Application.LoadLevel(1);
		}
	}
}
