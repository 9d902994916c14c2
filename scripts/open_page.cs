/*
 * Switches the toon book between its pages when a page icon or page cube is clicked, choosing the
 * page from the clicked object's name. Five branches also return the cog area to its gallery view,
 * undoing what cogs_page_clic sets up. The cogs branch resets only the gallery and stat panels
 * before showing the cogs page. Each branch leaves exactly one of the six page objects active.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using UnityScript.Lang;

[System.Serializable]
public class open_page : UnityEngine.MonoBehaviour
{
	public GameObject gag;
	public GameObject defis;
	public GameObject carte;
	public GameObject options;
	public GameObject stats;
	public GameObject cogs;
	
	public GameObject flunky;
	
	public GameObject gencam;
	
	public GameObject guicam;
	
	public GameObject nonguicam;
	
	public GameObject cog_gallery;
	
	public GameObject flunky_stats;
	
	public GameObject bottom_feeder_stats;
	
	public GameObject short_change_stats;
	
	public GameObject cold_caller_stats;
	
	public virtual void Awake()
	{
	}
	
	/// <summary>
	/// A name matching none of the six branches changes nothing.
	/// </summary>
	public virtual void  OnMouseDown()
	{
		string pageName = name;
	
		// Each page answers to two names, its icon and its cube. The strings must match the object
		// names exactly, including the accented é in the Défitoon icon.
		if(pageName == "Icone Page Gag" || pageName == "Gag Page Cube")
		{
			// Restores the general camera and hides the GUI cameras and flunky model that a cog
			// stat view turned on. Without this step, leaving a stat view through a page icon
			// would keep the stat cameras active.
			guicam.SetActive(false);
			nonguicam.SetActive(false);
			gencam.SetActive(true);
			flunky.SetActive(false);
			cog_gallery.SetActive(true);
			flunky_stats.SetActive(false);
			bottom_feeder_stats.SetActive(false);
			short_change_stats.SetActive(false);
			cold_caller_stats.SetActive(false);
			gag.SetActive(true);
			defis.SetActive(false);
			carte.SetActive(false);
			options.SetActive(false);
			stats.SetActive(false);
			cogs.SetActive(false);
		}
		else if(pageName == "Icone Page Défitoon" || pageName == "Defi Page Cube")
		{
			guicam.SetActive(false);
			nonguicam.SetActive(false);
			gencam.SetActive(true);
			flunky.SetActive(false);
			cog_gallery.SetActive(true);
			flunky_stats.SetActive(false);
			bottom_feeder_stats.SetActive(false);
			short_change_stats.SetActive(false);
			cold_caller_stats.SetActive(false);
			gag.SetActive(false);
			defis.SetActive(true);
			carte.SetActive(false);
			options.SetActive(false);
			stats.SetActive(false);
			cogs.SetActive(false);
		}
		else if(pageName == "Icone Page Carte" || pageName == "Carte Page Cube")
		{
			guicam.SetActive(false);
			nonguicam.SetActive(false);
			gencam.SetActive(true);
			flunky.SetActive(false);
			cog_gallery.SetActive(true);
			flunky_stats.SetActive(false);
			bottom_feeder_stats.SetActive(false);
			short_change_stats.SetActive(false);
			cold_caller_stats.SetActive(false);
			gag.SetActive(false);
			defis.SetActive(false);
			carte.SetActive(true);
			options.SetActive(false);
			stats.SetActive(false);
			cogs.SetActive(false);
		}
		else if(pageName == "Icone Page Options" || pageName == "Option Page Cube")
		{
			guicam.SetActive(false);
			nonguicam.SetActive(false);
			gencam.SetActive(true);
			flunky.SetActive(false);
			cog_gallery.SetActive(true);
			flunky_stats.SetActive(false);
			bottom_feeder_stats.SetActive(false);
			short_change_stats.SetActive(false);
			cold_caller_stats.SetActive(false);
			gag.SetActive(false);
			defis.SetActive(false);
			carte.SetActive(false);
			options.SetActive(true);
			stats.SetActive(false);
			cogs.SetActive(false);
		}
		else if(pageName == "Icone Page Stats" || pageName == "Stats Page Cube")
		{
			guicam.SetActive(false);
			nonguicam.SetActive(false);
			gencam.SetActive(true);
			flunky.SetActive(false);
			cog_gallery.SetActive(true);
			flunky_stats.SetActive(false);
			bottom_feeder_stats.SetActive(false);
			short_change_stats.SetActive(false);
			cold_caller_stats.SetActive(false);
			gag.SetActive(false);
			defis.SetActive(false);
			carte.SetActive(false);
			options.SetActive(false);
			stats.SetActive(true);
			cogs.SetActive(false);
		}
		else if(pageName == "Icone Page Cogs")
		{
			// Unlike the other branches, this one leaves the three cameras and the flunky model
			// untouched and resets only the gallery and stat panels.
			cog_gallery.SetActive(true);
			flunky_stats.SetActive(false);
			bottom_feeder_stats.SetActive(false);
			short_change_stats.SetActive(false);
			cold_caller_stats.SetActive(false);
			gag.SetActive(false);
			defis.SetActive(false);
			carte.SetActive(false);
			options.SetActive(false);
			stats.SetActive(false);
			cogs.SetActive(true);
		}
	}
	
	public virtual void  Update()
	{}
	
}
