using UnityEngine;

public class Retry : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnClick(int currentScene){
        Application.LoadLevel(currentScene);
    }
}
