using UnityEngine;

/// <summary>
/// Marks the Target object that the camera's forward ray hits. Start caches all Target-tagged
/// objects. Each Update clears isHit on every cached SeeThrough and then sets it on the first
/// Target hit within 100 units, so at most one is marked per frame.
/// </summary>
public class RayCastFromCamera : MonoBehaviour {

	public GameObject[] targets;


	// Use this for initialization
	void Start () {
	
		targets = GameObject.FindGameObjectsWithTag ("Target");

		}
	
	// Update is called once per frame
	void Update () {

		Ray ray = new Ray(transform.position, transform.forward);


			foreach (GameObject obj in targets)
			{
				obj.GetComponent<SeeThrough>().isHit = false;
			}

			RaycastHit hit;

			if (Physics.Raycast (ray, out hit, 100)) {

				if (hit.collider.tag == "Target")
				{
					foreach (GameObject obj in targets) 
					{
						if(obj != hit.collider)
						{
							obj.GetComponent<SeeThrough>().isHit = false;
						}
					}

				Debug.Log("Hit : " +  hit.collider.name);
				hit.collider.GetComponent<SeeThrough>().isHit = true;
				}
				
				Debug.DrawLine(ray.origin, hit.point);
			
			}

	}
}
