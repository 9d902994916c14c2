/*
 * Each frame, turns "Heures" and "Minutes" about the X axis to match the system clock.
 */
using System;
using UnityEngine;

public class Horloge_Realtime : MonoBehaviour
{
	void Start ()
	{

	}

	void Update ()
	{
		// At 3:15, both hands get 270 − 90 = 180 degrees.
		int hour = 270 - DateTime.Now.Hour % 12 * 30;
		int minute = 270 - DateTime.Now.Minute * 6 ;
		GameObject.Find("Heures").transform.rotation = Quaternion.AngleAxis(hour, Vector3.right);
		GameObject.Find("Minutes").transform.rotation = Quaternion.AngleAxis(minute, Vector3.right);
	}
}
