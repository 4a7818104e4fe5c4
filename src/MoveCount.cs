using UnityEngine;
using UnityEngine.UI;

public class MoveCount : MonoBehaviour {

	public static int count;

    public Text textCount;

	// Use this for initialization
	void Start () {
        count = 0;
	}
	
	// Update is called once per frame
	void Update () {
        textCount.GetComponent<Text>().text = "Moves : \n" + count;
	}
}
