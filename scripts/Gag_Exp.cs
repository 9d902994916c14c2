/*
 * Shows throw and squirt gag progress from saved player data. Start caches the label components
 * and hides four gag models. Then Update, every frame, reloads the two XP totals and six per-level
 * gag counts from PlayerPrefs and rewrites the labels. Each XP total is placed on a ladder of
 * thresholds (10, 50, 400, 1000, 2000, 6000, then 10000), which picks the denominator shown beside
 * it and the models revealed. Nothing in Update deactivates a model, so once revealed it stays
 * visible.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

[System.Serializable]
public class Gag_Exp : UnityEngine.MonoBehaviour
{
	[System.NonSerialized]
	public static int TuXP;

	[System.NonSerialized]
	public static int TrapXP;

	[System.NonSerialized]
	public static int LureXP;

	[System.NonSerialized]
	public static int SoundXP;

	/// <summary>
	/// Static, so it is shared by every instance and readable from other classes. Update reloads it
	/// from PlayerPrefs each frame, so a direct write to this field lasts at most until the next
	/// frame.
	/// </summary>
	[System.NonSerialized]
	public static int ThrowXP;

	[System.NonSerialized]
	public static int SquirtXP;

	[System.NonSerialized]
	public static int DropXP;

	private GUIText TooniqueExperience;

	private GUIText PiegeExperience;

	private GUIText LeurreExperience;

	private GUIText TapageExperience;

	private GUIText LancerExperience;

	private GUIText EclaboussureExperience;

	private GUIText ChuteExperience;

	private GUIText Cupcakes;

	private GUIText Squirting_Flowers;

	private GUIText Fruit_Pie_Slice_nb;

	private GUIText Squirting_Duck_nb;

	private GUIText Cream_Pie_Slice_nb;

	private GUIText Fruit_Pie_nb;

	private GameObject Fruit_Pie_Slice;

	private GameObject Squirting_Duck;

	private GameObject Cream_Pie_Slice;

	private GameObject Fruit_Pie;

	/// <summary>
	/// GameObject.Find returns only active objects, so every named object must exist and be active
	/// when Start runs. A missing one makes the following GetComponent or SetActive call throw.
	/// </summary>
	public virtual void  Start()
	{
		ThrowXP = PlayerPrefs.GetInt("ThrowXP");
		SquirtXP = PlayerPrefs.GetInt("SquirtXP");
		
		LancerExperience = (GUIText)GameObject.Find("Lancer EXP").GetComponent(typeof(GUIText));
		EclaboussureExperience = (GUIText)GameObject.Find("Eclaboussure EXP").GetComponent(typeof(GUIText));
		
		Cupcakes = (GUIText)GameObject.Find("Nb_Cupcake").GetComponent(typeof(GUIText));
		Squirting_Flowers = (GUIText)GameObject.Find("Nb_Squirting").GetComponent(typeof(GUIText));
		Fruit_Pie_Slice_nb = (GUIText)GameObject.Find("Nb_Fruit").GetComponent(typeof(GUIText));
		Squirting_Duck_nb = (GUIText)GameObject.Find("Nb_Duck").GetComponent(typeof(GUIText));
		Cream_Pie_Slice_nb = (GUIText)GameObject.Find("Nb_Cream").GetComponent(typeof(GUIText));
		Fruit_Pie_nb = (GUIText)GameObject.Find("Nb_Fruit_Pie").GetComponent(typeof(GUIText));
		
		// Each model is found and its reference kept before it is deactivated, because once
		// inactive Find could no longer locate it for Update to reveal.
		Fruit_Pie_Slice = GameObject.Find("Fruit Pie Slice");
		Fruit_Pie_Slice.SetActive(false);
		Squirting_Duck = GameObject.Find("squirting duck");
		Squirting_Duck.SetActive(false);
		Cream_Pie_Slice = GameObject.Find("Cream Pie Slice");
		Cream_Pie_Slice.SetActive(false);
		Fruit_Pie = GameObject.Find("Fruit Pie");
		Fruit_Pie.SetActive(false);
	}
	
	public virtual void  Update()
	{
		// A missing key reads as 0, which falls in the lowest band: the label is shown over 10 and
		// no model is revealed.
		ThrowXP = PlayerPrefs.GetInt("ThrowXP");
		SquirtXP = PlayerPrefs.GetInt("SquirtXP");
		
		// Throw counts for levels 1 to 4 and squirt counts for levels 1 and 2 are shown as plain
		// integers, so a value saved by any script appears on the next frame.
		Cupcakes.text = PlayerPrefs.GetInt("Nb_Throw_Lvl1").ToString();
		Squirting_Flowers.text = PlayerPrefs.GetInt("Nb_Squirt_Lvl1").ToString();
		Fruit_Pie_Slice_nb.text = PlayerPrefs.GetInt("Nb_Throw_Lvl2").ToString();
		Squirting_Duck_nb.text = PlayerPrefs.GetInt("Nb_Squirt_Lvl2").ToString();
		Cream_Pie_Slice_nb.text = PlayerPrefs.GetInt("Nb_Throw_Lvl3").ToString();
		Fruit_Pie_nb.text = PlayerPrefs.GetInt("Nb_Throw_Lvl4").ToString();
		
		// Example: ThrowXP = 75 fails < 10 and < 50 and passes < 400, so Fruit Pie Slice and Cream
		// Pie Slice are shown and the label pairs 75 with " / 400". From 400 up Fruit Pie is also
		// shown. Higher bands change only the denominator, and 6000 or more keeps " / 10000".
		if(ThrowXP < 10) {
			LancerExperience.text = RuntimeServices.op_Addition(PlayerPrefs.GetInt("ThrowXP"), " / 10");
		}
		else{
			if(ThrowXP < 50) {
				Fruit_Pie_Slice.SetActive(true);
				LancerExperience.text = RuntimeServices.op_Addition(PlayerPrefs.GetInt("ThrowXP"), " / 50");
			}
			else{
				if(ThrowXP < 400) {
					Fruit_Pie_Slice.SetActive(true);
					Cream_Pie_Slice.SetActive(true);
					LancerExperience.text = RuntimeServices.op_Addition(PlayerPrefs.GetInt("ThrowXP"), " / 400");
				}
				else{
					if(ThrowXP < 1000) {
						Fruit_Pie_Slice.SetActive(true);
						Cream_Pie_Slice.SetActive(true);
						Fruit_Pie.SetActive(true);
						LancerExperience.text = RuntimeServices.op_Addition(PlayerPrefs.GetInt("ThrowXP"), " / 1000");
					}
					else{
						if(ThrowXP < 2000) {
							Fruit_Pie_Slice.SetActive(true);
							Cream_Pie_Slice.SetActive(true);
							Fruit_Pie.SetActive(true);
							LancerExperience.text = RuntimeServices.op_Addition(PlayerPrefs.GetInt("ThrowXP"), " / 2000");
						}
						else{
							if(ThrowXP < 6000) {
								Fruit_Pie_Slice.SetActive(true);
								Cream_Pie_Slice.SetActive(true);
								Fruit_Pie.SetActive(true);
								LancerExperience.text = RuntimeServices.op_Addition(PlayerPrefs.GetInt("ThrowXP"), " / 6000");
							}
							else{
								Fruit_Pie_Slice.SetActive(true);
								Cream_Pie_Slice.SetActive(true);
								Fruit_Pie.SetActive(true);
								LancerExperience.text = RuntimeServices.op_Addition(PlayerPrefs.GetInt("ThrowXP"), " / 10000");
							}
						}
					}
				}
			}
		}
		
		// Uses the same thresholds as the throw ladder but has a single model: any SquirtXP of 10
		// or more shows the squirting duck, and higher bands change only the denominator.
		if(SquirtXP < 10) {
			EclaboussureExperience.text = RuntimeServices.op_Addition(PlayerPrefs.GetInt("SquirtXP"), " / 10");
		}
		else{
			if(SquirtXP < 50) {
				Squirting_Duck.SetActive(true);
				EclaboussureExperience.text = RuntimeServices.op_Addition(PlayerPrefs.GetInt("SquirtXP"), " / 50");
			}
			else{
				if(SquirtXP < 400) {
					Squirting_Duck.SetActive(true);
					EclaboussureExperience.text = RuntimeServices.op_Addition(PlayerPrefs.GetInt("SquirtXP"), " / 400");
				}
				else{
					if(SquirtXP < 1000) {
						Squirting_Duck.SetActive(true);
						EclaboussureExperience.text = RuntimeServices.op_Addition(PlayerPrefs.GetInt("SquirtXP"), " / 1000");
					}
					else{
						if(SquirtXP < 2000) {
							Squirting_Duck.SetActive(true);
							EclaboussureExperience.text = RuntimeServices.op_Addition(PlayerPrefs.GetInt("SquirtXP"), " / 2000");
						}
						else{
							if(SquirtXP < 6000) {
								Squirting_Duck.SetActive(true);
								EclaboussureExperience.text = RuntimeServices.op_Addition(PlayerPrefs.GetInt("SquirtXP"), " / 6000");
							}
							else{
								Squirting_Duck.SetActive(true);
								EclaboussureExperience.text = RuntimeServices.op_Addition(PlayerPrefs.GetInt("SquirtXP"), " / 10000");
							}
						}
					}
				}
			}
		}
	}
	
}
