using UnityEngine;

public class SeeThrough : MonoBehaviour {

	public bool isHit;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log("isHit : " + isHit);
		if (isHit == true) 
		{
		gameObject.layer = 8;
		} 
		else if (isHit == false) 
		{
			gameObject.layer = 0;
		}
	
	}
}
