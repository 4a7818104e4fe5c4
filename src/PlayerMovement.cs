/*
 * Slides the selected block along one world axis until it comes within 1.2 units of a Cube or a
 * Player. Each Update casts six rays (back, forward, right, left, down, up) to measure the
 * distance to the nearest such object on each side. If no block is moving and this one is selected
 * through PlayerSwitch, it then reads a key to start a move, plays a sound and adds to MoveCount.
 * The static isMoving flag is shared by all players, so no keyboard move starts while any block
 * slides. StopMoving records the last direction, so the keyboard cannot repeat it next.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour {

	//VITESSE
	public float speed;

	//Direction pour le deplacement
	public string direction;

	// distance pour raycast
	public float distance1;
	public float distance2;
	public float distance3;
	public float distance4;
	public float distance5;
	public float distance6;

	//position d'origine
	public GameObject originPosition;

	//boolean permettant de savoir si on peut ou non se deplacer
	public static bool isMoving = false;

	/// <summary>
	/// Written by StopMoving; the key checks below refuse a move in this direction.
	/// </summary>
	public string previousDirection;

	// Use this for initialization
	void Start () {
	
		// Reset on start because a static field keeps its value across scene loads.
		isMoving = false;
	
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log ("direction : " + direction);

		// a side with no Cube or Player reads 0 again, as at the start, so a move there stops at once
		distance1 = distance2 = distance3 = distance4 = distance5 = distance6 = 0;

		//raycast de gauche a droite
		Ray ray1 = new Ray(transform.position, -Vector3.forward);
		
		RaycastHit hit;

		// Distance runs between transform positions, not to the hit point: for two blocks one unit
		// apart it is 1, which is under the 1.2 stop limit used below.
		if (Physics.Raycast (ray1, out hit, 100)) {

			// Only a collider named exactly Cube or tagged Player counts; any other hit leaves
			// this distance at 0.
			if (hit.collider.name == "Cube" || hit.collider.tag == "Player") {
			distance1 = Vector3.Distance (gameObject.transform.position, hit.collider.gameObject.transform.position);
			}
			
			Debug.DrawLine(ray1.origin, hit.point);
			
		}

		Ray ray2 = new Ray(transform.position, Vector3.forward);




		RaycastHit hit2;
		
		if (Physics.Raycast (ray2, out hit2, 100)) {

			if (hit2.collider.name == "Cube" || hit2.collider.tag == "Player") {
			distance2 = Vector3.Distance (gameObject.transform.position, hit2.collider.gameObject.transform.position);
			}
			
			Debug.DrawLine(ray2.origin, hit2.point);
			
		}

		Ray ray3 = new Ray(transform.position, Vector3.right);
		
		RaycastHit hit3;
		
		if (Physics.Raycast (ray3, out hit3, 100)) {

			if (hit3.collider.name == "Cube" || hit3.collider.tag == "Player") {
				distance3 = Vector3.Distance (gameObject.transform.position, hit3.collider.gameObject.transform.position);
			}
			
			Debug.DrawLine(ray3.origin, hit3.point);
			
		}


		Ray ray4 = new Ray(transform.position, -Vector3.right);
		
		RaycastHit hit4;
		
		if (Physics.Raycast (ray4, out hit4, 100)) {

			if (hit4.collider.name == "Cube" || hit4.collider.tag == "Player") {
				distance4 = Vector3.Distance (gameObject.transform.position, hit4.collider.gameObject.transform.position);
			}
			
			Debug.DrawLine(ray3.origin, hit4.point);
			
		}

		Ray ray5 = new Ray(transform.position, -Vector3.up);
		
		RaycastHit hit5;
		
		if (Physics.Raycast (ray5, out hit5, 100)) {

			if (hit5.collider.name == "Cube" || hit5.collider.tag == "Player") {
				distance5 = Vector3.Distance (gameObject.transform.position, hit5.collider.gameObject.transform.position);
			}
			
			Debug.DrawLine(ray5.origin, hit5.point);
			
		}

		Ray ray6 = new Ray(transform.position, Vector3.up);
		
		RaycastHit hit6;
		
		if (Physics.Raycast (ray6, out hit6, 100)) {
		
				if (hit6.collider.name == "Cube" || hit6.collider.tag == "Player") {
					Debug.DrawLine (ray6.origin, hit6.point);
					distance6 = Vector3.Distance (gameObject.transform.position, hit6.collider.gameObject.transform.position);
				}

		}



		// GetKey polls held keys, and the else-if chain gives Q priority over D, Z, S, E and W
		// when several are held at once.
		if (isMoving == false && gameObject.GetComponent<PlayerSwitch>().isSelected == true) {
						
				if (Input.GetKey (KeyCode.Q) && previousDirection != "left") {
						Camera.main.GetComponent<SoundManager>().CubeMoving();
						direction = "left";
						isMoving = true;
						Debug.Log ("Go left");
						// Each started move adds one to the shared count that Exit checks against
						// the move goals.
						MoveCount.count++;
				} else if (Input.GetKey (KeyCode.D) && previousDirection != "right") {
						Camera.main.GetComponent<SoundManager>().CubeMoving();
						direction = "right";
						isMoving = true;
						MoveCount.count++;
				} else if (Input.GetKey (KeyCode.Z) && previousDirection != "up") {
						Camera.main.GetComponent<SoundManager>().CubeMoving();
						direction = "up";
						isMoving = true;
						MoveCount.count++;
				} else if (Input.GetKey (KeyCode.S) && previousDirection != "down") {
						Camera.main.GetComponent<SoundManager>().CubeMoving();
						direction = "down";
						isMoving = true;
						MoveCount.count++;
				} else if (Input.GetKey (KeyCode.E) && previousDirection != "forward") {
						Camera.main.GetComponent<SoundManager>().CubeMoving();
						direction = "forward";
						isMoving = true;
						MoveCount.count++;
				} else if (Input.GetKey (KeyCode.W) && previousDirection != "back") {
						Camera.main.GetComponent<SoundManager>().CubeMoving();
						direction = "back";
						isMoving = true;
						MoveCount.count++;
				} 

		}

				//MOUVEMENT LEFT
				if (direction == "left") {

						// Each frame the block advances speed × deltaTime. At speed 10 and 60 fps
						// that is about 0.17 units, and the block stops on the first frame the
						// left distance is 1.2 or less.
						if (distance4 <= 1.2f) {
								StopMoving ();
						} else {
								gameObject.transform.position -= Vector3.right * Time.deltaTime * speed;	
						}
				} 
				// RIGHT
				else if (direction == "right") {

						if (distance3 <= 1.2f) {
								StopMoving ();
						} else {
								gameObject.transform.position += Vector3.right * Time.deltaTime * speed;
						}
			
				} 
				//UP
				else if (direction == "up") {

						if (distance6 <= 1.2f) {
								StopMoving ();
						} else {
								gameObject.transform.position += Vector3.up * Time.deltaTime * speed;
						}
			
				} 
				//DOWN
				else if (direction == "down") {

						if (distance5 <= 1.2f) {
								StopMoving ();
						} else {
								gameObject.transform.position -= Vector3.up * Time.deltaTime * speed;
						}
			
				} 
				//FORWARD
				else if (direction == "forward") {

						if (distance2 <= 1.2f) {
								StopMoving ();
						} else {
								gameObject.transform.position += Vector3.forward * Time.deltaTime * speed;
						}
			
				} 
				//BACK
				else if (direction == "back") {

						if (distance1 <= 1.2f) {
								StopMoving ();
						} else {
								gameObject.transform.position -= Vector3.forward * Time.deltaTime * speed;
						}
				}

						


	
	}


	void LateUpdate ()
	{

	}

	public void StopMoving()
	{
		// The direction "none" matches no movement branch, so Update stops moving the block from
		// the next frame.
		previousDirection = direction;
		direction = "none";
		isMoving = false;
	}

	/// <summary>
	/// Takes a direction string such as "left" from a UI control and starts a move. Unlike the
	/// keyboard path, it does not check isMoving, selection or previousDirection, and it plays no
	/// sound.
	/// </summary>
	public void AndroidControl (string dir)
	{
		direction = dir;
		isMoving = true;
		MoveCount.count++;
	}

}
