/*
 * Tests of the toon book. Each test seeds PlayerPrefs, calls Book, then drives the scene with
 * command strings given to Run (click, hover, leave, set, run) and asserts on objects, texts and
 * prefs. The book opens on its gag page. Page opens it on another page by that page's icon, then
 * ends with run 0.02. The cases cover the gag experience tiers, the challenge wording, the stats
 * page and its cog gallery, the options and the map markers that change scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BookTests : SceneTest
{
	[Fact]
	public void The_book_opens_on_the_gag_page_and_the_exit_button_closes_it()
	{
		// Seven cupcakes in stock must show as the text "7" on the gag page.
		PlayerPrefs.SetInt("Nb_Throw_Lvl1", 7);
		Book();
		Run("click \"Toon Book\"");
		Assert.True(Obj("Page Gag").activeInHierarchy);
		Assert.Equal("7", Text("Nb_Cupcake"));
		// While the book is open, its own button is hidden. The exit steps below must show it
		// again.
		Assert.False(Get<GUITexture>("Toon Book").enabled);

		// Opens a cog's stats from the gallery before exiting, so the asserts after it check that
		// exit also undoes the gallery view: stats and model hidden, gallery and General Camera
		// back.
		Run(@"click ""Icone Page Cogs""
			click Slot_Flunky
			click exit");
		Assert.False(Obj("Pages").activeSelf);
		Assert.True(Get<GUITexture>("Toon Book").enabled);
		Assert.False(Obj("exit").activeSelf);
		Assert.False(Obj("Flunky Stats").activeSelf);
		Assert.False(Obj("Flunky Model").activeSelf);
		Assert.True(Obj("Cog Gallery").activeSelf);
		Assert.True(Obj("General Camera").activeSelf);

		// Reopening lands on the gag page again, not on the cogs page where the book was left.
		Run("click \"Toon Book\"");
		Assert.True(Obj("Page Gag").activeInHierarchy);
		Assert.False(Obj("Page Cogs").activeSelf);
		Assert.True(Obj("exit").activeSelf);
	}

	/// <summary>Opens the book on a page, by its icon.</summary>
	private static void Page(string icon) => Run($"click \"Toon Book\"\nclick \"Icone Page {icon}\"\nrun 0.02");

	[Fact]
	public void The_gag_page_shows_the_experience_of_each_track_and_the_gags_it_unlocked()
	{
		// 75 lies between 50 and 400, so the target reads "/ 400" and two throw gags show. 9 is
		// under 10, so the duck stays hidden.
		PlayerPrefs.SetInt("ThrowXP", 75);
		PlayerPrefs.SetInt("SquirtXP", 9);
		PlayerPrefs.SetInt("Nb_Throw_Lvl2", 3);
		Book();
		Page("Gag");
		// The text is the experience, a space, a slash and the tier's target.
		Assert.Equal("75 / 400", Text("Lancer EXP"));
		Assert.Equal("9 / 10", Text("Eclaboussure EXP"));
		// The second throw gag's stock feeds the fruit counter.
		Assert.Equal("3", Text("Nb_Fruit"));
		Assert.True(Obj("Fruit Pie Slice").activeSelf);
		Assert.True(Obj("Cream Pie Slice").activeSelf);
		Assert.False(Obj("Fruit Pie").activeSelf);
		Assert.False(Obj("squirting duck").activeSelf);
	}

	[Fact]
	public void Each_experience_tier_has_its_target_and_its_gags()
	{
		Book();
		Page("Gag");
		// Each row sets both tracks to a tier's lower bound and expects that tier's target and gag
		// count. For example, 10 gives "/ 50" and one gag, and 50 gives "/ 400" and two. From 400
		// up the throw count stays at 3, and the duck shows from 10 on.
		foreach (var (xp, target, gags) in new[] { (9, "/ 10", 0), (10, "/ 50", 1), (50, "/ 400", 2), (400, "/ 1000", 3), (1000, "/ 2000", 3), (2000, "/ 6000", 3), (6000, "/ 10000", 3) })
		{
			PlayerPrefs.SetInt("ThrowXP", xp);
			PlayerPrefs.SetInt("SquirtXP", xp);
			Run("run 0.02");
			Assert.Equal(xp + " " + target, Text("Lancer EXP"));
			Assert.Equal(xp + " " + target, Text("Eclaboussure EXP"));
			// Counts how many of the three throw gags are active.
			Assert.Equal(gags, new[] { "Fruit Pie Slice", "Cream Pie Slice", "Fruit Pie" }.Count(g => Obj(g).activeSelf));
			Assert.Equal(gags > 0, Obj("squirting duck").activeSelf);
		}
	}

	[Fact]
	public void The_challenge_page_shows_the_running_challenge_and_its_reward()
	{
		// Challenge type 2 with a cog family: defeat 4 Lawbots, 1 done. Reward type 1 with an
		// amount of 2 reads as a laff boost of 2.
		PlayerPrefs.SetInt("Type Défi1", 2);
		PlayerPrefs.SetInt("Objectif Défi1", 4);
		PlayerPrefs.SetString("Type Cog Défi1", "Lawbot");
		PlayerPrefs.SetInt("Progression Défi1", 1);
		PlayerPrefs.SetInt("Type Récompense1", 1);
		PlayerPrefs.SetInt("Récompense1", 2);
		Book();
		Page("Défitoon");
		Assert.Equal("Defeat 4 Lawbots\nIn Toontown Central\n1 of 4 defeated", Text("Intitulé Défi 1"));
		Assert.Equal("Reward :\n+2 Laff Point Boost", Text("Récompense Défi 1"));
	}

	[Fact]
	public void The_challenge_page_words_levels_errands_and_tokens()
	{
		Book();
		Page("Défitoon");
		// The prefs are set after the page is open, so run 0.02 shows that the page rewrites its
		// texts while it stays open.
		PlayerPrefs.SetInt("Type Défi1", 5);
		PlayerPrefs.SetString("Type Cog Défi1", "Cashbot");
		// Type 5 adds a minimum cog level to the family, worded "level 3 or more".
		PlayerPrefs.SetInt("Niveau Cog Défi1", 3);
		PlayerPrefs.SetInt("Objectif Défi1", 2);
		// Reward type 2 with 7 reads as token number 7.
		PlayerPrefs.SetInt("Type Récompense1", 2);
		PlayerPrefs.SetInt("Récompense1", 7);
		Run("run 0.02");
		Assert.Equal("Defeat 2 Cashbots\nlevel 3 or more\nIn Toontown Central\n0 of 2 defeated", Text("Intitulé Défi 1"));
		Assert.Equal("Reward :\nToontown Central Token Number 7", Text("Récompense Défi 1"));

		// With an errand NPC at phase 2, the errand text replaces the defeat text. The name shows
		// as "Terry Tory", not as stored.
		PlayerPrefs.SetString("Défi1_PNJ_tosee", "Terry Toir");
		PlayerPrefs.SetInt("Phase PNJ Défi1", 2);
		Run("run 0.02");
		Assert.Equal("Recover the trophy from\nTerry Tory on a lawbot", Text("Intitulé Défi 1"));
	}

	[Fact]
	public void The_stats_page_totals_and_a_gallery_slot_opens_that_cog_stats()
	{
		// The four totals show in the order defeated cogs, buildings, challenges, jellybeans,
		// separated by blank lines.
		PlayerPrefs.SetInt("Nombre de Cogs battus", 5);
		PlayerPrefs.SetInt("Nombre de Batiments Cogs battus", 1);
		PlayerPrefs.SetInt("Nombre de Défis fait", 2);
		PlayerPrefs.SetInt("Nombre de Jellys totaux", 30);
		// Flunky defeats at levels 1 and 3 add up to the total of 6 shown in nb_flunky_g. The
		// level-3 count shows alone.
		PlayerPrefs.SetInt("Flunky lvl1", 2);
		PlayerPrefs.SetInt("Flunky lvl3", 4);
		PlayerPrefs.SetInt("Flunky Part", 3);
		Book();
		Page("Stats");
		Assert.Equal("5\n\n1\n\n2\n\n30", Text("Stats Text"));

		Run(@"click ""Icone Page Cogs""
			click Slot_Flunky
			run 0.02");
		Assert.True(Obj("Flunky Stats").activeSelf);
		Assert.True(Obj("Flunky Model").activeSelf);
		Assert.False(Obj("Cog Gallery").activeSelf);
		Assert.True(Obj("GUI Camera").activeSelf);
		Assert.False(Obj("General Camera").activeSelf);
		// Clicking a gallery slot swaps the General Camera for the GUI Camera and the gallery for
		// that cog's stats and model.
		Assert.Equal("6", Get<UnityEngine.UI.Text>("nb_flunky_g").text);
		Assert.Equal("4", Get<UnityEngine.UI.Text>("nb_flunky_l3").text);
		// The defeat bar's height grows with the total: 6 Flunkies give 27. The part bar's width
		// gives 75 for 3 of 10 parts.
		Assert.Equal(27f, Get<RectTransform>("forebar_flunky").sizeDelta.y);
		Assert.Equal(75f, Get<RectTransform>("forebar_flunky_part").sizeDelta.x);
		Assert.Equal("3 / 10", Get<UnityEngine.UI.Text>("nb_part_flunky").text);
	}

	[Fact]
	public void The_stat_bars_stop_full_and_another_slot_swaps_the_view()
	{
		// Counts above the bars' ends: 120 defeats and 12 parts of 10.
		PlayerPrefs.SetInt("Bottom Feeder lvl2", 120);
		PlayerPrefs.SetInt("Bottom Feeder Part", 12);
		Book();
		Page("Cogs");
		// Opening a second slot after the first hides the first cog's stats. The slot named
		// Slot_Volebas opens the Bottom Feeder view.
		Run(@"click Slot_Flunky
			click ""Icone Page Cogs""
			click Slot_Volebas
			run 0.02");
		Assert.False(Obj("Flunky Stats").activeSelf);
		Assert.True(Obj("Bottom Feeder Stats").activeSelf);
		// The bars stop at a full 450 and 250, while the part label still reads 12 / 10.
		Assert.Equal(450f, Get<RectTransform>("forebar_bottom_feeder").sizeDelta.y);
		Assert.Equal(250f, Get<RectTransform>("forebar_bottom_feeder_part").sizeDelta.x);
		Assert.Equal("12 / 10", Get<UnityEngine.UI.Text>("nb_part_bottom_feeder").text);
	}

	[Fact]
	public void The_options_set_the_resolution_the_name_colour_and_the_volume_and_quitter_quits()
	{
		// Only green is preset, so red and blue read 0 and the description shows (0, 0.5, 0) right
		// after Book.
		PlayerPrefs.SetFloat("Toon_Name_Color_G", 0.5f);
		PlayerPrefs.SetFloat("Volume general", 0.5f);
		Book();
		Assert.Equal(new Color(0, 0.5f, 0), Get<Renderer>("Toon Description").material.color);
		Page("Options");
		// Opening the options applies the saved volume to the listener.
		Assert.Equal(0.5f, AudioListener.volume);
		// Dropdown entry 3 gives 800 by 600, fullscreen. Red at 1 is saved under Toon_Name_Color_R
		// and recolours both the description and the swatch, keeping green at 0.5.
		Run(@"set Resolution Dropdown.value 3
			set Red Scrollbar.value 1
			set Volume Scrollbar.value 0.25
			run 0.02");
		Assert.Equal((800, 600, true), (Screen.width, Screen.height, Screen.fullScreen));
		Assert.Equal(1f, PlayerPrefs.GetFloat("Toon_Name_Color_R"));
		Assert.Equal(new Color(1, 0.5f, 0), Get<Renderer>("Toon Description").material.color);
		Assert.Equal(new Color(1, 0.5f, 0), Get<UnityEngine.UI.Image>("Toon_Name_Color").color);
		Assert.Equal(0.25f, AudioListener.volume);

		// The Quitter button must set Application.quitting.
		Run("click Quitter");
		Assert.True(Application.quitting);
	}

	[Fact]
	public void The_map_lights_a_marker_label_on_hover_and_goes_there_on_click()
	{
		// Book gets a scene name here. The test later checks that the Toon_Estate marker is shown
		// and moves to that scene from TTC_Playground.
		Book("Toon_Estate");
		Page("Carte");
		// Hovering a marker lights only its own texture and label. Leaving the marker turns the
		// label off.
		Run("hover TP_Estate");
		Assert.True(Get<GUITexture>("TO_ESTATE").enabled);
		Assert.True(Get<GUIText>("TO_ESTATE_GUI").enabled);
		Assert.False(Get<GUIText>("TO_TTC_GUI").enabled);
		Run("leave TP_Estate");
		Assert.False(Get<GUIText>("TO_ESTATE_GUI").enabled);

		// Leaving the label itself, while the marker was hovered, keeps the label lit.
		Run("hover TP_TTC_Playground\nhover TO_TTC_GUI\nleave TO_TTC_GUI");
		Assert.True(Get<GUIText>("TO_TTC_GUI").enabled);
		// A click on a marker loads its scene.
		Run("click TP_TTC_Playground");
		Assert.Equal("TTC_Playground", EngineLoop.sceneName);
		// Book without a scene, then a click on the label rather than the marker also travels.
		Book();
		Page("Carte");
		Run("hover TP_Estate\nclick TO_ESTATE_GUI");
		Assert.Equal("Toon_Estate", EngineLoop.sceneName);
	}
}
