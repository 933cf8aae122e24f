using UnityEngine;
using UnityEngine.UI;

public class GameTimer : MonoBehaviour {

	//Initialize variables to host the timer and seconds
	private float timer;
	private float seconds;
	private Text txt;

	// Use this for initialization
	void Start () {
	
		//Find the gameobject for text
		txt = gameObject.GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {

		//Store time in variable and time in seconds
		timer = Time.timeSinceLevelLoad;
		// Shows whole seconds since the scene loaded, dropping the fraction.
		seconds = Mathf.Floor (timer);

		//text
		txt.text = "" + seconds;
	}

	//return for menu
	public float returnScore(){
		return Mathf.Floor (timer);
	}
}
