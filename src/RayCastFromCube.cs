using UnityEngine;

public class RayCastFromCube : MonoBehaviour {

	public Vector3 position;
	public Quaternion rotation;

	// Use this for initialization
	void Start () {
		
		}
	
	// Update is called once per frame
	void Update () {

		rotation.eulerAngles = new Vector3 (gameObject.transform.eulerAngles.x, gameObject.transform.eulerAngles.y, gameObject.transform.eulerAngles.z);

		position = new Vector3(transform.position.x + 10, transform.position.y, transform.position.z);

		Debug.DrawRay(new Ray(position, rotation.eulerAngles).origin, rotation.eulerAngles);


	
	}
}
