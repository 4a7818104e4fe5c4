/*
 * Handles main-menu button events. ChangeScene and the Play entry show the loading screen before
 * loading a scene. MenuSwitch swaps panels by name and pauses CubeFalling's cube spawning while
 * the settings panel is open, resuming it on Back.
 */
using UnityEngine;

public class MenuButtons : MonoBehaviour {

	public GameObject StartScreen;
	public GameObject SettingsScreen;
	public GameObject Spawn;
	public GameObject SoundScreen;
	public GameObject ControlsScreen;
	public GameObject LoadingScreen;

	public GameObject PlayButton;
	public GameObject SettingsButton;
	public GameObject QuitButton;

	// Use this for initialization
	void Start () {
	
		}
	
	// Update is called once per frame
	void Update () {
	
		}

	public void ChangeScene (string target)
	{
		// Shown before LoadLevel so the screen is visible while the new scene loads.
		LoadingScreen.SetActive (true);
		Application.LoadLevel (target);

			}
	/// <summary>
	/// Names are matched exactly and case-sensitively; an unknown name changes nothing.
	/// </summary>
	public void MenuSwitch (string menu)
	{
		if (menu == "Settings") 
		{
				SettingsScreen.SetActive (true);
				StartScreen.SetActive (false);
				CubeFalling.stopInstantiate = true;
		}

		if (menu == "Back") 
		{
			SettingsScreen.SetActive (false);
			StartScreen.SetActive (true);
			CubeFalling.stopInstantiate = false;
		}
		if (menu == "Sound") 
		{
			SoundScreen.SetActive (true);
			ControlsScreen.SetActive (false);
		}
		if (menu == "Controls") 
		{
			SoundScreen.SetActive (false);
			ControlsScreen.SetActive (true);
		}
		if (menu == "Quit") 
		{
			Application.Quit();
		}
		if (menu == "Play") 
		{
			LoadingScreen.SetActive (true);
			StartScreen.SetActive (false);
			 Application.LoadLevel("LevelSelect");
		}
	}
}
