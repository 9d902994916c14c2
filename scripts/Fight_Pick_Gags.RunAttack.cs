/*
 * Resolves one player turn of a fight once a target arrow is clicked, then plays the enemies'
 * replies. The clicked arrow picks a slot from 1 to 4, stored in PlayerPrefs under "Toon attack
 * cog nb". The chosen gag is spent, and a hit roll decides whether its damage comes off that
 * slot's health field and off the CogHP of the object tagged for the slot. Defeated enemies are
 * destroyed and the tags of those behind them move down one place, with "Cog_InFight" tracking how
 * many are left; slot fields are then reread from the tagged objects and health spheres
 * recoloured. After a two-second pause each remaining enemy, in slot order, either misses or takes
 * one of its three damage values off the player's laff, with "Combat" held at 2 during this phase
 * and set to 1 at the end. Slot fields and tags must name the same enemies, since every lookup
 * here goes through the tags "Active Cog" and "Active Cog2" to "Active Cog4".
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public partial class Fight_Pick_Gags : MonoBehaviour 
{
	/// <summary>
	/// Code before the first yield runs inside the StartCoroutine call, and
	/// Input.GetMouseButtonDown is true only in the frame the button went down. So the turn happens
	/// only when the coroutine is started in that frame on an object named as one of the seven
	/// arrows; otherwise it ends at once with no effect.
	/// </summary>
	IEnumerator run_attack(){
		if ((name == "Arrow4_1" || name == "Arrow4_2" || 
			name == "Arrow4_3" || name == "Arrow4_4" || 
			name == "Arrow3_1" || name == "Arrow3_2" || 
			name == "Arrow3_3") && Input.GetMouseButtonDown (0)) {

			//Cog_Attack
			// Maps the clicked arrow to a target slot. With two enemies only the middle arrows of
			// the four-arrow row are used, so Arrow4_2 and Arrow4_3 map to slots 1 and 2.
			// Otherwise the arrow's index is the slot.
			switch (name) {
			case "Arrow4_2":
				// Any count other than exactly 2 takes the else branch, so with four enemies
				// Arrow4_2 gives slot 2.
				if (PlayerPrefs.GetInt ("Cog_InFight") == 2)
					PlayerPrefs.SetInt ("Toon attack cog nb", 1);
				else
					PlayerPrefs.SetInt ("Toon attack cog nb", 2);
				break;
			case "Arrow4_3":
				if (PlayerPrefs.GetInt ("Cog_InFight") == 2)
					PlayerPrefs.SetInt ("Toon attack cog nb", 2);
				else
					PlayerPrefs.SetInt ("Toon attack cog nb", 3);
				break;
			case "Arrow4_1":
				PlayerPrefs.SetInt ("Toon attack cog nb", 1);
				break;
			case "Arrow4_4":
				PlayerPrefs.SetInt ("Toon attack cog nb", 4);
				break;
			case "Arrow3_1":
				PlayerPrefs.SetInt ("Toon attack cog nb", 1);
				break;
			case "Arrow3_2":
				PlayerPrefs.SetInt ("Toon attack cog nb", 2);
				break;
			case "Arrow3_3":
				PlayerPrefs.SetInt ("Toon attack cog nb", 3);
				break;
			}
			// Spends one unit of the gag in use and saves the new count under the key for its
			// track and level, for example Fruit_Pie_Slice under "Nb_Throw_Lvl2". A gag name not
			// listed here spends nothing and, further down, deals no damage either.
			switch (curr_gag) {
			case "Cupcake":
				nb_cupcakes--;
				PlayerPrefs.SetInt ("Nb_Throw_Lvl1", nb_cupcakes);
				break;
			case "Squirting Flower":
				nb_flowers--;
				PlayerPrefs.SetInt ("Nb_Squirt_Lvl1", nb_flowers);
				break;
			case "Fruit_Pie_Slice":
				nb_fruit_pie--;
				PlayerPrefs.SetInt ("Nb_Throw_Lvl2", nb_fruit_pie);
				break;
			case "Squirting Duck":
				nb_squirting_duck--;
				PlayerPrefs.SetInt ("Nb_Squirt_Lvl2", nb_squirting_duck);
				break;
			}
			// "Cog Choose" goes back to 0 once the target is held in "Toon attack cog nb".
			PlayerPrefs.SetInt ("Cog Choose", 0);

			if (curr_gag == "Cupcake" || curr_gag == "Fruit_Pie_Slice") {
				// Random.Range with int bounds excludes the upper one, so toon_tir is 0 to 3 and
				// the test below hits on 0, 1 or 2: three throws in four land.
				toon_tir = Random.Range (0, 4);

				if (toon_tir <= 2) {
					GameObject.Find ("Toon Text").GetComponent<GUIText> ().text = "-" + dmg_throw;
					// Slot 1 uses the tag "Active Cog" with no digit, and any stored slot other
					// than 1, 2 or 3 falls through to slot 4. Both the field and the CogHP
					// component are updated, so the later reread from the scene returns the new
					// value. Health may drop below zero here and is clamped only in the defeat
					// checks.
					if (PlayerPrefs.GetInt ("Toon attack cog nb") == 1) {
						cog1_hp -= dmg_throw;
						GameObject.FindWithTag ("Active Cog").GetComponent<CogHP> ().cog_hp = cog1_hp;
					} else if (PlayerPrefs.GetInt ("Toon attack cog nb") == 2) {
						cog2_hp -= dmg_throw;
						GameObject.FindWithTag ("Active Cog2").GetComponent<CogHP> ().cog_hp = cog2_hp;
					} else if (PlayerPrefs.GetInt ("Toon attack cog nb") == 3) {
						cog3_hp -= dmg_throw;
						GameObject.FindWithTag ("Active Cog3").GetComponent<CogHP> ().cog_hp = cog3_hp;
					} else {
						cog4_hp -= dmg_throw;
						GameObject.FindWithTag ("Active Cog4").GetComponent<CogHP> ().cog_hp = cog4_hp;
					}
					// Experience is earned only on a hit: one point for the level 1 gag and two
					// for the level 2 one.
					switch (curr_gag) {
					case "Cupcake":
						exp_throw += 1;
						break;
					case "Fruit_Pie_Slice":
						exp_throw += 2;
						break;
					}

				} else
					GameObject.Find ("Toon Text").GetComponent<GUIText> ().text = "MISS";


			} else if (curr_gag == "Squirting Flower" || curr_gag == "Squirting Duck") {
				// The squirt roll spans 0 to 9 and hits on 0 to 8, so nine squirts in ten land,
				// against three in four for throws.
				toon_tir = Random.Range (0, 10);

				if (toon_tir <= 8) {
					GameObject.Find ("Toon Text").GetComponent<GUIText> ().text = "-" + dmg_squirt;
					if (PlayerPrefs.GetInt ("Toon attack cog nb") == 1) {
						cog1_hp -= dmg_squirt;
						GameObject.FindWithTag ("Active Cog").GetComponent<CogHP> ().cog_hp = cog1_hp;
					} else if (PlayerPrefs.GetInt ("Toon attack cog nb") == 2) {
						cog2_hp -= dmg_squirt;
						GameObject.FindWithTag ("Active Cog2").GetComponent<CogHP> ().cog_hp = cog2_hp;
					} else if (PlayerPrefs.GetInt ("Toon attack cog nb") == 3) {
						cog3_hp -= dmg_squirt;
						GameObject.FindWithTag ("Active Cog3").GetComponent<CogHP> ().cog_hp = cog3_hp;
					} else {
						cog4_hp -= dmg_squirt;
						GameObject.FindWithTag ("Active Cog4").GetComponent<CogHP> ().cog_hp = cog4_hp;
					}
					// Same experience rule as for throws, added to exp_squirt instead.
					switch (curr_gag) {
					case "Squirting Flower":
						exp_squirt += 1;
						break;
					case "Squirting Duck":
						exp_squirt += 2;
						break;
					}

				} else
					GameObject.Find ("Toon Text").GetComponent<GUIText> ().text = "MISS";

			}


			// Hides the target prompt and every arrow of both rows, whichever row was used for
			// this click.
			GameObject.Find ("Choose_Cog").GetComponent<GUITexture> ().enabled = false;
			GameObject.Find ("Arrow3_1").GetComponent<GUITexture> ().enabled = false;
			GameObject.Find ("Arrow3_2").GetComponent<GUITexture> ().enabled = false;
			GameObject.Find ("Arrow3_3").GetComponent<GUITexture> ().enabled = false;
			GameObject.Find ("Arrow4_1").GetComponent<GUITexture> ().enabled = false;
			GameObject.Find ("Arrow4_2").GetComponent<GUITexture> ().enabled = false;
			GameObject.Find ("Arrow4_3").GetComponent<GUITexture> ().enabled = false;
			GameObject.Find ("Arrow4_4").GetComponent<GUITexture> ().enabled = false;


			//Pour chaque Cog :
			if (cog1_hp <= 0) {
				// The field is clamped to 0 so it never keeps a negative value, then defitoon
				// receives the slot name.
				cog1_hp = 0;
				defitoon ("cog1");
				// The serial number is read through the tag before the enemy is destroyed, at once
				// so that no lookup finds it again, and the tag is moved to the next enemy right
				// after.
				var cog_serial = GameObject.FindWithTag ("Active Cog").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().cog_serial_number;
				StartCoroutine (cog_defeated (cog_serial, 0));
				DestroyImmediate (GameObject.FindWithTag ("Active Cog"));
				// The enemy in slot 2 takes the first tag, then slots 3 and 4 move up if present.
				// These guards read the count before it is lowered below. Example: with 4 enemies
				// and slot 1 felled, the old slots 2, 3 and 4 become 1, 2 and 3, and the count
				// drops to 3.
				GameObject.FindWithTag ("Active Cog2").tag = "Active Cog";
				if (PlayerPrefs.GetInt ("Cog_InFight") >= 3)
					GameObject.FindWithTag ("Active Cog3").tag = "Active Cog2";
				if (PlayerPrefs.GetInt ("Cog_InFight") == 4)
					GameObject.FindWithTag ("Active Cog4").tag = "Active Cog3";
				PlayerPrefs.SetInt ("Cog_InFight", PlayerPrefs.GetInt ("Cog_InFight") - 1);

				nb_cog_battus += 1;
				// The running total of defeated enemies is saved after each defeat, so two defeats
				// in one turn add 2.
				PlayerPrefs.SetInt ("Nombre de Cogs battus", nb_cog_battus);
			}

			// Slot 2 is handled like slot 1, except that nothing moves into slot 1; only the
			// enemies behind slot 2 shift up.
			if (cog2_hp <= 0) {
				cog2_hp = 0;
				defitoon ("cog2");
				var cog_serial = GameObject.FindWithTag ("Active Cog2").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().cog_serial_number;
				StartCoroutine (cog_defeated (cog_serial, 0));
				DestroyImmediate (GameObject.FindWithTag ("Active Cog2"));
				if (PlayerPrefs.GetInt ("Cog_InFight") >= 3)
					GameObject.FindWithTag ("Active Cog3").tag = "Active Cog2";
				if (PlayerPrefs.GetInt ("Cog_InFight") == 4)
					GameObject.FindWithTag ("Active Cog4").tag = "Active Cog3";
				PlayerPrefs.SetInt ("Cog_InFight", PlayerPrefs.GetInt ("Cog_InFight") - 1);

				nb_cog_battus += 1;
				PlayerPrefs.SetInt ("Nombre de Cogs battus", nb_cog_battus);
			}

			// Slot 3 is checked only while the count shows it is still occupied, since an earlier
			// defeat this turn may already have lowered the count.
			if (cog3_hp <= 0 && PlayerPrefs.GetInt ("Cog_InFight") >= 3) {
				cog3_hp = 0;
				defitoon ("cog3");
				var cog_serial = GameObject.FindWithTag ("Active Cog3").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().cog_serial_number;
				StartCoroutine (cog_defeated (cog_serial, 0));
				DestroyImmediate (GameObject.FindWithTag ("Active Cog3"));
				if (PlayerPrefs.GetInt ("Cog_InFight") == 4)
					GameObject.FindWithTag ("Active Cog4").tag = "Active Cog3";
				PlayerPrefs.SetInt ("Cog_InFight", PlayerPrefs.GetInt ("Cog_InFight") - 1);

				nb_cog_battus += 1;
				PlayerPrefs.SetInt ("Nombre de Cogs battus", nb_cog_battus);
			}

			// Slot 4 is the last slot, so its defeat moves no tags and only lowers the count.
			if (cog4_hp <= 0 && PlayerPrefs.GetInt ("Cog_InFight") == 4) {
				cog4_hp = 0;
				defitoon ("cog4");
				var cog_serial = GameObject.FindWithTag ("Active Cog4").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().cog_serial_number;
				StartCoroutine (cog_defeated (cog_serial, 0));
				DestroyImmediate (GameObject.FindWithTag ("Active Cog4"));
				PlayerPrefs.SetInt ("Cog_InFight", PlayerPrefs.GetInt ("Cog_InFight") - 1);

				nb_cog_battus += 1;
				PlayerPrefs.SetInt ("Nombre de Cogs battus", nb_cog_battus);
			}

			//Retenir les dmg_attack de chaque cogs
			// After defeats and retagging, each slot variable must describe the enemy that now
			// holds that tag. So damage values and health are read again from the scene objects,
			// slot 1 too when one enemy is left, as it may have moved up into it.
			if (PlayerPrefs.GetInt ("Cog_InFight") == 1) {
				cog1_attack_1 = GameObject.FindWithTag ("Active Cog").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack1;
				cog1_attack_2 = GameObject.FindWithTag ("Active Cog").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack2;
				cog1_attack_3 = GameObject.FindWithTag ("Active Cog").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack3;
				cog1_hp = GameObject.FindWithTag ("Active Cog").GetComponent<CogHP> ().cog_hp;
				cog1_hp_base = GameObject.FindWithTag ("Active Cog").GetComponent<CogHP> ().cog_hp_base;
			} else if (PlayerPrefs.GetInt ("Cog_InFight") == 2) {
				// hp_base is reread alongside hp, so the colour bands below compare each enemy
				// with its own maximum even after it has moved to a new slot.
				cog1_attack_1 = GameObject.FindWithTag ("Active Cog").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack1;
				cog1_attack_2 = GameObject.FindWithTag ("Active Cog").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack2;
				cog1_attack_3 = GameObject.FindWithTag ("Active Cog").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack3;
				cog1_hp = GameObject.FindWithTag ("Active Cog").GetComponent<CogHP> ().cog_hp;
				cog1_hp_base = GameObject.FindWithTag ("Active Cog").GetComponent<CogHP> ().cog_hp_base;
				cog2_attack_1 = GameObject.FindWithTag ("Active Cog2").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack1;
				cog2_attack_2 = GameObject.FindWithTag ("Active Cog2").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack2;
				cog2_attack_3 = GameObject.FindWithTag ("Active Cog2").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack3;
				cog2_hp = GameObject.FindWithTag ("Active Cog2").GetComponent<CogHP> ().cog_hp;
				cog2_hp_base = GameObject.FindWithTag ("Active Cog2").GetComponent<CogHP> ().cog_hp_base;
			} else if (PlayerPrefs.GetInt ("Cog_InFight") == 3) {
				cog1_attack_1 = GameObject.FindWithTag ("Active Cog").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack1;
				cog1_attack_2 = GameObject.FindWithTag ("Active Cog").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack2;
				cog1_attack_3 = GameObject.FindWithTag ("Active Cog").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack3;
				cog1_hp = GameObject.FindWithTag ("Active Cog").GetComponent<CogHP> ().cog_hp;
				cog1_hp_base = GameObject.FindWithTag ("Active Cog").GetComponent<CogHP> ().cog_hp_base;
				cog2_attack_1 = GameObject.FindWithTag ("Active Cog2").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack1;
				cog2_attack_2 = GameObject.FindWithTag ("Active Cog2").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack2;
				cog2_attack_3 = GameObject.FindWithTag ("Active Cog2").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack3;
				cog2_hp = GameObject.FindWithTag ("Active Cog2").GetComponent<CogHP> ().cog_hp;
				cog2_hp_base = GameObject.FindWithTag ("Active Cog2").GetComponent<CogHP> ().cog_hp_base;
				cog3_attack_1 = GameObject.FindWithTag ("Active Cog3").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack1;
				cog3_attack_2 = GameObject.FindWithTag ("Active Cog3").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack2;
				cog3_attack_3 = GameObject.FindWithTag ("Active Cog3").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack3;
				cog3_hp = GameObject.FindWithTag ("Active Cog3").GetComponent<CogHP> ().cog_hp;
				cog3_hp_base = GameObject.FindWithTag ("Active Cog3").GetComponent<CogHP> ().cog_hp_base;
			} else if (PlayerPrefs.GetInt ("Cog_InFight") == 4) {
				cog1_attack_1 = GameObject.FindWithTag ("Active Cog").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack1;
				cog1_attack_2 = GameObject.FindWithTag ("Active Cog").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack2;
				cog1_attack_3 = GameObject.FindWithTag ("Active Cog").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack3;
				cog1_hp = GameObject.FindWithTag ("Active Cog").GetComponent<CogHP> ().cog_hp;
				cog1_hp_base = GameObject.FindWithTag ("Active Cog").GetComponent<CogHP> ().cog_hp_base;
				cog2_attack_1 = GameObject.FindWithTag ("Active Cog2").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack1;
				cog2_attack_2 = GameObject.FindWithTag ("Active Cog2").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack2;
				cog2_attack_3 = GameObject.FindWithTag ("Active Cog2").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack3;
				cog2_hp = GameObject.FindWithTag ("Active Cog2").GetComponent<CogHP> ().cog_hp;
				cog2_hp_base = GameObject.FindWithTag ("Active Cog2").GetComponent<CogHP> ().cog_hp_base;
				cog3_attack_1 = GameObject.FindWithTag ("Active Cog3").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack1;
				cog3_attack_2 = GameObject.FindWithTag ("Active Cog3").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack2;
				cog3_attack_3 = GameObject.FindWithTag ("Active Cog3").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack3;
				cog3_hp = GameObject.FindWithTag ("Active Cog3").GetComponent<CogHP> ().cog_hp;
				cog3_hp_base = GameObject.FindWithTag ("Active Cog3").GetComponent<CogHP> ().cog_hp_base;
				cog4_attack_1 = GameObject.FindWithTag ("Active Cog4").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack1;
				cog4_attack_2 = GameObject.FindWithTag ("Active Cog4").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack2;
				cog4_attack_3 = GameObject.FindWithTag ("Active Cog4").transform.Find ("Cog Description").GetComponent<text_3d_Cog_TTC> ().dmg_attack3;
				cog4_hp = GameObject.FindWithTag ("Active Cog4").GetComponent<CogHP> ().cog_hp;
				cog4_hp_base = GameObject.FindWithTag ("Active Cog4").GetComponent<CogHP> ().cog_hp_base; 
			}



			//Changer couleur du LaffSphere Cog 1
			if (4 * cog1_hp > 3 * cog1_hp_base)
				GameObject.FindWithTag ("Active Cog").transform.Find ("Laff_Sphere").GetComponent<Renderer> ().material = mat_cog_green;
			else if (4 * cog1_hp > 2 * cog1_hp_base)
				GameObject.FindWithTag ("Active Cog").transform.Find ("Laff_Sphere").GetComponent<Renderer> ().material = mat_cog_yellow;
			else if (4*cog1_hp >= cog1_hp_base)
				GameObject.FindWithTag ("Active Cog").transform.Find ("Laff_Sphere").GetComponent<Renderer> ().material = mat_cog_orange;
			else
				GameObject.FindWithTag ("Active Cog").transform.Find ("Laff_Sphere").GetComponent<Renderer> ().material = mat_cog_red;
			//Actualiser Couleurs Cog 2,3,4
			if (PlayerPrefs.GetInt ("Cog_InFight") >= 2) {
				// Each sphere takes one of four materials by quarters of its base health, compared
				// as 4 times health against multiples of base rather than by dividing. With a base
				// of 20: health 16 gives 64 > 60, green; 15 gives 60, not above 60 but above 40,
				// yellow; 5 gives 20 >= 20, orange; 4 gives 16, red. Slot 1 above gets the same
				// bands with no count check.
				if (4 * cog2_hp > 3 * cog2_hp_base)
					GameObject.FindWithTag ("Active Cog2").transform.Find ("Laff_Sphere").GetComponent<Renderer> ().material = mat_cog_green;
				else if (4 * cog2_hp > 2 * cog2_hp_base)
					GameObject.FindWithTag ("Active Cog2").transform.Find ("Laff_Sphere").GetComponent<Renderer> ().material = mat_cog_yellow;
				else if (4*cog2_hp >= cog2_hp_base)
					GameObject.FindWithTag ("Active Cog2").transform.Find ("Laff_Sphere").GetComponent<Renderer> ().material = mat_cog_orange;
				else
					GameObject.FindWithTag ("Active Cog2").transform.Find ("Laff_Sphere").GetComponent<Renderer> ().material = mat_cog_red;

			}
			// Slots 3 and 4 are recoloured only while the count says they are in use, so lookups
			// are made only for those tags.
			if (PlayerPrefs.GetInt ("Cog_InFight") >= 3) {
				if (4 * cog3_hp > 3 * cog3_hp_base)
					GameObject.FindWithTag ("Active Cog3").transform.Find ("Laff_Sphere").GetComponent<Renderer> ().material = mat_cog_green;
				else if (4 * cog3_hp > 2 * cog3_hp_base)
					GameObject.FindWithTag ("Active Cog3").transform.Find ("Laff_Sphere").GetComponent<Renderer> ().material = mat_cog_yellow;
				else if (4*cog3_hp >= cog3_hp_base)
					GameObject.FindWithTag ("Active Cog3").transform.Find ("Laff_Sphere").GetComponent<Renderer> ().material = mat_cog_orange;
				else
					GameObject.FindWithTag ("Active Cog3").transform.Find ("Laff_Sphere").GetComponent<Renderer> ().material = mat_cog_red;
			}
			if (PlayerPrefs.GetInt ("Cog_InFight") == 4) {
				if (4 * cog4_hp > 3 * cog4_hp_base)
					GameObject.FindWithTag ("Active Cog4").transform.Find ("Laff_Sphere").GetComponent<Renderer> ().material = mat_cog_green;
				else if (4 * cog4_hp > 2 * cog4_hp_base)
					GameObject.FindWithTag ("Active Cog4").transform.Find ("Laff_Sphere").GetComponent<Renderer> ().material = mat_cog_yellow;
				else if (4*cog4_hp >= cog4_hp_base)
					GameObject.FindWithTag ("Active Cog4").transform.Find ("Laff_Sphere").GetComponent<Renderer> ().material = mat_cog_orange;
				else
					GameObject.FindWithTag ("Active Cog4").transform.Find ("Laff_Sphere").GetComponent<Renderer> ().material = mat_cog_red;
			}

			//Cogs attack
			PlayerPrefs.SetInt ("Combat", 2);
			
			// "Combat" is 2 from just before this pause until the last enemy strike is resolved.
			yield return new WaitForSeconds (2);
			// A gag thrown during the wait may have felled the last enemy: none is left to strike.
			if (PlayerPrefs.GetInt ("Cog_InFight") == 0)
				yield break;

			// Each enemy rolls 0 or 1 to dodge, so half its attacks miss, then rolls 0 to 2 to
			// pick one of its three damage values with equal odds. A hit lowers cur_laff and saves
			// it under "Current Laff2" after each strike, not once at the end.
			toon_dodge = Random.Range (0, 2);
			cog1_attack_nb = Random.Range (0, 3);

			if (toon_dodge == 1) {	
				GameObject.Find ("Cog Text").GetComponent<GUIText> ().text = "MISS";
			} else if (cog1_attack_nb == 0) {			
				GameObject.Find ("Cog Text").GetComponent<GUIText> ().text = "-" + cog1_attack_1;
				cur_laff -= cog1_attack_1;
				PlayerPrefs.SetInt ("Current Laff2", cur_laff);
			} else if (cog1_attack_nb == 1) {
				GameObject.Find ("Cog Text").GetComponent<GUIText> ().text = "-" + cog1_attack_2;
				cur_laff -= cog1_attack_2;
				PlayerPrefs.SetInt ("Current Laff2", cur_laff);
			} else {
				GameObject.Find ("Cog Text").GetComponent<GUIText> ().text = "-" + cog1_attack_3;
				cur_laff -= cog1_attack_3;
				PlayerPrefs.SetInt ("Current Laff2", cur_laff);
			}
			// Later enemies strike one second apart, and the count is read again after each wait,
			// so a change made while waiting changes how many enemies strike.
			if (PlayerPrefs.GetInt ("Cog_InFight") >= 2) {

				yield return new WaitForSeconds (1);
				toon_dodge = Random.Range (0, 2);
				cog2_attack_nb = Random.Range (0, 3);

				if (toon_dodge == 1) {	
					GameObject.Find ("Cog Text").GetComponent<GUIText> ().text = "MISS";
				} else if (cog2_attack_nb == 0) {			
					GameObject.Find ("Cog Text").GetComponent<GUIText> ().text = "-" + cog2_attack_1;
					cur_laff -= cog2_attack_1;
					PlayerPrefs.SetInt ("Current Laff2", cur_laff);
				} else if (cog2_attack_nb == 1) {
					GameObject.Find ("Cog Text").GetComponent<GUIText> ().text = "-" + cog2_attack_2;
					cur_laff -= cog2_attack_2;
					PlayerPrefs.SetInt ("Current Laff2", cur_laff);
				} else {
					GameObject.Find ("Cog Text").GetComponent<GUIText> ().text = "-" + cog2_attack_3;
					cur_laff -= cog2_attack_3;
					PlayerPrefs.SetInt ("Current Laff2", cur_laff);
				}
			}
			if (PlayerPrefs.GetInt ("Cog_InFight") >= 3) {
			
				yield return new WaitForSeconds (1);
				toon_dodge = Random.Range (0, 2);
				cog3_attack_nb = Random.Range (0, 3);

				if (toon_dodge == 1) {	
					GameObject.Find ("Cog Text").GetComponent<GUIText> ().text = "MISS";
				} else if (cog3_attack_nb == 0) {			
					GameObject.Find ("Cog Text").GetComponent<GUIText> ().text = "-" + cog3_attack_1;
					cur_laff -= cog3_attack_1;
					PlayerPrefs.SetInt ("Current Laff2", cur_laff);
				} else if (cog3_attack_nb == 1) {
					GameObject.Find ("Cog Text").GetComponent<GUIText> ().text = "-" + cog3_attack_2;
					cur_laff -= cog3_attack_2;
					PlayerPrefs.SetInt ("Current Laff2", cur_laff);
				} else {
					GameObject.Find ("Cog Text").GetComponent<GUIText> ().text = "-" + cog3_attack_3;
					cur_laff -= cog3_attack_3;
					PlayerPrefs.SetInt ("Current Laff2", cur_laff);
				}
			}
			if (PlayerPrefs.GetInt ("Cog_InFight") == 4) {
			
				yield return new WaitForSeconds (1);
				toon_dodge = Random.Range (0, 2);
				cog4_attack_nb = Random.Range (0, 3);

				if (toon_dodge == 1) {	
					GameObject.Find ("Cog Text").GetComponent<GUIText> ().text = "MISS";
				} else if (cog4_attack_nb == 0) {			
					GameObject.Find ("Cog Text").GetComponent<GUIText> ().text = "-" + cog4_attack_1;
					cur_laff -= cog4_attack_1;
					PlayerPrefs.SetInt ("Current Laff2", cur_laff);
				} else if (cog4_attack_nb == 1) {
					GameObject.Find ("Cog Text").GetComponent<GUIText> ().text = "-" + cog4_attack_2;
					cur_laff -= cog4_attack_2;
					PlayerPrefs.SetInt ("Current Laff2", cur_laff);
				} else {
					GameObject.Find ("Cog Text").GetComponent<GUIText> ().text = "-" + cog4_attack_3;
					cur_laff -= cog4_attack_3;
					PlayerPrefs.SetInt ("Current Laff2", cur_laff);
				}
			}
			// "Combat" returns to 1 only on this path, after the last enemy has struck; the
			// empty-fight exit above returns before this line.
			PlayerPrefs.SetInt ("Combat", 1);
		}
	}
}
