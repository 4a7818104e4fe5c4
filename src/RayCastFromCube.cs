using UnityEngine;

public class RayCastFromCube : MonoBehaviour {

	public Vector3 position;
	public Quaternion rotation;

	// Use this for initialization
	void Start () {
		
		}
	
	// Update is called once per frame
	void Update () {

		rotation.eulerAngles = gameObject.transform.eulerAngles;

		position = new Vector3(transform.position.x + 10, transform.position.y, transform.position.z);

		Debug.DrawRay(position, rotation.eulerAngles);


	
	}
}
