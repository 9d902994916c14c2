/*
 * Opens one cog's stat view when its gallery slot is clicked, with the clicked object's own name
 * selecting the branch. Each branch hides the gallery and swaps the general camera for the two GUI
 * cameras. It then shows the exit control and the five page objects, and activates only the chosen
 * cog's model and stats panel. A name matching no branch leaves the scene unchanged. The exit
 * script and the page branches of open_page turn the gallery and general camera back on.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;
using UnityScript.Lang;

[System.Serializable]
public class cogs_page_clic : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Every reference below is set in the Inspector and must be non-null, because each branch
	/// calls SetActive on all eighteen of them.
	/// </summary>
	public GameObject cog_gallery;
	
	public GameObject flunky_stats;
	
	public GameObject flunky;
	
	public GameObject bottom_feeder_stats;
	
	public GameObject bottom_feeder;
	
	public GameObject short_change_stats;
	
	public GameObject short_change;
	
	public GameObject cold_caller_stats;
	
	public GameObject cold_caller;
	
	public GameObject exit_sphere;
	
	public GameObject gag_page;
	
	public GameObject def_page;
	
	public GameObject car_page;
	
	public GameObject opt_page;
	
	public GameObject sta_page;
	
	public GameObject gencam;
	
	public GameObject guicam;
	
	public GameObject nonguicam;

	public virtual void  Start()
	{}
	
	public virtual void  OnMouseDown()
	{
		string slotName = name;
	
		// The comparison is exact and case-sensitive, so renaming a slot object without editing
		// these strings makes its click do nothing.
		if(slotName == "Slot_Flunky")
		{
			cog_gallery.SetActive(false);
			flunky_stats.SetActive(true);
			guicam.SetActive(true);
			nonguicam.SetActive(true);
			gencam.SetActive(false);
			flunky.SetActive(true);
			exit_sphere.SetActive(true);
			gag_page.SetActive(true);
			def_page.SetActive(true);
			car_page.SetActive(true);
			opt_page.SetActive(true);
			sta_page.SetActive(true);
			
			// The other three cogs are switched off explicitly, so a view opened earlier does not
			// stay visible beside this one.
			bottom_feeder_stats.SetActive(false);
			bottom_feeder.SetActive(false);
			short_change_stats.SetActive(false);
			short_change.SetActive(false);
			cold_caller_stats.SetActive(false);
			cold_caller.SetActive(false);
		}
		else if(slotName == "Slot_Volebas")
		{
			cog_gallery.SetActive(false);
			flunky_stats.SetActive(false);
			guicam.SetActive(true);
			nonguicam.SetActive(true);
			gencam.SetActive(false);
			flunky.SetActive(false);
			exit_sphere.SetActive(true);
			gag_page.SetActive(true);
			def_page.SetActive(true);
			car_page.SetActive(true);
			opt_page.SetActive(true);
			sta_page.SetActive(true);

			bottom_feeder_stats.SetActive(true);
			bottom_feeder.SetActive(true);
			short_change_stats.SetActive(false);
			short_change.SetActive(false);
			cold_caller_stats.SetActive(false);
			cold_caller.SetActive(false);
		}
		else if(slotName == "Slot_Gardoseille")
		{
			cog_gallery.SetActive(false);
			flunky_stats.SetActive(false);
			guicam.SetActive(true);
			nonguicam.SetActive(true);
			gencam.SetActive(false);
			flunky.SetActive(false);
			exit_sphere.SetActive(true);
			gag_page.SetActive(true);
			def_page.SetActive(true);
			car_page.SetActive(true);
			opt_page.SetActive(true);
			sta_page.SetActive(true);

			bottom_feeder_stats.SetActive(false);
			bottom_feeder.SetActive(false);
			short_change_stats.SetActive(true);
			short_change.SetActive(true);
			cold_caller_stats.SetActive(false);
			cold_caller.SetActive(false);
		}
		else if(slotName == "Slot_Cassepied")
		{
			cog_gallery.SetActive(false);
			flunky_stats.SetActive(false);
			guicam.SetActive(true);
			nonguicam.SetActive(true);
			gencam.SetActive(false);
			flunky.SetActive(false);
			exit_sphere.SetActive(true);
			gag_page.SetActive(true);
			def_page.SetActive(true);
			car_page.SetActive(true);
			opt_page.SetActive(true);
			sta_page.SetActive(true);

			bottom_feeder_stats.SetActive(false);
			bottom_feeder.SetActive(false);
			short_change_stats.SetActive(false);
			short_change.SetActive(false);
			cold_caller_stats.SetActive(true);
			cold_caller.SetActive(true);
		}
	}
	
	public virtual void  Update()
	{}
	
}
