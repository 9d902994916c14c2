/*
 * Spawns enemy cog prefabs at this object's position, fills in each instance's description text
 * and text_3d_Cog_TTC stats, and animates four DEFCON warning objects. The PlayerPrefs key
 * "Is_In_Bldg" chooses the mode each time it is read. At 0, Update counts a random timer down;
 * each time it expires, it rolls a level and a type and spawns one cog, up to ten in all. At 3,
 * the Start coroutine's call to Spawn creates one fixed level-5 cog, and Update pulses two caution
 * labels and slides two arrows back and forth. Spawn and Update share minuteur: Spawn seeds it and
 * Update decrements it and reseeds it. Every instance is appended to cog_array, and cog_go holds
 * the latest one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A single component carries both the spawning logic and the DEFCON animation, so one instance in
/// the scene drives both. Which half does anything depends only on the "Is_In_Bldg" value read in
/// Spawn and Update.
/// </summary>
[Serializable]
public class Cog_Instantiate_TTC : MonoBehaviour
{
	private int random;

	/// <summary>
	/// Direction flag for the caution-label pulse. 0 means the font is growing toward 66 and 1
	/// means it is shrinking toward 48. It flips only when the left label reaches one of those
	/// bounds.
	/// </summary>
	private int defcon_state;

	/// <summary>
	/// Fractional accumulator for the pulse. Each frame adds or subtracts 0.5, and the font size
	/// changes by one only when it reaches +1 or -1, so the size moves one point every two frames.
	/// </summary>
	private float font_step;

	/// <summary>
	/// Direction flag for the arrow slide. 0 moves the left arrow toward +z and 1 moves it toward
	/// -z. It switches when the left arrow's z passes below 1731 or above 1734.
	/// </summary>
	private int defcon_state_arrow;

	/// <summary>
	/// Four base prefabs for the street spawns. Every cog type reuses one of them in a fixed cycle,
	/// so higher types show the same model with different text and stats. Each prefab needs a child
	/// named "Cog Description" carrying a TextMesh and a text_3d_Cog_TTC.
	/// </summary>
	public GameObject Flunky;

	public GameObject Bottom_Feeder;

	public GameObject Short_Change;

	public GameObject Cold_Caller;

	/// <summary>
	/// Seconds left until the next street spawn. Spawn and every spawn in Update set it to a whole
	/// number from 5 to 9, because Random.Range with ints excludes the upper bound of 10. Update
	/// subtracts Time.deltaTime only while "Is_In_Bldg" is 0.
	/// </summary>
	public float minuteur;

	/// <summary>
	/// Number of cogs spawned by the timer so far. Update stops spawning once it reaches 10, and
	/// nothing in this class lowers it.
	/// </summary>
	public int compte_nb_spawn;

	public string cog_name;

	public string cog_family;

	/// <summary>
	/// Type rolled for the most recent street spawn. It is copied onto the spawned cog's
	/// text_3d_Cog_TTC, and its range grows with the level: 1–4 at level 1, 1–8 at level 2, 1–12 at
	/// level 3.
	/// </summary>
	public int cog_type;

	/// <summary>
	/// Level rolled for the most recent street spawn, from 1 to 3. It decides which type range and
	/// hp value apply, and it is copied onto the spawned cog.
	/// </summary>
	public int cog_level;

	public float hp;

	public int dmg_attack1;

	public int dmg_attack2;

	public int dmg_attack3;

	/// <summary>
	/// Every cog instantiated by this spawner is appended here in spawn order, whether from Spawn
	/// or from Update.
	/// </summary>
	public List<GameObject> cog_array;

	/// <summary>
	/// Latest instance created. The shared hp, level and type assignments after each branch chain
	/// write to whatever this holds, so it must be set by the branch that just ran.
	/// </summary>
	public GameObject cog_go;

	public int cog_serial_number;

	/// <summary>
	/// Prefab used only by Spawn for the single level-5 cog created when "Is_In_Bldg" is 3.
	/// </summary>
	public GameObject Mysterious_Flunky;

	/// <summary>
	/// Unity runs an IEnumerator Start as a coroutine. Update therefore begins ticking during the
	/// half-second wait, before Spawn has seeded minuteur.
	/// </summary>
	public virtual IEnumerator Start()
	{
		// Spawn runs half a second after Start, so any other scripts have that long to set
		// "Is_In_Bldg" before Spawn reads it.
		yield return new WaitForSeconds(0.5f);
		// Called once per component from this coroutine. Until then, Update counts down from
		// whatever minuteur already held, so the serialized value decides how soon the first
		// street spawn can happen.
		Spawn();
	}

	/// <summary>
	/// Seeds the street-spawn timer and, only when "Is_In_Bldg" is 3 at that moment, creates the
	/// one level-5 cog with hand-set stats. For any other value, it creates nothing.
	/// </summary>
	public virtual void Spawn()
	{
		// The int overload of Random.Range returns 5 to 9. The result is stored as a whole number
		// of seconds, which Update then wears down with Time.deltaTime.
		minuteur = UnityEngine.Random.Range(5, 10);
		// The key is read again here, not cached, so a value written during the half-second delay
		// still counts.
		if (PlayerPrefs.GetInt("Is_In_Bldg") == 3)
		{
			// Placed at this object's current position and rotation. Unlike the street spawns, the
			// spawner is not moved afterwards.
			cog_go = UnityEngine.Object.Instantiate(Mysterious_Flunky, transform.position, transform.rotation) as GameObject;
			// Recorded before its text and stats are filled in. If the "Cog Description" lookups
			// below fail, the instance is already in the list.
			cog_array.Add(cog_go);
			((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "????????\nBossbot\nLevel 5";
			((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 105;
			((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "????????";
			((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Bossbot";
			((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 4;
			((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 6;
			((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 9;
			((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).hp = 96f;
			((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_level = 5;
			((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_type = 1;
		}
	}

	/// <summary>
	/// Runs two independent blocks keyed on "Is_In_Bldg": value 0 drives the timed spawns and value
	/// 3 drives the DEFCON animation. Any other value leaves the timer paused and the warnings
	/// still.
	/// </summary>
	public virtual void Update()
	{
		// The timer only runs in this mode, so time spent with another value does not count toward
		// the next spawn.
		if (PlayerPrefs.GetInt("Is_In_Bldg") == 0)
		{
			// With a frame of 0.02 s and minuteur at 7, the timer goes negative after about 351
			// frames. The spawn then happens on that frame.
			minuteur -= Time.deltaTime;
			// Both limits must hold. Once ten cogs exist, the timer keeps going negative but
			// nothing further is created.
			if (minuteur < 0f && compte_nb_spawn < 10)
			{
				// Range(1, 4) yields 1, 2 or 3. The final else below therefore handles level 3 and
				// needs no test of its own.
				cog_level = UnityEngine.Random.Range(1, 4);
				// At level 1, only the four base types exist, and each gets hp 12 from the shared
				// lines after the chain.
				if (cog_level == 1)
				{
					// Range(1, 5) yields 1 to 4, so exactly one of the four branches below always
					// runs. cog_go is therefore the new instance when the shared hp, level and
					// type lines execute.
					cog_type = UnityEngine.Random.Range(1, 5);
					// The serial numbers follow type × 100 + level. Type 1 at level 1 gives 101,
					// and the same rule gives 1203 for type 12 at level 3 and 105 for the level-5
					// cog in Spawn.
					if (cog_type == 1)
					{
						cog_go = UnityEngine.Object.Instantiate(Flunky, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Flunky\nBossbot\nLevel 1";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 101;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Flunky";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Bossbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 1;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 2;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 3;
					}
					else if (cog_type == 2)
					{
						cog_go = UnityEngine.Object.Instantiate(Bottom_Feeder, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Bottom Feeder\nLawbot\nLevel 1";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 201;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Bottom Feeder";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Lawbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 1;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 2;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 2;
					}
					else if (cog_type == 3)
					{
						cog_go = UnityEngine.Object.Instantiate(Short_Change, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Short Change\nCashbot\nLevel 1";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 301;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Short Change";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Cashbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 1;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 2;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 4;
					}
					else if (cog_type == 4)
					{
						cog_go = UnityEngine.Object.Instantiate(Cold_Caller, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Cold Caller\nSellbot\nLevel 1";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 401;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Cold Caller";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Sellbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 2;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 2;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 3;
					}
					((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).hp = 12f;
					((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_level = cog_level;
					((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_type = cog_type;
				}
				else if (cog_level == 2)
				{
					// Level 2 doubles the type range to 1–8, and every cog here gets hp 26. Types
					// 5–8 reuse the four base prefabs in the same order as types 1–4, so the
					// prefab is the one at index (type − 1) mod 4.
					cog_type = UnityEngine.Random.Range(1, 9);
					if (cog_type == 1)
					{
						cog_go = UnityEngine.Object.Instantiate(Flunky, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Flunky\nBossbot\nLevel 2";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 102;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Flunky";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Bossbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 1;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 3;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 4;
					}
					else if (cog_type == 2)
					{
						cog_go = UnityEngine.Object.Instantiate(Bottom_Feeder, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Bottom Feeder\nLawbot\nLevel 2";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 202;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Bottom Feeder";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Lawbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 2;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 3;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 4;
					}
					else if (cog_type == 3)
					{
						cog_go = UnityEngine.Object.Instantiate(Short_Change, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Short Change\nCashbot\nLevel 2";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 302;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Short Change";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Cashbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 1;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 3;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 5;
					}
					else if (cog_type == 4)
					{
						cog_go = UnityEngine.Object.Instantiate(Cold_Caller, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Cold Caller\nSellbot\nLevel 2";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 402;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Cold Caller";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Sellbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 2;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 3;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 4;
					}
					else if (cog_type == 5)
					{
						// Type 5 reuses the Flunky prefab and only its text and stats differ. The
						// family string cycles Bossbot, Lawbot, Cashbot, Sellbot with the type,
						// just as the prefab does.
						cog_go = UnityEngine.Object.Instantiate(Flunky, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Pencil Pusher\nBossbot\nLevel 2";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 502;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Pencil Pusher";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Bossbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 1;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 4;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 4;
					}
					else if (cog_type == 6)
					{
						// Type 6 follows the same cycle: (6 − 1) mod 4 = 1 selects the
						// Bottom_Feeder prefab and the Lawbot family.
						cog_go = UnityEngine.Object.Instantiate(Bottom_Feeder, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Bloodsucker\nLawbot\nLevel 2";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 602;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Bloodsucker";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Lawbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 1;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 3;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 6;
					}
					else if (cog_type == 7)
					{
						cog_go = UnityEngine.Object.Instantiate(Short_Change, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Penny Pincher\nCashbot\nLevel 2";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 702;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Penny Pincher";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Cashbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 1;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 2;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 5;
					}
					else if (cog_type == 8)
					{
						cog_go = UnityEngine.Object.Instantiate(Cold_Caller, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Telemarketer\nSellbot\nLevel 2";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 802;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Telemarketer";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Sellbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 1;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 4;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 4;
					}
					((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).hp = 26f;
					((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_level = cog_level;
					((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_type = cog_type;
				}
				else
				{
					// This is level 3, the only value left from Range(1, 4). Range(1, 13) yields
					// types 1–12, each branch below matches one value, and every cog gets hp 46.
					cog_type = UnityEngine.Random.Range(1, 13);
					// The three damage values differ per type and level and are written one by
					// one. A change to one cog's stats means editing only its branch, which has no
					// shared table.
					if (cog_type == 1)
					{
						cog_go = UnityEngine.Object.Instantiate(Flunky, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Flunky\nBossbot\nLevel 3";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 103;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Flunky";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Bossbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 2;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 4;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 6;
					}
					else if (cog_type == 2)
					{
						cog_go = UnityEngine.Object.Instantiate(Bottom_Feeder, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Bottom Feeder\nLawbot\nLevel 3";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 203;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Bottom Feeder";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Lawbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 2;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 4;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 6;
					}
					else if (cog_type == 3)
					{
						cog_go = UnityEngine.Object.Instantiate(Short_Change, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Short Change\nCashbot\nLevel 3";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 303;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Short Change";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Cashbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 1;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 3;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 7;
					}
					else if (cog_type == 4)
					{
						cog_go = UnityEngine.Object.Instantiate(Cold_Caller, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Cold Caller\nSellbot\nLevel 3";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 403;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Cold Caller";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Sellbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 1;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 4;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 6;
					}
					else if (cog_type == 5)
					{
						cog_go = UnityEngine.Object.Instantiate(Flunky, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Pencil Pusher\nBossbot\nLevel 3";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 503;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Pencil Pusher";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Bossbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 3;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 5;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 6;
					}
					else if (cog_type == 6)
					{
						cog_go = UnityEngine.Object.Instantiate(Bottom_Feeder, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Bloodsucker\nLawbot\nLevel 3";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 603;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Bloodsucker";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Lawbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 1;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 4;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 8;
					}
					else if (cog_type == 7)
					{
						cog_go = UnityEngine.Object.Instantiate(Short_Change, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Penny Pincher\nCashbot\nLevel 3";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 703;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Penny Pincher";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Cashbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 2;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 4;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 6;
					}
					else if (cog_type == 8)
					{
						cog_go = UnityEngine.Object.Instantiate(Cold_Caller, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Telemarketer\nSellbot\nLevel 3";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 803;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Telemarketer";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Sellbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 1;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 5;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 6;
					}
					else if (cog_type == 9)
					{
						// Types 9–12 continue the prefab cycle: (9 − 1) mod 4 = 0 selects Flunky
						// again, and the family cycle gives Bossbot.
						cog_go = UnityEngine.Object.Instantiate(Flunky, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Yesman\nBossbot\nLevel 3";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 903;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Yesman";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Bossbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 2;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 3;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 4;
					}
					else if (cog_type == 10)
					{
						cog_go = UnityEngine.Object.Instantiate(Bottom_Feeder, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Double Talker\nLawbot\nLevel 3";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 1003;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Double Talker";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Lawbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 3;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 3;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 5;
					}
					else if (cog_type == 11)
					{
						cog_go = UnityEngine.Object.Instantiate(Short_Change, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Tightwad\nCashbot\nLevel 3";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 1103;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Tightwad";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Cashbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 4;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 4;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 6;
					}
					else if (cog_type == 12)
					{
						cog_go = UnityEngine.Object.Instantiate(Cold_Caller, transform.position, transform.rotation) as GameObject;
						cog_array.Add(cog_go);
						((TextMesh)cog_go.transform.Find("Cog Description").GetComponent(typeof(TextMesh))).text = "Name Dropper\nSellbot\nLevel 3";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_serial_number = 1203;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_name = "Name Dropper";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_family = "Sellbot";
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack1 = 3;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack2 = 5;
						((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).dmg_attack3 = 6;
					}
					((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).hp = 46f;
					((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_level = cog_level;
					((text_3d_Cog_TTC)cog_go.transform.Find("Cog Description").GetComponent(typeof(text_3d_Cog_TTC))).cog_type = cog_type;
				}
				// After the first street spawn, the spawner moves to this fixed world point. The
				// first cog appears wherever the spawner started, and every later one appears
				// here.
				transform.position = new Vector3(200, 12, 1860);
				// Counted only after the cog is fully set up. The cap of 10 therefore counts
				// successful spawns, and a spawn that throws partway through does not count.
				compte_nb_spawn++;
				// The timer is reseeded from full, not added to the overshoot. A timer that ended
				// at −0.03 restarts at exactly 5–9 s, so small per-frame overshoots are dropped.
				minuteur = UnityEngine.Random.Range(5, 10);
			}
		}
		// This block is separate from the one above, not an else. Both keys are tested every
		// frame, but only one can match a given value.
		if (PlayerPrefs.GetInt("Is_In_Bldg") == 3)
		{
			// Only the left caution label's size drives the pulse. The right label is changed in
			// lockstep and is assumed to stay equal.
			if (((TextMesh)GameObject.Find("DEFCON Caution_Left").GetComponent(typeof(TextMesh))).fontSize >= 66)
			{
				// At 66 or above, the pulse turns around and starts shrinking.
				defcon_state = 1;
			}
			// At 48 or below, the pulse turns around and starts growing. With both bounds checked
			// before the move, the size stays within 48–66 once it starts inside that range.
			if (((TextMesh)GameObject.Find("DEFCON Caution_Left").GetComponent(typeof(TextMesh))).fontSize <= 48)
			{
				defcon_state = 0;
			}
			// The grow branch is tested first. At exactly 66 with state 0 it would still run, but
			// the check above has already set the state to 1 at 66, so control falls to the shrink
			// branch.
			if (((TextMesh)GameObject.Find("DEFCON Caution_Left").GetComponent(typeof(TextMesh))).fontSize <= 66 && defcon_state == 0)
			{
				// Starting at size 48 with step 0, frame one gives 0.5 and frame two gives 1.0,
				// which raises both labels to 49 and resets the step. A full sweep from 48 to 66
				// therefore takes about 36 frames.
				font_step += 0.5f;
				// Both labels change in the same frame, so they stay the same size as long as they
				// started equal.
				if (font_step >= 1f)
				{
					((TextMesh)GameObject.Find("DEFCON Caution_Left").GetComponent(typeof(TextMesh))).fontSize++;
					((TextMesh)GameObject.Find("DEFCON Caution_Right").GetComponent(typeof(TextMesh))).fontSize++;
					// The step is reset to zero, not reduced by one. Any excess is dropped, and
					// after each change the other direction starts from a clean zero.
					font_step = 0f;
				}
			}
			else if (((TextMesh)GameObject.Find("DEFCON Caution_Left").GetComponent(typeof(TextMesh))).fontSize >= 48 && defcon_state == 1)
			{
				// This mirrors the grow path. From 66, two frames bring the step to −1 and both
				// labels drop to 65, so a full sweep down to 48 also takes about 36 frames.
				font_step -= 0.5f;
				if (font_step <= -1f)
				{
					((TextMesh)GameObject.Find("DEFCON Caution_Left").GetComponent(typeof(TextMesh))).fontSize--;
					((TextMesh)GameObject.Find("DEFCON Caution_Right").GetComponent(typeof(TextMesh))).fontSize--;
					font_step = 0f;
				}
			}
			// The arrow bounds are checked against the left arrow only. The right arrow moves by
			// the same amount in the opposite z direction, so the pair opens and closes
			// symmetrically.
			if (GameObject.Find("DEFCON Arrow_Left").transform.position.z < 1731)
			{
				defcon_state_arrow = 0;
			}
			// The arrow moves by 1.2 per frame, so it can overshoot a bound by up to 1.2 before
			// this check turns it around. For example, it can go from 1733.9 to 1735.1.
			if (GameObject.Find("DEFCON Arrow_Left").transform.position.z > 1734)
			{
				defcon_state_arrow = 1;
			}
			// Moves are per frame and not scaled by Time.deltaTime, so both the slide and the font
			// pulse run faster at higher frame rates.
			if (defcon_state_arrow == 1 && GameObject.Find("DEFCON Arrow_Left").transform.position.z > 1731)
			{
				// Transform.position returns a copy, so the vector is read, edited and assigned
				// back. Assigning to position.z directly on the property would not compile.
				Vector3 position = GameObject.Find("DEFCON Arrow_Left").transform.position;
				position.z = GameObject.Find("DEFCON Arrow_Left").transform.position.z - 1.2f;
				GameObject.Find("DEFCON Arrow_Left").transform.position = position;
				Vector3 position2 = GameObject.Find("DEFCON Arrow_Right").transform.position;
				position2.z = GameObject.Find("DEFCON Arrow_Right").transform.position.z + 1.2f;
				GameObject.Find("DEFCON Arrow_Right").transform.position = position2;
				// Ends Update after the state-1 move, so the state-0 block below is not tested in
				// the same frame.
				return;
			}
			// Moves the left arrow toward +z and the right arrow toward −z until the left arrow
			// passes 1734. From 1730.5 it takes three frames, reaching 1734.1, before the state
			// flips to 1.
			if (defcon_state_arrow == 0 && GameObject.Find("DEFCON Arrow_Left").transform.position.z < 1734)
			{
				Vector3 position3 = GameObject.Find("DEFCON Arrow_Left").transform.position;
				position3.z = GameObject.Find("DEFCON Arrow_Left").transform.position.z + 1.2f;
				GameObject.Find("DEFCON Arrow_Left").transform.position = position3;
				Vector3 position4 = GameObject.Find("DEFCON Arrow_Right").transform.position;
				position4.z = GameObject.Find("DEFCON Arrow_Right").transform.position.z - 1.2f;
				GameObject.Find("DEFCON Arrow_Right").transform.position = position4;
			}
		}
	}
}
