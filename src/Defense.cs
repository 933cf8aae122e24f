using UnityEngine;

public class Defense : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	//Destroys the block when a shot hits it
	void OnCollisionEnter2D(Collision2D coll){
		// Matches by clone name, so only instantiated copies of the Shot prefab break the block.
		if (coll.gameObject.name == "Shot(Clone)") {
			Destroy (gameObject);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
