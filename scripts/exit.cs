using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using UnityScript.Lang;

/// <summary>
/// The book's exit button: closes the book, leaving its views as the gag page finds them.
/// </summary>
[System.Serializable]
public class exit : UnityEngine.MonoBehaviour
{
	private GameObject pages;

	private GUITexture texture;
	
	public GameObject cog_gallery;
	public GameObject flunky_stats;
	public GameObject bottom_feeder_stats;
	public GameObject short_change_stats;
	public GameObject cold_caller_stats;
	public Text chat_text;
	public RawImage chat_bubble;
	public GameObject gencam;
	public GameObject guicam;
	public GameObject nonguicam;
	public GameObject flunky;
	public GameObject exit_sphere;
	public GameObject gag_page;
	public GameObject def_page;
	public GameObject car_page;
	public GameObject opt_page;
	public GameObject sta_page;
	
	public virtual void  Start()
	{
		// Find returns null if "Pages" is inactive or absent at Start.
		pages = GameObject.Find("Pages");
		// Throws if "Toon Book" is not found, since GetComponent is called on the result directly.
		texture = (GUITexture)GameObject.Find("Toon Book").GetComponent(typeof(GUITexture));
	}
	
	public virtual void  OnMouseDown()
	{
		pages.SetActive(false);
		texture.enabled = true;
		gameObject.SetActive(false);
		// A stat view left open goes back to the gallery and the general camera, as the gag page
		// would leave it.
		guicam.SetActive(false);
		nonguicam.SetActive(false);
		gencam.SetActive(true);
		flunky.SetActive(false);
		cog_gallery.SetActive(true);
		flunky_stats.SetActive(false);
		bottom_feeder_stats.SetActive(false);
		short_change_stats.SetActive(false);
		cold_caller_stats.SetActive(false);
	}
	
	public virtual void  Update()
	{}
	
}
