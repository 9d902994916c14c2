using System;
using UnityEngine;

/// <summary>
/// Switches to the fight view when a fight begins, recording what the toon had before it, and
/// back when the walking camera comes back at the end of the result screen.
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

	/// <summary>
	/// Each lookup needs the object active at the start of the scene; the first Update hides the
	/// fight view, as the walking camera is on.
	/// </summary>
	public virtual void Start()
	{
		fight = GameObject.Find("Fight");
		fight_gag_screen = GameObject.Find("Fight_Gag_Screen");
		Lancer_EXP = GameObject.Find("Lancer EXP_fight");
		Eclaboussure_EXP = GameObject.Find("Eclaboussure EXP_fight");
		book = GameObject.Find("Toon Book");
	}

	public virtual void Update()
	{
		// Mouvement_Toon sets "Combat" to 1 when the first cog joins. The fight view stays through
		// the result screen, whose sequences run on the gag buttons, until result_screen_end turns
		// the walking camera back on.
		bool begins = PlayerPrefs.GetInt("Combat") != 0 && !fight.activeSelf;
		bool ends = cam1.activeSelf && fight.activeSelf;
		if (!begins && !ends)
		{
			return;
		}
		if (begins)
		{
			// The counts and experience the fight starts from, which Fight_Pick_Gags, Gag_Exp_Fight
			// and the result screen compare with.
			Throwxp_avantfight = PlayerPrefs.GetInt("ThrowXP");
			Squirtxp_avantfight = PlayerPrefs.GetInt("SquirtXP");
			PlayerPrefs.SetInt("ThrowXP_avantfight", Throwxp_avantfight);
			PlayerPrefs.SetInt("SquirtXP_avantfight", Squirtxp_avantfight);
			PlayerPrefs.SetInt("Défi1_infight", PlayerPrefs.GetInt("Progression Défi1"));
			Fight_Pick_Gags.nb_cupcakes = PlayerPrefs.GetInt("Nb_Throw_Lvl1");
			Fight_Pick_Gags.nb_fruit_pie = PlayerPrefs.GetInt("Nb_Throw_Lvl2");
			Fight_Pick_Gags.nb_flowers = PlayerPrefs.GetInt("Nb_Squirt_Lvl1");
			Fight_Pick_Gags.nb_squirting_duck = PlayerPrefs.GetInt("Nb_Squirt_Lvl2");
			Fight_Pick_Gags.defi = PlayerPrefs.GetInt("Progression Défi1");
			Fight_Pick_Gags.defi_PNJ = PlayerPrefs.GetInt("PNJ Défi1 Progression");
			Fight_Pick_Gags.defi_PNJ_before = Fight_Pick_Gags.defi_PNJ;
			Fight_Pick_Gags.nb_cog_battus = PlayerPrefs.GetInt("Nombre de Cogs battus");
			Fight_Pick_Gags.exp_throw = 0;
			Fight_Pick_Gags.exp_squirt = 0;
		}
		music.SetActive(begins);
		cam1.SetActive(!begins);
		cam2.SetActive(begins);
		fight.SetActive(begins);
		fight_gag_screen.SetActive(begins);
		Lancer_EXP.SetActive(begins);
		Eclaboussure_EXP.SetActive(begins);
		book.SetActive(!begins);
	}
}
