using UnityEngine;

public class SoundManager : MonoBehaviour {

	public AudioSource source;

	public AudioClip cubeMove;

	// Use this for initialization
	void Start () {

		source = gameObject.GetComponent<AudioSource> ();
		
		}
	
	// Update is called once per frame
	void Update () {
	
		}

	public void CubeMoving()
	{
		source.PlayOneShot (cubeMove);
	}
}
