using UnityEngine;

public class RowBehavior : MonoBehaviour {

	public GameObject Shot;

	// Use this for initialization
	void Start () {
	
	}
	//If there are no more blocks, destroy this
	void Update () {
	
		// Find searches by name, so this waits for the object named Block, not the tag.
		if (GameObject.Find ("Block") == null) {
			Destroy (gameObject);
		}
	}
}
