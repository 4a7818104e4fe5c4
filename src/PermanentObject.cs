using UnityEngine;

public class PermanentObject : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void Awake ()
	{
	DontDestroyOnLoad(transform.gameObject);
	}
}
