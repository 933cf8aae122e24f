using UnityEngine;

public class Select : MonoBehaviour {

	//Script for Mainmenu
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//Load certain scene.
	public void loadSingle(){
		// Scenes are loaded by build index, so these depend on the build order.
		Application.LoadLevel (2);
	}

	public void loadDouble(){
		Application.LoadLevel (3);
	}

	public void loadInvaders(){
		Application.LoadLevel (4);
	}
}
