using UnityEngine;
using UnityEngine.UI;

public class PrintScore : MonoBehaviour {

	//Initialize variables for score and text
	private float score;
	private Text txt;
	private GameObject scoreP;

	// Use this for initialization
	void Start () {
	
		//Find all gameobjects necessary
		txt = gameObject.GetComponent<Text> ();
		scoreP = GameObject.FindWithTag ("counter"); 
	}
	
	// Update is called once per frame
	void Update () {

		//Store score from object
		score = scoreP.GetComponent<Score> ().returnScore ();
		txt.text = "" + score;
	}
}
