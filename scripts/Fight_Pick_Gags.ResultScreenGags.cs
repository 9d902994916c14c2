/*
 * Plays the post-fight results as one timed coroutine. It counts up the Throw and Squirt gains,
 * then animates each XP counter through its limit tiers, and shows an unlock notice whenever a
 * track crosses 10. It then animates the task progress and hands off to result_screen_end. Every
 * value is re-read from PlayerPrefs at each use, and every label is looked up with GameObject.Find
 * on each access, so scene objects with these exact names must exist. Nothing runs unless the
 * method is started with StartCoroutine, and each step waits on the one before it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class Fight_Pick_Gags : MonoBehaviour
{
	/// <summary>
	/// Sections run strictly in sequence: Throw gain, Throw XP, Throw unlock, Squirt gain, Squirt
	/// XP, Squirt unlock, the task keyed by "Défi1", the type-6 trophy line, and finally the
	/// hand-off.
	/// </summary>
	public virtual IEnumerator result_screen_gags()
	{
		// Counts the "+N" label from 0 up to the Throw gain, one step every 0.2 s.
		int throwStep = 0;
		// The gain is ThrowXP minus ThrowXP_avantfight, and the test is <=, so it runs gain+1
		// times (a gain of 3 shows +0 to +3). A negative gain skips the loop.
		while (throwStep <= PlayerPrefs.GetInt("ThrowXP") - PlayerPrefs.GetInt("ThrowXP_avantfight"))
		{
			((GUIText)GameObject.Find("Plus_Throw").GetComponent(typeof(GUIText))).text = RuntimeServices.op_Addition("+", throwStep);
			yield return new WaitForSeconds(0.2f);
			throwStep++;
		}
		// Second pass over the same gain, this time rewriting the "current/limit" XP label.
		int throwXpStep = 0;
		while (throwXpStep <= PlayerPrefs.GetInt("ThrowXP") - PlayerPrefs.GetInt("ThrowXP_avantfight"))
		{
			// The tier is picked from the number currently shown before the slash, so the limit
			// lags one step behind the value being written. The exact "10/10" and "50/50" checks
			// below move the label to the next tier.
			string[] throwParts = ((GUIText)GameObject.Find("Throw_Resultxp").GetComponent(typeof(GUIText))).text.Split("/"[0]);
			// Trace from a label showing "8/10" with a gain of 4. Step 0 gives "8/10" and step 1
			// gives "9/10". Step 2 reads 9, writes "10/10", pauses, then becomes "10/50". Steps 3
			// and 4 give "11/50" and "12/50". If the shown number is 400 or more, no branch
			// matches and the text is left as it was.
			if (UnityBuiltins.parseInt(throwParts[0]) < 10)
			{
				((GUIText)GameObject.Find("Throw_Resultxp").GetComponent(typeof(GUIText))).text = RuntimeServices.op_Addition(PlayerPrefs.GetInt("ThrowXP_avantfight") + throwXpStep, "/10");
			}
			else if (UnityBuiltins.parseInt(throwParts[0]) < 50)
			{
				((GUIText)GameObject.Find("Throw_Resultxp").GetComponent(typeof(GUIText))).text = RuntimeServices.op_Addition(PlayerPrefs.GetInt("ThrowXP_avantfight") + throwXpStep, "/50");
			}
			else if (UnityBuiltins.parseInt(throwParts[0]) < 400)
			{
				((GUIText)GameObject.Find("Throw_Resultxp").GetComponent(typeof(GUIText))).text = RuntimeServices.op_Addition(PlayerPrefs.GetInt("ThrowXP_avantfight") + throwXpStep, "/400");
			}
			// Holds the full "10/10" on screen for 1.5 s before rewriting the same value against
			// the next limit, 50.
			if (((GUIText)GameObject.Find("Throw_Resultxp").GetComponent(typeof(GUIText))).text == "10/10")
			{
				yield return new WaitForSeconds(1.5f);
				((GUIText)GameObject.Find("Throw_Resultxp").GetComponent(typeof(GUIText))).text = RuntimeServices.op_Addition(PlayerPrefs.GetInt("ThrowXP_avantfight") + throwXpStep, "/50");
			}
			else if (((GUIText)GameObject.Find("Throw_Resultxp").GetComponent(typeof(GUIText))).text == "50/50")
			{
				yield return new WaitForSeconds(1.5f);
				((GUIText)GameObject.Find("Throw_Resultxp").GetComponent(typeof(GUIText))).text = RuntimeServices.op_Addition(PlayerPrefs.GetInt("ThrowXP_avantfight") + throwXpStep, "/400");
			}
			// This pause paces every step, including the ones that already paused at a tier
			// boundary.
			yield return new WaitForSeconds(0.2f);
			throwXpStep++;
		}
		// The unlock notice appears only when this fight moved Throw XP from below 10 to 10 or
		// more. A track that was already at 10 before the fight never shows it again.
		if (PlayerPrefs.GetInt("ThrowXP_avantfight") < 10 && PlayerPrefs.GetInt("ThrowXP") >= 10)
		{
			// Hides all six Throw and Squirt labels, shows NewGag for 3 s, then restores them. The
			// restore list must match the hide list, or labels stay hidden for the rest of the
			// sequence.
			yield return new WaitForSeconds(1.5f);
			((GUIText)GameObject.Find("Throw_GUIText").GetComponent(typeof(GUIText))).enabled = false;
			((GUIText)GameObject.Find("Plus_Throw").GetComponent(typeof(GUIText))).enabled = false;
			((GUIText)GameObject.Find("Throw_Resultxp").GetComponent(typeof(GUIText))).enabled = false;
			((GUIText)GameObject.Find("Squirt_GUIText").GetComponent(typeof(GUIText))).enabled = false;
			((GUIText)GameObject.Find("Plus_Squirt").GetComponent(typeof(GUIText))).enabled = false;
			((GUIText)GameObject.Find("Squirt_Resultxp").GetComponent(typeof(GUIText))).enabled = false;
			((GUIText)GameObject.Find("NewGag").GetComponent(typeof(GUIText))).enabled = true;
			((GUIText)GameObject.Find("NewGag").GetComponent(typeof(GUIText))).text = "Congratulations! You have unlocked a new gag!\n\n\n\nFruit pie slice";
			yield return new WaitForSeconds(3f);
			((GUIText)GameObject.Find("Throw_GUIText").GetComponent(typeof(GUIText))).enabled = true;
			((GUIText)GameObject.Find("Plus_Throw").GetComponent(typeof(GUIText))).enabled = true;
			((GUIText)GameObject.Find("Throw_Resultxp").GetComponent(typeof(GUIText))).enabled = true;
			((GUIText)GameObject.Find("Squirt_GUIText").GetComponent(typeof(GUIText))).enabled = true;
			((GUIText)GameObject.Find("Plus_Squirt").GetComponent(typeof(GUIText))).enabled = true;
			((GUIText)GameObject.Find("Squirt_Resultxp").GetComponent(typeof(GUIText))).enabled = true;
			((GUIText)GameObject.Find("NewGag").GetComponent(typeof(GUIText))).enabled = false;
		}
		// Same two-pass animation as Throw, using SquirtXP, SquirtXP_avantfight and the Squirt
		// labels.
		int squirtStep = 0;
		while (squirtStep <= PlayerPrefs.GetInt("SquirtXP") - PlayerPrefs.GetInt("SquirtXP_avantfight"))
		{
			((GUIText)GameObject.Find("Plus_Squirt").GetComponent(typeof(GUIText))).text = RuntimeServices.op_Addition("+", squirtStep);
			yield return new WaitForSeconds(0.2f);
			squirtStep++;
		}
		int squirtXpStep = 0;
		// The tier logic matches the Throw pass, so the traced example above applies unchanged
		// with the Squirt keys.
		while (squirtXpStep <= PlayerPrefs.GetInt("SquirtXP") - PlayerPrefs.GetInt("SquirtXP_avantfight"))
		{
			string[] squirtParts = ((GUIText)GameObject.Find("Squirt_Resultxp").GetComponent(typeof(GUIText))).text.Split("/"[0]);
			if (UnityBuiltins.parseInt(squirtParts[0]) < 10)
			{
				((GUIText)GameObject.Find("Squirt_Resultxp").GetComponent(typeof(GUIText))).text = RuntimeServices.op_Addition(PlayerPrefs.GetInt("SquirtXP_avantfight") + squirtXpStep, "/10");
			}
			else if (UnityBuiltins.parseInt(squirtParts[0]) < 50)
			{
				((GUIText)GameObject.Find("Squirt_Resultxp").GetComponent(typeof(GUIText))).text = RuntimeServices.op_Addition(PlayerPrefs.GetInt("SquirtXP_avantfight") + squirtXpStep, "/50");
			}
			else if (UnityBuiltins.parseInt(squirtParts[0]) < 400)
			{
				((GUIText)GameObject.Find("Squirt_Resultxp").GetComponent(typeof(GUIText))).text = RuntimeServices.op_Addition(PlayerPrefs.GetInt("SquirtXP_avantfight") + squirtXpStep, "/400");
			}
			// At a tier boundary the value is held for 1.5 s, then shown again against the next
			// limit.
			if (((GUIText)GameObject.Find("Squirt_Resultxp").GetComponent(typeof(GUIText))).text == "10/10")
			{
				yield return new WaitForSeconds(1.5f);
				((GUIText)GameObject.Find("Squirt_Resultxp").GetComponent(typeof(GUIText))).text = RuntimeServices.op_Addition(PlayerPrefs.GetInt("SquirtXP_avantfight") + squirtXpStep, "/50");
			}
			else if (((GUIText)GameObject.Find("Squirt_Resultxp").GetComponent(typeof(GUIText))).text == "50/50")
			{
				yield return new WaitForSeconds(1.5f);
				((GUIText)GameObject.Find("Squirt_Resultxp").GetComponent(typeof(GUIText))).text = RuntimeServices.op_Addition(PlayerPrefs.GetInt("SquirtXP_avantfight") + squirtXpStep, "/400");
			}
			yield return new WaitForSeconds(0.2f);
			squirtXpStep++;
		}
		// Same threshold test as Throw: only a crossing of 10 during this fight triggers the
		// Squirt unlock notice.
		if (PlayerPrefs.GetInt("SquirtXP_avantfight") < 10 && PlayerPrefs.GetInt("SquirtXP") >= 10)
		{
			yield return new WaitForSeconds(1.5f);
			((GUIText)GameObject.Find("Throw_GUIText").GetComponent(typeof(GUIText))).enabled = false;
			((GUIText)GameObject.Find("Plus_Throw").GetComponent(typeof(GUIText))).enabled = false;
			((GUIText)GameObject.Find("Throw_Resultxp").GetComponent(typeof(GUIText))).enabled = false;
			((GUIText)GameObject.Find("Squirt_GUIText").GetComponent(typeof(GUIText))).enabled = false;
			((GUIText)GameObject.Find("Plus_Squirt").GetComponent(typeof(GUIText))).enabled = false;
			((GUIText)GameObject.Find("Squirt_Resultxp").GetComponent(typeof(GUIText))).enabled = false;
			((GUIText)GameObject.Find("NewGag").GetComponent(typeof(GUIText))).enabled = true;
			((GUIText)GameObject.Find("NewGag").GetComponent(typeof(GUIText))).text = "Congratulations! You have unlocked a new gag!\n\n\n\nSquirty duck";
			yield return new WaitForSeconds(3f);
			((GUIText)GameObject.Find("Throw_GUIText").GetComponent(typeof(GUIText))).enabled = true;
			((GUIText)GameObject.Find("Plus_Throw").GetComponent(typeof(GUIText))).enabled = true;
			((GUIText)GameObject.Find("Throw_Resultxp").GetComponent(typeof(GUIText))).enabled = true;
			((GUIText)GameObject.Find("Squirt_GUIText").GetComponent(typeof(GUIText))).enabled = true;
			((GUIText)GameObject.Find("Plus_Squirt").GetComponent(typeof(GUIText))).enabled = true;
			((GUIText)GameObject.Find("Squirt_Resultxp").GetComponent(typeof(GUIText))).enabled = true;
			((GUIText)GameObject.Find("NewGag").GetComponent(typeof(GUIText))).enabled = false;
		}
		// Runs only if the progress stored in "Progression Défi1" differs from the value in
		// "Défi1_infight". Unlike the unlock notices, the six XP labels hidden here are not shown
		// again later in this method.
		if (PlayerPrefs.GetInt("Défi1_infight") != PlayerPrefs.GetInt("Progression Défi1"))
		{
			// Swaps the XP labels for the ToonTask label and keeps ToonTask_Drops hidden.
			yield return new WaitForSeconds(1.5f);
			((GUIText)GameObject.Find("Throw_GUIText").GetComponent(typeof(GUIText))).enabled = false;
			((GUIText)GameObject.Find("Throw_Resultxp").GetComponent(typeof(GUIText))).enabled = false;
			((GUIText)GameObject.Find("Plus_Throw").GetComponent(typeof(GUIText))).enabled = false;
			((GUIText)GameObject.Find("Squirt_GUIText").GetComponent(typeof(GUIText))).enabled = false;
			((GUIText)GameObject.Find("Squirt_Resultxp").GetComponent(typeof(GUIText))).enabled = false;
			((GUIText)GameObject.Find("Plus_Squirt").GetComponent(typeof(GUIText))).enabled = false;
			((GUIText)GameObject.Find("ToonTask").GetComponent(typeof(GUIText))).enabled = true;
			((GUIText)GameObject.Find("ToonTask_Drops").GetComponent(typeof(GUIText))).enabled = false;
			// The message template is picked by "Type Défi1". A value outside 1 to 5 leaves
			// ToonTask enabled with whatever text it already had.
			int taskType = PlayerPrefs.GetInt("Type Défi1");
			// Type 1 counts any defeated Cog. Types 2 and 3 build the same text using the "Type
			// Cog Défi1" string. Type 4 adds a minimum level, and type 5 adds both a Cog type and
			// a level.
			if (taskType == 1)
			{
				((GUIText)GameObject.Find("ToonTask").GetComponent(typeof(GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", PlayerPrefs.GetInt("Objectif Défi1")), " Cogs in Toontown Central: "), PlayerPrefs.GetInt("Défi1_infight")), " of "), PlayerPrefs.GetInt("Objectif Défi1")), " defeated");
				// Shows the starting count for 1 s before the count-up begins.
				yield return new WaitForSeconds(1f);
				// Counts from the in-fight value up to the stored progression, inclusive. Starting
				// at 2 with progression 4 shows 2, 3 and 4 of the objective, 0.2 s apart. If the
				// progression is below the start, the loop does not run.
				int i = PlayerPrefs.GetInt("Défi1_infight");
				while (i <= PlayerPrefs.GetInt("Progression Défi1"))
				{
					((GUIText)GameObject.Find("ToonTask").GetComponent(typeof(GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", PlayerPrefs.GetInt("Objectif Défi1")), " Cogs in Toontown Central: "), i), " of "), PlayerPrefs.GetInt("Objectif Défi1")), " defeated");
					yield return new WaitForSeconds(0.2f);
					i++;
				}
			}
			else if (taskType == 2)
			{
				((GUIText)GameObject.Find("ToonTask").GetComponent(typeof(GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", PlayerPrefs.GetInt("Objectif Défi1")), " "), PlayerPrefs.GetString("Type Cog Défi1")), "s in Toontown Central: "), PlayerPrefs.GetInt("Défi1_infight")), " of "), PlayerPrefs.GetInt("Objectif Défi1")), " defeated");
				// Same 1 s hold and inclusive count-up as type 1, with the Cog-type wording.
				yield return new WaitForSeconds(1f);
				int j = PlayerPrefs.GetInt("Défi1_infight");
				while (j <= PlayerPrefs.GetInt("Progression Défi1"))
				{
					((GUIText)GameObject.Find("ToonTask").GetComponent(typeof(GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", PlayerPrefs.GetInt("Objectif Défi1")), " "), PlayerPrefs.GetString("Type Cog Défi1")), "s in Toontown Central: "), j), " of "), PlayerPrefs.GetInt("Objectif Défi1")), " defeated");
					yield return new WaitForSeconds(0.2f);
					j++;
				}
			}
			else if (taskType == 3)
			{
				((GUIText)GameObject.Find("ToonTask").GetComponent(typeof(GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", PlayerPrefs.GetInt("Objectif Défi1")), " "), PlayerPrefs.GetString("Type Cog Défi1")), "s in Toontown Central: "), PlayerPrefs.GetInt("Défi1_infight")), " of "), PlayerPrefs.GetInt("Objectif Défi1")), " defeated");
				// Identical to the type 2 branch, both in its text and in its timing.
				yield return new WaitForSeconds(1f);
				int k = PlayerPrefs.GetInt("Défi1_infight");
				while (k <= PlayerPrefs.GetInt("Progression Défi1"))
				{
					((GUIText)GameObject.Find("ToonTask").GetComponent(typeof(GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", PlayerPrefs.GetInt("Objectif Défi1")), " "), PlayerPrefs.GetString("Type Cog Défi1")), "s in Toontown Central: "), k), " of "), PlayerPrefs.GetInt("Objectif Défi1")), " defeated");
					yield return new WaitForSeconds(0.2f);
					k++;
				}
			}
			else if (taskType == 4)
			{
				((GUIText)GameObject.Find("ToonTask").GetComponent(typeof(GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", PlayerPrefs.GetInt("Objectif Défi1")), " level "), PlayerPrefs.GetInt("Niveau Cog Défi1")), " or more, cogs in Toontown Central: "), PlayerPrefs.GetInt("Défi1_infight")), " of "), PlayerPrefs.GetInt("Objectif Défi1")), " defeated");
				// The level shown comes from "Niveau Cog Défi1" and is re-read on every iteration,
				// like the other keys.
				yield return new WaitForSeconds(1f);
				int l = PlayerPrefs.GetInt("Défi1_infight");
				while (l <= PlayerPrefs.GetInt("Progression Défi1"))
				{
					((GUIText)GameObject.Find("ToonTask").GetComponent(typeof(GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", PlayerPrefs.GetInt("Objectif Défi1")), " level "), PlayerPrefs.GetInt("Niveau Cog Défi1")), " or more, cogs in Toontown Central: "), l), " of "), PlayerPrefs.GetInt("Objectif Défi1")), " defeated");
					yield return new WaitForSeconds(0.2f);
					l++;
				}
			}
			else if (taskType == 5)
			{
				((GUIText)GameObject.Find("ToonTask").GetComponent(typeof(GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", PlayerPrefs.GetInt("Objectif Défi1")), " "), PlayerPrefs.GetString("Type Cog Défi1")), "s level "), PlayerPrefs.GetInt("Niveau Cog Défi1")), " or more in Toontown Central: "), PlayerPrefs.GetInt("Défi1_infight")), " of "), PlayerPrefs.GetInt("Objectif Défi1")), " defeated");
				// Type 5 combines the Cog-type string and the minimum level in one line, then
				// counts up the same way.
				yield return new WaitForSeconds(1f);
				int m = PlayerPrefs.GetInt("Défi1_infight");
				while (m <= PlayerPrefs.GetInt("Progression Défi1"))
				{
					((GUIText)GameObject.Find("ToonTask").GetComponent(typeof(GUIText))).text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition("Defeat ", PlayerPrefs.GetInt("Objectif Défi1")), " "), PlayerPrefs.GetString("Type Cog Défi1")), "s level "), PlayerPrefs.GetInt("Niveau Cog Défi1")), " or more in Toontown Central: "), m), " of "), PlayerPrefs.GetInt("Objectif Défi1")), " defeated");
					yield return new WaitForSeconds(0.2f);
					m++;
				}
			}
		}
		// Checked separately from the block above, so it runs even when the two progression values
		// are equal. It uses the field references rather than GameObject.Find.
		if (PlayerPrefs.GetInt("Type Défi1") == 6)
		{
			yield return new WaitForSeconds(1.5f);
			// Hides the XP labels through the fields, then shows tts_d. These labels are also not
			// re-enabled before the hand-off.
			text_thr.enabled = false;
			text_thr_res.enabled = false;
			text_pl_thr.enabled = false;
			text_sq.enabled = false;
			text_sq_res.enabled = false;
			text_pl_sq.enabled = false;
			tts_d.enabled = true;
			// The outcome line depends only on whether defi_PNJ_before differs from defi_PNJ. Both
			// branches show the bare label first, pause 1.5 s, and then append the result.
			if (defi_PNJ_before != defi_PNJ)
			{
				tts_d.text = "Terry Tory trophy :";
				yield return new WaitForSeconds(1.5f);
				tts_d.text = "Terry Tory trophy : Recovered";
			}
			else
			{
				// The layout and timing match the branch above, so that only the final word
				// differs.
				tts_d.text = "Terry Tory trophy :";
				yield return new WaitForSeconds(1.5f);
				tts_d.text = "Terry Tory trophy : Not recovered";
			}
		}
		// Starts result_screen_end as a new coroutine on this component and lets this one finish.
		// It is reached only after every earlier wait has elapsed.
		StartCoroutine(result_screen_end());
	}
}
