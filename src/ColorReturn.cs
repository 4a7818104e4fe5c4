using UnityEngine;

public class ColorReturn : MonoBehaviour {

	public Color originColor;
	public bool isProj;

	// Use this for initialization
	void Start () {

		originColor = gameObject.GetComponent<Renderer> ().material.color;

	}
	
	// Update is called once per frame
	void Update () {

		if (isProj == false) {
			gameObject.GetComponent<Renderer> ().material.color = originColor;
		} else {
			gameObject.GetComponent<Renderer> ().material.color = Color.black;
			isProj = false;
		}

	
	}
}
