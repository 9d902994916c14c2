/*
 * Plays the post-fight results screen as one coroutine. It counts up the XP gained on the Throw
 * track and then the Squirt track, moving each progress label through the 10, 50 and 400 caps, and
 * shows a new-gag message when a track crosses 10. It then animates task progress and finally
 * starts result_screen_end. Values before and after the fight are read from PlayerPrefs on every
 * use, so both sets must be saved before this runs. Every label is looked up by name each time, so
 * those objects must exist in the scene with a GUIText.
 */
using UnityEngine;
using System.Collections;

public partial class Fight_Pick_Gags : MonoBehaviour {
	
	/// <summary>
	/// Each step waits with WaitForSeconds, so the whole sequence is paced in real time and ends by
	/// chaining into result_screen_end.
	/// </summary>
	IEnumerator result_screen_xp() {
		
		// The loop runs from 0 to the gain inclusive, so a zero gain still shows "+0". A gain of 3
		// shows +0, +1, +2, +3 at 0.2 s each. A negative difference skips the loop and leaves the
		// label as it was.
		for (int i = 0; i <= PlayerPrefs.GetInt("ThrowXP") - PlayerPrefs.GetInt("ThrowXP_avantfight"); i++) {
			GameObject.Find("Plus_Throw").GetComponent<GUIText>().text = "+" + i;

			yield return new WaitForSeconds(0.2f);
		}

		for (int i = 0; i <= PlayerPrefs.GetInt("ThrowXP") - PlayerPrefs.GetInt("ThrowXP_avantfight"); i++) {
			// The cap is picked from the number before '/' in the label's current text. The label
			// must already read "n/m" on the first pass, or int.Parse throws.
			string[] resultat_throw = GameObject.Find("Throw_Resultxp").GetComponent<GUIText>().text.Split('/');
			
			// Trace with a start of 8 and a gain of 4. The label shows 8/10, then 9/10, then
			// 10/10, which pauses and becomes 10/50, then 11/50. Once the leading number is 400 or
			// more, no branch matches and the text stops changing.
			if (int.Parse(resultat_throw[0]) < 10) GameObject.Find("Throw_Resultxp").GetComponent<GUIText>().text = PlayerPrefs.GetInt("ThrowXP_avantfight") + i + "/10";
			else if (int.Parse(resultat_throw[0]) < 50) GameObject.Find("Throw_Resultxp").GetComponent<GUIText>().text = PlayerPrefs.GetInt("ThrowXP_avantfight") + i + "/50";
			else if (int.Parse(resultat_throw[0]) < 400) GameObject.Find("Throw_Resultxp").GetComponent<GUIText>().text = PlayerPrefs.GetInt("ThrowXP_avantfight") + i + "/400";
			
			// The pause and the switch to the next cap depend on an exact text match, so they
			// happen only when the count lands exactly on 10 or 50.
			if (GameObject.Find("Throw_Resultxp").GetComponent<GUIText>().text == "10/10") {
				yield return new WaitForSeconds(1.5f);
				GameObject.Find("Throw_Resultxp").GetComponent<GUIText>().text = PlayerPrefs.GetInt("ThrowXP_avantfight") + i + "/50";
			}
			else if (GameObject.Find("Throw_Resultxp").GetComponent<GUIText>().text == "50/50") {
				yield return new WaitForSeconds(1.5f);
				GameObject.Find("Throw_Resultxp").GetComponent<GUIText>().text = PlayerPrefs.GetInt("ThrowXP_avantfight") + i + "/400";
			}
			
			yield return new WaitForSeconds(0.2f);
		}
		
		// A gag unlocks only if the track was under 10 before the fight and is at 10 or more now.
		if (PlayerPrefs.GetInt("ThrowXP_avantfight") < 10 && PlayerPrefs.GetInt("ThrowXP") >= 10) {
			yield return new WaitForSeconds(1.5f);

			// Both track rows are hidden for the 3-second message and shown again afterwards.
			GameObject.Find("Throw_GUIText").GetComponent<GUIText>().enabled = false;
			GameObject.Find("Plus_Throw").GetComponent<GUIText>().enabled = false;
			GameObject.Find("Throw_Resultxp").GetComponent<GUIText>().enabled = false;
			GameObject.Find("Squirt_GUIText").GetComponent<GUIText>().enabled = false;
			GameObject.Find("Plus_Squirt").GetComponent<GUIText>().enabled = false;
			GameObject.Find("Squirt_Resultxp").GetComponent<GUIText>().enabled = false;

			GameObject.Find("NewGag").GetComponent<GUIText>().enabled = true;
			GameObject.Find("NewGag").GetComponent<GUIText>().text = "Congratulations! You have unlocked a new gag!\n\n\n\nFruit pie slice";

			yield return new WaitForSeconds(3f);
			
			GameObject.Find("Throw_GUIText").GetComponent<GUIText>().enabled = true;
			GameObject.Find("Plus_Throw").GetComponent<GUIText>().enabled = true;
			GameObject.Find("Throw_Resultxp").GetComponent<GUIText>().enabled = true;

			GameObject.Find("Squirt_GUIText").GetComponent<GUIText>().enabled = true;
			GameObject.Find("Plus_Squirt").GetComponent<GUIText>().enabled = true;
			GameObject.Find("Squirt_Resultxp").GetComponent<GUIText>().enabled = true;
			GameObject.Find("NewGag").GetComponent<GUIText>().enabled = false;
		}

		// Same count-up as for Throw, run only after the Throw animation and any Throw unlock
		// message have finished.
		for (int i = 0; i <= PlayerPrefs.GetInt("SquirtXP") - PlayerPrefs.GetInt("SquirtXP_avantfight"); i++) {
			GameObject.Find("Plus_Squirt").GetComponent<GUIText>().text = "+" + i;

			yield return new WaitForSeconds(0.2f);
		}
		
		// Same cap logic as the Throw loop, read from and written to the Squirt label.
		for (int i = 0; i <= PlayerPrefs.GetInt("SquirtXP") - PlayerPrefs.GetInt("SquirtXP_avantfight"); i++) {
			string[] resultat_squirt = GameObject.Find("Squirt_Resultxp").GetComponent<GUIText>().text.Split('/');

			if (int.Parse(resultat_squirt[0]) < 10) GameObject.Find("Squirt_Resultxp").GetComponent<GUIText>().text = PlayerPrefs.GetInt("SquirtXP_avantfight") + i + "/10";
			else if (int.Parse(resultat_squirt[0]) < 50) GameObject.Find("Squirt_Resultxp").GetComponent<GUIText>().text = PlayerPrefs.GetInt("SquirtXP_avantfight") + i + "/50";
			else if (int.Parse(resultat_squirt[0]) < 400) GameObject.Find("Squirt_Resultxp").GetComponent<GUIText>().text = PlayerPrefs.GetInt("SquirtXP_avantfight") + i + "/400";
			
			if (GameObject.Find("Squirt_Resultxp").GetComponent<GUIText>().text == "10/10") {
				yield return new WaitForSeconds(1.5f);
				GameObject.Find("Squirt_Resultxp").GetComponent<GUIText>().text = PlayerPrefs.GetInt("SquirtXP_avantfight") + i + "/50";
			}
			else if (GameObject.Find("Squirt_Resultxp").GetComponent<GUIText>().text == "50/50") {
				yield return new WaitForSeconds(1.5f);
				GameObject.Find("Squirt_Resultxp").GetComponent<GUIText>().text = PlayerPrefs.GetInt("SquirtXP_avantfight") + i + "/400";
			}

			yield return new WaitForSeconds(0.2f);
		}

		// Uses the same under-10-before, 10-or-more-now test as Throw, so both tracks can show an
		// unlock message in turn after one fight.
		if (PlayerPrefs.GetInt("SquirtXP_avantfight") < 10 && PlayerPrefs.GetInt("SquirtXP") >= 10) {
			yield return new WaitForSeconds(1.5f);

			GameObject.Find("Throw_GUIText").GetComponent<GUIText>().enabled = false;
			GameObject.Find("Plus_Throw").GetComponent<GUIText>().enabled = false;
			GameObject.Find("Throw_Resultxp").GetComponent<GUIText>().enabled = false;
			GameObject.Find("Squirt_GUIText").GetComponent<GUIText>().enabled = false;
			GameObject.Find("Plus_Squirt").GetComponent<GUIText>().enabled = false;
			GameObject.Find("Squirt_Resultxp").GetComponent<GUIText>().enabled = false;

			GameObject.Find("NewGag").GetComponent<GUIText>().enabled = true;
			GameObject.Find("NewGag").GetComponent<GUIText>().text = "Congratulations! You have unlocked a new gag!\n\n\n\nSquirty duck";

			yield return new WaitForSeconds(3f);
			
			GameObject.Find("Throw_GUIText").GetComponent<GUIText>().enabled = true;
			GameObject.Find("Plus_Throw").GetComponent<GUIText>().enabled = true;
			GameObject.Find("Throw_Resultxp").GetComponent<GUIText>().enabled = true;

			GameObject.Find("Squirt_GUIText").GetComponent<GUIText>().enabled = true;
			GameObject.Find("Plus_Squirt").GetComponent<GUIText>().enabled = true;
			GameObject.Find("Squirt_Resultxp").GetComponent<GUIText>().enabled = true;
			GameObject.Find("NewGag").GetComponent<GUIText>().enabled = false;
		}
		
		// The task panel is shown only when the stored task progress differs from the value
		// recorded at the start of the fight.
		if (PlayerPrefs.GetInt("Défi1_infight") != PlayerPrefs.GetInt("Progression Défi1")) {
			yield return new WaitForSeconds(1.5f);

			// Unlike the unlock messages, these rows are not re-enabled in this method, so they
			// stay hidden when result_screen_end starts.
			GameObject.Find("Throw_GUIText").GetComponent<GUIText>().enabled = false;
			GameObject.Find("Throw_Resultxp").GetComponent<GUIText>().enabled = false;
			GameObject.Find("Plus_Throw").GetComponent<GUIText>().enabled = false;
			GameObject.Find("Squirt_GUIText").GetComponent<GUIText>().enabled = false;
			GameObject.Find("Squirt_Resultxp").GetComponent<GUIText>().enabled = false;
			GameObject.Find("Plus_Squirt").GetComponent<GUIText>().enabled = false;

			// ToonTask is enabled before the switch. A type with no matching case leaves it
			// visible with whatever text it already had.
			GameObject.Find("ToonTask").GetComponent<GUIText>().enabled = true;
			GameObject.Find("ToonTask_Drops").GetComponent<GUIText>().enabled = false;
			
			// Types 1 to 5 each pick a wording built from the goal, the cog name or the cog level.
			// Types 2 and 3 produce the same text.
			switch (PlayerPrefs.GetInt("Type Défi1")) {
				case 1:
					GameObject.Find("ToonTask").GetComponent<GUIText>().text = "Defeat " + PlayerPrefs.GetInt("Objectif Défi1") + " Cogs in Toontown Central: " + PlayerPrefs.GetInt("Défi1_infight") + " of " + PlayerPrefs.GetInt("Objectif Défi1") + " defeated";
					yield return new WaitForSeconds(1f);
					
					// Counts from the value at the start of the fight to the current one
					// inclusive, so the first step repeats the number just shown. If progress went
					// down, the loop does not run.
					for (int k = PlayerPrefs.GetInt("Défi1_infight"); k <= PlayerPrefs.GetInt("Progression Défi1"); k++) {
						GameObject.Find("ToonTask").GetComponent<GUIText>().text = "Defeat " + PlayerPrefs.GetInt("Objectif Défi1") + " Cogs in Toontown Central: " + k + " of " + PlayerPrefs.GetInt("Objectif Défi1") + " defeated";
						yield return new WaitForSeconds(0.2f);
					}
					break;
					
				case 2:
					GameObject.Find("ToonTask").GetComponent<GUIText>().text = "Defeat " + PlayerPrefs.GetInt("Objectif Défi1") + " " + PlayerPrefs.GetString("Type Cog Défi1") + "s in Toontown Central: " + PlayerPrefs.GetInt("Défi1_infight") + " of " + PlayerPrefs.GetInt("Objectif Défi1") + " defeated";
					yield return new WaitForSeconds(1f);
					
					// Same counting as case 1, with the cog name from "Type Cog Défi1" added to
					// the text.
					for (int k = PlayerPrefs.GetInt("Défi1_infight"); k <= PlayerPrefs.GetInt("Progression Défi1"); k++) {
						GameObject.Find("ToonTask").GetComponent<GUIText>().text = "Defeat " + PlayerPrefs.GetInt("Objectif Défi1") + " " + PlayerPrefs.GetString("Type Cog Défi1") + "s in Toontown Central: " + k + " of " + PlayerPrefs.GetInt("Objectif Défi1") + " defeated";
						yield return new WaitForSeconds(0.2f);
					}
					break;
					
				case 3:
					GameObject.Find("ToonTask").GetComponent<GUIText>().text = "Defeat " + PlayerPrefs.GetInt("Objectif Défi1") + " " + PlayerPrefs.GetString("Type Cog Défi1") + "s in Toontown Central: " + PlayerPrefs.GetInt("Défi1_infight") + " of " + PlayerPrefs.GetInt("Objectif Défi1") + " defeated";
					yield return new WaitForSeconds(1f);
					
					// Same counting as case 1, with the same wording as case 2.
					for (int k = PlayerPrefs.GetInt("Défi1_infight"); k <= PlayerPrefs.GetInt("Progression Défi1"); k++) {
						GameObject.Find("ToonTask").GetComponent<GUIText>().text = "Defeat " + PlayerPrefs.GetInt("Objectif Défi1") + " " + PlayerPrefs.GetString("Type Cog Défi1") + "s in Toontown Central: " + k + " of " + PlayerPrefs.GetInt("Objectif Défi1") + " defeated";
						yield return new WaitForSeconds(0.2f);
					}
					break;
					
				case 4:
					GameObject.Find("ToonTask").GetComponent<GUIText>().text = "Defeat " + PlayerPrefs.GetInt("Objectif Défi1") + " level " + PlayerPrefs.GetInt("Niveau Cog Défi1") + " or more, cogs in Toontown Central: " + PlayerPrefs.GetInt("Défi1_infight") + " of " + PlayerPrefs.GetInt("Objectif Défi1") + " defeated";
					yield return new WaitForSeconds(1f);
					
					// Same counting as case 1, worded with the minimum cog level from "Niveau Cog
					// Défi1".
					for (int k = PlayerPrefs.GetInt("Défi1_infight"); k <= PlayerPrefs.GetInt("Progression Défi1"); k++) {
						GameObject.Find("ToonTask").GetComponent<GUIText>().text = "Defeat " + PlayerPrefs.GetInt("Objectif Défi1") + " level " + PlayerPrefs.GetInt("Niveau Cog Défi1") + " or more, cogs in Toontown Central: " + k + " of " + PlayerPrefs.GetInt("Objectif Défi1") + " defeated";
						yield return new WaitForSeconds(0.2f);
					}
					break;
					
				case 5:
					GameObject.Find("ToonTask").GetComponent<GUIText>().text = "Defeat " + PlayerPrefs.GetInt("Objectif Défi1") + " " + PlayerPrefs.GetString("Type Cog Défi1") + "s level " + PlayerPrefs.GetInt("Niveau Cog Défi1") + " or more in Toontown Central: " + PlayerPrefs.GetInt("Défi1_infight") + " of " + PlayerPrefs.GetInt("Objectif Défi1") + " defeated";
					yield return new WaitForSeconds(1f);
					
					// Same counting as case 1, worded with both the cog name and the minimum
					// level.
					for (int k = PlayerPrefs.GetInt("Défi1_infight"); k <= PlayerPrefs.GetInt("Progression Défi1"); k++) {
						GameObject.Find("ToonTask").GetComponent<GUIText>().text = "Defeat " + PlayerPrefs.GetInt("Objectif Défi1") + " " + PlayerPrefs.GetString("Type Cog Défi1") + "s level " + PlayerPrefs.GetInt("Niveau Cog Défi1") + " or more in Toontown Central: " + k + " of " + PlayerPrefs.GetInt("Objectif Défi1") + " defeated";
						yield return new WaitForSeconds(0.2f);
					}
					break;
			}
		}
		
		// This check is separate from the progress check above. For type 6 with changed progress,
		// both blocks run: the first shows ToonTask unchanged because no case matches, then this
		// one follows.
		if (PlayerPrefs.GetInt("Type Défi1") == 6) {
			yield return new WaitForSeconds(1.5f);
			
			// These fields hide the same six track labels that the Find calls above reach by name.
			text_thr.enabled = false;
			text_thr_res.enabled = false;
			text_pl_thr.enabled = false;
			text_sq.enabled = false;
			text_sq_res.enabled = false;
			text_pl_sq.enabled = false;
			
			tts_d.enabled = true;

			// The two defi_PNJ values differing is what marks the trophy as recovered. Either way,
			// the label first shows the bare caption for 1.5 s.
			if (defi_PNJ_before != defi_PNJ) {

				tts_d.text = "Terry Tory trophy :";
				yield return new WaitForSeconds(1.5f);
				tts_d.text = "Terry Tory trophy : Recovered";
			}
			else {
				tts_d.text = "Terry Tory trophy :";
				yield return new WaitForSeconds(1.5f);
				tts_d.text = "Terry Tory trophy : Not recovered";
			}
		}

		// Runs after every branch above, whether or not any message was shown.
		StartCoroutine(result_screen_end());
	}
}
