/*
 * Shows the finished round's score next to the best score kept in PlayerPrefs for the current
 * scene. Start reads the score once from the Score component on the object tagged "counter" and
 * updates the stored best. Update then saves PlayerPrefs and refreshes both labels every frame,
 * while the two public methods load scenes by name.
 */
using UnityEngine;
using UnityEngine.UI;

public class Menu : MonoBehaviour {

	//Initialize varaiables
	private float score; 
	private float highScore;
	public Text txt;
	public Text hs;
	private GameObject scoreP;

	// Use this for initialization
	void Start () {

		//Find score object
		scoreP = GameObject.FindWithTag ("counter"); 
		// Scenes other than Single, Invaders and Breakout leave highScore at its default of 0.
		score = scoreP.GetComponent<Score> ().returnScore ();

		//Depending on the level, determine if you beat the hs and set it
		if (Application.loadedLevelName == "Single") {
			// A missing key, or a score at least as high as the stored one, is written back; only
			// a strictly higher stored value is kept, so stored 12 and score 9 shows 12.
			if (PlayerPrefs.HasKey("Player Score") == false){
				PlayerPrefs.SetFloat("Player Score", score);
				highScore = score;
			} else if (PlayerPrefs.GetFloat("Player Score") > score){
				highScore = PlayerPrefs.GetFloat ("Player Score");
			} else {
				PlayerPrefs.SetFloat("Player Score", score);
				highScore = score;
			}
		}

		if (Application.loadedLevelName == "Invaders") {
			if(PlayerPrefs.HasKey("Invaders Score") == false){
				PlayerPrefs.SetFloat("Invaders Score", score);
				highScore = score;
			} else if (PlayerPrefs.GetFloat("Invaders Score") > score){
				highScore = PlayerPrefs.GetFloat("Invaders Score");
			} else {
				PlayerPrefs.SetFloat("Invaders Score", score);
				highScore = score;
			}
		}

		if (Application.loadedLevelName == "Breakout") {
			if(PlayerPrefs.HasKey("Breakout Score") == false){
				PlayerPrefs.SetFloat("Breakout Score", score);
				highScore = score;
			} else if (PlayerPrefs.GetFloat("Breakout Score") > score){
				highScore = PlayerPrefs.GetFloat("Breakout Score");
			} else {
				PlayerPrefs.SetFloat("Breakout Score", score);
				highScore = score;
			}
		}
	}
		
	// Update is called once per frame
	void Update () {
		PlayerPrefs.Save();
		txt.text = "Score: " + score;
		hs.text = "High Score: " + highScore;
	}

	//Return to Menu
	public void returnMenu(){
		Application.LoadLevel ("Menu");
	}

	// Reload the scene
	public void replayLevel(){
		Application.LoadLevel (Application.loadedLevelName);
	}
}
