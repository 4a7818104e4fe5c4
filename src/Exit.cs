/*
 * Counts players reaching exits. When its assigned player enters the trigger, that player is
 * destroyed, the shared isMoving flag is cleared and the static requirement counter rises. Once
 * the counter equals this exit's required value, results for the current scene index (3 to 7) go
 * into VariableKeeper: progression is raised to the level number, and the time and move goals are
 * checked against the ScoreManager Timer and MoveCount. LevelSelect is then loaded. Any other
 * Player that enters only stops moving.
 */
using UnityEngine;

public class Exit : MonoBehaviour {

	public GameObject player;

	/// <summary>
	/// Static, so one counter is shared by every Exit in the scene, and each Exit's Start zeroes it
	/// when the scene begins.
	/// </summary>
	public static int requirement;

	/// <summary>
	/// Compared against the shared counter: with two exits each set to 2, the first arrival makes 1
	/// and nothing more happens, and the second arrival makes 2 and ends the level.
	/// </summary>
	public int required;

	// Use this for initialization
	void Start () {
		requirement = 0;
	}
	
	// Update is called once per frame
	void Update () {

	
	}

	void OnTriggerEnter (Collider coll){
		if (coll.gameObject == player) {
			requirement++;
			Destroy(player);
			Debug.Log("victoire");
			GameObject[] players = GameObject.FindGameObjectsWithTag("Player");
			foreach (GameObject item in players)
			{
			// Clears the shared flag, since the moving player was just destroyed and would never
			// call StopMoving itself; without it, input and buttons would stay locked.
			PlayerMovement.isMoving = false;
			}
			if(requirement == required)
			{
				// Scene indices 3 to 7 stand for levels 1 to 5. Progression is only ever raised,
				// so replaying an earlier level keeps a higher value.
				if(Application.loadedLevel == 3 )
				{
					//Display PROGRESSION
					if(VariableKeeper.progression < 1)
					{
						VariableKeeper.progression = 1;
					}
					//Check TIME
					if(GameObject.Find("ScoreManager").GetComponent<Timer>().minutes < 5)
					{
					// Time goal uses whole minutes: 4 minutes 59 passes the under-5 test, 5:00
					// does not. In this case the Timer fields are then zeroed.
					VariableKeeper.level1Timer = true;
					//Reset timer for next level
					GameObject.Find("ScoreManager").GetComponent<Timer>().minutes = 0;
					GameObject.Find("ScoreManager").GetComponent<Timer>().secondes = 0;
					GameObject.Find("ScoreManager").GetComponent<Timer>().floatSecondes = 0;
					}
					//Check MOVES
					if(MoveCount.count < 10)
					{
					// MoveCount counts every started move, so 9 moves meet this goal and 10 do
					// not.
					VariableKeeper.level1Moves = true;
					}
				} 
				//LEVEL2
				else if(Application.loadedLevel == 4)
				{
					if(VariableKeeper.progression < 2)
					{
						VariableKeeper.progression = 2;
					}
					if(GameObject.Find("ScoreManager").GetComponent<Timer>().minutes < 5)
					{
						VariableKeeper.level2Timer = true;
						//Reset timer for next level
						GameObject.Find("ScoreManager").GetComponent<Timer>().minutes = 0;
						GameObject.Find("ScoreManager").GetComponent<Timer>().secondes = 0;
						GameObject.Find("ScoreManager").GetComponent<Timer>().floatSecondes = 0;
					}
					//Check MOVES
					if(MoveCount.count < 10)
					{
						VariableKeeper.level2Moves = true;
					}
				}
				//LEVEL3
				else if(Application.loadedLevel == 5)
				{
					//Display PROGRESSION
					if(VariableKeeper.progression < 3)
					{
						VariableKeeper.progression = 3;
					}
					//Check TIME
					if(GameObject.Find("ScoreManager").GetComponent<Timer>().minutes < 10)
					{
						// Levels 3 and 4 allow 10 minutes and 20 moves; level 5 allows 15 minutes
						// and 30 moves.
						VariableKeeper.level3Timer = true;
						//Reset timer for next level
						GameObject.Find("ScoreManager").GetComponent<Timer>().minutes = 0;
						GameObject.Find("ScoreManager").GetComponent<Timer>().secondes = 0;
						GameObject.Find("ScoreManager").GetComponent<Timer>().floatSecondes = 0;
					}
					//Check MOVES
					if(MoveCount.count  < 20)
					{
						VariableKeeper.level3Moves = true;
					}
				}
				//LEVEL4
				else if(Application.loadedLevel == 6)
				{
					//Display PROGRESSION
					if(VariableKeeper.progression < 4)
					{
						VariableKeeper.progression = 4;
					}
					//Check TIME
					if(GameObject.Find("ScoreManager").GetComponent<Timer>().minutes < 10)
					{
						VariableKeeper.level4Timer = true;
						//Reset timer for next level
						GameObject.Find("ScoreManager").GetComponent<Timer>().minutes = 0;
						GameObject.Find("ScoreManager").GetComponent<Timer>().secondes = 0;
						GameObject.Find("ScoreManager").GetComponent<Timer>().floatSecondes = 0;
					}
					//Check MOVES
					if(MoveCount.count  < 20)
					{
						VariableKeeper.level4Moves = true;
					}
				}
				//LEVEL5
				if(Application.loadedLevel == 7)
				{
					//Display PROGRESSION
					if(VariableKeeper.progression < 5)
					{
						VariableKeeper.progression = 5;
					}
					//Check TIME
					if(GameObject.Find("ScoreManager").GetComponent<Timer>().minutes < 15)
					{
						VariableKeeper.level5Timer = true;
						//Reset timer for next level
						GameObject.Find("ScoreManager").GetComponent<Timer>().minutes = 0;
						GameObject.Find("ScoreManager").GetComponent<Timer>().secondes = 0;
						GameObject.Find("ScoreManager").GetComponent<Timer>().floatSecondes = 0;
					}
					//Check MOVES
					if(MoveCount.count  < 30)
					{
						VariableKeeper.level5Moves = true;
					}
				}
				//Return to level select
				Application.LoadLevel("LevelSelect");
			}
		}
		else if (coll.gameObject.tag == "Player")
		{
			// Another player's own exit stops this player as it passes into the trigger, without
			// counting it.
			coll.gameObject.GetComponent<PlayerMovement>().StopMoving();
		}
	}
}
