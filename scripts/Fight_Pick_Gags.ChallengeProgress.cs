/*
 * Advances the saved progress of challenge slot 1 after a cog is dealt with, keeping every count
 * in PlayerPrefs. defitoon maps the slot id "cog1" to "cog4" onto the cog object tagged "Active
 * Cog" to "Active Cog4". It then compares that cog's CogHP type, name or level with the challenge
 * settings picked by "Type Défi1". Each branch bumps the shared counter fields defi or defi_PNJ
 * and writes them back, so those fields must hold the saved progress before the call.
 */
using UnityEngine;

public partial class Fight_Pick_Gags : MonoBehaviour {

	/// <summary>
	/// Any cog_nb other than the four ids matches no branch and writes nothing. Types 2 to 6 call
	/// FindWithTag and then GetComponent on the result, so a GameObject with the matching tag and a
	/// CogHP must exist or the call throws. Type 1 reads no cog.
	/// </summary>
	public virtual void defitoon (string cog_nb) {
		// Slot "cog1" reads the cog tagged "Active Cog". A missing "Type Défi1" key reads as 0,
		// which matches no type, yet the closing write still stores defi.
		if (cog_nb == "cog1") {
			// TMTP AND TOTP DEFI
			if(PlayerPrefs.GetInt("Type Défi1") == 1){
				// The empty branch stops counting once progress equals the objective: with
				// Objectif 10 and Progression 9, defi goes from 9 to 10 and is saved, and the next
				// call adds nothing. The test is equality, so a stored progress already above the
				// objective keeps rising.
				if(PlayerPrefs.GetInt("Progression Défi1")==PlayerPrefs.GetInt("Objectif Défi1")){}
				else
					defi++;
			}
			// TMXC AND TOXC DEFI
			if(PlayerPrefs.GetInt("Type Défi1") == 2){
				// Type 2 counts only cogs whose cog_type equals the string saved under "Type Cog
				// Défi1".
				if(PlayerPrefs.GetString("Type Cog Défi1") == GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_type)
				{
					if(PlayerPrefs.GetInt("Progression Défi1")==PlayerPrefs.GetInt("Objectif Défi1")){}
					else
						defi++;
				}
			}
			// TMCN AND TOCN DEFI
			if(PlayerPrefs.GetInt("Type Défi1") == 3){
				// Type 3 compares the same "Type Cog Défi1" key, but against cog_name instead of
				// cog_type.
				if(PlayerPrefs.GetString("Type Cog Défi1") == GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_name)
				{
					if(PlayerPrefs.GetInt("Progression Défi1")==PlayerPrefs.GetInt("Objectif Défi1")){}
					else
                        defi++;
				}
			}
			// TMCLX AND TOCLX DEFI
			if(PlayerPrefs.GetInt("Type Défi1") == 4){
				// Type 4 counts any cog at or above the saved level: with "Niveau Cog Défi1" 5, a
				// level 5 or 7 cog counts and a level 4 cog does not.
				if(PlayerPrefs.GetInt("Niveau Cog Défi1") <= GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_level)
				{
					if(PlayerPrefs.GetInt("Progression Défi1")==PlayerPrefs.GetInt("Objectif Défi1")){}
					else
						defi++;
				}
			}
			// TMXC_CLX AND TOXC_CLX DEFI
			if(PlayerPrefs.GetInt("Type Défi1") == 5){
				// The braces belong to the inner level test, so type 5 counts only when both the
				// type and the minimum level match.
				if(PlayerPrefs.GetString("Type Cog Défi1") == GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_type)
					if(PlayerPrefs.GetInt("Niveau Cog Défi1") <= GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_level)
				{
					if(PlayerPrefs.GetInt("Progression Défi1")==PlayerPrefs.GetInt("Objectif Défi1")){}
					else
                        defi++;
				}
			}
            // PNJS
            if (PlayerPrefs.GetInt("Type Défi1") == 6){
				// Type 6 keeps its own counter, defi_PNJ, under separate "PNJ Défi1" keys. A cog
				// below "PNJ Défi1 Level" adds nothing, but the current defi_PNJ is still written
				// back.
				if(PlayerPrefs.GetInt("PNJ Défi1 Level") <= GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_level)
				{
					print("cog level valide");
					// An empty or missing "PNJ Défi1 Type" means any cog family is accepted, so
					// the else branch skips the cog_type test.
					if(PlayerPrefs.GetString("PNJ Défi1 Type") != string.Empty)
					{							
						print("cog famille a trouver");
						if(PlayerPrefs.GetString("PNJ Défi1 Type") == GameObject.FindWithTag("Active Cog").GetComponent<CogHP>().cog_type )
						{									
							print("cog famille valide");
							// A guaranteed step needs a positive "PNJ Défi1 Nombre" and progress
							// below "PNJ Défi1 Objectif". The guard reads the saved progress key,
							// not defi_PNJ, so the two must agree.
							if(PlayerPrefs.GetInt("PNJ Défi1 Nombre")>0 && PlayerPrefs.GetInt("PNJ Défi1 Progression")< PlayerPrefs.GetInt("PNJ Défi1 Objectif"))
						        defi_PNJ++;	
							else
							{
								print("test_drop");
								// The integer Random.Range excludes its upper bound and returns 0
								// or 1, so this fallback adds one step half the time. The
								// objective does not cap this path.
								int drop_random = Random.Range (0, 2);
								if (drop_random == 1) {
									defi_PNJ++;
									print ("drop");
								}
							}
						}								
					}
					else
					{								
						// Same rule as the family-matched case, applied to any cog family when no
						// type is required.
						if(PlayerPrefs.GetInt("PNJ Défi1 Nombre")>0 && PlayerPrefs.GetInt("PNJ Défi1 Progression")< PlayerPrefs.GetInt("PNJ Défi1 Objectif"))
							defi_PNJ++;
						else
						{
							int drop_random = Random.Range (0, 2);
							if (drop_random == 1) {
								defi_PNJ++;
								print ("drop");
							}
						}
					}
				}
				
				// defi_PNJ replaces the saved PNJ progress whether or not it changed.
				PlayerPrefs.SetInt("PNJ Défi1 Progression",defi_PNJ);	
			}
			// Runs for every challenge type, including 6 and unmatched values, so "Progression
			// Défi1" always ends up equal to the field defi.
			PlayerPrefs.SetInt("Progression Défi1",defi);
		}
		
		// "cog2" repeats the "cog1" logic exactly, except every lookup uses the tag "Active Cog2".
		if (cog_nb == "cog2") {
			// TMTP AND TOTP DEFI
			if(PlayerPrefs.GetInt("Type Défi1") == 1){
				if(PlayerPrefs.GetInt("Progression Défi1")==PlayerPrefs.GetInt("Objectif Défi1")){}
				else
					defi++;
			}
			// TMXC AND TOXC DEFI
			if(PlayerPrefs.GetInt("Type Défi1") == 2){
				// As in slot 1, a cog_type match with "Type Cog Défi1" is needed before the
				// equality cap is checked.
				if(PlayerPrefs.GetString("Type Cog Défi1") == GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_type)
				{
					if(PlayerPrefs.GetInt("Progression Défi1")==PlayerPrefs.GetInt("Objectif Défi1")){}
					else
						defi++;
				}
			}
			// TMCN AND TOCN DEFI
			if(PlayerPrefs.GetInt("Type Défi1") == 3){
				if(PlayerPrefs.GetString("Type Cog Défi1") == GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_name)
				{
					if(PlayerPrefs.GetInt("Progression Défi1")==PlayerPrefs.GetInt("Objectif Défi1")){}
					else
						defi++;
				}
			}
			// TMCLX AND TOCLX DEFI
			if(PlayerPrefs.GetInt("Type Défi1") == 4){
				if(PlayerPrefs.GetInt("Niveau Cog Défi1") <= GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_level)
				{
					if(PlayerPrefs.GetInt("Progression Défi1")==PlayerPrefs.GetInt("Objectif Défi1")){}
					else
						defi++;
				}
			}
			// TMXC_CLX AND TOXC_CLX DEFI
			if(PlayerPrefs.GetInt("Type Défi1") == 5){
				if(PlayerPrefs.GetString("Type Cog Défi1") == GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_type)
					if(PlayerPrefs.GetInt("Niveau Cog Défi1") <= GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_level)
				{
					if(PlayerPrefs.GetInt("Progression Défi1")==PlayerPrefs.GetInt("Objectif Défi1")){}
					else
						defi++;
				}
			}
            // PNJS
            if (PlayerPrefs.GetInt("Type Défi1") == 6){
				// The PNJ level gate for slot 2 reads cog_level from the "Active Cog2" object.
				// Both the guaranteed and the coin-flip steps feed the same defi_PNJ.
				if(PlayerPrefs.GetInt("PNJ Défi1 Level") <= GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_level)
				{
					print("cog level valide");
					if(PlayerPrefs.GetString("PNJ Défi1 Type") != string.Empty)
					{							
						print("cog famille a trouver");
						if(PlayerPrefs.GetString("PNJ Défi1 Type") == GameObject.FindWithTag("Active Cog2").GetComponent<CogHP>().cog_type )
						{									
							print("cog famille valide");
							if(PlayerPrefs.GetInt("PNJ Défi1 Nombre")>0 && PlayerPrefs.GetInt("PNJ Défi1 Progression")< PlayerPrefs.GetInt("PNJ Défi1 Objectif"))
						        defi_PNJ++;	
							else
							{
								print("test_drop");
								int drop_random = Random.Range (0, 2);
								if (drop_random == 1) {
									defi_PNJ++;
									print ("drop");
								}
							}
						}								
					}
					else
					{								
						if(PlayerPrefs.GetInt("PNJ Défi1 Nombre")>0 && PlayerPrefs.GetInt("PNJ Défi1 Progression")< PlayerPrefs.GetInt("PNJ Défi1 Objectif"))
							defi_PNJ++;
						else
						{
							int drop_random = Random.Range (0, 2);
							if (drop_random == 1) {
								defi_PNJ++;
								print ("drop");
							}
						}
					}
				}
				
				// Written after every type 6 call for slot 2, even when the level gate failed.
				PlayerPrefs.SetInt("PNJ Défi1 Progression",defi_PNJ);	
			}
			// Saves defi for slot 2 for every type, just as slot 1 does.
			PlayerPrefs.SetInt("Progression Défi1",defi);
		}
		
		// "cog3" repeats the same checks against the object tagged "Active Cog3".
		if (cog_nb == "cog3") {
			// TMTP AND TOTP DEFI
			if(PlayerPrefs.GetInt("Type Défi1") == 1){
				if(PlayerPrefs.GetInt("Progression Défi1")==PlayerPrefs.GetInt("Objectif Défi1")){}
				else
					defi++;
			}
			// TMXC AND TOXC DEFI
			if(PlayerPrefs.GetInt("Type Défi1") == 2){
				if(PlayerPrefs.GetString("Type Cog Défi1") == GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_type)
				{
					if(PlayerPrefs.GetInt("Progression Défi1")==PlayerPrefs.GetInt("Objectif Défi1")){}
					else
						defi++;
				}
			}
			// TMCN AND TOCN DEFI
			if(PlayerPrefs.GetInt("Type Défi1") == 3){
				if(PlayerPrefs.GetString("Type Cog Défi1") == GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_name)
				{
					if(PlayerPrefs.GetInt("Progression Défi1")==PlayerPrefs.GetInt("Objectif Défi1")){}
					else
						defi++;
				}
			}
			// TMCLX AND TOCLX DEFI
			if(PlayerPrefs.GetInt("Type Défi1") == 4){
				if(PlayerPrefs.GetInt("Niveau Cog Défi1") <= GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_level)
				{
					if(PlayerPrefs.GetInt("Progression Défi1")==PlayerPrefs.GetInt("Objectif Défi1")){}
					else
						defi++;
				}
			}
			// TMXC_CLX AND TOXC_CLX DEFI
			if(PlayerPrefs.GetInt("Type Défi1") == 5){
				// As in the other slots, both the type and the minimum level must match for type 5
				// to count.
				if(PlayerPrefs.GetString("Type Cog Défi1") == GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_type)
					if(PlayerPrefs.GetInt("Niveau Cog Défi1") <= GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_level)
				{
					if(PlayerPrefs.GetInt("Progression Défi1")==PlayerPrefs.GetInt("Objectif Défi1")){}
					else
						defi++;
				}
			}
            // PNJS
            if (PlayerPrefs.GetInt("Type Défi1") == 6){
				if(PlayerPrefs.GetInt("PNJ Défi1 Level") <= GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_level)
				{
					print("cog level valide");
					if(PlayerPrefs.GetString("PNJ Défi1 Type") != string.Empty)
					{							
						print("cog famille a trouver");
						if(PlayerPrefs.GetString("PNJ Défi1 Type") == GameObject.FindWithTag("Active Cog3").GetComponent<CogHP>().cog_type )
						{									
							print("cog famille valide");
							if(PlayerPrefs.GetInt("PNJ Défi1 Nombre")>0 && PlayerPrefs.GetInt("PNJ Défi1 Progression")< PlayerPrefs.GetInt("PNJ Défi1 Objectif"))
						        defi_PNJ++;	
							else
							{
								print("test_drop");
								// A fallback step succeeds in about half of the calls that reach
								// it.
								int drop_random = Random.Range (0, 2);
								if (drop_random == 1) {
									defi_PNJ++;
									print ("drop");
								}
							}
						}								
					}
					else
					{								
						if(PlayerPrefs.GetInt("PNJ Défi1 Nombre")>0 && PlayerPrefs.GetInt("PNJ Défi1 Progression")< PlayerPrefs.GetInt("PNJ Défi1 Objectif"))
							defi_PNJ++;
						else
						{
							int drop_random = Random.Range (0, 2);
							if (drop_random == 1) {
								defi_PNJ++;
								print ("drop");
							}
						}
					}
				}
				
				// Saves the PNJ counter for slot 3 whether or not it changed.
				PlayerPrefs.SetInt("PNJ Défi1 Progression",defi_PNJ);	
			}
			PlayerPrefs.SetInt("Progression Défi1",defi);
		}
		
		// "cog4" repeats the same checks against the object tagged "Active Cog4". Because the ids
		// are compared with separate ifs, exactly one of the four blocks runs per call.
		if (cog_nb == "cog4") {
			// TMTP AND TOTP DEFI
			if(PlayerPrefs.GetInt("Type Défi1") == 1){
				if(PlayerPrefs.GetInt("Progression Défi1")==PlayerPrefs.GetInt("Objectif Défi1")){}
				else
					defi++;
			}
			// TMXC AND TOXC DEFI
			if(PlayerPrefs.GetInt("Type Défi1") == 2){
				if(PlayerPrefs.GetString("Type Cog Défi1") == GameObject.FindWithTag("Active Cog4").GetComponent<CogHP>().cog_type)
				{
					if(PlayerPrefs.GetInt("Progression Défi1")==PlayerPrefs.GetInt("Objectif Défi1")){}
					else
						defi++;
				}
			}
			// TMCN AND TOCN DEFI
			if(PlayerPrefs.GetInt("Type Défi1") == 3){
				if(PlayerPrefs.GetString("Type Cog Défi1") == GameObject.FindWithTag("Active Cog4").GetComponent<CogHP>().cog_name)
				{
					if(PlayerPrefs.GetInt("Progression Défi1")==PlayerPrefs.GetInt("Objectif Défi1")){}
					else
						defi++;
				}
			}
			// TMCLX AND TOCLX DEFI
			if(PlayerPrefs.GetInt("Type Défi1") == 4){
				// Type 4 for slot 4 uses the same at-or-above rule on "Niveau Cog Défi1".
				if(PlayerPrefs.GetInt("Niveau Cog Défi1") <= GameObject.FindWithTag("Active Cog4").GetComponent<CogHP>().cog_level)
				{
					if(PlayerPrefs.GetInt("Progression Défi1")==PlayerPrefs.GetInt("Objectif Défi1")){}
					else
						defi++;
				}
			}
			// TMXC_CLX AND TOXC_CLX DEFI
			if(PlayerPrefs.GetInt("Type Défi1") == 5){
				if(PlayerPrefs.GetString("Type Cog Défi1") == GameObject.FindWithTag("Active Cog4").GetComponent<CogHP>().cog_type)
					if(PlayerPrefs.GetInt("Niveau Cog Défi1") <= GameObject.FindWithTag("Active Cog4").GetComponent<CogHP>().cog_level)
				{
					if(PlayerPrefs.GetInt("Progression Défi1")==PlayerPrefs.GetInt("Objectif Défi1")){}
					else
						defi++;
				}
			}
            // PNJS
            if (PlayerPrefs.GetInt("Type Défi1") == 6){
				if(PlayerPrefs.GetInt("PNJ Défi1 Level") <= GameObject.FindWithTag("Active Cog4").GetComponent<CogHP>().cog_level)
				{
					print("cog level valide");
					if(PlayerPrefs.GetString("PNJ Défi1 Type") != string.Empty)
					{							
						print("cog famille a trouver");
						if(PlayerPrefs.GetString("PNJ Défi1 Type") == GameObject.FindWithTag("Active Cog4").GetComponent<CogHP>().cog_type )
						{									
							print("cog famille valide");
							if(PlayerPrefs.GetInt("PNJ Défi1 Nombre")>0 && PlayerPrefs.GetInt("PNJ Défi1 Progression")< PlayerPrefs.GetInt("PNJ Défi1 Objectif"))
						        defi_PNJ++;	
							else
							{
								print("test_drop");
								int drop_random = Random.Range (0, 2);
								if (drop_random == 1) {
									defi_PNJ++;
									print ("drop");
								}
							}
						}								
					}
					else
					{								
						// With no family required, slot 4 applies the same guaranteed-then-random
						// rule to any cog that passed the level gate.
						if(PlayerPrefs.GetInt("PNJ Défi1 Nombre")>0 && PlayerPrefs.GetInt("PNJ Défi1 Progression")< PlayerPrefs.GetInt("PNJ Défi1 Objectif"))
							defi_PNJ++;
						else
						{
							int drop_random = Random.Range (0, 2);
							if (drop_random == 1) {
								defi_PNJ++;
								print ("drop");
							}
						}
					}
				}
				
				PlayerPrefs.SetInt("PNJ Défi1 Progression",defi_PNJ);	
			}
			// Closes slot 4 by storing defi, the same write every slot ends with.
			PlayerPrefs.SetInt("Progression Défi1",defi);
		}
	}
}
