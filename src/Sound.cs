using UnityEngine;

public class Sound : MonoBehaviour {

	//Var that tracks the source of the audio
	private AudioSource source;
	//Boolean for once
	private bool once = true;

	// Use this for initialization
	void Start () {
		source = GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update () {

		//If the menu exists
		if (GameObject.Find ("Menu(Clone)") != null && once ==  true) {
			source.Play();
			once = false;
		}

		//Resets the high score every time to hs of 0
		PlayerPrefs.SetFloat ("Single High Score", 0);
		PlayerPrefs.SetFloat ("Breakout High Score", 0);
		PlayerPrefs.SetFloat ("Invaders High Score", 0);
	}
}
