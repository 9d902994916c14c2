/*
 * Resets the saved player profile to a new toon's starting values and records the chosen name.
 * Start writes every PlayerPrefs key the profile uses (laff, gag experience and counts,
 * jellybeans, the errand slot, per-cog tallies and task flags) and saves them. GetInput, given the
 * typed name, sends it to a web form in a coroutine, stores it with the registered flag set to 1,
 * and moves to the login scene. Because Start runs whenever this component starts, any earlier
 * profile on the device is overwritten.
 */
using System;
using Boo.Lang;
using UnityScript.Lang;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

[Serializable]
public class First_login_pseudo : MonoBehaviour
{
	public void Start()
	{
		// Set to 0 here and to 1 only by GetInput, so the flag tells whether a name has been
		// entered since the last reset.
		PlayerPrefs.SetInt("Already register4", 0);
		// Current and maximum laff both start at 15, so a new toon begins with current equal to
		// maximum.
		PlayerPrefs.SetInt("Current Laff2", 15);
		PlayerPrefs.SetInt("Maximum Laff2", 15);
		// Progress starts at -1, below the objective of 0, so the two never match on a fresh
		// profile; the same pair is written again further down with the same values.
		PlayerPrefs.SetInt("Progression Défi1", -1);
		PlayerPrefs.SetInt("Objectif Défi1", 0);
		PlayerPrefs.SetInt("ThrowXP", 0);
		PlayerPrefs.SetInt("SquirtXP", 0);
		// Level 1 gag counts start at 0 while levels 2 to 7 start at 1, for both throw and squirt.
		PlayerPrefs.SetInt("Nb_Throw_Lvl1", 0);
		PlayerPrefs.SetInt("Nb_Throw_Lvl2", 1);
		PlayerPrefs.SetInt("Nb_Throw_Lvl3", 1);
		PlayerPrefs.SetInt("Nb_Throw_Lvl4", 1);
		PlayerPrefs.SetInt("Nb_Throw_Lvl5", 1);
		PlayerPrefs.SetInt("Nb_Throw_Lvl6", 1);
		PlayerPrefs.SetInt("Nb_Throw_Lvl7", 1);
		PlayerPrefs.SetInt("Nb_Squirt_Lvl1", 0);
		PlayerPrefs.SetInt("Nb_Squirt_Lvl2", 1);
		PlayerPrefs.SetInt("Nb_Squirt_Lvl3", 1);
		PlayerPrefs.SetInt("Nb_Squirt_Lvl4", 1);
		PlayerPrefs.SetInt("Nb_Squirt_Lvl5", 1);
		PlayerPrefs.SetInt("Nb_Squirt_Lvl6", 1);
		PlayerPrefs.SetInt("Nb_Squirt_Lvl7", 1);
		PlayerPrefs.SetInt("Jellybeans", 0);
		PlayerPrefs.SetInt("Progression Défi1", -1);
		PlayerPrefs.SetInt("Type Défi1", 0);
		// The text 'null' is stored, not a null reference, so readers get a four-letter string.
		PlayerPrefs.SetString("Type Cog Défi1", "null");
		PlayerPrefs.SetInt("Niveau Cog Défi1", 0);
		PlayerPrefs.SetInt("Objectif Défi1", 0);
		PlayerPrefs.SetInt("Type Récompense1", 0);
		PlayerPrefs.SetInt("Récompense1", 0);
		// The serial starts at -1, like the errand progress.
		PlayerPrefs.SetInt("Serial Defi1", -1);
		PlayerPrefs.SetInt("Nombre de Cogs battus", 0);
		PlayerPrefs.SetInt("Nombre de Batiments Cogs battus", 0);
		PlayerPrefs.SetInt("Nombre de Défis fait", 0);
		PlayerPrefs.SetInt("Nombre de Jellys totaux", 0);
		PlayerPrefs.SetInt("can_open_cog_cage", 0);
		// Starts at 1, where can_open_cog_cage and the ttc flags start at 0.
		PlayerPrefs.SetInt("Declenche_Mine_CB", 1);
		// The errand's target NPC is stored as an empty string.
		PlayerPrefs.SetString("Défi1_PNJ_tosee", string.Empty);
		// The NPC errand's progress and objective start apart, as its dialogue leaves them once
		// done, so that the first click on the NPC does not jump to the trophy's return.
		PlayerPrefs.SetInt("PNJ Défi1 Progression", -1);
		PlayerPrefs.SetInt("PNJ Défi1 Objectif", 0);
		// Each cog name gets five level tallies plus a Part tally, all 0; the level span moves up
		// by group, four names at 1-5, four at 2-6 and four at 3-7.
		PlayerPrefs.SetInt("Flunky lvl1", 0);
		PlayerPrefs.SetInt("Flunky lvl2", 0);
		PlayerPrefs.SetInt("Flunky lvl3", 0);
		PlayerPrefs.SetInt("Flunky lvl4", 0);
		PlayerPrefs.SetInt("Flunky lvl5", 0);
		PlayerPrefs.SetInt("Flunky Part", 0);
		PlayerPrefs.SetInt("Bottom Feeder lvl1", 0);
		PlayerPrefs.SetInt("Bottom Feeder lvl2", 0);
		PlayerPrefs.SetInt("Bottom Feeder lvl3", 0);
		PlayerPrefs.SetInt("Bottom Feeder lvl4", 0);
		PlayerPrefs.SetInt("Bottom Feeder lvl5", 0);
		PlayerPrefs.SetInt("Bottom Feeder Part", 0);
		PlayerPrefs.SetInt("Short Change lvl1", 0);
		PlayerPrefs.SetInt("Short Change lvl2", 0);
		PlayerPrefs.SetInt("Short Change lvl3", 0);
		PlayerPrefs.SetInt("Short Change lvl4", 0);
		PlayerPrefs.SetInt("Short Change lvl5", 0);
		PlayerPrefs.SetInt("Short Change Part", 0);
		PlayerPrefs.SetInt("Cold Caller lvl1", 0);
		PlayerPrefs.SetInt("Cold Caller lvl2", 0);
		PlayerPrefs.SetInt("Cold Caller lvl3", 0);
		PlayerPrefs.SetInt("Cold Caller lvl4", 0);
		PlayerPrefs.SetInt("Cold Caller lvl5", 0);
		PlayerPrefs.SetInt("Cold Caller Part", 0);
		PlayerPrefs.SetInt("Pencil Pusher lvl2", 0);
		PlayerPrefs.SetInt("Pencil Pusher lvl3", 0);
		PlayerPrefs.SetInt("Pencil Pusher lvl4", 0);
		PlayerPrefs.SetInt("Pencil Pusher lvl5", 0);
		PlayerPrefs.SetInt("Pencil Pusher lvl6", 0);
		PlayerPrefs.SetInt("Pencil Pusher Part", 0);
		PlayerPrefs.SetInt("Bloodsucker lvl2", 0);
		PlayerPrefs.SetInt("Bloodsucker lvl3", 0);
		PlayerPrefs.SetInt("Bloodsucker lvl4", 0);
		PlayerPrefs.SetInt("Bloodsucker lvl5", 0);
		PlayerPrefs.SetInt("Bloodsucker lvl6", 0);
		PlayerPrefs.SetInt("Bloodsucker Part", 0);
		PlayerPrefs.SetInt("Penny Pincher lvl2", 0);
		PlayerPrefs.SetInt("Penny Pincher lvl3", 0);
		PlayerPrefs.SetInt("Penny Pincher lvl4", 0);
		PlayerPrefs.SetInt("Penny Pincher lvl5", 0);
		PlayerPrefs.SetInt("Penny Pincher lvl6", 0);
		PlayerPrefs.SetInt("Penny Pincher Part", 0);
		PlayerPrefs.SetInt("Telemarketer lvl2", 0);
		PlayerPrefs.SetInt("Telemarketer lvl3", 0);
		PlayerPrefs.SetInt("Telemarketer lvl4", 0);
		PlayerPrefs.SetInt("Telemarketer lvl5", 0);
		PlayerPrefs.SetInt("Telemarketer lvl6", 0);
		PlayerPrefs.SetInt("Telemarketer Part", 0);
		PlayerPrefs.SetInt("Yesman lvl3", 0);
		PlayerPrefs.SetInt("Yesman lvl4", 0);
		PlayerPrefs.SetInt("Yesman lvl5", 0);
		PlayerPrefs.SetInt("Yesman lvl6", 0);
		PlayerPrefs.SetInt("Yesman lvl7", 0);
		PlayerPrefs.SetInt("Yesman Part", 0);
		PlayerPrefs.SetInt("Double Talker lvl3", 0);
		PlayerPrefs.SetInt("Double Talker lvl4", 0);
		PlayerPrefs.SetInt("Double Talker lvl5", 0);
		PlayerPrefs.SetInt("Double Talker lvl6", 0);
		PlayerPrefs.SetInt("Double Talker lvl7", 0);
		PlayerPrefs.SetInt("Double Talker Part", 0);
		PlayerPrefs.SetInt("Tightwad lvl3", 0);
		PlayerPrefs.SetInt("Tightwad lvl4", 0);
		PlayerPrefs.SetInt("Tightwad lvl5", 0);
		PlayerPrefs.SetInt("Tightwad lvl6", 0);
		PlayerPrefs.SetInt("Tightwad lvl7", 0);
		PlayerPrefs.SetInt("Tightwad Part", 0);
		PlayerPrefs.SetInt("Name Dropper lvl3", 0);
		PlayerPrefs.SetInt("Name Dropper lvl4", 0);
		PlayerPrefs.SetInt("Name Dropper lvl5", 0);
		PlayerPrefs.SetInt("Name Dropper lvl6", 0);
		PlayerPrefs.SetInt("Name Dropper lvl7", 0);
		PlayerPrefs.SetInt("Name Dropper Part", 0);
		// These ttc_ and plus keys all start at 0.
		PlayerPrefs.SetInt("ttc_task_plus1_1", 0);
		PlayerPrefs.SetInt("ttc_task_plus1_2", 0);
		PlayerPrefs.SetInt("ttc_task_plus1pnj_1", 0);
		PlayerPrefs.SetInt("ttc_task_plus1pnj_2", 0);
		PlayerPrefs.SetInt("ttc_task_plus2", 0);
		PlayerPrefs.SetInt("ttc_task_plus2pnj", 0);
		PlayerPrefs.SetInt("ttc_task_plus3", 0);
		PlayerPrefs.SetInt("ttc_task_plus3pnj", 0);
		PlayerPrefs.SetInt("ttc_task_plus4", 0);
		PlayerPrefs.SetInt("ttc_task_t1", 0);
		PlayerPrefs.SetInt("ttc_task_t2", 0);
		PlayerPrefs.SetInt("ttc_task_t3", 0);
		PlayerPrefs.SetInt("ttc_task_t4", 0);
		PlayerPrefs.SetInt("ttc_task_t5", 0);
		PlayerPrefs.SetInt("ttc_task_t6", 0);
		PlayerPrefs.SetInt("ttc_task_t7", 0);
		PlayerPrefs.SetInt("ttc_task_t8", 0);
		PlayerPrefs.SetInt("ttc_task_t9", 0);
		PlayerPrefs.SetInt("ttc_task_t10", 0);
		PlayerPrefs.SetInt("plusgag25", 0);
		PlayerPrefs.SetInt("plusjelly", 0);
		PlayerPrefs.SetInt("ttc_expth", 0);
		PlayerPrefs.SetInt("ttc_expsq", 0);
		PlayerPrefs.SetInt("tpttc", 0);
		PlayerPrefs.SetInt("plusdefi2", 0);
		// Save writes the values to disk now instead of waiting for the application to quit.
		PlayerPrefs.Save();
	}

	/// <summary>
	/// Posts the name as the Pseudo field, waits for that request, then fetches the same address
	/// without a form and logs the reply text.
	/// </summary>
	public System.Collections.IEnumerator form(string pseudo)
	{
		var form = new WWWForm();
		form.AddField("Pseudo", pseudo);
		var www = new WWW("http://www.pseudo-server.example/php_files/Toontown/Create_Pseudo.php", form);
		yield return www;
		var pseudos = new WWW("http://www.pseudo-server.example/php_files/Toontown/Create_Pseudo.php");
		yield return pseudos;
		Debug.Log(pseudos.text);
	}

	/// <summary>
	/// StartCoroutine returns after the coroutine's first step, so the name and registered flag are
	/// stored in PlayerPrefs and the login scene is loaded in the same call, without waiting for
	/// the server.
	/// </summary>
	public void GetInput(string pseudo)
	{
		StartCoroutine(form(pseudo));
		PlayerPrefs.SetString("Toon Pseudo", pseudo);
		PlayerPrefs.SetInt("Already register4", 1);
		SceneManager.LoadScene("TTC_LoginScreen");
	}

	public void Update()
	{
	}
}
