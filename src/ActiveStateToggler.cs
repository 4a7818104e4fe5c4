/*
 * Flips the active state of the object it is on each time ToggleActive is called.
 */
using UnityEngine;

public class ActiveStateToggler : MonoBehaviour {

	public void ToggleActive()
	{
		gameObject.SetActive(!gameObject.activeSelf);
	}
}
