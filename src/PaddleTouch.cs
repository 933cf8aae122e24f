using UnityEngine;

public class PaddleTouch : MonoBehaviour {

	//Initliaize a few variables for follow mouse
	public float mouseX;
	public float mouseY;
	public float screenWidth;
	private float paddlePos;
	public bool movePaddle = false;
	public int myPosition;
	private float curr;

	//Initialize a width and height to keep track
	private int width = Screen.width/2;
	private int height = Screen.height/2;

	// Use this for initialization
	void Start () {
	
	}

	//If you click on the paddle, then make it move
	void OnMouseOver(){
		if (Input.GetMouseButton (0)) {
			movePaddle = true;
		}
	}

	// Update is called once per frame
	void Update () {

		//If the menu is currently being used, turn off the paddle movement
		if (GameObject.Find ("Panel") == null) {
	
			//Get mouse input and convert it to screen space
			mouseX = Input.mousePosition.x - width;
			// Gives -1 at the left edge and 1 at the right, then scaled to world units by
			// screenWidth.
			paddlePos = mouseX / width;

			//Scale it to the device
			paddlePos *= screenWidth;

			//If the mouse input is clicked and the paddle is allowed to move
			if(Input.GetMouseButton(0) && movePaddle){
	
				//Set the paddle at a specific y and change x according to mouse position
				transform.position = new Vector3(paddlePos , myPosition, 0);
			}
	
			//If the mouse input isn't being pressed or it can't move, then stop the movement of the paddle
			else{
				curr = transform.position.x;
				movePaddle = false;
			}

		}
	}

	public bool getMove(){
		return movePaddle;
	}

	public Vector3 getPos(){
		// Returns the last computed mouse position, not where the paddle actually is.
		return new Vector3 (paddlePos, myPosition, 0);
	}
}
