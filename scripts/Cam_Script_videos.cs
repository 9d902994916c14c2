/*
 * Turns its object every physics step: around rotateAroundObject's position on the rotationMask
 * axis when a target is set, otherwise in place by rotationMask scaled per axis, at rotationSpeed
 * degrees per second (5 by default).
 */
using System;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class Cam_Script_videos : MonoBehaviour
{
	public Vector3 rotationMask;

	public float rotationSpeed;

	public Transform rotateAroundObject;

	public Cam_Script_videos()
	{
		rotationMask = new Vector3(0f, 1f, 0f);
		rotationSpeed = 5f;
	}

	public void Start()
	{
	}

	public void FixedUpdate()
	{
		if (rotateAroundObject)
			transform.RotateAround(rotateAroundObject.transform.position, rotationMask, rotationSpeed * Time.deltaTime);
		else
			transform.Rotate(new Vector3(rotationMask.x * rotationSpeed * Time.deltaTime, rotationMask.y * rotationSpeed * Time.deltaTime, rotationMask.z * rotationSpeed * Time.deltaTime));
	}

	public void Update()
	{
	}
}
