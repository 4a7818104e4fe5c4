/*
 * Hides its own object at start when fewer objects tagged Player exist than countRequired. Each
 * frame it greys out its Button while PlayerMovement's shared isMoving flag is set and re-enables
 * it otherwise.
 */
using UnityEngine;

public class ButtonDisable : MonoBehaviour {

	public int playersCount;
	public int countRequired;

	// Use this for initialization
	void Start () {
		GameObject[] players = GameObject.FindGameObjectsWithTag("Player");
		foreach (GameObject item in players)
		{
			playersCount ++;
		}

		// With two Player objects and countRequired 3, this check deactivates the object.
		if(playersCount < countRequired)
		{
			gameObject.SetActive(false);
		}
		
		}
	
	// Update is called once per frame
	void Update () {

		if(PlayerMovement.isMoving == true)
		{

		gameObject.GetComponent<UnityEngine.UI.Button>().interactable = false;
		Debug.Log("wtf");
		}
		else if (PlayerMovement.isMoving == false)
		{
		gameObject.GetComponent<UnityEngine.UI.Button>().interactable = true;
		}
	}
}
