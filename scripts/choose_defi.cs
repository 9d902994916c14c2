/*
 * Turns a click on one of four challenge choice buttons into the active challenge. Start works out
 * which officer object is on duty from the saved "Officier" value. OnMouseDown runs that lookup
 * again and, if no challenge is currently stored, copies the clicked option's fields from that
 * officer's defitoon_generator_TTC component into the Défi1 PlayerPrefs keys. The button's
 * GameObject name, Choisir1 to Choisir4, selects which of the generator's four offers is copied,
 * but every option lands in the same Défi1 keys. Afterwards the screen is hidden, the "peut
 * bouger" flag is set to 1 and the prefs are written to disk.
 */
using UnityEngine;

[System.Serializable]
public class choose_defi : MonoBehaviour
{
	/// <summary>
	/// These are static, so every choice button and any other script share one copy. Each accepted
	/// click overwrites all four from the "Serial Defi1" to "Serial Defi4" prefs before the branch
	/// on the button name.
	/// </summary>
	[System.NonSerialized]
	public static int Serial1;
	[System.NonSerialized]
	public static int Serial2;
	[System.NonSerialized]
	public static int Serial3;
	[System.NonSerialized]
	public static int Serial4;
	/// <summary>
	/// Officer object whose defitoon_generator_TTC component holds the four offered challenges.
	/// Start sets it and every branch of OnMouseDown reads it.
	/// </summary>
	private GameObject officier;

	/// <summary>
	/// Maps the saved "Officier" value to an officer object. The values 1, 2 and 3 pick officers 1
	/// to 3, and any other value, including the 0 that GetInt returns for a missing key, falls
	/// through to officer 4. GameObject.Find matches only active objects, so looking up an inactive
	/// officer leaves the field null.
	/// </summary>
	public virtual void  Start (){
		if(PlayerPrefs.GetInt("Officier") == 1)
			officier = GameObject.Find("Toon_HQ_Officer_1");
		else if(PlayerPrefs.GetInt("Officier") == 2)
			officier = GameObject.Find("Toon_HQ_Officer_2");
		else if(PlayerPrefs.GetInt("Officier") == 3)
			officier = GameObject.Find("Toon_HQ_Officer_3");
		else
			officier = GameObject.Find("Toon_HQ_Officer_4");
	}
	
