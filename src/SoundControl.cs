/*
 * Holds music and sound volume levels that UI buttons change through MusicChange and SoundChange.
 * Each Update clamps both to 0–10 and shows them on two Text labels.
 */
using UnityEngine;

public class SoundControl : MonoBehaviour {

	public int MusicVolume;
	public int SoundVolume;
	public UnityEngine.UI.Text musicValue;
	public UnityEngine.UI.Text soundValue;

	// Use this for initialization
	void Start () {
	
		}
	
	// Update is called once per frame
	void Update () {

		// Clamping runs in the next Update, so +3 on 9 stores 12 for a moment before settling at
		// 10.
		if (SoundVolume <= 0)
						SoundVolume = 0;
				else if (SoundVolume >= 10)
						SoundVolume = 10;
		if (MusicVolume <= 0)
						MusicVolume = 0;
				else if (MusicVolume >= 10)
						MusicVolume = 10;

		musicValue.GetComponent<UnityEngine.UI.Text>().text = "" + MusicVolume;
		soundValue.GetComponent<UnityEngine.UI.Text>().text = "" + SoundVolume;
	}

	public void SoundChange(int variation)
		{
				SoundVolume += variation;
		}

	public void MusicChange(int variation)
	{
		MusicVolume += variation;
	}
}
