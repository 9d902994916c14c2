/*
 * At start, places the toon at one of five fixed spawn points chosen at random, each with its own
 * facing about Y.
 */
using UnityEngine;

public class toon_spawn_point_ttc : MonoBehaviour
{
	public int x ;
	// Use this for initialization
	void Start ()
	{
		// The integer Random.Range excludes its upper bound, so x is 1 to 5 and one branch always
		// runs; x stays readable afterwards to tell which point was used.
		x =  Random.Range(1, 6);
		if(x == 1)
		{
			// Case 1, for example, puts the toon at (1440, 76, 1055) facing 180 degrees.
			GameObject.Find("Toon_Prototype_1").GetComponent<Transform>().position = new Vector3(1440, 76, 1055);
			GameObject.Find("Toon_Prototype_1").transform.eulerAngles = new Vector3(0, 180, 0);
			
		}
		else if(x == 2)
		{
			GameObject.Find("Toon_Prototype_1").GetComponent<Transform>().position = new Vector3(1356, 70, 478);
			GameObject.Find("Toon_Prototype_1").transform.eulerAngles = new Vector3(0, 210, 0);
		}
		else if(x == 3)
		{
			GameObject.Find("Toon_Prototype_1").GetComponent<Transform>().position = new Vector3(774, 30, 440);
			GameObject.Find("Toon_Prototype_1").transform.eulerAngles = new Vector3(0, 284, 0);
		}
		else if(x == 4)
		{
			GameObject.Find("Toon_Prototype_1").GetComponent<Transform>().position = new Vector3(600, 90, 1055);
			GameObject.Find("Toon_Prototype_1").transform.eulerAngles = new Vector3(0, 0, 0);
		}
		else if(x == 5)
		{
			GameObject.Find("Toon_Prototype_1").GetComponent<Transform>().position = new Vector3(420, 30, 1420);
			GameObject.Find("Toon_Prototype_1").transform.eulerAngles = new Vector3(0, 40, 0);
		}
	}


	// Update is called once per frame
	void Update ()
	{

	}
}
