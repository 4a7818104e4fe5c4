/*
 * Spawns copies of the Cube prefab at a random x, height 30 and depth 20. Start schedules eighteen
 * repeating SummonCube calls, each once per second, at offsets of 0, 0.3 and 0.5 s, so about
 * eighteen cubes appear every second. The static stopInstantiate flag, set by MenuButtons, pauses
 * spawning without cancelling the schedule.
 */
using UnityEngine;

public class CubeFalling : MonoBehaviour {

	public GameObject Cube;

	public static bool stopInstantiate = false;

	// Use this for initialization
	void Start () {
		InvokeRepeating("SummonCube",0,1);
		InvokeRepeating("SummonCube",0.5f,1);
		InvokeRepeating("SummonCube",0.3f,1);
		InvokeRepeating("SummonCube",0,1);
		InvokeRepeating("SummonCube",0.5f,1);
		InvokeRepeating("SummonCube",0.3f,1);
		InvokeRepeating("SummonCube",0,1);
		InvokeRepeating("SummonCube",0.5f,1);
		InvokeRepeating("SummonCube",0.3f,1);
		InvokeRepeating("SummonCube",0,1);
		InvokeRepeating("SummonCube",0.5f,1);
		InvokeRepeating("SummonCube",0.3f,1);
		InvokeRepeating("SummonCube",0,1);
		InvokeRepeating("SummonCube",0.5f,1);
		InvokeRepeating("SummonCube",0.3f,1);
		InvokeRepeating("SummonCube",0,1);
		InvokeRepeating("SummonCube",0.5f,1);
		InvokeRepeating("SummonCube",0.3f,1);
	
		}
	
	// Update is called once per frame
	void Update () {
	
		}

	public void SummonCube ()
	{
		if (stopInstantiate == false) {
			// The integer overload of Random.Range excludes its upper bound, so x is a whole
			// number from -20 to 19.
			Vector3 cubePos = new Vector3 (Random.Range (-20, 20), 30, 20);
				
			Instantiate (Cube, cubePos, Quaternion.identity);
						
			}
		}
}
