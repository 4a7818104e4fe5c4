using UnityEngine;

public class PlayerSwitch : MonoBehaviour {

	public bool isSelected;

	public GameObject[] players;

	// Use this for initialization
	void Start () {

		}
	
	// Update is called once per frame
	void Update () {
	
		}

	public void OnMouseDown ()
	{
		if(PlayerMovement.isMoving == false)
		{
			players = GameObject.FindGameObjectsWithTag("Player");
			foreach (GameObject item in players)
			{
			item.GetComponent<PlayerSwitch>().isSelected = false;
			}
			isSelected = true;
		}

	}
}
