/*
 * Resolves the toon's turn when a gag object is clicked in a fight against one cog. The clicked
 * object's name selects the gag, and the player's experience in PlayerPrefs sets its damage. A
 * random roll decides whether it hits, and a hit lowers HP on the CogHP component of the object
 * tagged "Active Cog". Each branch first copies that cog's three attack damages and its HP into
 * static fields. The cog_alive_plus_hp_color coroutine then reads those fields to recolour the
 * cog's Laff_Sphere and to deal the counterattack. When "Cog_InFight" is 2 or more, each branch
 * hands off to at_least_two_cogs and does none of this.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class Fight_Pick_Gags : MonoBehaviour {
	public GameObject result_screen;
	public GameObject cam_principale;
	public GameObject cam_fight;
	public GameObject cam_result;
	public GameObject choose_cog;
	/// <summary>
	/// Toon laff in the fight. Cog counterattacks lower it, and each change is written to the
	/// "Current Laff2" key; no lower bound is applied here.
	/// </summary>
	public static int cur_laff = 0;
	public static int max_laff = 0;
	public static int toon_tir = 0;
	public static int toon_dodge = 0;
	/// <summary>
	/// Index 0, 1 or 2, rolled for each counterattack, that picks which of cog1_attack_1 to
	/// cog1_attack_3 lands.
	/// </summary>
	public static int cog1_attack_nb = 0;
	public static int cog1_attack_1 = 0;
	public static int cog1_attack_2 = 0;
	public static int cog1_attack_3 = 0;
	/// <summary>
	/// Working copy of the active cog's HP. It is read from CogHP before a hit and written back
	/// after it, so CogHP stays the stored value between clicks.
	/// </summary>
	public static float cog1_hp = 0f;
	public static float cog1_hp_base = 0f;
	public static int cog2_attack_nb = 0;
	public static int cog2_attack_1 = 0;
	public static int cog2_attack_2 = 0;
	public static int cog2_attack_3 = 0;
	public static float cog2_hp = 0f;
	public static float cog2_hp_base = 0f;
	public static int cog3_attack_nb = 0;
	public static int cog3_attack_1 = 0;
	public static int cog3_attack_2 = 0;
	public static int cog3_attack_3 = 0;
	public static float cog3_hp = 0f;
	public static float cog3_hp_base = 0f;
	public static int cog4_attack_nb = 0;
	public static int cog4_attack_1 = 0;
	public static int cog4_attack_2 = 0;
	public static int cog4_attack_3 = 0;
	public static float cog4_hp = 0f;
	public static float cog4_hp_base = 0f;
	/// <summary>
	/// Damage of the current throw gag, set on every click from the experience tier before the hit
	/// roll.
	/// </summary>
	public static int dmg_throw = 0;
	public static int dmg_squirt = 0;
	/// <summary>
	/// Throw hits counted during the fight: a cupcake hit adds 1, a fruit pie hit adds 2, and a
	/// miss adds nothing.
	/// </summary>
	public static int exp_throw = 0;
	public static int exp_squirt = 0;
	public static int defi = 0;
	public static int defi_PNJ = 0;
	public static int defi_PNJ_before = 0;
	/// <summary>
	/// In-memory gag stock. The stock check reads PlayerPrefs, but the decrement works on this
	/// static and writes the result back. The stored count is only right if this value matches
	/// PlayerPrefs before the click.
	/// </summary>
	public static int nb_cupcakes = 0;
	public static int nb_fruit_pie = 0;
	public static int nb_flowers = 0;
	public static int nb_squirting_duck = 0;
	/// <summary>
	/// Name of the last gag picked, set from the clicked object's name.
	/// </summary>
	public static string curr_gag;
	public static int nb_cog_battus = 0;
	/// <summary>
	/// Laff_Sphere colours chosen by how much of the cog's base HP is left.
	/// </summary>
	public Material mat_cog_green;
	public Material mat_cog_yellow;
	public Material mat_cog_orange;
	public Material mat_cog_red;
	public GUIText text_thr;
	public GUIText text_thr_res;
	public GUIText text_pl_thr;
	public GUIText text_sq;
	public GUIText text_sq_res;
	public GUIText text_pl_sq;
	public GUIText tts;
	public GUIText tts_d;
	private int nul = 0;
	public int cog_serial = 0;
	public Material green_light;
	public Material neutral_light;
	public static int cyl = 0;
	public int can_open_cog_cage = 0;
	public static int flunky_lvl1 = 0;
	public static int flunky_lvl2 = 0;
	public static int flunky_lvl3 = 0;
	public static int flunky_lvl4 = 0;
	public static int flunky_lvl5 = 0;
	public static int bottomfeeder_lvl1 = 0;
	public static int bottomfeeder_lvl2 = 0;
	public static int bottomfeeder_lvl3 = 0;
	public static int bottomfeeder_lvl4 = 0;
	public static int bottomfeeder_lvl5 = 0;
	public static int shortchange_lvl1 = 0;
	public static int shortchange_lvl2 = 0;
	public static int shortchange_lvl3 = 0;
	public static int shortchange_lvl4 = 0;
	public static int shortchange_lvl5 = 0;
	public static int coldcaller_lvl1 = 0;
	public static int coldcaller_lvl2 = 0;
	public static int coldcaller_lvl3 = 0;
	public static int coldcaller_lvl4 = 0;
	public static int coldcaller_lvl5 = 0;
	public static int pencilpusher_lvl2 = 0;
	public static int pencilpusher_lvl3 = 0;
	public static int pencilpusher_lvl4 = 0;
	public static int pencilpusher_lvl5 = 0;
	public static int pencilpusher_lvl6 = 0;
	public static int bloodsucker_lvl2 = 0;
	public static int bloodsucker_lvl3 = 0;
	public static int bloodsucker_lvl4 = 0;
	public static int bloodsucker_lvl5 = 0;
	public static int bloodsucker_lvl6 = 0;
	public static int pennypincher_lvl2 = 0;
	public static int pennypincher_lvl3 = 0;
	public static int pennypincher_lvl4 = 0;
	public static int pennypincher_lvl5 = 0;
	public static int pennypincher_lvl6 = 0;
	public static int telemarketer_lvl2 = 0;
	public static int telemarketer_lvl3 = 0;
	public static int telemarketer_lvl4 = 0;
	public static int telemarketer_lvl5 = 0;
	public static int telemarketer_lvl6 = 0;
	public static int yesman_lvl3 = 0;
	public static int yesman_lvl4 = 0;
	public static int yesman_lvl5 = 0;
	public static int yesman_lvl6 = 0;
	public static int yesman_lvl7 = 0;
	public static int doubletalker_lvl3 = 0;
	public static int doubletalker_lvl4 = 0;
	public static int doubletalker_lvl5 = 0;
	public static int doubletalker_lvl6 = 0;
	public static int doubletalker_lvl7 = 0;
	public static int tightwad_lvl3 = 0;
	public static int tightwad_lvl4 = 0;
	public static int tightwad_lvl5 = 0;
	public static int tightwad_lvl6 = 0;
	public static int tightwad_lvl7 = 0;
	public static int namedropper_lvl3 = 0;
	public static int namedropper_lvl4 = 0;
	public static int namedropper_lvl5 = 0;
	public static int namedropper_lvl6 = 0;
	public static int namedropper_lvl7 = 0;

	/// <summary>
	/// Unity calls this when this object's collider is clicked. A gag with zero stock in
	/// PlayerPrefs does nothing beyond setting curr_gag, and the duck case does not even do that.
	/// With enough stock, the single-cog path spends the gag, rolls the hit, and then starts one of
	/// two coroutines.
	/// </summary>
	public virtual void OnMouseDown() {
		switch (this.name) {
			case "Cupcake":
				curr_gag = "Cupcake";
				// Stock is checked in PlayerPrefs, not in nb_cupcakes.
				if (PlayerPrefs.GetInt("Nb_Throw_Lvl1") > 0) {
					// Cupcake tiers by ThrowXP: 8 or more gives 12, 4 to 7 gives 11, and below 4
					// gives 10. For example, ThrowXP 5 fails the first test, passes the second,
					// and gives 11.
					if (PlayerPrefs.GetInt("ThrowXP") >= 8) dmg_throw = 12;
					else if (PlayerPrefs.GetInt("ThrowXP") >= 4) dmg_throw = 11;
					else dmg_throw = 10;
					// With two or more cogs, nothing is spent or rolled here; only dmg_throw and
					// curr_gag have been set for at_least_two_cogs.
					if (PlayerPrefs.GetInt("Cog_InFight") >= 2) at_least_two_cogs();
					else {
						nb_cupcakes--;
						PlayerPrefs.SetInt("Nb_Throw_Lvl1", nb_cupcakes);
						// The attack values are read again on every click, so the counterattack
						// always uses the cog that is tagged active right now.
						cog1_attack_1 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1;
						cog1_attack_2 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2;
						cog1_attack_3 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3;
						cog1_hp = ((CogHP) GameObject.FindWithTag("Active Cog").GetComponent(typeof(CogHP))).cog_hp;
						cog1_hp_base = ((CogHP) GameObject.FindWithTag("Active Cog").GetComponent(typeof(CogHP))).cog_hp_base;
						// The integer Random.Range leaves out its maximum, so this gives 0 to 3.
						// Values 0 to 2 hit, a 3 in 4 chance.
						toon_tir = Random.Range(0, 4);
						if (toon_tir <= 2) {
							((GUIText) GameObject.Find("Toon Text").GetComponent(typeof(GUIText))).text = "-" + dmg_throw;
							// The HP is stored as a float, so the integer damage is subtracted as
							// a float and saved back into CogHP at once.
							cog1_hp -= dmg_throw;
							((CogHP) GameObject.FindWithTag("Active Cog").GetComponent(typeof(CogHP))).cog_hp = cog1_hp;
							Debug.Log(cog1_hp + " Cog HP");
							exp_throw++;
						}
						else {
							((GUIText) GameObject.Find("Toon Text").GetComponent(typeof(GUIText))).text = "MISS";
						}
						// HP of zero or below ends the fight. Any other value, even after a miss,
						// leads to the cog's counterattack.
						if (!(cog1_hp > 0)) StartCoroutine(fight_is_finish());
						else {
							StartCoroutine(cog_alive_plus_hp_color());
						}
					}
				}
				break;
			case "Squirting Flower":
				curr_gag = "Squirting Flower";
				if (PlayerPrefs.GetInt("Nb_Squirt_Lvl1") > 0) {
					// Flower tiers by SquirtXP: 8 or more gives 8, 4 to 7 gives 7, and below 4
					// gives 6.
					if (PlayerPrefs.GetInt("SquirtXP") >= 8) dmg_squirt = 8;
					else if (PlayerPrefs.GetInt("SquirtXP") >= 4) dmg_squirt = 7;
					else dmg_squirt = 6;
					// Same hand-off as the throw gags: the flower is not spent on this path.
					if (PlayerPrefs.GetInt("Cog_InFight") >= 2) at_least_two_cogs();
					else {
						nb_flowers--;
						PlayerPrefs.SetInt("Nb_Squirt_Lvl1", nb_flowers);
						cog1_attack_1 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1;
						cog1_attack_2 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2;
						cog1_attack_3 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3;
						cog1_hp = ((CogHP) GameObject.FindWithTag("Active Cog").GetComponent(typeof(CogHP))).cog_hp;
						cog1_hp_base = ((CogHP) GameObject.FindWithTag("Active Cog").GetComponent(typeof(CogHP))).cog_hp_base;
						// Gives 0 to 9, and values 0 to 8 hit, so squirt gags hit 9 times in 10,
						// against 3 in 4 for throw gags.
						toon_tir = Random.Range(0, 10);
						if (toon_tir <= 8) {
							((GUIText) GameObject.Find("Toon Text").GetComponent(typeof(GUIText))).text = "-" + dmg_squirt;
							cog1_hp -= dmg_squirt;
							((CogHP) GameObject.FindWithTag("Active Cog").GetComponent(typeof(CogHP))).cog_hp = cog1_hp;
							Debug.Log(cog1_hp + " Cog HP");
							exp_squirt++;
						}
						else {
							((GUIText) GameObject.Find("Toon Text").GetComponent(typeof(GUIText))).text = "MISS";
						}
						// Same end test as the cupcake branch: HP at or below zero finishes the
						// fight.
						if (!(cog1_hp > 0)) StartCoroutine(fight_is_finish());
						else {
							StartCoroutine(cog_alive_plus_hp_color());
						}
					}
				}
				break;
			case "Fruit_Pie_Slice":
				curr_gag = "Fruit_Pie_Slice";
				if (PlayerPrefs.GetInt("Nb_Throw_Lvl2") > 0) {
					// Fruit pie tiers by ThrowXP: 40 or more gives 24, 30 gives 23, 20 gives 22,
					// and otherwise 21. For example, ThrowXP 25 passes only the 20 test and gives
					// 22.
					if (PlayerPrefs.GetInt("ThrowXP") >= 40) dmg_throw = 24;
					else if (PlayerPrefs.GetInt("ThrowXP") >= 30) dmg_throw = 23;
					else if (PlayerPrefs.GetInt("ThrowXP") >= 20) dmg_throw = 22;
					else dmg_throw = 21;
					if (PlayerPrefs.GetInt("Cog_InFight") >= 2) at_least_two_cogs();
					else {
						// Spends one fruit pie from the static count and saves the new count under
						// "Nb_Throw_Lvl2".
						nb_fruit_pie--;
						PlayerPrefs.SetInt("Nb_Throw_Lvl2", nb_fruit_pie);
						cog1_attack_1 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1;
						cog1_attack_2 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2;
						cog1_attack_3 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3;
						cog1_hp = ((CogHP) GameObject.FindWithTag("Active Cog").GetComponent(typeof(CogHP))).cog_hp;
						cog1_hp_base = ((CogHP) GameObject.FindWithTag("Active Cog").GetComponent(typeof(CogHP))).cog_hp_base;
						// Same 3 in 4 hit chance as the cupcake.
						toon_tir = Random.Range(0, 4);
						if (toon_tir <= 2) {
							((GUIText) GameObject.Find("Toon Text").GetComponent(typeof(GUIText))).text = "-" + dmg_throw;
							cog1_hp -= dmg_throw;
							((CogHP) GameObject.FindWithTag("Active Cog").GetComponent(typeof(CogHP))).cog_hp = cog1_hp;
							Debug.Log(cog1_hp + " Cog HP");
							// A level-two gag hit counts double toward the throw tally.
							exp_throw += 2;
						}
						else {
							((GUIText) GameObject.Find("Toon Text").GetComponent(typeof(GUIText))).text = "MISS";
						}
						if (!(cog1_hp > 0)) StartCoroutine(fight_is_finish());
						else {
							StartCoroutine(cog_alive_plus_hp_color());
						}
					}
				}
				break;
			case "Squirting Duck":
				if (PlayerPrefs.GetInt("Nb_Squirt_Lvl2") > 0) {
					// Unlike the other three cases, curr_gag is set here only when the duck is in
					// stock.
					curr_gag = "Squirting Duck";
					// Duck tiers by SquirtXP: 40 or more gives 16, 30 gives 15, 20 gives 14, and
					// otherwise 13.
					if (PlayerPrefs.GetInt("SquirtXP") >= 40) dmg_squirt = 16;
					else if (PlayerPrefs.GetInt("SquirtXP") >= 30) dmg_squirt = 15;
					else if (PlayerPrefs.GetInt("SquirtXP") >= 20) dmg_squirt = 14;
					else dmg_squirt = 13;
					if (PlayerPrefs.GetInt("Cog_InFight") >= 2) at_least_two_cogs();
					else {
						// Spends one duck from the static count and saves the new count under
						// "Nb_Squirt_Lvl2".
						nb_squirting_duck--;
						PlayerPrefs.SetInt("Nb_Squirt_Lvl2", nb_squirting_duck);
						cog1_attack_1 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1;
						cog1_attack_2 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2;
						cog1_attack_3 = ((text_3d_Cog_TTC)GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3;
						cog1_hp = ((CogHP) GameObject.FindWithTag("Active Cog").GetComponent(typeof(CogHP))).cog_hp;
						cog1_hp_base = ((CogHP) GameObject.FindWithTag("Active Cog").GetComponent(typeof(CogHP))).cog_hp_base;
						// Same 9 in 10 hit chance as the flower.
						toon_tir = Random.Range(0, 10);
						if (toon_tir <= 8) {
							((GUIText) GameObject.Find("Toon Text").GetComponent(typeof(GUIText))).text = "-" + dmg_squirt;
							cog1_hp -= dmg_squirt;
							((CogHP) GameObject.FindWithTag("Active Cog").GetComponent(typeof(CogHP))).cog_hp = cog1_hp;
							Debug.Log(cog1_hp + " Cog HP");
							// A duck hit counts double toward the squirt tally.
							exp_squirt += 2;
						}
						else {
							((GUIText) GameObject.Find("Toon Text").GetComponent(typeof(GUIText))).text = "MISS";
						}
						// The fight ends at zero HP or below; otherwise the surviving cog
						// counterattacks.
						if (!(cog1_hp > 0)) StartCoroutine(fight_is_finish());
						else {
							StartCoroutine(cog_alive_plus_hp_color());
						}
					}
				}
				break;
		}
	}

	/// <summary>
	/// Recolours the cog's Laff_Sphere from its remaining HP, then plays the cog's turn. It relies
	/// on the cog1_* fields having been filled by OnMouseDown first.
	/// </summary>
	public virtual IEnumerator cog_alive_plus_hp_color() {
		// The fraction is compared by multiplying instead of dividing. Above 3/4 of base HP shows
		// green, above 1/2 yellow, at least 1/4 orange, and below that red. For example, base 40
		// and HP 28: 112 is not above 120, but it is above 80, so the sphere turns yellow.
		if (!(4 * cog1_hp <= 3 * cog1_hp_base)) {
			((Renderer)GameObject.FindWithTag("Active Cog").transform.Find("Laff_Sphere").GetComponent(typeof(Renderer))).material = mat_cog_green;
		}
		else if (!(4 * cog1_hp <= 2 * cog1_hp_base)) {
			((Renderer)GameObject.FindWithTag("Active Cog").transform.Find("Laff_Sphere").GetComponent(typeof(Renderer))).material = mat_cog_yellow;
		}
		else if (!(4 * cog1_hp < cog1_hp_base)) {
			((Renderer)GameObject.FindWithTag("Active Cog").transform.Find("Laff_Sphere").GetComponent(typeof(Renderer))).material = mat_cog_orange;
		}
		else {
			((Renderer)GameObject.FindWithTag("Active Cog").transform.Find("Laff_Sphere").GetComponent(typeof(Renderer))).material = mat_cog_red;
		}
		// Gives 0 or 1, so the toon dodges half the time, whatever attack was rolled.
		toon_dodge = Random.Range(0, 2);
		// Picks one of the three attacks, each equally likely.
		cog1_attack_nb = Random.Range(0, 3);
		if (toon_dodge == 1) {
			((GUIText) GameObject.Find("Cog Text").GetComponent(typeof(GUIText))).text = "MISS";
		}
		else if (cog1_attack_nb == 0) {
			((GUIText) GameObject.Find("Cog Text").GetComponent(typeof(GUIText))).text = "-" + cog1_attack_1;
			// The chosen attack's damage is taken off the laff and saved at once, so the stored
			// laff reflects the hit even if the fight is left early.
			cur_laff -= cog1_attack_1;
			PlayerPrefs.SetInt("Current Laff2", cur_laff);
		}
		else if (cog1_attack_nb == 1) {
			((GUIText) GameObject.Find("Cog Text").GetComponent(typeof(GUIText))).text = "-" + cog1_attack_2;
			cur_laff -= cog1_attack_2;
			PlayerPrefs.SetInt("Current Laff2", cur_laff);
		}
		else {
			((GUIText) GameObject.Find("Cog Text").GetComponent(typeof(GUIText))).text = "-" + cog1_attack_3;
			cur_laff -= cog1_attack_3;
			PlayerPrefs.SetInt("Current Laff2", cur_laff);
		}
		// "Combat" is 2 for the three seconds the cog's result is shown, then goes back to 1.
		PlayerPrefs.SetInt("Combat", 2);
		yield return new WaitForSeconds(3f);
		PlayerPrefs.SetInt("Combat", 1);
	}
}
