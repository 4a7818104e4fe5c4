using UnityEngine;

/// <summary>
/// Drives the level-select screen. OnClick receives button names: level1 to level5 open the level
/// window with its title and three coin slots, and play loads the scene for the remembered
/// levelSelected. Each slot shows a gold or silver coin from VariableKeeper: slot 1 for finishing
/// the level, slot 2 for meeting the move or the time goal, slot 3 for meeting both. A right click
/// closes the window, shows the start screen and clears the selection.
/// </summary>
public class SelectScreen : MonoBehaviour {

	public GameObject levelWindow;
	public UnityEngine.UI.Text levelName;
	public GameObject GoldCoin1;
	public GameObject GoldCoin2;
	public GameObject GoldCoin3;
	public GameObject SilverCoin1;
	public GameObject SilverCoin2;
	public GameObject SilverCoin3;
	public GameObject startScreen;

	/// <summary>
	/// 0 means nothing is chosen, and play then loads nothing.
	/// </summary>
	public int levelSelected;


	// Use this for initialization
	void Start () {
	
		}
	
	// Update is called once per frame
	void Update () {

		// The right click is ignored when no levelWindow is assigned.
		if (Input.GetMouseButtonDown (1) && levelWindow != null) {
						levelWindow.SetActive (false);
						startScreen.SetActive(true);
						levelSelected = 0;
				}
	
		}

	public void OnClick(string name)
	{
		if (name == "play") 
		{
			if(levelSelected == 1)
			{
				// Level 1 goes through the Controles scene rather than a scene named Level1.
				Application.LoadLevel("Controles");
			}
			else if(levelSelected == 2)
			{

				Application.LoadLevel("Level2");

			}
			else if(levelSelected == 3)
			{
				
				Application.LoadLevel("Level3");
				
			}
			else if(levelSelected == 4)
			{
				
				Application.LoadLevel("Level4");
				
			}
			else if(levelSelected == 5)
			{
				
				Application.LoadLevel("Level5");
				
			}
		}

		if (name == "level1" || name == "level2"|| name == "level3"|| name == "level4"|| name == "level5" ) 
		{
			levelWindow.SetActive(true);
			startScreen.SetActive(false);

			// All six coins are hidden first, so the branch below turns on exactly one coin per
			// slot, gold or silver.
			GoldCoin1.SetActive(false);
			GoldCoin2.SetActive(false);
			GoldCoin3.SetActive(false);
			SilverCoin1.SetActive(false);
			SilverCoin2.SetActive(false);
			SilverCoin3.SetActive(false);

		}

		if (name == "level1") 
		{
			levelName.GetComponent<UnityEngine.UI.Text>().text ="Open the box";
			levelSelected = 1;

			//Cration de l'interface avec OR et ARGENT
			if(VariableKeeper.progression >= 1)
			{
				// Example: a finish with 8 moves in 6 minutes sets level1Moves but not
				// level1Timer, which gives gold, gold, silver.
				GoldCoin1.SetActive(true);
				if(VariableKeeper.level1Moves || VariableKeeper.level1Timer == true)
				{
					GoldCoin2.SetActive(true);
					if(VariableKeeper.level1Moves && VariableKeeper.level1Timer == true)
					{
						GoldCoin3.SetActive(true);

					}
					else
					{
						SilverCoin3.SetActive(true);
					}

				}
				else
				{
					// Neither goal met, so slots 2 and 3 stay silver.
					SilverCoin2.SetActive(true);
					SilverCoin3.SetActive(true);
				}
			}
			else
			{
				// Level not yet finished, so all three slots are silver.
				SilverCoin1.SetActive(true);
				SilverCoin2.SetActive(true);
				SilverCoin3.SetActive(true);
			}
		} 
		else if (name == "level2") 
		{
			// Levels 2 to 5 repeat the level 1 pattern with their own progression step and
			// VariableKeeper flags.
			levelSelected = 2;
			levelName.GetComponent<UnityEngine.UI.Text>().text ="Now you're thinking with cubes !";
			if(VariableKeeper.progression >= 2)
			{
				GoldCoin1.SetActive(true);
				if(VariableKeeper.level2Moves || VariableKeeper.level2Timer == true)
				{
					GoldCoin2.SetActive(true);
					if(VariableKeeper.level2Moves && VariableKeeper.level2Timer == true)
					{
						GoldCoin3.SetActive(true);
						
					}
					else
					{
						SilverCoin3.SetActive(true);
					}
					
				}
				else
				{
					SilverCoin2.SetActive(true);
					SilverCoin3.SetActive(true);
				}
			}
			else
			{
				SilverCoin1.SetActive(true);
				SilverCoin2.SetActive(true);
				SilverCoin3.SetActive(true);
			}
		} 
		else if (name == "level3") 
		{
			levelSelected = 3;
			levelName.GetComponent<UnityEngine.UI.Text>().text ="Two makes a pair";
			if(VariableKeeper.progression >= 3)
			{
				GoldCoin1.SetActive(true);
				if(VariableKeeper.level3Moves || VariableKeeper.level3Timer == true)
				{
					GoldCoin2.SetActive(true);
					if(VariableKeeper.level3Moves && VariableKeeper.level3Timer == true)
					{
						GoldCoin3.SetActive(true);
						
					}
					else
					{
						SilverCoin3.SetActive(true);
					}
					
				}
				else
				{
					SilverCoin2.SetActive(true);
					SilverCoin3.SetActive(true);
				}
			}
			else
			{
				SilverCoin1.SetActive(true);
				SilverCoin2.SetActive(true);
				SilverCoin3.SetActive(true);
			}
		} 
		else if (name == "level4") 
		{
			levelSelected = 4;
			levelName.GetComponent<UnityEngine.UI.Text>().text ="Got some balls ?";
			if(VariableKeeper.progression >= 4)
			{
				GoldCoin1.SetActive(true);
				if(VariableKeeper.level4Moves || VariableKeeper.level4Timer == true)
				{
					GoldCoin2.SetActive(true);
					if(VariableKeeper.level4Moves && VariableKeeper.level4Timer == true)
					{
						GoldCoin3.SetActive(true);
						
					}
					else
					{
						SilverCoin3.SetActive(true);
					}
					
				}
				else
				{
					SilverCoin2.SetActive(true);
					SilverCoin3.SetActive(true);
				}
			}
			else
			{
				SilverCoin1.SetActive(true);
				SilverCoin2.SetActive(true);
				SilverCoin3.SetActive(true);
			}
		} 
		else if (name == "level5") 
		{
			levelSelected = 5;
			levelName.GetComponent<UnityEngine.UI.Text>().text ="I want to break three !";
			if(VariableKeeper.progression >= 5)
			{
				GoldCoin1.SetActive(true);
				if(VariableKeeper.level5Moves || VariableKeeper.level5Timer == true)
				{
					GoldCoin2.SetActive(true);
					if(VariableKeeper.level5Moves && VariableKeeper.level5Timer == true)
					{
						GoldCoin3.SetActive(true);
						
					}
					else
					{
						SilverCoin3.SetActive(true);
					}
					
				}
				else
				{
					SilverCoin2.SetActive(true);
					SilverCoin3.SetActive(true);
				}
			}
			else
			{
				SilverCoin1.SetActive(true);
				SilverCoin2.SetActive(true);
				SilverCoin3.SetActive(true);
			}
		} 

	}
}
