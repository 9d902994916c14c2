/*
 * Tests of cog fights. They run in a street scene loaded from street.txt, in a one-cog setup built
 * by OneCog, or around a bare spawner built by Spawner. Join touches spawned cogs until one stays
 * to fight. Throw clicks the cupcake button, adding a target arrow when two cogs fight, and waits
 * after each click until the cog's object is gone. The tests then check the prefs, cameras and
 * result texts after a fight, gag damage per experience tier, laff sphere colours, which defeats
 * count for a challenge, and how often and how many cogs spawn.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class FightTests : SceneTest
{
	private static readonly string[] gagButtons = { "Cupcake", "Squirting Flower", "Fruit_Pie_Slice", "Squirting Duck" };

	/// <summary>A toon with 100 laff, 40 cupcakes, 8 throw experience and a challenge of 3 cogs, 1 done.</summary>
	private static void Street()
	{
		// Full laff and a challenge one defeat short of two, so the first win must read "2 of 3".
		PlayerPrefs.SetInt("Current Laff2", 100);
		PlayerPrefs.SetInt("Maximum Laff2", 100);
		PlayerPrefs.SetInt("Nb_Throw_Lvl1", 40);
		PlayerPrefs.SetInt("ThrowXP", 8);
		PlayerPrefs.SetInt("Type Défi1", 1);
		PlayerPrefs.SetInt("Objectif Défi1", 3);
		PlayerPrefs.SetInt("Progression Défi1", 1);
		PlayerPrefs.SetInt("Nombre de Cogs battus", 4);
		RunFile("street.txt");
	}

	/// <summary>Throws cupcakes (through the given arrow, with two cogs) until the cog falls.</summary>
	private static int Throw(GameObject cog, string arrow = null)
	{
		// A destroyed cog tests false, and that stops the loop before clicks is raised. So clicks
		// is the number of throws. If the cog never falls, it ends at 31.
		int clicks = 0;
		while (cog && clicks++ < 30)
			Run(arrow == null ? "click Cupcake\nrun 3.1" : "click Cupcake\nclick " + arrow + "\nrun 4.1");
		return clicks;
	}

	/// <summary>Touches the spawned cogs in turn until one joins the fight: the toon may turn one away.</summary>
	private static GameObject Join()
	{
		// Only live cogs still tagged Cog, not yet fighting, are tried. The list is copied first
		// because touching a cog can change the spawner's array.
		foreach (GameObject c in Get<Cog_Instantiate_TTC>("Spawner").cog_array.Where(c => c && c.tag == "Cog").ToList())
		{
			EngineLoop.Trigger(Obj("Toon_Prototype_1"), c);
			// A cog that turned the toon away is gone, so the next one is tried. If all are turned
			// away, null is returned.
			if (c)
				return c;
		}
		return null;
	}

	[Fact]
	public void A_toon_beats_a_spawned_cog_and_walks_again_after_the_result_screen()
	{
		Street();
		Run("run 0.2");
		// By 0.2 seconds the spawner has made exactly one cog.
		GameObject cog = Get<Cog_Instantiate_TTC>("Spawner").cog_array.Single();
		EngineLoop.Trigger(Obj("Toon_Prototype_1"), cog);

		// Touching the cog starts a fight: Combat is 1, the cog is retagged Active Cog and the
		// fight camera and music come on.
		Assert.Equal(1, PlayerPrefs.GetInt("Combat"));
		Assert.Equal("Active Cog", cog.tag);
		Assert.True(Obj("Fight Camera").activeSelf);
		Assert.True(Obj("cog-battle").activeSelf);
		// The throw experience before the fight, 8, is kept to work out what the fight earned.
		Assert.Equal(8, PlayerPrefs.GetInt("ThrowXP_avantfight"));

		int clicks = Throw(cog);
		Assert.False(cog);
		// Each throw uses one cupcake from the 40.
		Assert.Equal(40 - clicks, PlayerPrefs.GetInt("Nb_Throw_Lvl1"));
		Assert.True(Obj("Results").activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("peut bouger"));

		// After 20 seconds the result screen has closed. The gain is ThrowXP minus 8, shown as
		// "+gain", and the cog count goes from 4 to 5.
		Run("run 20");
		int earned = PlayerPrefs.GetInt("ThrowXP") - 8;
		Assert.True(earned > 0);
		Assert.Equal("+" + earned, Text("Plus_Throw"));
		Assert.Equal(5, PlayerPrefs.GetInt("Nombre de Cogs battus"));
		Assert.Equal("Defeat 3 Cogs in Toontown Central: 2 of 3 defeated", Text("ToonTask"));
		Assert.False(Obj("Results").activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("Combat"));
		Assert.Equal(1, PlayerPrefs.GetInt("peut bouger"));
		Assert.Equal(0, Get<Mouvement_Toon>("Toon_Prototype_1").fight_position_set);
		Assert.True(Obj("Main Camera").activeSelf);
		Assert.False(Obj("cog-battle").activeSelf);

		// The next fight's result screen counts its own experience before its challenge progress,
		// and a cog that comes while it is up fights once it closes.
		Throw(Join());
		// Right after the second win, the experience label is up and the challenge label is still
		// hidden.
		Assert.True(Get<GUIText>("Plus_Throw").enabled);
		Assert.False(Get<GUIText>("ToonTask").enabled);
		// This cog touches the toon while the results are up. After they close, the challenge
		// reads 3 of 3 and the cog is fighting.
		Join();
		Run("run 20");
		Assert.Equal("Defeat 3 Cogs in Toontown Central: 3 of 3 defeated", Text("ToonTask"));
		Assert.Equal((1, 1), (PlayerPrefs.GetInt("Cog_InFight"), PlayerPrefs.GetInt("Combat")));
		Assert.True(Obj("Fight Camera").activeSelf);
		Assert.True(Obj("cog-battle").activeSelf);
	}

	[Fact]
	public void Two_cogs_are_fought_one_after_the_other_through_the_target_arrows()
	{
		Street();
		// Thirty seconds give the spawner time to make several cogs, so two can join one after the
		// other.
		Run("run 30");
		GameObject first = Join(), second = Join();
		Assert.Equal(2, PlayerPrefs.GetInt("Cog_InFight"));

		// Arrow4_2 aims the throws at the first cog of two.
		Throw(first, "Arrow4_2");
		Assert.False(first);
		Assert.Equal("Active Cog", second.tag);
		Assert.Equal(1, PlayerPrefs.GetInt("Cog_InFight"));
		// The remaining cog takes the fight: its base laff becomes cog1_hp and its sphere shows
		// green, as for full laff.
		Assert.Equal(second.GetComponent<CogHP>().cog_hp_base, Fight_Pick_Gags.cog1_hp);
		Assert.Equal("green", second.transform.Find("Laff_Sphere").GetComponent<Renderer>().material.name);
		// While the first cog was fought, the cogs struck the toon.
		Assert.True(PlayerPrefs.GetInt("Current Laff2") < 100);

		Throw(second);
		Run("run 20");
		Assert.False(second);
		// Two more defeats on top of the 4 already counted.
		Assert.Equal(6, PlayerPrefs.GetInt("Nombre de Cogs battus"));
		Assert.Equal(0, PlayerPrefs.GetInt("Combat"));
	}

	[Fact]
	public void A_cog_felled_while_the_others_strike_leaves_none_to_strike()
	{
		Street();
		Run("run 30");
		GameObject first = Join(), second = Join();
		// With 1 laff each, one cupcake fells a cog. The loop stops as soon as the first is gone,
		// without letting time run.
		first.GetComponent<CogHP>().cog_hp = second.GetComponent<CogHP>().cog_hp = 1;
		for (int clicks = 0; clicks < 30; clicks++)
		{
			Run("click Cupcake\nclick Arrow4_2");
			if (!first)
				break;
			Run("run 4.1");
		}
		// The last cog falls to gags thrown before the first one's turn would come.
		for (int clicks = 0; second && clicks < 30; clicks++)
			Run("click Cupcake");
		// The cog text is cleared so that any strike in the next 3 seconds would show in it.
		Get<GUIText>("Cog Text").text = "";
		int laff = PlayerPrefs.GetInt("Current Laff2");
		// With no cog left, nothing strikes: the text stays empty and laff is unchanged.
		Run("run 3");
		Assert.Equal("", Text("Cog Text"));
		Assert.Equal(laff, PlayerPrefs.GetInt("Current Laff2"));
	}

	[Fact]
	public void The_fight_panel_shows_the_next_experience_target()
	{
		Street();
		// 450 lies in the 400..1000 tier, and 999 is one short of 1000, so both targets read "/
		// 1000", each text with a leading space.
		PlayerPrefs.SetInt("ThrowXP", 450);
		PlayerPrefs.SetInt("SquirtXP", 999);
		Run("run 0.2");
		Join();
		Run("run 0.06");
		Assert.Equal(" 450 / 1000", Text("Lancer EXP_fight"));
		Assert.Equal(" 999 / 1000", Text("Eclaboussure EXP_fight"));
	}

	/// <summary>One cog of 100 laff, the labels of a fight and the four gag buttons.</summary>
	private static void OneCog()
	{
		// minuteur -1 and the Active Cog tag set up the cog as already fighting. Each gag button
		// gets the four sphere materials it chooses from.
		Run(@"new Toon_Prototype_1
			new ""Toon Text"", ""Cog Text"" GUIText
			new Cog CogHP tag=""Active Cog""
			set Cog CogHP.minuteur -1
			set Cog CogHP.cog_hp 100
			set Cog CogHP.cog_hp_base 100
			set Cog CogHP.cog_type Lawbot
			set Cog CogHP.cog_name ""Bottom Feeder""
			set Cog CogHP.cog_level 3
			new ""Cog Description"" text_3d_Cog_TTC parent=Cog
			new Laff_Sphere Renderer parent=Cog
			new Cupcake, ""Squirting Flower"", Fruit_Pie_Slice, ""Squirting Duck"" Fight_Pick_Gags
			set Cupcake, ""Squirting Flower"", Fruit_Pie_Slice, ""Squirting Duck"" Fight_Pick_Gags.mat_cog_green green
			set Cupcake, ""Squirting Flower"", Fruit_Pie_Slice, ""Squirting Duck"" Fight_Pick_Gags.mat_cog_yellow yellow
			set Cupcake, ""Squirting Flower"", Fruit_Pie_Slice, ""Squirting Duck"" Fight_Pick_Gags.mat_cog_orange orange
			set Cupcake, ""Squirting Flower"", Fruit_Pie_Slice, ""Squirting Duck"" Fight_Pick_Gags.mat_cog_red red
			run 0.02");
	}

	[Fact]
	public void Gag_damage_steps_up_with_the_experience_of_its_track()
	{
		// Each row sets a track's experience and the damage its gag must deal. Damage rises by one
		// at each tier bound: Cupcake gives 10 at 3, 11 at 4 and 12 at 8, and Fruit_Pie_Slice goes
		// from 21 at 19 to 24 at 40.
		OneCog();
		(string gag, string xp, int experience, int damage)[] tiers =
		{
			("Cupcake", "ThrowXP", 3, 10), ("Cupcake", "ThrowXP", 4, 11), ("Cupcake", "ThrowXP", 8, 12),
			("Fruit_Pie_Slice", "ThrowXP", 19, 21), ("Fruit_Pie_Slice", "ThrowXP", 20, 22),
			("Fruit_Pie_Slice", "ThrowXP", 30, 23), ("Fruit_Pie_Slice", "ThrowXP", 40, 24),
			("Squirting Flower", "SquirtXP", 3, 6), ("Squirting Flower", "SquirtXP", 4, 7), ("Squirting Flower", "SquirtXP", 8, 8),
			("Squirting Duck", "SquirtXP", 19, 13), ("Squirting Duck", "SquirtXP", 20, 14),
			("Squirting Duck", "SquirtXP", 30, 15), ("Squirting Duck", "SquirtXP", 40, 16),
		};
		foreach (var (gag, xp, experience, damage) in tiers)
		{
			// All four stocks are refilled to 5 before each click, so no gag runs out during the
			// table.
			foreach (string stock in new[] { "Nb_Throw_Lvl1", "Nb_Throw_Lvl2", "Nb_Squirt_Lvl1", "Nb_Squirt_Lvl2" })
				PlayerPrefs.SetInt(stock, 5);
			PlayerPrefs.SetInt(xp, experience);
			Run("click \"" + gag + "\"");
			// Damage is read from the static of the gag's track, not from the cog.
			Assert.Equal(damage, xp == "ThrowXP" ? Fight_Pick_Gags.dmg_throw : Fight_Pick_Gags.dmg_squirt);
		}
	}

	[Fact]
	public void The_cog_laff_sphere_turns_from_green_to_red_by_the_share_of_laff_left()
	{
		OneCog();
		Fight_Pick_Gags button = Get<Fight_Pick_Gags>("Cupcake");
		// With a base of 40, the colours follow the share left. 31 (above 75%) is green, 30 down
		// to 21 is yellow, 20 (50%) down to 10 (25%) is orange, and 9 is red.
		foreach (var (laff, colour) in new[] { (31, "green"), (30, "yellow"), (21, "yellow"), (20, "orange"), (10, "orange"), (9, "red") })
		{
			Fight_Pick_Gags.cog1_hp = laff;
			Fight_Pick_Gags.cog1_hp_base = 40;
			// The assert runs right after StartCoroutine, so the colour must be set before the
			// coroutine's first pause.
			button.StartCoroutine(button.cog_alive_plus_hp_color());
			Assert.Equal(colour, Get<Renderer>("Cog/Laff_Sphere").material.name);
		}
	}

	[Fact]
	public void A_defeat_counts_for_the_running_challenge_by_its_type()
	{
		OneCog();
		Fight_Pick_Gags button = Get<Fight_Pick_Gags>("Cupcake");
		// Resets a fresh challenge with an objective of 5 and nothing done, counts one defeat of
		// OneCog's cog (a level-3 Lawbot, Bottom Feeder), and returns the progress.
		int Count(int type, string cog = "null", int level = 0)
		{
			PlayerPrefs.SetInt("Type Défi1", type);
			PlayerPrefs.SetString("Type Cog Défi1", cog);
			PlayerPrefs.SetInt("Niveau Cog Défi1", level);
			PlayerPrefs.SetInt("Objectif Défi1", 5);
			PlayerPrefs.SetInt("Progression Défi1", 0);
			Fight_Pick_Gags.defi = 0;
			button.defitoon("cog1");
			return PlayerPrefs.GetInt("Progression Défi1");
		}
		// Type 1 counts any cog, type 2 one family, type 3 one cog name.
		Assert.Equal(1, Count(1));
		Assert.Equal(1, Count(2, "Lawbot"));
		Assert.Equal(0, Count(2, "Cashbot"));
		Assert.Equal(1, Count(3, "Bottom Feeder"));
		Assert.Equal(0, Count(3, "Flunky"));
		// Type 4 needs the cog's level to reach the given one: 3 counts for a level of 3, 4 does
		// not.
		Assert.Equal(1, Count(4, level: 3));
		Assert.Equal(0, Count(4, level: 4));
		// Type 5 needs both the family and the minimum level.
		Assert.Equal(1, Count(5, "Lawbot", 2));
		Assert.Equal(0, Count(5, "Lawbot", 4));
		Assert.Equal(0, Count(5, "Sellbot", 2));

		// A challenge already at its objective of 2, with defi at 2, gains nothing from another
		// defeat.
		PlayerPrefs.SetInt("Type Défi1", 1);
		PlayerPrefs.SetInt("Objectif Défi1", 2);
		PlayerPrefs.SetInt("Progression Défi1", 2);
		Fight_Pick_Gags.defi = 2;
		button.defitoon("cog1");
		Assert.Equal(2, PlayerPrefs.GetInt("Progression Défi1"));
	}

	/// <summary>A street with only the spawner, whose four prefabs are one cog.</summary>
	private static Cog_Instantiate_TTC Spawner()
	{
		// All four prefab fields point at one Cog object, so every spawn copies it whatever its
		// kind.
		Run(@"scene TTC_Street_DD
			new Toon_Prototype_1
			new Cog CogHP tag=Cog prefab
			new ""Cog Description"" text_3d_Cog_TTC TextMesh parent=Cog
			new Spawner Cog_Instantiate_TTC
			set Spawner Cog_Instantiate_TTC.Flunky Cog
			set Spawner Cog_Instantiate_TTC.Bottom_Feeder Cog
			set Spawner Cog_Instantiate_TTC.Short_Change Cog
			set Spawner Cog_Instantiate_TTC.Cold_Caller Cog");
		return Get<Cog_Instantiate_TTC>("Spawner");
	}

	[Fact]
	public void A_cog_of_level_one_to_three_spawns_with_its_label_and_stats_every_five_to_nine_seconds()
	{
		Cog_Instantiate_TTC spawner = Spawner();
		// By 0.2 seconds one cog has spawned.
		Run("run 0.2");
		GameObject cog = spawner.cog_array.Single();
		text_3d_Cog_TTC description = cog.transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>();
		CogHP stats = cog.GetComponent<CogHP>();
		Assert.InRange(description.cog_level, 1, 3);
		// Laff by level is 12, 26 and 46 for levels 1 to 3.
		Assert.Equal(new[] { 12f, 26f, 46f }[description.cog_level - 1], description.hp);
		// For example, family type 2 at level 3 gives serial 203. The label and CogHP's stats must
		// match the description's.
		Assert.Equal(description.cog_type * 100 + description.cog_level, description.cog_serial_number);
		Assert.Equal($"{description.cog_name}\n{description.cog_family}\nLevel {description.cog_level}", description.GetComponent<TextMesh>().text);
		Assert.Equal((description.hp, description.hp, description.cog_name, description.cog_family, description.cog_level),
			(stats.cog_hp, stats.cog_hp_base, stats.cog_name, stats.cog_type, stats.cog_level));

		// At 5.4 seconds there is still one cog, and by 9.6 seconds there are two, so the next
		// spawn comes between about 5 and 9 seconds after the first.
		Run("run 5.2");
		Assert.Single(spawner.cog_array);
		Run("run 4.2");
		Assert.Equal(2, spawner.cog_array.Count);
	}

	[Fact]
	public void A_spawner_makes_ten_cogs_at_most()
	{
		Cog_Instantiate_TTC spawner = Spawner();
		// After 150 seconds the spawner has stopped at ten cogs.
		Run("run 150");
		Assert.Equal(10, spawner.cog_array.Count);
	}
}
