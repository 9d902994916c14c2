/*
 * Spawns a batch of cogs half a second after the object starts, with their count and final layout
 * set by the saved PlayerPrefs integer Is_In_Bldg. Start waits, then calls Spawn, which loops
 * until compte_nb_spawn reaches limit_spawn. Each pass rolls a level from 1 to 3, then a type
 * whose range widens with the level. Each roll instantiates one of four prefabs at this object's
 * position and rotation and appends it to cog_array. It then writes the label text, serial number,
 * name, family, damages, hp, level and type into the TextMesh and text_3d_Cog_TTC components on
 * the clone's "Cog Description" child. After the loop, the same PlayerPrefs value picks a fixed
 * layout: four cogs in a line for value 2, or four corners, each of which can split into a pair,
 * for value 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class cog_bldg_cog_spawn_penult : MonoBehaviour
{
	/// <summary>
	/// Prefab cloned for cog types 1, 5 and 9, which are labelled Flunky, Pencil Pusher and Yesman.
	/// Only the label and stats written after cloning tell these three apart.
	/// </summary>
	public GameObject Flunky;

	/// <summary>
	/// Prefab cloned for cog types 2, 6 and 10, which are labelled Bottom Feeder, Bloodsucker and
	/// Double Talker.
	/// </summary>
	public GameObject Bottom_Feeder;

	/// <summary>
	/// Prefab cloned for cog types 3, 7 and 11, which are labelled Short Change, Penny Pincher and
	/// Tightwad.
	/// </summary>
	public GameObject Short_Change;

	/// <summary>
	/// Prefab cloned for cog types 4, 8 and 12, which are labelled Cold Caller, Telemarketer and
	/// Name Dropper.
	/// </summary>
	public GameObject Cold_Caller;

	/// <summary>
	/// Number of cogs created so far, compared with limit_spawn by the loop in Spawn. Spawn
	/// increments it but never resets it, so it starts from whatever value the object already
	/// holds. A non-zero starting value produces fewer cogs than limit_spawn.
	/// </summary>
	public int compte_nb_spawn;

	/// <summary>
	/// Target cog count. Spawn overwrites it with 4 when Is_In_Bldg is 2 and with a roll from 4 to
	/// 8 when it is 1. For any other value, the serialized value is kept.
	/// </summary>
	public int limit_spawn;

	public string cog_name;

	public string cog_family;

	/// <summary>
	/// Type rolled for the cog being built. It ranges over 1 to 4, 1 to 8 or 1 to 12 for levels 1,
	/// 2 and 3, and selects both the prefab and the stat block.
	/// </summary>
	public int cog_type;

	/// <summary>
	/// Level rolled for the cog being built, always 1, 2 or 3. It picks the type range and the hp
	/// of 12, 26 or 46.
	/// </summary>
	public int cog_level;

	public float hp;

	public int dmg_attack1;

	public int dmg_attack2;

	public int dmg_attack3;

	/// <summary>
	/// Every clone is appended in creation order. The layout step after the loop addresses entries
	/// by index 0 to 7, so it assumes the list was empty before Spawn ran.
	/// </summary>
	public List<GameObject> cog_array;

	/// <summary>
	/// Most recent clone. The hp, level and type writes after each type block go through this
	/// field, so they reach the cog created in the same pass.
	/// </summary>
	public GameObject cog_go;

	public int cog_serial_number;

	/// <summary>
	/// Runs as a Unity coroutine, so the yield below postpones the call to Spawn instead of
	/// blocking the frame.
	/// </summary>
	public virtual IEnumerator Start()
	{
		// Delays Spawn by half a second of scaled game time, so PlayerPrefs is read at that moment
		// and not at Start.
		yield return new WaitForSeconds(0.50f);
		// Spawn runs once here. A later call would only add cogs if limit_spawn had been raised
		// above compte_nb_spawn.
		Spawn();
	}

	public virtual void Spawn()
	{
		// Value 2 fixes the count at exactly four, which is the number of slots the value-2 layout
		// below fills.
		if (PlayerPrefs.GetInt("Is_In_Bldg") == 2)
		{
			limit_spawn = 4;
		}
		else if (PlayerPrefs.GetInt("Is_In_Bldg") == 1)
		{
			// The integer form of Random.Range excludes its upper bound, so this yields 4 to 8.
			// Four is the minimum the value-1 layout needs for indices 0 to 3.
			limit_spawn = UnityEngine.Random.Range(4, 9);
		}
		// Each pass creates exactly one cog. Every level's type roll stays inside the cases
		// written for that level, so some branch always assigns cog_go.
		while (compte_nb_spawn < limit_spawn)
		{
			// Uniform over 1, 2 and 3. The final else branch handles 3 as the only remaining
			// value.
			cog_level = UnityEngine.Random.Range(1, 4);
			// Level 1 sets hp to 12 after its type block. Level 2 sets 26 and level 3 sets 46, in
			// the same spot after each block.
			if (cog_level == 1)
			{
				// Level 1 offers only the four base types, 1 to 4, one per prefab.
				cog_type = UnityEngine.Random.Range(1, 5);
				{
					// Each type block repeats the same pattern. It clones a prefab at this
					// object's pose, appends the clone, writes a three-line label (name, family,
					// "Niveau" plus level), and copies serial number, name, family and three
					// damage values. The serial number is type times 100 plus level, so type 1 at
					// level 1 gives 101.
					if (cog_type == 1)
					{
						cog_go = Instantiate(Flunky, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Flunky\nBossbot\nNiveau 1";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 101;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Flunky";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Bossbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 1;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 2;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 3;
					}
					// Bottom Feeder at level 1: serial 201, damages 1, 2 and 2.
					if (cog_type == 2)
					{
						cog_go = Instantiate(Bottom_Feeder, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Bottom Feeder\nLawbot\nNiveau 1";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 201;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Bottom Feeder";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Lawbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 1;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 2;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 2;
					}
					// Short Change at level 1: serial 301, damages 1, 2 and 4.
					if (cog_type == 3)
					{
						cog_go = Instantiate(Short_Change, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Short Change\nCashbot\nNiveau 1";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 301;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Short Change";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Cashbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 1;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 2;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 4;
					}
					// Cold Caller at level 1: serial 401, damages 2, 2 and 3, the only level-1
					// type whose first attack is 2.
					if (cog_type == 4)
					{
						cog_go = Instantiate(Cold_Caller, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Cold Caller\nSellbot\nNiveau 1";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 401;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Cold Caller";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Sellbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 2;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 2;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 3;
					}
				}
				((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).hp = 12;
				((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_level = cog_level;
				((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_type = cog_type;
			}
			else if (cog_level == 2)
			{
				// Level 2 doubles the pool to 8. Types 5 to 8 reuse the four prefabs in the same
				// order but carry new names and stats.
				cog_type = UnityEngine.Random.Range(1, 9);
				{
					// The type checks are separate ifs, not else-ifs. Only one can match because
					// cog_type holds a single value during the pass.
					if (cog_type == 1)
					{
						cog_go = Instantiate(Flunky, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Flunky\nBossbot\nNiveau 2";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 102;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Flunky";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Bossbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 1;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 3;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 4;
					}
					// Bottom Feeder at level 2: serial 202 (2 × 100 + 2), damages 2, 3 and 4.
					if (cog_type == 2)
					{
						cog_go = Instantiate(Bottom_Feeder, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Bottom Feeder\nLawbot\nNiveau 2";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 202;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Bottom Feeder";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Lawbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 2;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 3;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 4;
					}
					// Short Change at level 2: serial 302, damages 1, 3 and 5.
					if (cog_type == 3)
					{
						cog_go = Instantiate(Short_Change, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Short Change\nCashbot\nNiveau 2";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 302;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Short Change";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Cashbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 1;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 3;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 5;
					}
					// Cold Caller at level 2: serial 402, damages 2, 3 and 4.
					if (cog_type == 4)
					{
						cog_go = Instantiate(Cold_Caller, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Cold Caller\nSellbot\nNiveau 2";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 402;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Cold Caller";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Sellbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 2;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 3;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 4;
					}
					// Type 5 clones the Flunky prefab but is labelled Pencil Pusher. Its serial is
					// 502 (5 × 100 + 2).
					if (cog_type == 5)
					{
						cog_go = Instantiate(Flunky, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Pencil Pusher\nBossbot\nNiveau 2";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 502;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Pencil Pusher";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Bossbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 1;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 4;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 4;
					}
					// Type 6 clones the Bottom_Feeder prefab under the name Bloodsucker, serial
					// 602. Its third attack of 6 is the highest at level 2.
					if (cog_type == 6)
					{
						cog_go = Instantiate(Bottom_Feeder, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Bloodsucker\nLawbot\nNiveau 2";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 602;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Bloodsucker";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Lawbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 1;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 3;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 6;
					}
					// Type 7 clones the Short_Change prefab under the name Penny Pincher, serial
					// 702.
					if (cog_type == 7)
					{
						cog_go = Instantiate(Short_Change, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Penny Pincher\nCashbot\nNiveau 2";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 702;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Penny Pincher";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Cashbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 1;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 2;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 5;
					}
					// Type 8 clones the Cold_Caller prefab under the name Telemarketer, serial
					// 802.
					if (cog_type == 8)
					{
						cog_go = Instantiate(Cold_Caller, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Telemarketer\nSellbot\nNiveau 2";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 802;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Telemarketer";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Sellbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 1;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 4;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 4;
					}
				}
				((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).hp = 26;
				((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_level = cog_level;
				((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_type = cog_type;
			}
			else
			{
				// Level 3 offers all 12 types. Types 9 to 12 cycle through the four prefabs once
				// more.
				cog_type = UnityEngine.Random.Range(1, 13);
				{
					// Flunky at level 3: serial 103, damages 2, 4 and 6.
					if (cog_type == 1)
					{
						cog_go = Instantiate(Flunky, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Flunky\nBossbot\nNiveau 3";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 103;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Flunky";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Bossbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 2;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 4;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 6;
					}
					// Bottom Feeder at level 3: serial 203, with the same 2, 4 and 6 damages as
					// the level-3 Flunky.
					if (cog_type == 2)
					{
						cog_go = Instantiate(Bottom_Feeder, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Bottom Feeder\nLawbot\nNiveau 3";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 203;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Bottom Feeder";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Lawbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 2;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 4;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 6;
					}
					// Short Change at level 3: serial 303, damages 1, 3 and 7.
					if (cog_type == 3)
					{
						cog_go = Instantiate(Short_Change, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Short Change\nCashbot\nNiveau 3";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 303;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Short Change";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Cashbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 1;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 3;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 7;
					}
					// Cold Caller at level 3: serial 403, damages 1, 4 and 6.
					if (cog_type == 4)
					{
						cog_go = Instantiate(Cold_Caller, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Cold Caller\nSellbot\nNiveau 3";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 403;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Cold Caller";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Sellbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 1;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 4;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 6;
					}
					// Pencil Pusher at level 3, again on the Flunky prefab: serial 503, damages 3,
					// 5 and 6.
					if (cog_type == 5)
					{
						cog_go = Instantiate(Flunky, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Pencil Pusher\nBossbot\nNiveau 3";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 503;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Pencil Pusher";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Bossbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 3;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 5;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 6;
					}
					// Bloodsucker at level 3: serial 603. Its third attack of 8 is the largest
					// single value in the table.
					if (cog_type == 6)
					{
						cog_go = Instantiate(Bottom_Feeder, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Bloodsucker\nLawbot\nNiveau 3";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 603;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Bloodsucker";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Lawbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 1;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 4;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 8;
					}
					// Penny Pincher at level 3: serial 703, damages 2, 4 and 6.
					if (cog_type == 7)
					{
						cog_go = Instantiate(Short_Change, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Penny Pincher\nCashbot\nNiveau 3";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 703;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Penny Pincher";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Cashbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 2;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 4;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 6;
					}
					// Telemarketer at level 3: serial 803, damages 1, 5 and 6.
					if (cog_type == 8)
					{
						cog_go = Instantiate(Cold_Caller, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Telemarketer\nSellbot\nNiveau 3";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 803;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Telemarketer";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Sellbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 1;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 5;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 6;
					}
					// Type 9 cycles back to the Flunky prefab, labelled Yesman, serial 903.
					if (cog_type == 9)
					{
						cog_go = Instantiate(Flunky, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Yesman\nBossbot\nNiveau 3";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 903;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Yesman";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Bossbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 2;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 3;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 4;
					}
					// From type 10 on, the serial number has four digits: 10 × 100 + 3 = 1003.
					if (cog_type == 10)
					{
						cog_go = Instantiate(Bottom_Feeder, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Double Talker\nLawbot\nNiveau 3";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 1003;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Double Talker";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Lawbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 3;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 3;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 5;
					}
					// Type 11, Tightwad on the Short_Change prefab, serial 1103. It opens with a
					// first attack of 4.
					if (cog_type == 11)
					{
						cog_go = Instantiate(Short_Change, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Tightwad\nCashbot\nNiveau 3";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 1103;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Tightwad";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Cashbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 4;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 4;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 6;
					}
					// Type 12, Name Dropper on the Cold_Caller prefab, serial 1203 (12 × 100 + 3).
					if (cog_type == 12)
					{
						cog_go = Instantiate(Cold_Caller, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Name Dropper\nSellbot\nNiveau 3";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 1203;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Name Dropper";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Sellbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 3;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 5;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 6;
					}
				}
				((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).hp = 46;
				((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_level = cog_level;
				((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_type = cog_type;
			}
			// The counter advances once per pass whatever level or type was rolled. The loop
			// therefore always runs exactly limit_spawn minus its starting value times.
			compte_nb_spawn++;
		}
		// Layout is chosen by re-reading the same PlayerPrefs value. For any value other than 1 or
		// 2, the cogs stay stacked at this object's position and rotation.
		if (PlayerPrefs.GetInt("Is_In_Bldg") == 2)
		{
			// Value 2 places four cogs at x -300, height 168, all at yaw 0. The z values 2090 and
			// 1990 form one pair 100 apart, and 1235 and 1335 another. Each clone's
			// CapsuleCollider radius is then set to 12, so every prefab needs that component.
			cog_array[0].transform.position = new Vector3(-300, 168, 2090);
			cog_array[0].transform.rotation = Quaternion.Euler(0, 0, 0);
			((CapsuleCollider)cog_array[0].GetComponent(typeof(CapsuleCollider))).radius = 12;
			cog_array[1].transform.position = new Vector3(-300, 168, 1990);
			cog_array[1].transform.rotation = Quaternion.Euler(0, 0, 0);
			((CapsuleCollider)cog_array[1].GetComponent(typeof(CapsuleCollider))).radius = 12;
			cog_array[2].transform.position = new Vector3(-300, 168, 1235);
			cog_array[2].transform.rotation = Quaternion.Euler(0, 0, 0);
			((CapsuleCollider)cog_array[2].GetComponent(typeof(CapsuleCollider))).radius = 12;
			cog_array[3].transform.position = new Vector3(-300, 168, 1335);
			cog_array[3].transform.rotation = Quaternion.Euler(0, 0, 0);
			((CapsuleCollider)cog_array[3].GetComponent(typeof(CapsuleCollider))).radius = 12;
		}
		else if (PlayerPrefs.GetInt("Is_In_Bldg") == 1)
		{
			// Value 1 first puts cogs 0 to 3 on the four corners of a square 1001 units wide,
			// spanning x -862 to 139 and z 1167 to 2167. Their yaws are 225, 135, 45 and 315, one
			// per corner.
			cog_array[0].transform.position = new Vector3(-862, 168, 2167);
			cog_array[0].transform.rotation = Quaternion.Euler(0, 225, 0);
			cog_array[1].transform.position = new Vector3(-862, 168, 1167);
			cog_array[1].transform.rotation = Quaternion.Euler(0, 135, 0);
			cog_array[2].transform.position = new Vector3(139, 168, 1167);
			cog_array[2].transform.rotation = Quaternion.Euler(0, 45, 0);
			cog_array[3].transform.position = new Vector3(139, 168, 2167);
			cog_array[3].transform.rotation = Quaternion.Euler(0, 315, 0);
			// A fifth cog splits the first corner into a pair. Cog 0 moves from (-862, 2167) to
			// (-931, 2097), and cog 4 goes to (-790, 2237). Their yaws of 210 and 240 sit 15
			// degrees either side of the corner's 225.
			if (cog_array.Count >= 5)
			{
				cog_array[0].transform.position = new Vector3(-931, 168, 2097);
				cog_array[0].transform.rotation = Quaternion.Euler(0, 210, 0);
				cog_array[4].transform.position = new Vector3(-790, 168, 2237);
				cog_array[4].transform.rotation = Quaternion.Euler(0, 240, 0);
			}
			// A sixth cog splits the second corner the same way. Cog 1 and cog 5 land about 70
			// units either side of (-862, 1167), at yaws 120 and 150 around 135.
			if (cog_array.Count >= 6)
			{
				cog_array[1].transform.position = new Vector3(-790, 168, 1097);
				cog_array[1].transform.rotation = Quaternion.Euler(0, 120, 0);
				cog_array[5].transform.position = new Vector3(-931, 168, 1237);
				cog_array[5].transform.rotation = Quaternion.Euler(0, 150, 0);
			}
			// A seventh cog splits the third corner around (139, 1167). Cogs 2 and 6 get yaws 30
			// and 60 around 45.
			if (cog_array.Count >= 7)
			{
				cog_array[2].transform.position = new Vector3(210, 168, 1237);
				cog_array[2].transform.rotation = Quaternion.Euler(0, 30, 0);
				cog_array[6].transform.position = new Vector3(70, 168, 1097);
				cog_array[6].transform.rotation = Quaternion.Euler(0, 60, 0);
			}
			// Eight is the largest possible count, so this equality acts as at least eight. It
			// splits the last corner around (139, 2167) with yaws 300 and 330. For example, six
			// cogs give paired first and second corners and single cogs on the other two.
			if (cog_array.Count == 8)
			{
				cog_array[3].transform.position = new Vector3(70, 168, 2237);
				cog_array[3].transform.rotation = Quaternion.Euler(0, 300, 0);
				cog_array[7].transform.position = new Vector3(210, 168, 2097);
				cog_array[7].transform.rotation = Quaternion.Euler(0, 330, 0);
			}
		}
	}

	public virtual void Update()
	{
	}
}
