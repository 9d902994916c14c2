/*
 * Closes out a cog fight: it records the defeated cog and the fight's experience in PlayerPrefs,
 * posts them to a server script, and swaps to the result screen. fight_is_finish drives the
 * sequence. It starts cog_defeated with the active cog's serial and a finishing flag of 1, and
 * form_gags with the new experience totals. result_screen_end later returns to the main camera and
 * lets the toon move again. cog_defeated keeps twenty per-type, per-level defeat counters in
 * fields, loaded from PlayerPrefs on first use, and only on a finishing call saves and posts those
 * that changed. Every post goes to one PHP endpoint as pseudo, pptype and ppnb fields.
 */
using UnityEngine;
using System.Collections;

public partial class Fight_Pick_Gags : MonoBehaviour 
{
	/// <summary>
	/// Runs the end-of-fight steps in order: count and post the last cog, remove it, clear the
	/// fight flags, bank and post experience, then show the results. The coroutines it starts run
	/// alongside it, so their posts may still be in flight when the result screen appears.
	/// </summary>
	public virtual IEnumerator fight_is_finish()
	{
        // Everything below runs one frame after the coroutine is started, not at the
        // StartCoroutine call itself.
        yield return null;
		// The last cog is counted like the others in OnMouseOver; the 1 saves and posts the
		// per-cog counts.
		defitoon("cog1");
		// The running total of cogs beaten is kept in a field and mirrored to PlayerPrefs on each
		// finish, so a field of 7 becomes 8 and 8 is stored.
		nb_cog_battus++;
		PlayerPrefs.SetInt("Nombre de Cogs battus", nb_cog_battus);
		// The serial is read from the active cog's description component here, before the next
		// line destroys that cog. cog_defeated runs up to its first request at once, so its
		// counter has already been bumped when this call returns.
		StartCoroutine(cog_defeated(GameObject.FindWithTag("Active Cog").transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>().cog_serial_number, 1));
		Destroy(GameObject.FindWithTag("Active Cog"));
		// Cog_InFight is what result_screen_end checks after its pause to tell whether another
		// fight began meanwhile, so it is zeroed here.
		PlayerPrefs.SetInt("Cog_InFight", 0);
		// No cog is left to fight, and the toon waits on the result screen until
		// result_screen_end.
		PlayerPrefs.SetInt("Combat", 0);
		PlayerPrefs.SetInt("peut bouger", 0);
		// This fight's experience is added to the stored totals: a ThrowXP of 40 plus an exp_throw
		// of 6 stores 46.
		PlayerPrefs.SetInt("ThrowXP", PlayerPrefs.GetInt("ThrowXP") + exp_throw);
		PlayerPrefs.SetInt("SquirtXP", PlayerPrefs.GetInt("SquirtXP") + exp_squirt);
		// The totals are read back after both writes, so form_gags posts the new sums (46 in the
		// example), not this fight's gain alone.
		StartCoroutine(form_gags(PlayerPrefs.GetInt("ThrowXP"), PlayerPrefs.GetInt("SquirtXP")));
		// The result camera and screen replace the fight camera; result_screen_end later turns
		// them off and brings up the main camera, not the fight one.
		cam_fight.SetActive(false);
		cam_result.SetActive(true);
		result_screen.SetActive(true);
		StartCoroutine(result_screen_gags());
	}

	/// <summary>
	/// Closes the result screen after a pause; both result sequences start it. The screen is left
	/// as the next fight's result screen begins: the experience texts on, the challenge ones off.
	/// </summary>
	public virtual IEnumerator result_screen_end()
	{
		// The result screen stays up for three seconds before anything is undone.
		yield return new WaitForSeconds(3f);
		result_screen.SetActive(false);
		cam_result.SetActive(false);
		cam_principale.SetActive(true);
		foreach (GUIText text in new[] { text_thr, text_thr_res, text_pl_thr, text_sq, text_sq_res, text_pl_sq })
			text.enabled = true;
		tts.enabled = false;
		tts_d.enabled = false;
		// A cog that joined while the screen was up has begun its fight, which camera_fight then
		// shows; else no fight is left.
		if (PlayerPrefs.GetInt("Cog_InFight") == 0)
		{
			PlayerPrefs.SetInt("Combat", 0);
			// The toon's fight position is reset only when no cog is fighting; otherwise Combat
			// and fight_position_set are left as they are.
			GameObject.Find("Toon_Prototype_1").GetComponent<Mouvement_Toon>().fight_position_set = 0;
		}
		// Movement comes back in both cases, undoing the peut bouger 0 set in fight_is_finish.
		PlayerPrefs.SetInt("peut bouger", 1);
	}

