using UnityEngine;

/// <summary>
/// Moves the whole alien grid in steps timed by update, which it reads from the Def object at
/// start.
/// </summary>
public class AlienMovement : MonoBehaviour {

	//Variables for X position, Y position, timer for the time since load, a move boolean
	//to check the timer, the speed and the update on how fast the aliens move
	public float x;
	public float y;
	private float timer;
	private bool move = false;
	private float speed = 0.5f;
	public float update = 1f;
	private bool canDrop = true;

	// Use this for initialization
	void Start () {
		//Find the protect object and update the speed
		update = GameObject.Find ("Def").GetComponent<Protect>().getSpeed ();
	}
	
	// Update is called once per frame
	void Update () {

		//keep track of time
		timer = Time.timeSinceLevelLoad;

		//if the time we are in falls into the move window and we can move
		if (timer % update * 2 >= update && move == true) {
			//make an x increment and disable moving until no longer in threshold
			x += speed;
			move = false;
			canDrop = true;	
		} else if (timer % update * 2 <= update){
			//if not in threshold yet, set it to true for the one instance of move
			move = true;
		}

		//change the object's postion
		transform.position = new Vector2 (x, y);
	}

	//Drop a row
	public void drop(){
		if (canDrop == true) {
			// A grid whose y is exactly 6 only reverses direction and does not descend or speed
			// up.
			if (y != 6) {
				//drop a y increment and increment relative speed
				y--;
				if(update > 0.05){
					// Each drop shortens the step interval by 1.25, e.g. 1 to 0.8 to 0.64, until
					// it reaches 0.05 or below.
					update /= 1.25f;
				}
			}
			speed = -speed;
			canDrop = false;
		}
	}
}
