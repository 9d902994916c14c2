/*
 * At start, moves this object to one of five fixed points picked at random; integer
 * Random.Range(1, 6) yields 1 to 5.
 */
using UnityEngine;

public class glace_position : MonoBehaviour
{
	int position;

	void Start ()
	{
		position = Random.Range(1, 6);
		// Points are doubled, so case 1 lands at (220, 10, 1200).
		if(position == 1)
			transform.position = new Vector3(110, 5, 600) * 2;
		else if(position == 2)
			transform.position = new Vector3(300, 25, 528) * 2;
		else if(position == 3)
			transform.position = new Vector3(600, 25, 775) * 2;
		else if(position == 4)
			transform.position = new Vector3(600, 30, 400) * 2;
		else if(position == 5)
			transform.position = new Vector3(500, 5, 140) * 2;
	}

	void Update ()
	{

	}
}
