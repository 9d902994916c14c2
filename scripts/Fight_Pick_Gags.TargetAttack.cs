/*
 * Handles a click on one of the target arrows during a fight. The arrow's name picks which cog
 * slot the toon's chosen gag strikes, the gag is spent, and a random roll decides hit or miss.
 * Damage goes into both the local slot hp and the cog object's CogHP. Defeated cogs are then
 * removed and the rest retagged so slots stay packed from "Active Cog" upward, after which attack
 * and hp fields are reloaded and each health sphere recoloured. Finally the cogs strike back one
 * slot after another on a timer, lowering the toon's laff, with PlayerPrefs keys carrying shared
 * state throughout.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public partial class Fight_Pick_Gags : MonoBehaviour
{
	/// <summary>
	/// Unity calls this every frame the pointer is over the object, and since it returns
	/// IEnumerator it runs as a coroutine, so the waits below pause it without stopping the game.
	/// On frames without a click it ends at once.
	/// </summary>
	public virtual IEnumerator OnMouseOver()
	{
		// This if has no braces, so its body is the mouse test below: only the seven arrow objects
		// react, and only on the frame the left button goes down.
		if (name == "Arrow4_1" || name == "Arrow4_2" || name == "Arrow4_3" || name == "Arrow4_4" || name == "Arrow3_1" || name == "Arrow3_2" || name == "Arrow3_3")

		if (Input.GetMouseButtonDown(0))
		{
			// Maps the clicked arrow to a target slot stored under "Toon attack cog nb". Arrow3
			// arrows map straight to slots 1 to 3. Arrow4_2 and Arrow4_3 shift down by one when
			// Cog_InFight is 2, targeting slots 1 and 2 instead of 2 and 3.
			switch (name)
			{
				case "Arrow4_2":
					if (PlayerPrefs.GetInt("Cog_InFight") == 2)
					{
						PlayerPrefs.SetInt("Toon attack cog nb", 1);
					}
					else
					{
						PlayerPrefs.SetInt("Toon attack cog nb", 2);
					}
					break;

				case "Arrow4_3":
					if (PlayerPrefs.GetInt("Cog_InFight") == 2)
					{
						PlayerPrefs.SetInt("Toon attack cog nb", 2);
					}
					else
					{
						PlayerPrefs.SetInt("Toon attack cog nb", 3);
					}
					break;

				case "Arrow4_1":
					PlayerPrefs.SetInt("Toon attack cog nb", 1);
					break;

				case "Arrow4_4":
					PlayerPrefs.SetInt("Toon attack cog nb", 4);
					break;

				case "Arrow3_1":
					PlayerPrefs.SetInt("Toon attack cog nb", 1);
					break;
					
				case "Arrow3_2":
					PlayerPrefs.SetInt("Toon attack cog nb", 2);
					break;

				case "Arrow3_3":
					PlayerPrefs.SetInt("Toon attack cog nb", 3);
					break;

			}


			// The gag is used up here, before the hit roll, so a miss still costs one. The lowered
			// count is written back to its PlayerPrefs key straight away, and any other gag name
			// spends nothing.
			switch (curr_gag)
			{
				case "Cupcake":
					nb_cupcakes--;
					PlayerPrefs.SetInt("Nb_Throw_Lvl1", nb_cupcakes);
					break;

				case "Squirting Flower":
					nb_flowers--;
					PlayerPrefs.SetInt("Nb_Squirt_Lvl1", nb_flowers);
					break;

				case "Fruit_Pie_Slice":
					nb_fruit_pie--;
					PlayerPrefs.SetInt("Nb_Throw_Lvl2", nb_fruit_pie);
					break;

				case "Squirting Duck":
					nb_squirting_duck--;
					PlayerPrefs.SetInt("Nb_Squirt_Lvl2", nb_squirting_duck);
					break;
			}

			// Reset affichage choix cog
			PlayerPrefs.SetInt("Cog Choose", 0);
			
			// Damage calculations
			if (curr_gag == "Cupcake" || curr_gag == "Fruit_Pie_Slice")
			{
				// Random.Range with ints excludes the upper bound, giving 0 to 3; values 0, 1 and
				// 2 hit, so throws land three times in four.
				toon_tir = Random.Range(0, 4);

				if (toon_tir <= 2)
				{
					GameObject.Find("Toon Text").GetComponent<GUIText>().text = "-" + dmg_throw;

					// Slots 1, 2 and 3 are matched explicitly and any other stored target falls to
					// slot 4. The local hp and the object's CogHP.cog_hp get the same value so the
					// two stay in step.
					if (PlayerPrefs.GetInt("Toon attack cog nb") == 1)
					{
						cog1_hp = cog1_hp - dmg_throw;
						GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp = cog1_hp;
					}
					else
					{
						if (PlayerPrefs.GetInt("Toon attack cog nb") == 2)
						{
							cog2_hp = cog2_hp - dmg_throw;
							GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp = cog2_hp;
						}
						else
						{
							if (PlayerPrefs.GetInt("Toon attack cog nb") == 3)
							{
								cog3_hp = cog3_hp - dmg_throw;
								GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_hp = cog3_hp;
							}
							else
							{
								cog4_hp = cog4_hp - dmg_throw;
								GameObject.FindWithTag("Active Cog4").GetComponent<CogHP>().cog_hp = cog4_hp;
							}
						}
					}
					// Throw experience is gained only on a hit: one point for a cupcake, two for a
					// fruit pie slice.
					switch (curr_gag)
					{
						case "Cupcake":
							exp_throw = exp_throw + 1;
							break;

						case "Fruit_Pie_Slice":
							exp_throw = exp_throw + 2;
							break;
					}
				}
				else
				{
					// A miss changes only the text; no hp or experience moves.
					GameObject.Find("Toon Text").GetComponent<GUIText>().text = "MISS";
				}
			}

			else if (curr_gag == "Squirting Flower" || curr_gag == "Squirting Duck")
			{
				// Range(0,10) yields 0 to 9 and values up to 8 hit, so squirts land nine times in
				// ten. Target dispatch follows the same pattern as throws, using dmg_squirt.
				toon_tir = Random.Range(0, 10);

				if (toon_tir <= 8)
				{
					GameObject.Find("Toon Text").GetComponent<GUIText>().text = "-" + dmg_squirt;
					if (PlayerPrefs.GetInt("Toon attack cog nb") == 1)
					{
						cog1_hp = cog1_hp - dmg_squirt;
						GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp = cog1_hp;
					}
					else
					{
						if (PlayerPrefs.GetInt("Toon attack cog nb") == 2)
						{
							cog2_hp = cog2_hp - dmg_squirt;
							GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp = cog2_hp;
						}
						else
						{
							if (PlayerPrefs.GetInt("Toon attack cog nb") == 3)
							{
								cog3_hp = cog3_hp - dmg_squirt;
								GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_hp = cog3_hp;
							}
							else
							{
								cog4_hp = cog4_hp - dmg_squirt;
								GameObject.FindWithTag("Active Cog4").GetComponent<CogHP>().cog_hp = cog4_hp;
							}
						}
					}
					// Squirt experience follows the same rule: one point for a flower, two for a
					// duck, on hits only.
					switch (curr_gag)
					{
						case "Squirting Flower":
							exp_squirt = exp_squirt + 1;
							break;

						case "Squirting Duck":
							exp_squirt = exp_squirt + 2;
							break;
					}
				}
				else
				{
					GameObject.Find("Toon Text").GetComponent<GUIText>().text = "MISS";
				}
			}
			// Hide UI

			GameObject.Find("Choose_Cog").GetComponent<GUITexture>().enabled = false;
			// Every arrow of both layouts is hidden whichever layout was shown, so the picker
			// closes completely.
			GameObject.Find("Arrow3_1").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("Arrow3_2").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("Arrow3_3").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("Arrow4_1").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("Arrow4_2").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("Arrow4_3").GetComponent<GUITexture>().enabled = false;
			GameObject.Find("Arrow4_4").GetComponent<GUITexture>().enabled = false;

			// Check if defkill

			int cog_serial;

			// Slot 1 defeat: hp is clamped to 0, and higher slots then move down one tag each.
			// Cog2 becomes Cog, and Cog3 and Cog4 follow when that many were present. With four
			// cogs, tags afterwards run Cog, Cog2, Cog3 and the count drops from 4 to 3.
			if (cog1_hp <= 0)
			{
				cog1_hp = 0;
				defitoon("cog1");
				// The serial is read from the cog's "Cog Description" child before the object is
				// destroyed, then passed to cog_defeated, which runs as its own coroutine beside
				// this one.
				cog_serial = GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().cog_serial_number;
				StartCoroutine(cog_defeated(cog_serial,0));
				// The object is destroyed at once, before the tags below are renamed. Destroy would
				// wait for the end of the frame, and FindWithTag could return the cog being removed
				// instead of the one moving into its slot.
				DestroyImmediate(GameObject.FindWithTag("Active Cog"));
				GameObject.FindWithTag("Active Cog2").tag = "Active Cog";
				if (PlayerPrefs.GetInt("Cog_InFight") >= 3)
				{
					GameObject.FindWithTag("Active Cog3").tag = "Active Cog2";
				}
				if (PlayerPrefs.GetInt("Cog_InFight") == 4)
				{
					GameObject.FindWithTag("Active Cog4").tag = "Active Cog3";
				}
				// The lowered fight count and the "Nombre de Cogs battus" tally are saved at once;
				// the later defeat checks, reloads and attack phase all read the new count.
				int cog_infight = PlayerPrefs.GetInt("Cog_InFight");
				cog_infight--;
				PlayerPrefs.SetInt("Cog_InFight", cog_infight);
				nb_cog_battus++;
				PlayerPrefs.SetInt("Nombre de Cogs battus", nb_cog_battus);
			}
			
			// Slot 2 defeat works the same way, but only slots above it are shifted.
			if (cog2_hp <= 0)
			{
				cog2_hp = 0;
				defitoon("cog2");
				cog_serial = GameObject.FindWithTag("Active Cog2").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().cog_serial_number;
				StartCoroutine(cog_defeated(cog_serial,0));
				DestroyImmediate(GameObject.FindWithTag("Active Cog2"));
				if (PlayerPrefs.GetInt("Cog_InFight") >= 3)
				{
					GameObject.FindWithTag("Active Cog3").tag = "Active Cog2";
				}

				if (PlayerPrefs.GetInt("Cog_InFight") == 4)
				{
					GameObject.FindWithTag("Active Cog4").tag = "Active Cog3";
				}
				int cog_infight = PlayerPrefs.GetInt("Cog_InFight");
				cog_infight--;
				PlayerPrefs.SetInt("Cog_InFight", cog_infight);
				nb_cog_battus++;
				PlayerPrefs.SetInt("Nombre de Cogs battus", nb_cog_battus);
			}
		
			// A slot 3 emptied earlier keeps its hp at 0. Without the count test, that slot would
			// be handled as a fresh defeat once fewer than three cogs remain.
			if (cog3_hp <= 0 && PlayerPrefs.GetInt("Cog_InFight")>= 3)
			{
				cog3_hp = 0;
				defitoon("cog3");
				cog_serial = GameObject.FindWithTag("Active Cog3").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().cog_serial_number;
				StartCoroutine(cog_defeated(cog_serial,0));
				DestroyImmediate(GameObject.FindWithTag("Active Cog3"));
				if (PlayerPrefs.GetInt("Cog_InFight") == 4)
				{
					GameObject.FindWithTag("Active Cog4").tag = "Active Cog3";
				}
				int cog_infight = PlayerPrefs.GetInt("Cog_InFight");
				cog_infight--;
				PlayerPrefs.SetInt("Cog_InFight", cog_infight);
				nb_cog_battus++;
				PlayerPrefs.SetInt("Nombre de Cogs battus", nb_cog_battus);
			}
		
			// Slot 4 is the last one, so nothing needs retagging after its removal.
			if (cog4_hp <= 0 && PlayerPrefs.GetInt("Cog_InFight") == 4)
			{
				cog4_hp = 0;
				defitoon("cog4");
				cog_serial = GameObject.FindWithTag("Active Cog4").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().cog_serial_number;
				StartCoroutine(cog_defeated(cog_serial,0));
				DestroyImmediate(GameObject.FindWithTag("Active Cog4"));
				int cog_infight = PlayerPrefs.GetInt("Cog_InFight");
				cog_infight--;
				PlayerPrefs.SetInt("Cog_InFight", cog_infight);
				nb_cog_battus++;
				PlayerPrefs.SetInt("Nombre de Cogs battus", nb_cog_battus);
			}
			// After any removals, attacks and hp are re-read from the objects under their current
			// tags. This lines the local slot variables up with the shifted order. With one cog
			// left, slot 1 is re-read too, as that cog may have moved up into it.
			if (PlayerPrefs.GetInt("Cog_InFight") == 1)
			{
				cog1_attack_1 = GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
				cog1_attack_2 = GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
				cog1_attack_3 = GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
				cog1_hp = GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp;
				cog1_hp_base = GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp_base;
			}
			else if (PlayerPrefs.GetInt("Cog_InFight") == 2)
			{
				cog1_attack_1 = GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
				cog1_attack_2 = GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
				cog1_attack_3 = GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
				cog1_hp = GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp;
				cog1_hp_base = GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp_base;

				cog2_attack_1 = GameObject.FindWithTag("Active Cog2").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
				cog2_attack_2 = GameObject.FindWithTag("Active Cog2").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
				cog2_attack_3 = GameObject.FindWithTag("Active Cog2").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
				cog2_hp = GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp;
				cog2_hp_base = GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp_base;

			}
			else if (PlayerPrefs.GetInt("Cog_InFight") == 3)
			{
				cog1_attack_1 = GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
				cog1_attack_2 = GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
				cog1_attack_3 = GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
				cog1_hp = GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp;
				cog1_hp_base = GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp_base;

				cog2_attack_1 = GameObject.FindWithTag("Active Cog2").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
				cog2_attack_2 = GameObject.FindWithTag("Active Cog2").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
				cog2_attack_3 = GameObject.FindWithTag("Active Cog2").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
				cog2_hp = GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp;
				cog2_hp_base = GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp_base;

				cog3_attack_1 = GameObject.FindWithTag("Active Cog3").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
				cog3_attack_2 = GameObject.FindWithTag("Active Cog3").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
				cog3_attack_3 = GameObject.FindWithTag("Active Cog3").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
				cog3_hp = GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_hp;
				cog3_hp_base = GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_hp_base;
			}
			else if (PlayerPrefs.GetInt("Cog_InFight") == 4)
			{
				cog1_attack_1 = GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
				cog1_attack_2 = GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
				cog1_attack_3 = GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
				cog1_hp = GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp;
				cog1_hp_base = GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_hp_base;

				cog2_attack_1 = GameObject.FindWithTag("Active Cog2").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
				cog2_attack_2 = GameObject.FindWithTag("Active Cog2").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
				cog2_attack_3 = GameObject.FindWithTag("Active Cog2").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
				cog2_hp = GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp;
				cog2_hp_base = GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_hp_base;

				cog3_attack_1 = GameObject.FindWithTag("Active Cog3").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
				cog3_attack_2 = GameObject.FindWithTag("Active Cog3").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
				cog3_attack_3 = GameObject.FindWithTag("Active Cog3").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
				cog3_hp = GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_hp;
				cog3_hp_base = GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_hp_base;

				cog4_attack_1 = GameObject.FindWithTag("Active Cog4").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack1;
				cog4_attack_2 = GameObject.FindWithTag("Active Cog4").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack2;
				cog4_attack_3 = GameObject.FindWithTag("Active Cog4").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().dmg_attack3;
				cog4_hp = GameObject.FindWithTag("Active Cog4").GetComponent<CogHP>().cog_hp;
				cog4_hp_base = GameObject.FindWithTag("Active Cog4").GetComponent<CogHP>().cog_hp_base;
			}

			// Sphere colour compares hp to base by cross-multiplying, so no division is done.
			// Above three quarters of base is green, above half yellow, at least a quarter orange,
			// else red. Base 20 and hp 12 give 48, not above 60 but above 40, so yellow; hp 5
			// gives 20, equal to 20, so orange.
			if (4 * cog1_hp > 3 * cog1_hp_base)
			{
				GameObject.FindWithTag("Active Cog").transform.Find("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_green;
			}
			else
			{
				if (4 * cog1_hp > 2 * cog1_hp_base)
				{
					GameObject.FindWithTag("Active Cog").transform.Find("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_yellow;
				}
				else
				{
					if (4 * cog1_hp >= 1 * cog1_hp_base)
					{
						GameObject.FindWithTag("Active Cog").transform.Find("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_orange;
					}
					else
					{
						GameObject.FindWithTag("Active Cog").transform.Find("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_red;
					}
				}
			}

			// Slots 2 to 4 are coloured only when the count says a cog holds them, since
			// FindWithTag would find no object for an empty tag.
			if (PlayerPrefs.GetInt("Cog_InFight") >= 2)
			{
				if (4 * cog2_hp > 3 * cog2_hp_base)
				{
					GameObject.FindWithTag("Active Cog2").transform.Find("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_green;
				}
				else
				{
					if (4 * cog2_hp > 2 * cog2_hp_base)
					{
						GameObject.FindWithTag("Active Cog2").transform.Find("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_yellow;
					}
					else
					{
						if (4 * cog2_hp >= 1 * cog2_hp_base)
						{
							GameObject.FindWithTag("Active Cog2").transform.Find("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_orange;
						}
						else
						{
							GameObject.FindWithTag("Active Cog2").transform.Find("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_red;
						}
					}
				}
			}

			if(PlayerPrefs.GetInt("Cog_InFight") >= 3)
			{
				if (4 * cog3_hp > 3 * cog3_hp_base)
				{
					GameObject.FindWithTag("Active Cog3").transform.Find("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_green;
				}
				else
				{
					if (4 * cog3_hp > 2 * cog3_hp_base)
					{
						GameObject.FindWithTag("Active Cog3").transform.Find("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_yellow;
					}
					else
					{
						if (4 * cog3_hp >= 1 * cog3_hp_base)
						{
							GameObject.FindWithTag("Active Cog3").transform.Find("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_orange;
						}
						else
						{
							GameObject.FindWithTag("Active Cog3").transform.Find("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_red;
						}
					}
				}

			}

			if (PlayerPrefs.GetInt("Cog_InFight") == 4)
			{
				if (4 * cog4_hp > 3 * cog4_hp_base)
				{
					GameObject.FindWithTag("Active Cog4").transform.Find("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_green;
				}
				else
				{
					if (4 * cog4_hp > 2 * cog4_hp_base)
					{
						GameObject.FindWithTag("Active Cog4").transform.Find("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_yellow;
					}
					else
					{
						if (4 * cog4_hp >= 1 * cog4_hp_base)
						{
							GameObject.FindWithTag("Active Cog4").transform.Find("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_orange;
						}
						else
						{
							GameObject.FindWithTag("Active Cog4").transform.Find("Laff_Sphere").GetComponent<Renderer>().material = mat_cog_red;
						}
					}
				}
			}

			PlayerPrefs.SetInt("Combat", 2);//On active le combat 2, qui se charge de l'attaque des cogs
			yield return new WaitForSeconds(2);
			// A gag thrown during the wait may have felled the last cog: no cog is left to strike.
			if (PlayerPrefs.GetInt("Cog_InFight") == 0)
				yield break;

			// 1st Cog Attack

			toon_dodge = Random.Range(0, 2);
			// The dodge roll gives 0 or 1, so each strike misses half the time. The attack index 0
			// to 2 picks one of the slot's three damage values loaded above.
			cog1_attack_nb = Random.Range(0, 3);
			if (toon_dodge == 1)
				GameObject.Find("Cog Text").GetComponent<GUIText>().text = "MISS";
			else
			{
				if (cog1_attack_nb == 0)
				{
					GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog1_attack_1;
					// Laff is written to "Current Laff2" after every strike rather than once at
					// the end, so the stored value matches after each hit.
					cur_laff = cur_laff - cog1_attack_1;
					PlayerPrefs.SetInt("Current Laff2", cur_laff);
				}
				else
				{
					if (cog1_attack_nb == 1)
					{
						GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog1_attack_2;
						cur_laff = cur_laff - cog1_attack_2;
						PlayerPrefs.SetInt("Current Laff2", cur_laff);
					}
					else
					{
						GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog1_attack_3;
						cur_laff = cur_laff - cog1_attack_3;
						PlayerPrefs.SetInt("Current Laff2", cur_laff);
					}
				}
			}

			// 2nd Cog Attack

			if (PlayerPrefs.GetInt("Cog_InFight") >=2)
			{
				// Each later slot waits one more second before striking. With four cogs the
				// strikes fall 2, 3, 4 and 5 seconds after the click.
				yield return new WaitForSeconds(1);
				toon_dodge = Random.Range(0, 2);
				cog2_attack_nb = Random.Range(0, 3);
				if (toon_dodge == 1)
					GameObject.Find("Cog Text").GetComponent<GUIText>().text = "MISS";
				else
				{
					if (cog2_attack_nb == 0)
					{
						GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog2_attack_1;
						cur_laff = cur_laff - cog2_attack_1;
						PlayerPrefs.SetInt("Current Laff2", cur_laff);
					}
					else
					{
						if (cog2_attack_nb == 1)
						{
							GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog2_attack_2;
							cur_laff = cur_laff - cog2_attack_2;
							PlayerPrefs.SetInt("Current Laff2", cur_laff);
						}
						else
						{
							GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog2_attack_3;
							cur_laff = cur_laff - cog2_attack_3;
							PlayerPrefs.SetInt("Current Laff2", cur_laff);
						}
					}
				}
			}

			// Slot 3 strikes only when three or more cogs remain, using the values refreshed after
			// the defeat checks.
			if (PlayerPrefs.GetInt("Cog_InFight") >= 3)
			{
				yield return new WaitForSeconds(1);
				toon_dodge = Random.Range(0, 2);
				cog3_attack_nb = Random.Range(0, 3);
				if (toon_dodge == 1)
					GameObject.Find("Cog Text").GetComponent<GUIText>().text = "MISS";
				else
				{
					if (cog3_attack_nb == 0)
					{
						GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog3_attack_1;
						cur_laff = cur_laff - cog3_attack_1;
						PlayerPrefs.SetInt("Current Laff2", cur_laff);
					}
					else
					{
						if (cog3_attack_nb == 1)
						{
							GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog3_attack_2;
							cur_laff = cur_laff - cog3_attack_2;
							PlayerPrefs.SetInt("Current Laff2", cur_laff);
						}
						else
						{
							GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog3_attack_3;
							cur_laff = cur_laff - cog3_attack_3;
							PlayerPrefs.SetInt("Current Laff2", cur_laff);
						}
					}
				}
			}

			// Slot 4 strikes only when all four cogs remain.
			if (PlayerPrefs.GetInt("Cog_InFight") == 4)
			{
				yield return new WaitForSeconds(1);
				toon_dodge = Random.Range(0, 2);
				cog4_attack_nb = Random.Range(0, 3);
				if (toon_dodge == 1)
					GameObject.Find("Cog Text").GetComponent<GUIText>().text = "MISS";
				else
				{
					if (cog4_attack_nb == 0)
					{
						GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog4_attack_1;
						cur_laff = cur_laff - cog4_attack_1;
						PlayerPrefs.SetInt("Current Laff2", cur_laff);
					}
					else
					{
						if (cog4_attack_nb == 1)
						{
							GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog4_attack_2;
							cur_laff = cur_laff - cog4_attack_2;
							PlayerPrefs.SetInt("Current Laff2", cur_laff);
						}
						else
						{
							GameObject.Find("Cog Text").GetComponent<GUIText>().text = "-" + cog4_attack_3;
							cur_laff = cur_laff - cog4_attack_3;
							PlayerPrefs.SetInt("Current Laff2", cur_laff);
						}
					}
				}
			}
			// "Combat" returns to 1 once every remaining cog has struck. The early exit after the
			// first wait skips this line, so "Combat" stays at 2 when no cog is left.
			PlayerPrefs.SetInt("Combat", 1);

		}
	}
	
}
