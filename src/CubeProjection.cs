/*
 * While isHit is set, casts six rays of length 100 from this cube's position along the world axes.
 * Each ray flags the first cube or player it meets as projected. The flag goes to that object's
 * CubeTransparent if it has one, otherwise to its ColorReturn, and those scripts react to it in
 * their own Update. isHit is cleared at the end of every frame, so something must set it again
 * each frame to keep the projection going.
 */
using UnityEngine;

public class CubeProjection : MonoBehaviour
{
	/// <summary>
	/// Set from outside to request one frame of projection rays; Update clears it.
	/// </summary>
	public bool isHit;
	public Color originColor;

	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		// If another object's Update runs before this one in a frame, it sees the isProj flag this
		// frame; otherwise it sees the flag next frame.
		if (isHit) //player hit the cube
		{
			// Rays use the world axes, not this cube's local ones, so rotating the cube does not
			// change where they point. Unity does not report a collider that a ray starts inside.
			Ray ray0 = new Ray (transform.position, -Vector3.forward);
			RaycastHit hit0;
			if (Physics.Raycast (ray0, out hit0, 100))//calcule le rayon et 
			{
				// Only objects named exactly "Cube" or tagged "Player" are flagged; any other
				// object still stops the ray and shields whatever lies behind it.
				if (hit0.collider.name == "Cube" || hit0.collider.tag == "Player")//lancer un rayon au player la couleur ne changera pas
				{
					// CubeTransparent takes precedence over ColorReturn when an object has both,
					// and an object with neither is matched but left unchanged.
					if (hit0.collider.gameObject.GetComponent<CubeTransparent> () != null)
					{
						hit0.collider.gameObject.GetComponent<CubeTransparent> ().isProj = true;
					}
					else if (hit0.collider.gameObject.GetComponent<ColorReturn> () != null)
					{
						hit0.collider.gameObject.GetComponent<ColorReturn> ().isProj = true;
					}
				}
				// Unlike the other rays, this debug line is drawn for every hit, matched or not.
				Debug.DrawLine (ray0.origin, hit0.point);
			}

			// The same test repeats for forward, right, left, down and up, so a cube can flag up
			// to six neighbours per frame.
			Ray ray1 = new Ray (transform.position, Vector3.forward);//calcule le rayon et lance une ligne
			RaycastHit hit1;
			if (Physics.Raycast (ray1, out hit1, 100))
			{
				if (hit1.collider.name == "Cube" || hit1.collider.tag == "Player")
				{//si touche cube ou player alors la fonction isProj "is on projection est sur true"
					if (hit1.collider.gameObject.GetComponent<CubeTransparent> () != null)
					{
						hit1.collider.gameObject.GetComponent<CubeTransparent> ().isProj = true;
					}
					else if (hit1.collider.gameObject.GetComponent<ColorReturn> () != null)
					{
						hit1.collider.gameObject.GetComponent<ColorReturn> ().isProj = true;

					}
					Debug.DrawLine (ray1.origin, hit1.point);//tu dessine la ligne du raycast
				}
			}

			Ray ray2 = new Ray (transform.position, Vector3.right);//calcule le rayon et lance une ligne
			RaycastHit hit2;
			if (Physics.Raycast (ray2, out hit2, 100))
			{
				if (hit2.collider != null && (hit2.collider.name == "Cube" || hit2.collider.tag == "Player"))
				{//si touche cube ou player alors la fonction isProj "is on projection est sur true"
					if (hit2.collider.gameObject.GetComponent<CubeTransparent> () != null)
					{
						hit2.collider.gameObject.GetComponent<CubeTransparent> ().isProj = true;
					}
					else if (hit2.collider.gameObject.GetComponent<ColorReturn> () != null)
					{
						hit2.collider.gameObject.GetComponent<ColorReturn> ().isProj = true;
					}
					Debug.DrawLine (ray2.origin, hit2.point);//tu dessine la ligne du raycast
				}
			}

			Ray ray3 = new Ray (transform.position, -Vector3.right);//calcule le rayon et lance une ligne
			RaycastHit hit3;
			if (Physics.Raycast (ray3, out hit3, 100))
			{
				if (hit3.collider.name == "Cube" || hit3.collider.tag == "Player")
				{//si touche cube ou player alors la fonction isProj "is on projection est sur true"
					if (hit3.collider.gameObject.GetComponent<CubeTransparent> () != null)
					{
						hit3.collider.gameObject.GetComponent<CubeTransparent> ().isProj = true;
					}
					else if (hit3.collider.gameObject.GetComponent<ColorReturn> () != null)
					{
						hit3.collider.gameObject.GetComponent<ColorReturn> ().isProj = true;
					}
					Debug.DrawLine (ray2.origin, hit3.point);//tu dessine la ligne du raycast
				}
			}

			Ray ray4 = new Ray (transform.position, -Vector3.up);//calcule le rayon et lance une ligne devant
			RaycastHit hit4;
			if (Physics.Raycast (ray4, out hit4, 100))
			{
				if (hit4.collider.name == "Cube" || hit4.collider.tag == "Player")
				{//si touche cube ou player alors la fonction isProj "is on projection est sur true"
					// Only the downward ray logs the name of what it marks.
					Debug.Log ("touché : " + hit4.collider.name);
					if (hit4.collider.gameObject.GetComponent<CubeTransparent> () != null)
					{
						hit4.collider.gameObject.GetComponent<CubeTransparent> ().isProj = true;
					}
					else if (hit4.collider.gameObject.GetComponent<ColorReturn> () != null)
					{
						hit4.collider.gameObject.GetComponent<ColorReturn> ().isProj = true;
					}
					Debug.DrawLine (ray4.origin, hit4.point);//tu dessine la ligne du raycast
				}
				}

			Ray ray5 = new Ray (transform.position, Vector3.up);//calcule le rayon et lance une ligne
			RaycastHit hit5;
			// The upward ray marks targets but draws no debug line.
			if (Physics.Raycast (ray5, out hit5, 100))
			{
				if (hit5.collider.name == "Cube" || hit5.collider.tag == "Player")
				{//si touche cube ou player alors la fonction isProj "is on projection est sur true"
					if (hit5.collider.gameObject.GetComponent<CubeTransparent> () != null)
					{
						hit5.collider.gameObject.GetComponent<CubeTransparent> ().isProj = true;
					}
					else if (hit5.collider.gameObject.GetComponent<ColorReturn> () != null)
					{
						hit5.collider.gameObject.GetComponent<ColorReturn> ().isProj = true;
					}
				}
			}
		}
		// This runs whether or not isHit was set, so setting the flag once yields at most one
		// frame of rays.
		isHit = false;//double check
	}

	/// <summary>
	/// Unity calls this when the mouse is pressed over this object's collider; it only logs.
	/// </summary>
	public void OnMouseDown ()
	{
		Debug.Log ("mouse down");
	}
}
