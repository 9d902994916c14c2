using UnityEngine;


public class toon_book_stats_page : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Four stats are separated by blank lines so each one lines up with its own label row on
		// the page.
		GetComponent<GUIText>().text = PlayerPrefs.GetInt("Nombre de Cogs battus")+"\n\n" + PlayerPrefs.GetInt("Nombre de Batiments Cogs battus") + "\n\n" +PlayerPrefs.GetInt("Nombre de Défis fait") + "\n\n" + PlayerPrefs.GetInt("Nombre de Jellys totaux");
	}
}
