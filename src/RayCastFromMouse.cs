/*
 * While the left button is held, casts a ray from the main camera through the cursor and sets
 * isHit on any CubeProjection it hits. On the frame the button is released, a second ray clears
 * isHit on whatever it then hits.
 */
using UnityEngine;

public class RayCastFromMouse : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		}
	
	// Update is called once per frame
	void Update () {

		// Mask of every layer except 8, the layer SeeThrough moves hit targets to, so mouse rays
		// pass through them.
		int layerMask = ~(1 << 8);

				if (Input.GetMouseButton (0)) {
						Debug.Log ("hit ?");
						Ray rayMouse = Camera.main.ScreenPointToRay (Input.mousePosition);
						RaycastHit hit;

						if (Physics.Raycast (rayMouse, out hit, Mathf.Infinity,layerMask)) {
								Debug.Log (" hit 2 ? : " + hit.collider.name);

								if (hit.collider.gameObject.GetComponent<CubeProjection> () != null) {
										hit.collider.gameObject.GetComponent<CubeProjection> ().isHit = true;
								}
								
								Debug.Log ("hit : " + hit.collider.name);
						}


				} else if (Input.GetMouseButtonUp (0)) {
						Ray rayMouse = Camera.main.ScreenPointToRay (Input.mousePosition);
						RaycastHit hit;
						
						// The release ray reaches only 100 units, while the held-button ray is
						// unlimited.
						if (Physics.Raycast (rayMouse, out hit, 100,layerMask)) {
								
								
								if (hit.collider.gameObject.GetComponent<CubeProjection> () != null) {
										hit.collider.gameObject.GetComponent<CubeProjection> ().isHit = false;
								}
								
								Debug.Log ("hit no more : " + hit.collider.name);
						}
				}

	}
}
