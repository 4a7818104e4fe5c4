using UnityEngine;

public class VariableKeeper : MonoBehaviour {

    public static int     progression;
    // 5 levels, timer/moves
    public static bool    level1Timer;
    public static bool    level1Moves;
    public static bool    level2Timer;
    public static bool    level2Moves;
    public static bool    level3Timer;
    public static bool    level3Moves;
    public static bool    level4Timer;
    public static bool    level4Moves;
    public static bool    level5Timer;
    public static bool    level5Moves;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
