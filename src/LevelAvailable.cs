using UnityEngine;

public class LevelAvailable : MonoBehaviour {

	//Palier de progression pour le niveau
	public int levelRequired;

	// Use this for initialization
	void Start () {

		if (VariableKeeper.progression < levelRequired)
			{
				gameObject.GetComponent<UnityEngine.UI.Button>().interactable = false;
			}
		}
	
	// Update is called once per frame
	void Update () {
	
		}
}
