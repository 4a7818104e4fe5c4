/*
 * Ends the running application when Quit is called, for example from a menu button.
 */
using UnityEngine;

public class ApplicationManager : MonoBehaviour {

	public void Quit()
	{
		Application.Quit();
	}
}
