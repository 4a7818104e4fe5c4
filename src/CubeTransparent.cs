/*
 * Shows this cube's state through its material colour. It turns black in any frame where a
 * projection ray marked it and magenta if tagged "obstacle". Otherwise it is see-through or
 * opaque, depending on whether the SeeThrough on SeeThroughParent reports a hit.
 */
using UnityEngine;

public class CubeTransparent : MonoBehaviour {

	public GameObject SeeThroughParent;
	public SeeThrough parentScript;
	public bool isProj;


	// Use this for initialization
	void Start(){

		// Start replaces any parentScript set in the Inspector with the SeeThrough found on
		// SeeThroughParent, which Update then reads every frame.
		parentScript = SeeThroughParent.GetComponent<SeeThrough>();
	}
	
	// Update is called once per frame
	void Update(){

		// isProj is cleared right after use, so the cube shows black only in frames where a ray
		// has set it again.
		if(isProj){
			renderer.material.color = Color.white;
			gameObject.GetComponent<Renderer>().material.color = Color.black;
			isProj = false;
		}

		else {
				if (gameObject.tag == "obstacle") {
				gameObject.GetComponent<Renderer>().material.color = Color.magenta;

				}
			else {
				// With the parent hit, a cube that is not itself hit becomes fully transparent
				// white and moves to layer 8; a cube that is hit keeps its current colour and
				// layer.
				if (parentScript.isHit && gameObject.GetComponent<CubeProjection>().isHit == false ) {
				renderer.material.color = new Color (1.0f, 1.0f, 1.0f, 0f); 
				gameObject.layer = 8;

				}
			else if (parentScript.isHit == false){

				 // Once the parent's hit ends, the cube returns to opaque white on the default
				 // layer 0.
				 renderer.material.color = Color.white;
				 gameObject.layer = 0;

				}
			}
		}
	}
}
