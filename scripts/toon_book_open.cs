using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Opens the book on the gag page when this object is clicked, hiding the chat bubble and the
/// closed-book texture.
/// </summary>
public class toon_book_open : MonoBehaviour
{
	//Toutes les pages
		//Notre objet principale : Les pages
	GameObject pages;


	GameObject gag;

	GUIText Cupcakes;
	GUIText Squirting_Flowers;
	GameObject defis;
	GameObject carte;
	GameObject options;
	GameObject stats;
	GameObject cogs;
	GameObject button_exit;
	GUITexture texture;
    public Text chat_text;
    public RawImage chat_bubble;
	// Use this for initialization
	void Start ()
	{
		//Chargement des objets (petite précaution avant de lancer le jeu)
		pages = GameObject.Find("Pages");


		gag = GameObject.Find("Page Gag");
		// Every lookup here runs once in Start, so each named object must be active in the scene
		// at that point, because GameObject.Find does not return inactive objects.
		Cupcakes = (GUIText)GameObject.Find("Nb_Cupcake").GetComponent(typeof(GUIText));
		Squirting_Flowers = (GUIText)GameObject.Find("Nb_Squirting").GetComponent(typeof(GUIText));
		defis = GameObject.Find("Page Défitoon");
		carte = GameObject.Find("Page Carte");
		options = GameObject.Find("Page Options");
		stats = GameObject.Find("Page Stats");
		cogs = GameObject.Find("Page Cogs");
		button_exit = GameObject.Find("exit");
		texture = (GUITexture)GameObject.Find("Toon Book").GetComponent(typeof(GUITexture));
		

		gag.SetActive(false);
		defis.SetActive(false);
		button_exit.SetActive(false);

		// The pages root is hidden last so each child page is found and given its own state first.
		pages.SetActive(false);
		
	}

	void OnMouseDown()
    {
        chat_text.enabled = false;
        chat_bubble.enabled = false;



        //On affiche le toon book
        pages.SetActive(true);

		//Par défaut on affiche la catégorie des gags
		gag.SetActive(true);
		// Each page is switched off explicitly so that, whatever page was open before, the book
		// always reopens on the gags.
		defis.SetActive(false);
		carte.SetActive(false);
		options.SetActive(false);
		stats.SetActive(false);
		cogs.SetActive(false);

		//On rend le boutton exit actif
		button_exit.SetActive(true);


		// Gag counts are read again on every opening so they show the latest saved values.
		Cupcakes.text = PlayerPrefs.GetInt("Nb_Throw_Lvl1").ToString();
		Squirting_Flowers.text = PlayerPrefs.GetInt("Nb_Squirt_Lvl1").ToString();


		//On désactive la texture du livre ouvert
		texture.enabled = false;


	}
}
