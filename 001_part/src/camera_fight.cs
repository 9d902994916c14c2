using System;
using UnityEngine;

/// <summary>
/// Holds the camera, music and pre-fight experience references for the battle scene. It has no
/// methods here.
/// </summary>
[Serializable]
public class camera_fight : MonoBehaviour
{
	public GameObject music;

	public GameObject cam1;

	public GameObject cam2;

	private GameObject fight;

	private GameObject fight_gag_screen;

	private GameObject Lancer_EXP;

	private GameObject Eclaboussure_EXP;

	private GameObject book;

	/// <summary>
	/// These are public so they appear in the Inspector. Their names match the "_avantfight" keys
	/// that Gag_Exp_Fight reads.
	/// </summary>
	public int Throwxp_avantfight;

	public int Squirtxp_avantfight;
}
