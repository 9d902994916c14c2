/*
 * Spins the object about the vertical axis by a third of a degree each frame.
 */
using UnityEngine;

public class Toon_HQ_HP : MonoBehaviour
{
	void Start ()
	{

	}

	void Update ()
	{
		transform.eulerAngles += Vector3.up / 3;
	}
}
