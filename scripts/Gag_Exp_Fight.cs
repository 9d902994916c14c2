/*
 * This shows throw and squirt gag counts and experience on the fight screen, read from
 * PlayerPrefs. Start finds the labels by object name once. Update refreshes the four gag counts
 * every frame and, only while "Combat" is 1, writes each track's experience against its next goal.
 * The goal tier is chosen from the experience stored under the "_avantfight" keys when the fight
 * began, while the number shown is the live "ThrowXP" or "SquirtXP". Once a track has 10 or more
 * experience, its second gag and that gag's count are shown.
 */
using System;
using Boo.Lang;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class Gag_Exp_Fight : MonoBehaviour
{
	/// <summary>
	/// Static, so all instances and any other class share one value per field.
	/// </summary>
	[NonSerialized]
	public static int TuXP;

	[NonSerialized]
	public static int TrapXP;

	[NonSerialized]
	public static int LureXP;

	[NonSerialized]
	public static int SoundXP;

	[NonSerialized]
	public static int ThrowXP;

	[NonSerialized]
	public static int SquirtXP;

	[NonSerialized]
	public static int DropXP;

	private GUIText TooniqueExperience;

	private GUIText PiegeExperience;

	private GUIText LeurreExperience;

	private GUIText TapageExperience;

	private GUIText LancerExperience;

	private GUIText EclaboussureExperience;

	private GUIText ChuteExperience;

	private GUIText Cupcakes;

	private GUIText Fruit_Pie_Slice_nb;

	private GUIText Squirting_Flowers;

	private GUIText Squirting_Duck_nb;

	private GameObject Fruit_Pie_Slice;

	public void Start()
	{
		// These loads are overwritten from the "_avantfight" keys in every Update, so they only
		// hold until the first frame.
		ThrowXP = PlayerPrefs.GetInt("ThrowXP");
		SquirtXP = PlayerPrefs.GetInt("SquirtXP");
		// GameObject.Find returns only active objects. Each named object must be active when Start
		// runs; otherwise GetComponent is called on null and Start throws, leaving the later
		// fields unset.
		Cupcakes = (GUIText)GameObject.Find("Nb_Cupcake_fight").GetComponent(typeof(GUIText));
		Fruit_Pie_Slice_nb = (GUIText)GameObject.Find("Nb_Fruit_Pie_Slice_fight").GetComponent(typeof(GUIText));
		Squirting_Flowers = (GUIText)GameObject.Find("Nb_Squirting_fight").GetComponent(typeof(GUIText));
		Squirting_Duck_nb = (GUIText)GameObject.Find("Nb_Squirting_Duck_fight").GetComponent(typeof(GUIText));
		LancerExperience = (GUIText)GameObject.Find("Lancer EXP_fight").GetComponent(typeof(GUIText));
		EclaboussureExperience = (GUIText)GameObject.Find("Eclaboussure EXP_fight").GetComponent(typeof(GUIText));
	}

	public void Update()
	{
		// Re-read every frame, so the tier stays tied to the pre-fight value while the live
		// experience changes.
		ThrowXP = PlayerPrefs.GetInt("ThrowXP_avantfight");
		SquirtXP = PlayerPrefs.GetInt("SquirtXP_avantfight");
		// The counts are refreshed even outside combat, because this happens before the check
		// below.
		Cupcakes.text = PlayerPrefs.GetInt("Nb_Throw_Lvl1").ToString();
		Fruit_Pie_Slice_nb.text = PlayerPrefs.GetInt("Nb_Throw_Lvl2").ToString();
		Squirting_Flowers.text = PlayerPrefs.GetInt("Nb_Squirt_Lvl1").ToString();
		Squirting_Duck_nb.text = PlayerPrefs.GetInt("Nb_Squirt_Lvl2").ToString();
		// Outside a fight, the experience labels and gag icons keep whatever they last showed.
		if (PlayerPrefs.GetInt("Combat") != 1)
		{
			return;
		}
		// The goals are 10, 50, 400, 1000, 2000 and 6000, then 10000 for anything from 6000 up.
		// For example, 30 before the fight and 34 now give "   34 / 50".
		if (ThrowXP < 10)
		{
			// The leading spaces drop from four to none as the goal gains digits.
			LancerExperience.text = "    " + PlayerPrefs.GetInt("ThrowXP") + " / 10";
		}
		else if (ThrowXP < 50)
		{
			((GUITexture)GameObject.Find("Fruit_Pie_Slice").GetComponent(typeof(GUITexture))).enabled = true;
			// Nothing here hides the pie slice again; a value below 10 leaves it as it was.
			Fruit_Pie_Slice_nb.enabled = true;
			LancerExperience.text = "   " + PlayerPrefs.GetInt("ThrowXP") + " / 50";
		}
		else if (ThrowXP < 400)
		{
			((GUITexture)GameObject.Find("Fruit_Pie_Slice").GetComponent(typeof(GUITexture))).enabled = true;
			Fruit_Pie_Slice_nb.enabled = true;
			LancerExperience.text = "  " + PlayerPrefs.GetInt("ThrowXP") + " / 400";
		}
		else if (ThrowXP < 1000)
		{
			((GUITexture)GameObject.Find("Fruit_Pie_Slice").GetComponent(typeof(GUITexture))).enabled = true;
			Fruit_Pie_Slice_nb.enabled = true;
			LancerExperience.text = " " + PlayerPrefs.GetInt("ThrowXP") + " / 1000";
		}
		else if (ThrowXP < 2000)
		{
			((GUITexture)GameObject.Find("Fruit_Pie_Slice").GetComponent(typeof(GUITexture))).enabled = true;
			Fruit_Pie_Slice_nb.enabled = true;
			LancerExperience.text = PlayerPrefs.GetInt("ThrowXP") + " / 2000";
		}
		else if (ThrowXP < 6000)
		{
			((GUITexture)GameObject.Find("Fruit_Pie_Slice").GetComponent(typeof(GUITexture))).enabled = true;
			Fruit_Pie_Slice_nb.enabled = true;
			LancerExperience.text = PlayerPrefs.GetInt("ThrowXP") + " / 6000";
		}
		else
		{
			((GUITexture)GameObject.Find("Fruit_Pie_Slice").GetComponent(typeof(GUITexture))).enabled = true;
			Fruit_Pie_Slice_nb.enabled = true;
			LancerExperience.text = PlayerPrefs.GetInt("ThrowXP") + " / 10000";
		}
		// Same tiers and padding as throw, with the squirting duck as the gag shown from 10.
		if (SquirtXP < 10)
		{
			EclaboussureExperience.text = "    " + PlayerPrefs.GetInt("SquirtXP") + " / 10";
		}
		else if (SquirtXP < 50)
		{
			((GUITexture)GameObject.Find("Squirting Duck").GetComponent(typeof(GUITexture))).enabled = true;
			Squirting_Duck_nb.enabled = true;
			EclaboussureExperience.text = "   " + PlayerPrefs.GetInt("SquirtXP") + " / 50";
		}
		else if (SquirtXP < 400)
		{
			((GUITexture)GameObject.Find("Squirting Duck").GetComponent(typeof(GUITexture))).enabled = true;
			Squirting_Duck_nb.enabled = true;
			EclaboussureExperience.text = "  " + PlayerPrefs.GetInt("SquirtXP") + " / 400";
		}
		else if (SquirtXP < 1000)
		{
			((GUITexture)GameObject.Find("Squirting Duck").GetComponent(typeof(GUITexture))).enabled = true;
			Squirting_Duck_nb.enabled = true;
			EclaboussureExperience.text = " " + PlayerPrefs.GetInt("SquirtXP") + " / 1000";
		}
		else if (SquirtXP < 2000)
		{
			((GUITexture)GameObject.Find("Squirting Duck").GetComponent(typeof(GUITexture))).enabled = true;
			Squirting_Duck_nb.enabled = true;
			EclaboussureExperience.text = PlayerPrefs.GetInt("SquirtXP") + " / 2000";
		}
		else if (SquirtXP < 6000)
		{
			((GUITexture)GameObject.Find("Squirting Duck").GetComponent(typeof(GUITexture))).enabled = true;
			Squirting_Duck_nb.enabled = true;
			EclaboussureExperience.text = PlayerPrefs.GetInt("SquirtXP") + " / 6000";
		}
		else
		{
			((GUITexture)GameObject.Find("Squirting Duck").GetComponent(typeof(GUITexture))).enabled = true;
			Squirting_Duck_nb.enabled = true;
			EclaboussureExperience.text = PlayerPrefs.GetInt("SquirtXP") + " / 10000";
		}
	}
}
