using UnityEngine;

public class Quit : MonoBehaviour {

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnClick()
    {
        Application.LoadLevel("LevelSelect");
    }
}