	/// <summary>
	/// Counts one defeat of the cog whose serial is given and, when fight_finish is 1, saves and
	/// posts every counter that now differs from PlayerPrefs. Any other fight_finish value only
	/// updates the field and leaves the save to a later finishing call.
	/// </summary>
	public virtual IEnumerator cog_defeated(int serial, int fight_finish)
	{
		// Each counter has its own form because AddField appends. Posting several counters through
		// one form would send repeated pptype and ppnb fields in a single request.
		WWWForm form_f1 = new WWWForm();
		WWWForm form_f2 = new WWWForm();
		WWWForm form_f3 = new WWWForm();
		WWWForm form_f4 = new WWWForm();
		WWWForm form_f5 = new WWWForm();
		
		WWWForm form_bf1 = new WWWForm();
		WWWForm form_bf2 = new WWWForm();
		WWWForm form_bf3 = new WWWForm();
		WWWForm form_bf4 = new WWWForm();
		WWWForm form_bf5 = new WWWForm();

		WWWForm form_sc1 = new WWWForm();
		WWWForm form_sc2 = new WWWForm();
		WWWForm form_sc3 = new WWWForm();
		WWWForm form_sc4 = new WWWForm();
		WWWForm form_sc5 = new WWWForm();

		WWWForm form_cc1 = new WWWForm();
		WWWForm form_cc2 = new WWWForm();
		WWWForm form_cc3 = new WWWForm();
		WWWForm form_cc4 = new WWWForm();
		WWWForm form_cc5 = new WWWForm();

		// Every request carries the toon's pseudo from PlayerPrefs, read once per call.
		string pseudo = PlayerPrefs.GetString("Toon Pseudo");
		
		form_f1.AddField("pseudo", pseudo);
		form_f2.AddField("pseudo", pseudo);
		form_f3.AddField("pseudo", pseudo);
		form_f4.AddField("pseudo", pseudo);
		form_f5.AddField("pseudo", pseudo);
		
		form_bf1.AddField("pseudo", pseudo);
		form_bf2.AddField("pseudo", pseudo);
		form_bf3.AddField("pseudo", pseudo);
		form_bf4.AddField("pseudo", pseudo);
		form_bf5.AddField("pseudo", pseudo);

		form_sc1.AddField("pseudo", pseudo);
		form_sc2.AddField("pseudo", pseudo);
		form_sc3.AddField("pseudo", pseudo);
		form_sc4.AddField("pseudo", pseudo);
		form_sc5.AddField("pseudo", pseudo);

		form_cc1.AddField("pseudo", pseudo);
		form_cc2.AddField("pseudo", pseudo);
		form_cc3.AddField("pseudo", pseudo);
		form_cc4.AddField("pseudo", pseudo);
		form_cc5.AddField("pseudo", pseudo);
		
		WWW www = null;

		// The hundreds digit picks the cog type (1 flunky, 2 bottom feeder, 3 short change, 4 cold
		// caller) and the last digit the level from 1 to 5, so 203 bumps bottomfeeder_lvl3.
		// Serials outside these twenty change nothing.
		switch(serial)
		{
			// A field of 0 counts as not yet loaded, so it is first filled from PlayerPrefs and
			// then incremented: a stored 4 gives 5. If the stored value is also 0, the field
			// simply becomes 1.
			case 101:
			{if(flunky_lvl1 == 0) {flunky_lvl1 = PlayerPrefs.GetInt("Flunky lvl1");} flunky_lvl1++; break;}
			case 102:
			{if(flunky_lvl2 == 0) {flunky_lvl2 = PlayerPrefs.GetInt("Flunky lvl2");} flunky_lvl2++; break;}
			case 103:
			{if(flunky_lvl3 == 0) {flunky_lvl3 = PlayerPrefs.GetInt("Flunky lvl3");} flunky_lvl3++; break;}
			case 104:
			{if(flunky_lvl4 == 0) {flunky_lvl4 = PlayerPrefs.GetInt("Flunky lvl4");} flunky_lvl4++; break;}
			case 105:
			{if(flunky_lvl5 == 0) {flunky_lvl5 = PlayerPrefs.GetInt("Flunky lvl5");} flunky_lvl5++; break;}

			case 201:
			{if(bottomfeeder_lvl1 == 0) {bottomfeeder_lvl1 = PlayerPrefs.GetInt("Bottom Feeder lvl1");} bottomfeeder_lvl1++; break;}
			case 202:
			{if(bottomfeeder_lvl2 == 0) {bottomfeeder_lvl2 = PlayerPrefs.GetInt("Bottom Feeder lvl2");} bottomfeeder_lvl2++; break;}
			case 203:
			{if(bottomfeeder_lvl3 == 0) {bottomfeeder_lvl3 = PlayerPrefs.GetInt("Bottom Feeder lvl3");} bottomfeeder_lvl3++; break;}
			case 204:
			{if(bottomfeeder_lvl4 == 0) {bottomfeeder_lvl4 = PlayerPrefs.GetInt("Bottom Feeder lvl4");} bottomfeeder_lvl4++; break;}
			case 205:
			{if(bottomfeeder_lvl5 == 0) {bottomfeeder_lvl5 = PlayerPrefs.GetInt("Bottom Feeder lvl5");} bottomfeeder_lvl5++; break;}

			case 301:
			{if(shortchange_lvl1 == 0) {shortchange_lvl1 = PlayerPrefs.GetInt("Short Change lvl1");} shortchange_lvl1++; break;}
			case 302:
			{if(shortchange_lvl2 == 0) {shortchange_lvl2 = PlayerPrefs.GetInt("Short Change lvl2");} shortchange_lvl2++; break;}
			case 303:
			{if(shortchange_lvl3 == 0) {shortchange_lvl3 = PlayerPrefs.GetInt("Short Change lvl3");} shortchange_lvl3++; break;}
			case 304:
			{if(shortchange_lvl4 == 0) {shortchange_lvl4 = PlayerPrefs.GetInt("Short Change lvl4");} shortchange_lvl4++; break;}
			case 305:
			{if(shortchange_lvl5 == 0) {shortchange_lvl5 = PlayerPrefs.GetInt("Short Change lvl5");} shortchange_lvl5++; break;}

			case 401:
			{if(coldcaller_lvl1 == 0) {coldcaller_lvl1 = PlayerPrefs.GetInt("Cold Caller lvl1");} coldcaller_lvl1++; break;}
			case 402:
			{if(coldcaller_lvl2 == 0) {coldcaller_lvl2 = PlayerPrefs.GetInt("Cold Caller lvl2");} coldcaller_lvl2++; break;}
			case 403:
			{if(coldcaller_lvl3 == 0) {coldcaller_lvl3 = PlayerPrefs.GetInt("Cold Caller lvl3");} coldcaller_lvl3++; break;}
			case 404:
			{if(coldcaller_lvl4 == 0) {coldcaller_lvl4 = PlayerPrefs.GetInt("Cold Caller lvl4");} coldcaller_lvl4++; break;}
			case 405:
			{if(coldcaller_lvl5 == 0) {coldcaller_lvl5 = PlayerPrefs.GetInt("Cold Caller lvl5");} coldcaller_lvl5++; break;}
		}
		
		// A counter is written only if it differs from its stored value and is non-zero, so
		// counters untouched this session are skipped. The requests go one at a time, each waiting
		// for the previous response.
		if(fight_finish == 1)
		{
			//flunky
			if(PlayerPrefs.GetInt("Flunky lvl1") != flunky_lvl1 && flunky_lvl1 != 0)
			{
				// The stored value is updated before posting, so the next finishing call compares
				// against the new count and skips this counter until it is incremented again.
				PlayerPrefs.SetInt("Flunky lvl1", flunky_lvl1);
				
				form_f1.AddField("pptype","flunky_lvl1");
				form_f1.AddField("ppnb", flunky_lvl1);
				
				// Yielding the WWW suspends the coroutine until the request completes; the next
				// counter is checked only afterwards.
				www = new WWW("http://www.toon-progress.example/php_files/Toontown/PlayerPrefs.php",form_f1);
				yield return www;
			}
			
			if(PlayerPrefs.GetInt("Flunky lvl2") != flunky_lvl2 && flunky_lvl2 != 0)
			{
				PlayerPrefs.SetInt("Flunky lvl2", flunky_lvl2);
				
				form_f2.AddField("pptype","flunky_lvl2");
				form_f2.AddField("ppnb", flunky_lvl2);
				
				www = new WWW("http://www.toon-progress.example/php_files/Toontown/PlayerPrefs.php",form_f2);
				yield return www;
			}
			
			if(PlayerPrefs.GetInt("Flunky lvl3") != flunky_lvl3 && flunky_lvl3 != 0)
			{
				PlayerPrefs.SetInt("Flunky lvl3", flunky_lvl3);
				
				form_f3.AddField("pptype","flunky_lvl3");
				form_f3.AddField("ppnb", flunky_lvl3);
				
				www = new WWW("http://www.toon-progress.example/php_files/Toontown/PlayerPrefs.php",form_f3);
				yield return www;
			}
			
			if(PlayerPrefs.GetInt("Flunky lvl4") != flunky_lvl4 && flunky_lvl4 != 0)
			{
				PlayerPrefs.SetInt("Flunky lvl4", flunky_lvl4);
				
				form_f4.AddField("pptype","flunky_lvl4");
				form_f4.AddField("ppnb", flunky_lvl4);
				
				www = new WWW("http://www.toon-progress.example/php_files/Toontown/PlayerPrefs.php",form_f4);
				yield return www;
			}
			
			if(PlayerPrefs.GetInt("Flunky lvl5") != flunky_lvl5 && flunky_lvl5 != 0)
			{
				PlayerPrefs.SetInt("Flunky lvl5", flunky_lvl5);
				
				form_f5.AddField("pptype","flunky_lvl5");
				form_f5.AddField("ppnb", flunky_lvl5);
				
				www = new WWW("http://www.toon-progress.example/php_files/Toontown/PlayerPrefs.php",form_f5);
				yield return www;
			}
			
			//bottomfeeder
			
			if(PlayerPrefs.GetInt("Bottom Feeder lvl1") != bottomfeeder_lvl1 && bottomfeeder_lvl1 != 0)
			{
				PlayerPrefs.SetInt("Bottom Feeder lvl1", bottomfeeder_lvl1);
				
				form_bf1.AddField("pptype","bottomfeeder_lvl1");
				form_bf1.AddField("ppnb", bottomfeeder_lvl1);
				
				www = new WWW("http://www.toon-progress.example/php_files/Toontown/PlayerPrefs.php",form_bf1);
				yield return www;
			}
			
			if(PlayerPrefs.GetInt("Bottom Feeder lvl2") != bottomfeeder_lvl2 && bottomfeeder_lvl2 != 0)
			{
				PlayerPrefs.SetInt("Bottom Feeder lvl2", bottomfeeder_lvl2);
				
				form_bf2.AddField("pptype","bottomfeeder_lvl2");
				form_bf2.AddField("ppnb", bottomfeeder_lvl2);
				
				www = new WWW("http://www.toon-progress.example/php_files/Toontown/PlayerPrefs.php",form_bf2);
				yield return www;
			}
			
			if(PlayerPrefs.GetInt("Bottom Feeder lvl3") != bottomfeeder_lvl3 && bottomfeeder_lvl3 != 0)
			{
				PlayerPrefs.SetInt("Bottom Feeder lvl3", bottomfeeder_lvl3);
				
				form_bf3.AddField("pptype","bottomfeeder_lvl3");
				form_bf3.AddField("ppnb", bottomfeeder_lvl3);
				
				www = new WWW("http://www.toon-progress.example/php_files/Toontown/PlayerPrefs.php",form_bf3);
				yield return www;
			}
			
			if(PlayerPrefs.GetInt("Bottom Feeder lvl4") != bottomfeeder_lvl4 && bottomfeeder_lvl4 != 0)
			{
				PlayerPrefs.SetInt("Bottom Feeder lvl4", bottomfeeder_lvl4);
				
				form_bf4.AddField("pptype","bottomfeeder_lvl4");
				form_bf4.AddField("ppnb", bottomfeeder_lvl4);
				
				www = new WWW("http://www.toon-progress.example/php_files/Toontown/PlayerPrefs.php",form_bf4);
				yield return www;
			}
			
			if(PlayerPrefs.GetInt("Bottom Feeder lvl5") != bottomfeeder_lvl5 && bottomfeeder_lvl5 != 0)
			{
				PlayerPrefs.SetInt("Bottom Feeder lvl5", bottomfeeder_lvl5);
				
				form_bf5.AddField("pptype","bottomfeeder_lvl5");
				form_bf5.AddField("ppnb", bottomfeeder_lvl5);
				
				www = new WWW("http://www.toon-progress.example/php_files/Toontown/PlayerPrefs.php",form_bf5);
				yield return www;
			}
			
			//shortchange
			
			if(PlayerPrefs.GetInt("Short Change lvl1") != shortchange_lvl1 && shortchange_lvl1 != 0)
			{
				PlayerPrefs.SetInt("Short Change lvl1", shortchange_lvl1);
				
				form_sc1.AddField("pptype","shortchange_lvl1");
				form_sc1.AddField("ppnb", shortchange_lvl1);
				
				www = new WWW("http://www.toon-progress.example/php_files/Toontown/PlayerPrefs.php",form_sc1);
				yield return www;
			}
			
			if(PlayerPrefs.GetInt("Short Change lvl2") != shortchange_lvl2 && shortchange_lvl2 != 0)
			{
				PlayerPrefs.SetInt("Short Change lvl2", shortchange_lvl2);
				
				form_sc2.AddField("pptype","shortchange_lvl2");
				form_sc2.AddField("ppnb", shortchange_lvl2);
				
				www = new WWW("http://www.toon-progress.example/php_files/Toontown/PlayerPrefs.php",form_sc2);
				yield return www;
			}
			
			if(PlayerPrefs.GetInt("Short Change lvl3") != shortchange_lvl3 && shortchange_lvl3 != 0)
			{
				PlayerPrefs.SetInt("Short Change lvl3", shortchange_lvl3);
				
				form_sc3.AddField("pptype","shortchange_lvl3");
				form_sc3.AddField("ppnb", shortchange_lvl3);
				
				www = new WWW("http://www.toon-progress.example/php_files/Toontown/PlayerPrefs.php",form_sc3);
				yield return www;
			}
			
			if(PlayerPrefs.GetInt("Short Change lvl4") != shortchange_lvl4 && shortchange_lvl4 != 0)
			{
				PlayerPrefs.SetInt("Short Change lvl4", shortchange_lvl4);
				
				form_sc4.AddField("pptype","shortchange_lvl4");
				form_sc4.AddField("ppnb", shortchange_lvl4);
				
				www = new WWW("http://www.toon-progress.example/php_files/Toontown/PlayerPrefs.php",form_sc4);
				yield return www;
			}
			
			if(PlayerPrefs.GetInt("Short Change lvl5") != shortchange_lvl5 && shortchange_lvl5 != 0)
			{
				PlayerPrefs.SetInt("Short Change lvl5", shortchange_lvl5);
				
				form_sc5.AddField("pptype","shortchange_lvl5");
				form_sc5.AddField("ppnb", shortchange_lvl5);
				
				www = new WWW("http://www.toon-progress.example/php_files/Toontown/PlayerPrefs.php",form_sc5);
				yield return www;
			}
			
			//coldcaller
			
			if(PlayerPrefs.GetInt("Cold Caller lvl1") != coldcaller_lvl1 && coldcaller_lvl1 != 0)
			{
				// The pptype names match the field names, while the PlayerPrefs keys use spaced
				// names. A new type or level needs a switch case, a key, a form and a block like
				// these, all kept in step.
				PlayerPrefs.SetInt("Cold Caller lvl1", coldcaller_lvl1);
				
				form_cc1.AddField("pptype","coldcaller_lvl1");
				form_cc1.AddField("ppnb", coldcaller_lvl1);
				
				www = new WWW("http://www.toon-progress.example/php_files/Toontown/PlayerPrefs.php",form_cc1);
				yield return www;
			}
			
			if(PlayerPrefs.GetInt("Cold Caller lvl2") != coldcaller_lvl2 && coldcaller_lvl2 != 0)
			{
				PlayerPrefs.SetInt("Cold Caller lvl2", coldcaller_lvl2);
				
				form_cc2.AddField("pptype","coldcaller_lvl2");
				form_cc2.AddField("ppnb", coldcaller_lvl2);
				
				www = new WWW("http://www.toon-progress.example/php_files/Toontown/PlayerPrefs.php",form_cc2);
				yield return www;
			}
			
			if(PlayerPrefs.GetInt("Cold Caller lvl3") != coldcaller_lvl3 && coldcaller_lvl3 != 0)
			{
				PlayerPrefs.SetInt("Cold Caller lvl3", coldcaller_lvl3);
				
				form_cc3.AddField("pptype","coldcaller_lvl3");
				form_cc3.AddField("ppnb", coldcaller_lvl3);
				
				www = new WWW("http://www.toon-progress.example/php_files/Toontown/PlayerPrefs.php",form_cc3);
				yield return www;
			}
			
			if(PlayerPrefs.GetInt("Cold Caller lvl4") != coldcaller_lvl4 && coldcaller_lvl4 != 0)
			{
				PlayerPrefs.SetInt("Cold Caller lvl4", coldcaller_lvl4);
				
				form_cc4.AddField("pptype","coldcaller_lvl4");
				form_cc4.AddField("ppnb", coldcaller_lvl4);
				
				www = new WWW("http://www.toon-progress.example/php_files/Toontown/PlayerPrefs.php",form_cc4);
				yield return www;
			}
			
			if(PlayerPrefs.GetInt("Cold Caller lvl5") != coldcaller_lvl5 && coldcaller_lvl5 != 0)
			{
				PlayerPrefs.SetInt("Cold Caller lvl5", coldcaller_lvl5);
				
				form_cc5.AddField("pptype","coldcaller_lvl5");
				form_cc5.AddField("ppnb", coldcaller_lvl5);
				
				www = new WWW("http://www.toon-progress.example/php_files/Toontown/PlayerPrefs.php",form_cc5);
				// The coroutine ends after the cold caller level 5 check; this method never reads
				// the WWW results.
				yield return www;
			}
		}
	}

	/// <summary>
	/// Posts the throw total and then the squirt total; the squirt request is built only after the
	/// throw one has completed.
	/// </summary>
	public virtual IEnumerator form_gags(int exp_t, int exp_s)
	{
		WWWForm form = new WWWForm();
		
		string pseudo = PlayerPrefs.GetString("Toon Pseudo");
		
		form.AddField("pseudo", pseudo);
		// pptype names the stored value and ppnb carries it, the same pair cog_defeated uses for
		// its counters.
		form.AddField("pptype","throw");
		form.AddField("ppnb", exp_t);
		
		WWW www = new WWW("http://www.toon-progress.example/php_files/Toontown/PlayerPrefs.php",form);
		yield return www;
		
		// A fresh form is needed here, since adding to the old one would send the throw fields
		// along with the squirt ones.
		form = new WWWForm();
		form.AddField("pseudo", pseudo);
		form.AddField("pptype","squirt");
		form.AddField("ppnb", exp_s);
		
		www = new WWW("http://www.toon-progress.example/php_files/Toontown/PlayerPrefs.php",form);
		yield return www;
	}

}
