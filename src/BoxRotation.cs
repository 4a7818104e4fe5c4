/*
 * Turns this object in 90-degree steps. Arrow keys change target angles, and Update eases the
 * rotation toward them each frame. Keys are ignored while PlayerMovement.isMoving is true.
 * OnButtonPressed rotates the transform at once and moves the targets by the same step, so Update
 * keeps the turn.
 */
using UnityEngine;

public class BoxRotation : MonoBehaviour
{
	public float speed;
	/// <summary>
	/// Target angles in degrees; they accumulate without wrapping, so four right presses give 360.
	/// </summary>
	public int rotationY = 0;
	public int rotationX = 0;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (!PlayerMovement.isMoving)
		{
			if (Input.GetKeyDown (KeyCode.RightArrow))
			{
				// Left and right exclude each other in one frame, as do up and down, but one
				// horizontal and one vertical key can both apply.
				rotationY += 90;
			}
			else if (Input.GetKeyDown (KeyCode.LeftArrow))
			{
				rotationY -= 90;
			}
			if (Input.GetKeyDown (KeyCode.UpArrow))
			{
				rotationX += 90;
			}
			else if (Input.GetKeyDown (KeyCode.DownArrow))
			{
				rotationX -= 90;
			}
		}

		// This runs every frame, even while movement blocks input, so a turn already started keeps
		// finishing.
		transform.rotation = Quaternion.Lerp (transform.rotation,
		                                     Quaternion.Euler (rotationX, rotationY, 0), Time.deltaTime * speed);
	}

	/// <summary>
	/// Direction must be exactly "up", "down", "left" or "right"; any other string does nothing,
	/// and each turn is about the object's local axes.
	/// </summary>
	public void OnButtonPressed (string direction)
	{
		if (direction == "up")
		{
			gameObject.transform.Rotate (90, 0, 0);
			rotationX += 90;
		}
		else if (direction == "down")
		{
			gameObject.transform.Rotate (-90, 0, 0);
			rotationX -= 90;
		}
		else if (direction == "left")
		{
			gameObject.transform.Rotate (0, -90, 0);
			rotationY -= 90;
		}
		else if (direction == "right")
		{
			gameObject.transform.Rotate (0, 90, 0);
			rotationY += 90;
		}
	}
}
