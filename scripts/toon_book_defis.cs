/*
 * Each frame, rebuilds the first challenge's title and reward texts from PlayerPrefs. With no NPC
 * name stored, the wording comes from the challenge type plus objective, progress, Cog type and
 * level. With a name stored, it shows that NPC's errand for the current phase. Values outside the
 * handled cases leave the previous text in place.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class toon_book_defis : MonoBehaviour
{
	void Start ()
	{
        
        

    }

	// Update is called once per frame
	void Update ()
	{
		//Affiche les défis choisie
		if(PlayerPrefs.GetString("Défi1_PNJ_tosee") == string.Empty)
		{
			// Type 1 means any Cogs and types 2 and 3 a named Cog type with "s" added. Type 4
			// means any Cogs of a minimum level and type 5 a named type of a minimum level.
			var type_defi1 = PlayerPrefs.GetInt("Type Défi1");
			if(type_defi1 == 1)
			GameObject.Find("Intitulé Défi 1").GetComponent<GUIText>().text = "Defeat " + PlayerPrefs.GetInt("Objectif Défi1")+ " Cogs" + "\n" + "In Toontown Central" + "\n" + PlayerPrefs.GetInt("Progression Défi1") + " of " + PlayerPrefs.GetInt ("Objectif Défi1") + " defeated";
			// With objective 5 and progress 2, the last of the three lines reads "2 of 5
			// defeated".
			if(type_defi1 == 2)
			GameObject.Find("Intitulé Défi 1").GetComponent<GUIText>().text = "Defeat " + PlayerPrefs.GetInt("Objectif Défi1")+ " " + PlayerPrefs.GetString ("Type Cog Défi1") + "s" + "\n" + "In Toontown Central" + "\n" + PlayerPrefs.GetInt("Progression Défi1") + " of " + PlayerPrefs.GetInt ("Objectif Défi1") + " defeated";
			if(type_defi1 == 3)
			GameObject.Find("Intitulé Défi 1").GetComponent<GUIText>().text = "Defeat " + PlayerPrefs.GetInt("Objectif Défi1")+ " " + PlayerPrefs.GetString ("Type Cog Défi1") + "s" + "\n" + "In Toontown Central" + "\n" + PlayerPrefs.GetInt("Progression Défi1") + " of " + PlayerPrefs.GetInt ("Objectif Défi1") + " defeated";
			if(type_defi1 == 4)
			GameObject.Find("Intitulé Défi 1").GetComponent<GUIText>().text = "Defeat " + PlayerPrefs.GetInt("Objectif Défi1")+ " Cogs" + "\n" + "level " + PlayerPrefs.GetInt ("Niveau Cog Défi1") + " or more" + "\n" + "In Toontown Central" + "\n" + PlayerPrefs.GetInt("Progression Défi1") + " of " + PlayerPrefs.GetInt ("Objectif Défi1")+ " defeated";
            if(type_defi1 == 5)
			GameObject.Find("Intitulé Défi 1").GetComponent<GUIText>().text = "Defeat " + PlayerPrefs.GetInt("Objectif Défi1")+ " " + PlayerPrefs.GetString ("Type Cog Défi1") + "s" + "\n" + "level " + PlayerPrefs.GetInt ("Niveau Cog Défi1") + " or more" + "\n" + "In Toontown Central" + "\n" + PlayerPrefs.GetInt("Progression Défi1") + " of " + PlayerPrefs.GetInt ("Objectif Défi1")+ " defeated";
		}
		else
		{

			// The phase from "Phase PNJ Défi1" picks the message: 1 sends the player to the NPC's
			// shop, 2 asks to recover the trophy. Other phases or names leave the text unchanged.
			var defi1PNJ = PlayerPrefs.GetString("Défi1_PNJ_tosee");
			// The stored name must be spelled "Terry Toir" to match, though the displayed text
			// says "Terry Tory".
			if(defi1PNJ == "Terry Toir")
            {
				var defi1PNJ_phase = PlayerPrefs.GetInt("Phase PNJ Défi1");
				if(defi1PNJ_phase == 1)
				GameObject.Find("Intitulé Défi 1").GetComponent<GUIText>().text = "Go help Terry Tory" + "\n" + "Custom-made Cupcakes" + "\n" + "Gamma Street" ;
				if(defi1PNJ_phase == 2)
				GameObject.Find("Intitulé Défi 1").GetComponent<GUIText>().text =  "Recover the trophy from" + "\n" + "Terry Tory on a lawbot" ;
			}
			else if(defi1PNJ == "Basile Toune")
			{
				var defi1PNJ_phase = PlayerPrefs.GetInt("Phase PNJ Défi1");
				if(defi1PNJ_phase == 1)
				GameObject.Find("Intitulé Défi 1").GetComponent<GUIText>().text = "Allez aider Basile Toune" + "\n" + "*insert bdg name here*" + "\n" + "Rue Gamma" ;
				if(defi1PNJ_phase == 2)
				GameObject.Find("Intitulé Défi 1").GetComponent<GUIText>().text = "Récupérer le trophée de" + "\n" + "Basile Toune sur un loibot" ;
			}
			else if	(defi1PNJ == "Pie Rate")
				{
					var defi1PNJ_phase = PlayerPrefs.GetInt("Phase PNJ Défi1");
					if(defi1PNJ_phase == 1)
					GameObject.Find("Intitulé Défi 1").GetComponent<GUIText>().text = "Allez aider Pie Rate" + "\n" + "Maison de la Tarte" + "\n" + "Rue Gamma" ;
					if(defi1PNJ_phase == 2)
					GameObject.Find("Intitulé Défi 1").GetComponent<GUIText>().text = "Récupérer le trophée de" + "\n" + "Pie Rate sur un loibot" ;
				}
		
		

		}

		//Affiche les récompenses du défi

		var type_recompense1 = PlayerPrefs.GetInt("Type Récompense1");
		// Type 1 shows the stored amount as a boost, e.g. 2 gives "+2 Laff Point Boost".
		if(type_recompense1 == 1)
			if(PlayerPrefs.GetInt("Récompense1") == 1)
			{
                GameObject.Find("Récompense Défi 1").GetComponent<GUIText>().text =  "Reward :" + "\n" + "+" + PlayerPrefs.GetInt("Récompense1") + " Laff Point Boost";
			}
			else
			{
                GameObject.Find("Récompense Défi 1").GetComponent<GUIText>().text = "Reward :" + "\n" + "+" + PlayerPrefs.GetInt("Récompense1") + " Laff Point Boost";
			}
		// Type 2 reuses Récompense1 as the token's number; any other type leaves the reward text
		// as it was.
		if(type_recompense1 == 2)
        {
            GameObject.Find("Récompense Défi 1").GetComponent<GUIText>().text = "Reward :" + "\n" + "Toontown Central Token Number " + PlayerPrefs.GetInt("Récompense1");
        }
	}
}