	/// <summary>
	/// Unity calls this when the collider on this button receives a mouse press. The button's own
	/// GameObject name decides which offer is taken.
	/// </summary>
	public virtual void  OnMouseDown (){
		// The screen opens again for whichever officer the toon touches, so the officer is read
		// again at each choice rather than only when the screen first showed.
		Start();
		// A new choice is accepted only while the stored objective is 0. Once a branch below
		// writes a nonzero defiN_nombre into "Objectif Défi1", further clicks do nothing until
		// other code sets it back to 0. A missing key also reads as 0.
		if(PlayerPrefs.GetInt("Objectif Défi1") == 0)
		{
		// These are refreshed on every accepted click, whatever the button name, before any branch
		// runs.
		Serial1 = PlayerPrefs.GetInt("Serial Defi1");
		Serial2 = PlayerPrefs.GetInt("Serial Defi2");
		Serial3 = PlayerPrefs.GetInt("Serial Defi3");
		Serial4 = PlayerPrefs.GetInt("Serial Defi4");
		
		// Copies offer 1. The three other branches repeat these steps with the defi2, defi3 or
		// defi4 fields and the matching gener_defiN_random index.
		if(name == "Choisir1")
		{
			// Progress is reset to 0 so the new challenge does not inherit the count of a previous
			// one.
			PlayerPrefs.SetInt("Progression Défi1",0);
			// Each generator field goes to one key: defi1_type to "Type Défi1", cog_type_str_defi1
			// to "Type Cog Défi1", cog_type2_defi1 to "Niveau Cog Défi1", defi1_nombre to
			// "Objectif Défi1", and the two reward fields to the two Récompense keys. GetComponent
			// is called again on each line and fetches the same component from the officer each
			// time.
			PlayerPrefs.SetInt("Type Défi1",((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defi1_type);
			PlayerPrefs.SetString("Type Cog Défi1",((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).cog_type_str_defi1);
			PlayerPrefs.SetInt("Niveau Cog Défi1",((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).cog_type2_defi1);
			PlayerPrefs.SetInt("Objectif Défi1",((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defi1_nombre);
			PlayerPrefs.SetInt("Type Récompense1",((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defi1_recompense_type);
			PlayerPrefs.SetInt("Récompense1",((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defi1_recompense);
			
			// The screen is looked up before it is hidden, because GameObject.Find skips inactive
			// objects and this step must run while the screen is still shown.
			GameObject.Find("Défitoon Screen").SetActive(false);
			// Writes the same "peut bouger" value as the cancel button, so accepting and
			// cancelling both leave the flag at 1.
			PlayerPrefs.SetInt("peut bouger",1);
			
			// These logs read the values back from PlayerPrefs, so they show what was stored
			// rather than the generator's fields.
			Debug.Log("Défi type " + PlayerPrefs.GetInt("Type Défi1"));
			Debug.Log("type cog defi " + PlayerPrefs.GetString("Type Cog Défi1"));
			Debug.Log("niveau cog defi " + PlayerPrefs.GetInt("Niveau Cog Défi1"));
			Debug.Log("defi objectif " + PlayerPrefs.GetInt("Objectif Défi1"));

					
			// Type 6 offers also need a character to visit. The type just stored is read back and,
			// when it is 6, the task key at defis_arrays[gener_defi1_random] is compared against
			// six known keys.
			if(PlayerPrefs.GetInt("Type Défi1") == 6)
				{
					Debug.Log(((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defis_arrays[((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).gener_defi1_random]);
					
					
				
					// object.Equals compares the array element with the literal by value when the
					// element is a string. If no key matches, "Défi1_PNJ_tosee" and "Phase PNJ
					// Défi1" keep whatever an earlier choice stored.
					if(object.Equals(((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defis_arrays[((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).gener_defi1_random], "ttc_task_plus1pnj_1"))
					{
						PlayerPrefs.SetString("Défi1_PNJ_tosee","Terry Toir");
						PlayerPrefs.SetInt("Phase PNJ Défi1",1);
					}
					else if(object.Equals(((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defis_arrays[((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).gener_defi1_random], "ttc_task_plus1pnj_2"))
					{
						PlayerPrefs.SetString("Défi1_PNJ_tosee","Basile Toune");
						PlayerPrefs.SetInt("Phase PNJ Défi1",1);
					}
					else if(object.Equals(((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defis_arrays[((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).gener_defi1_random], "ttc_task_plus2pnj"))
					{
						PlayerPrefs.SetString("Défi1_PNJ_tosee","Pie Rate");
						PlayerPrefs.SetInt("Phase PNJ Défi1",1);
					}
					else if(object.Equals(((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defis_arrays[((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).gener_defi1_random], "ttc_task_t1"))
					{
						// The t1, t6 and t10 keys share one character and differ only in the
						// stored phase: 1, 10 and 100. For example, an element equal to
						// "ttc_task_t6" stores phase 10.
						PlayerPrefs.SetString("Défi1_PNJ_tosee","Coach Zucchini");
						PlayerPrefs.SetInt("Phase PNJ Défi1",1);
					}
					else if(object.Equals(((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defis_arrays[((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).gener_defi1_random], "ttc_task_t6"))
					{
						PlayerPrefs.SetString("Défi1_PNJ_tosee","Coach Zucchini");
						PlayerPrefs.SetInt("Phase PNJ Défi1",10);
					}
					else if(object.Equals(((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defis_arrays[((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).gener_defi1_random], "ttc_task_t10"))
					{
						PlayerPrefs.SetString("Défi1_PNJ_tosee","Coach Zucchini");
						PlayerPrefs.SetInt("Phase PNJ Défi1",100);
					}
				}
			// Writes the new keys to disk right away instead of waiting for the application to
			// quit, so the chosen challenge survives a crash.
			PlayerPrefs.Save();
			}
		else if(name == "Choisir2")
		{
		// Offer 2 is still written to the Défi1 keys. With "Officier" = 2, clicking Choisir2
		// copies officer 2's defi2_type, cog_type_str_defi2, cog_type2_defi2, defi2_nombre and
		// reward fields, and its character lookup uses gener_defi2_random.
		PlayerPrefs.SetInt("Progression Défi1",0);
		PlayerPrefs.SetInt("Type Défi1",((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defi2_type);
		PlayerPrefs.SetString("Type Cog Défi1",((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).cog_type_str_defi2);
		PlayerPrefs.SetInt("Niveau Cog Défi1",((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).cog_type2_defi2);
		PlayerPrefs.SetInt("Objectif Défi1",((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defi2_nombre);
		PlayerPrefs.SetInt("Type Récompense1",((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defi2_recompense_type);
		PlayerPrefs.SetInt("Récompense1",((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defi2_recompense);
		
		GameObject.Find("Défitoon Screen").SetActive(false);
		PlayerPrefs.SetInt("peut bouger",1);
		
		Debug.Log("Défi type " + PlayerPrefs.GetInt("Type Défi1"));
		Debug.Log("type cog defi " + PlayerPrefs.GetString("Type Cog Défi1"));
		Debug.Log("niveau cog defi " + PlayerPrefs.GetInt("Niveau Cog Défi1"));
		Debug.Log("defi objectif " + PlayerPrefs.GetInt("Objectif Défi1"));

					
			// This is the same type 6 character lookup as for offer 1, indexed by
			// gener_defi2_random.
			if(PlayerPrefs.GetInt("Type Défi1") == 6)
				{
					Debug.Log(((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defis_arrays[((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).gener_defi2_random]);
					if(object.Equals(((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defis_arrays[((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).gener_defi2_random], "ttc_task_plus1pnj_1"))
					{
						PlayerPrefs.SetString("Défi1_PNJ_tosee","Terry Toir");
						PlayerPrefs.SetInt("Phase PNJ Défi1",1);
					}
					else if(object.Equals(((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defis_arrays[((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).gener_defi2_random], "ttc_task_plus1pnj_2"))
					{
						PlayerPrefs.SetString("Défi1_PNJ_tosee","Basile Toune");
						PlayerPrefs.SetInt("Phase PNJ Défi1",1);
					}
					else if(object.Equals(((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defis_arrays[((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).gener_defi2_random], "ttc_task_plus2pnj"))
					{
						PlayerPrefs.SetString("Défi1_PNJ_tosee","Pie Rate");
						PlayerPrefs.SetInt("Phase PNJ Défi1",1);
					}
					else if(object.Equals(((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defis_arrays[((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).gener_defi2_random], "ttc_task_t1"))
					{
						PlayerPrefs.SetString("Défi1_PNJ_tosee","Coach Zucchini");
						PlayerPrefs.SetInt("Phase PNJ Défi1",1);
					}
					else if(object.Equals(((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defis_arrays[((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).gener_defi2_random], "ttc_task_t6"))
					{
						PlayerPrefs.SetString("Défi1_PNJ_tosee","Coach Zucchini");
						PlayerPrefs.SetInt("Phase PNJ Défi1",10);
					}
					else if(object.Equals(((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defis_arrays[((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).gener_defi2_random], "ttc_task_t10"))
					{
						PlayerPrefs.SetString("Défi1_PNJ_tosee","Coach Zucchini");
						PlayerPrefs.SetInt("Phase PNJ Défi1",100);
					}
					
				}
		PlayerPrefs.Save();
		}
		
		else if(name == "Choisir3")
		{
		// Offer 3 follows the same steps with the defi3 fields and gener_defi3_random, and is
		// stored in the Défi1 keys.
		PlayerPrefs.SetInt("Progression Défi1",0);
		PlayerPrefs.SetInt("Type Défi1",((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defi3_type);
		PlayerPrefs.SetString("Type Cog Défi1",((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).cog_type_str_defi3);
		PlayerPrefs.SetInt("Niveau Cog Défi1",((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).cog_type2_defi3);
		PlayerPrefs.SetInt("Objectif Défi1",((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defi3_nombre);
		PlayerPrefs.SetInt("Type Récompense1",((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defi3_recompense_type);
		PlayerPrefs.SetInt("Récompense1",((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defi3_recompense);
		
		GameObject.Find("Défitoon Screen").SetActive(false);
		PlayerPrefs.SetInt("peut bouger",1);
		
		Debug.Log("Défi type " + PlayerPrefs.GetInt("Type Défi1"));
		Debug.Log("type cog defi " + PlayerPrefs.GetString("Type Cog Défi1"));
		Debug.Log("niveau cog defi " + PlayerPrefs.GetInt("Niveau Cog Défi1"));
		Debug.Log("defi objectif " + PlayerPrefs.GetInt("Objectif Défi1"));
		
					
			// The type 6 lookup again, now on defis_arrays[gener_defi3_random].
			if(PlayerPrefs.GetInt("Type Défi1") == 6)
				{
					Debug.Log(((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defis_arrays[((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).gener_defi3_random]);
				
				
					if(object.Equals(((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defis_arrays[((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).gener_defi3_random], "ttc_task_plus1pnj_1"))
					{
						PlayerPrefs.SetString("Défi1_PNJ_tosee","Terry Toir");
						PlayerPrefs.SetInt("Phase PNJ Défi1",1);
					}
					else if(object.Equals(((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defis_arrays[((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).gener_defi3_random], "ttc_task_plus1pnj_2"))
					{
						PlayerPrefs.SetString("Défi1_PNJ_tosee","Basile Toune");
						PlayerPrefs.SetInt("Phase PNJ Défi1",1);
					}
					else if(object.Equals(((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defis_arrays[((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).gener_defi3_random], "ttc_task_plus2pnj"))
					{
						PlayerPrefs.SetString("Défi1_PNJ_tosee","Pie Rate");
						PlayerPrefs.SetInt("Phase PNJ Défi1",1);
					}
					else if(object.Equals(((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defis_arrays[((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).gener_defi3_random], "ttc_task_t1"))
					{
						PlayerPrefs.SetString("Défi1_PNJ_tosee","Coach Zucchini");
						PlayerPrefs.SetInt("Phase PNJ Défi1",1);
					}
					else if(object.Equals(((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defis_arrays[((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).gener_defi3_random], "ttc_task_t6"))
					{
						PlayerPrefs.SetString("Défi1_PNJ_tosee","Coach Zucchini");
						PlayerPrefs.SetInt("Phase PNJ Défi1",10);
					}
					else if(object.Equals(((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defis_arrays[((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).gener_defi3_random], "ttc_task_t10"))
					{
						PlayerPrefs.SetString("Défi1_PNJ_tosee","Coach Zucchini");
						PlayerPrefs.SetInt("Phase PNJ Défi1",100);
					}
				}
		PlayerPrefs.Save();
		}
		
		else if(name == "Choisir4")
		{
		// Offer 4 is the last branch. A GameObject named anything other than Choisir1 to Choisir4
		// matches none of them, so its click changes only the four Serial fields.
		PlayerPrefs.SetInt("Progression Défi1",0);
		PlayerPrefs.SetInt("Type Défi1",((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defi4_type);
		PlayerPrefs.SetString("Type Cog Défi1",((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).cog_type_str_defi4);
		PlayerPrefs.SetInt("Niveau Cog Défi1",((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).cog_type2_defi4);
		PlayerPrefs.SetInt("Objectif Défi1",((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defi4_nombre);
		PlayerPrefs.SetInt("Type Récompense1",((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defi4_recompense_type);
		PlayerPrefs.SetInt("Récompense1",((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defi4_recompense);
		
		GameObject.Find("Défitoon Screen").SetActive(false);
		
		PlayerPrefs.SetInt("peut bouger",1);
		
		Debug.Log("Défi type " + PlayerPrefs.GetInt("Type Défi1"));
		Debug.Log("type cog defi " + PlayerPrefs.GetString("Type Cog Défi1"));
		Debug.Log("niveau cog defi " + PlayerPrefs.GetInt("Niveau Cog Défi1"));
		Debug.Log("defi objectif " + PlayerPrefs.GetInt("Objectif Défi1"));
		
					
			// Type 6 lookup on defis_arrays[gener_defi4_random], with the same six keys,
			// characters and phases.
			if(PlayerPrefs.GetInt("Type Défi1") == 6)
				{
					Debug.Log(((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defis_arrays[((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).gener_defi4_random]);
					if(object.Equals(((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defis_arrays[((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).gener_defi4_random], "ttc_task_plus1pnj_1"))
					{
						PlayerPrefs.SetString("Défi1_PNJ_tosee","Terry Toir");
						PlayerPrefs.SetInt("Phase PNJ Défi1",1);
					}
					else if(object.Equals(((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defis_arrays[((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).gener_defi4_random], "ttc_task_plus1pnj_2"))
					{
						PlayerPrefs.SetString("Défi1_PNJ_tosee","Basile Toune");
						PlayerPrefs.SetInt("Phase PNJ Défi1",1);
					}
					else if(object.Equals(((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defis_arrays[((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).gener_defi4_random], "ttc_task_plus2pnj"))
					{
						PlayerPrefs.SetString("Défi1_PNJ_tosee","Pie Rate");
						PlayerPrefs.SetInt("Phase PNJ Défi1",1);
					}
					else if(object.Equals(((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defis_arrays[((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).gener_defi4_random], "ttc_task_t1"))
					{
						PlayerPrefs.SetString("Défi1_PNJ_tosee","Coach Zucchini");
						PlayerPrefs.SetInt("Phase PNJ Défi1",1);
					}
					else if(object.Equals(((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defis_arrays[((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).gener_defi4_random], "ttc_task_t6"))
					{
						PlayerPrefs.SetString("Défi1_PNJ_tosee","Coach Zucchini");
						PlayerPrefs.SetInt("Phase PNJ Défi1",10);
					}
					else if(object.Equals(((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).defis_arrays[((defitoon_generator_TTC)officier.GetComponent(typeof(defitoon_generator_TTC))).gener_defi4_random], "ttc_task_t10"))
					{
						PlayerPrefs.SetString("Défi1_PNJ_tosee","Coach Zucchini");
						PlayerPrefs.SetInt("Phase PNJ Défi1",100);
					}
				}
		// Saved only inside this branch, so as in the others it runs only when a named button
		// matched.
		PlayerPrefs.Save();
		}
		}
	}
	
	/// <summary>
	/// Empty; all the work happens in Start and OnMouseDown.
	/// </summary>
	public virtual void  Update (){
	}
}
