/*
 * Fades a full-screen Image in at scene start and out before a timed scene change. Start schedules
 * EndScene after 5 seconds. From then on Update keeps fading to black until alpha reaches 0.95,
 * then loads Menu from scene 0 or Level1 from scene 8.
 */
using UnityEngine;

public class SceneFadeInOut : MonoBehaviour {

	public float fadeSpeed = 1.5f;
	
	public UnityEngine.UI.Image Fade;

	void Start()
	{
		Invoke ("EndScene", 5);
	}

	void Awake ()
	{

	}

	private bool sceneEnding;
	
	private bool sceneStarting = true;
	
	void Update ()
	{
		if (sceneStarting) 
		{
			StartScene ();
		}

		if (sceneEnding) 
		{
			EndScene ();
		}
	}
	
	void FadeToClear ()
	{

		// Lerping a fixed fraction each frame only approaches clear and never reaches it, hence
		// the 0.05 cut-off in StartScene.
		Fade.color = Color.Lerp (Fade.color, Color.clear, fadeSpeed * Time.deltaTime);

	}
	
	void FadeToBlack ()
	{
		Debug.Log ("FadeToBlack");
		Fade.color = Color.Lerp (Fade.color, Color.black, fadeSpeed * Time.deltaTime);

		// The growing fadeSpeed makes each black step larger than the last.
		fadeSpeed = fadeSpeed + Time.deltaTime;

	}
	
	void StartScene ()
	{
		FadeToClear ();
		
		if (Fade.color.a <= 0.05f) 
		{

			Fade.color = Color.clear;

			sceneStarting = false;
		}
	}
	
	public void EndScene ()
	{

		sceneEnding = true;

		Debug.Log ("EndScene");

		FadeToBlack ();
		
		if (Fade.color.a >= 0.95f) {

			if(Application.loadedLevel == 0)
			{
				Application.LoadLevel("Menu");
			}
			else if(Application.loadedLevel == 8)
			{
				
				Application.LoadLevel("Level1");
				
			}
		}
	}
}
