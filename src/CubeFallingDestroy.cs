using UnityEngine;

public class CubeFallingDestroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Destroy(gameObject, 3);
	
		}
	
	// Update is called once per frame
	void Update () {
	
		}
}
