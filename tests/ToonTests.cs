/*
 * Tests of the toon in a scene. They cover arriving at a spawn point with its name, arrow-key
 * walking and turning, being held still, running out of laff, doors, tunnels and the tram, the
 * healing ice cream, and cogs joining a battle. Toon builds each scene with the toon at 15 of 15
 * laff and its animator pointing to itself, inserts any extra setup commands, then starts the
 * scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ToonTests : SceneTest
{
	/// <summary>
	/// Extra setup commands are placed before the closing run, so their objects exist when the
	/// scripts start.
	/// </summary>
	private static void Toon(string scene, string more = "")
	{
		PlayerPrefs.SetInt("Current Laff2", 15);
		PlayerPrefs.SetInt("Maximum Laff2", 15);
		Run($@"scene {scene}
			new ""Toon Description"" TextMesh
			new Toon_Prototype_1 Mouvement_Toon Animator
			set Toon_Prototype_1 Mouvement_Toon.anim Toon_Prototype_1
			{more}
			run 0.02");
	}

	private static Rigidbody Body => Get<Rigidbody>("Toon_Prototype_1");

	[Fact]
	public void A_toon_arrives_with_its_name_at_a_spawn_point()
	{
		// The fight, movement and building prefs start off their defaults, so the checks below
		// show that arriving resets them.
		PlayerPrefs.SetString("Toon Pseudo", "Bob");
		PlayerPrefs.SetFloat("Toon_Name_Color_R", 0.5f);
		PlayerPrefs.SetFloat("Toon_Name_Color_B", 1f);
		PlayerPrefs.SetInt("Cog_InFight", 3);
		PlayerPrefs.SetInt("Combat", 2);
		PlayerPrefs.SetInt("peut bouger", 0);
		PlayerPrefs.SetInt("Is_In_Bldg", 2);
		Toon("TTC_Playground", "new Spawn toon_spawn_point_ttc");

		Assert.Equal("Bob", Get<TextMesh>("Toon Description").text);
		Assert.Equal(new Color(0.5f, 0, 1), Get<Renderer>("Toon Description").material.color);
		var spawns = new[] { (new Vector3(1440, 76, 1055), 180f), (new Vector3(1356, 70, 478), 210f), (new Vector3(774, 30, 440), 284f), (new Vector3(600, 90, 1055), 0f), (new Vector3(420, 30, 1420), 40f) };
		Transform toon = Obj("Toon_Prototype_1").transform;
		// The toon must stand at one of five spawn points, with that point's yaw matched to within
		// 0.01 degrees.
		Assert.Contains(spawns, s => s.Item1 == toon.position && Mathf(s.Item2, toon.eulerAngles.y));
		Assert.Equal(0, PlayerPrefs.GetInt("Cog_InFight"));
		Assert.Equal(0, PlayerPrefs.GetInt("Combat"));
		Assert.Equal(1, PlayerPrefs.GetInt("peut bouger"));
		Assert.Equal(0, PlayerPrefs.GetInt("Is_In_Bldg"));

		// In a street scene, the battle object starts hidden.
		Toon("TTC_Street_DD", "new cog-battle");
		Assert.False(Obj("cog-battle").activeSelf);
	}

	/// <summary>
	/// Compares two angles, returning true when they are less than 0.01 apart.
	/// </summary>
	private static bool Mathf(float a, float b) => System.Math.Abs(a - b) < 0.01f;

	[Fact]
	public void Arrow_keys_walk_and_turn_the_toon()
	{
		Toon("TTC_Playground");
		// Holding Up for 0.1 s gives an x velocity of -150 and plays Run.
		Run("key UpArrow 0.1");
		Assert.Equal(-150f, Body.velocity.x, 3);
		Assert.Equal("Run", Get<Animation>("Toon_Prototype_1").playing);

		// Holding Right turns the toon at 1.5, stops forward motion and frees only the Y rotation.
		Run("key RightArrow 0.1");
		Assert.Equal(1.5f, Body.angularVelocity.y);
		Assert.Equal(0f, Body.velocity.x);
		Assert.Equal(RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ, Body.constraints);

		// With no key held, the toon idles and all three rotations are frozen again.
		Run("run 0.02");
		Assert.Equal("Idle", Get<Animation>("Toon_Prototype_1").playing);
		Assert.Equal(RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY | RigidbodyConstraints.FreezeRotationZ, Body.constraints);
	}

	[Fact]
	public void A_toon_held_still_does_not_walk_and_one_out_of_laff_goes_back_to_the_playground()
	{
		Toon("TTC_Street_DD", "new cog-battle");
		// With "peut bouger" at 0, Up arrow leaves the toon still.
		PlayerPrefs.SetInt("peut bouger", 0);
		Run("key UpArrow 0.1");
		Assert.Equal(new Vector3(0, 0, 0), Body.velocity);

		// At 0 laff the toon goes back to the playground and has its laff set to 1.
		PlayerPrefs.SetInt("Current Laff2", 0);
		Run("run 0.02");
		Assert.Equal("TTC_Playground", EngineLoop.sceneName);
		Assert.Equal(1, PlayerPrefs.GetInt("Current Laff2"));
	}

	[Fact]
	public void Doors_and_tunnels_lead_to_their_scenes_and_the_tram_to_a_game()
	{
		foreach (var (door, scene) in new[] { ("Porte Playground", "TTC_Playground"), ("Porte Gag Shop", "TTC_GagShop"), ("Porte Toon HQ", "TTC_ToonHQ"),
			("Porte Mairie", "TTC_Mairie"), ("Porte_Estate", "Toon_Estate"), ("Porte_House", "Toon_House"), ("Porte ttcdd_cup_sur_mesure", "1) Cupcakes sur-mesure"),
			("Porte ttcdd_au_bon_farceur", "2) Au Bon Farceur"), ("Tunnel Donald", "TTC_Street_DD"), ("Tunnel Minnie", "TTC_Street_MM"), ("Tunnel Daisy", "TTC_Street_DG") })
		{
			// Each round rebuilds a neutral scene holding one door tagged with that door's name,
			// so the scene change comes from that tag alone.
			Toon("Somewhere", $"new Door tag=\"{door}\"");
			Run("collide Toon_Prototype_1 Door stay");
			Assert.Equal(scene, EngineLoop.sceneName);
		}
		Toon("TTC_Playground", "new Tram tag=Tramway");
		Run("collide Toon_Prototype_1 Tram stay");
		// The tram leads to one of two games, picked at random.
		Assert.Contains(EngineLoop.sceneName, new[] { "Tramway_RingGame", "Tramway_MazeGame" });
	}

	/// <summary>The ice cream stand and its prefab, with the toon at laff out of 15.</summary>
	private static void IceCream(int laff)
	{
		Toon("TTC_Playground", @"new Ice glace_position tag=""Heal Ice"" prefab
			new Stand TTC_Glace
			set Stand TTC_Glace.Glace Ice
			run 0.02");
		// Laff is set after setup, so it replaces the 15 that Toon gives.
		PlayerPrefs.SetInt("Current Laff2", laff);
	}

	[Fact]
	public void An_ice_cream_heals_up_to_three_and_comes_back_at_one_of_five_spots()
	{
		IceCream(10);
		GameObject ice = Obj("Ice(Clone)");
		var spots = new[] { new Vector3(220, 10, 1200), new Vector3(600, 50, 1056), new Vector3(1200, 50, 1550), new Vector3(1200, 60, 800), new Vector3(1000, 10, 280) };
		Assert.Contains(ice.transform.position, spots);

		EngineLoop.Trigger(Obj("Toon_Prototype_1"), ice);
		// At 10 laff the ice heals 3, to 13, and is destroyed.
		Assert.Equal(13, PlayerPrefs.GetInt("Current Laff2"));
		Assert.False(ice);
		Run("run 1.9");
		// No ice is back in the scene at 1.9 s; by 2.1 s a new one stands at one of the five
		// spots.
		Assert.DoesNotContain(EngineLoop.Objects, g => g.name == "Ice(Clone)" && g.inScene);
		Run("run 0.2");
		Assert.Contains(Obj("Ice(Clone)").transform.position, spots);
	}

	[Fact]
	public void An_ice_cream_heals_no_further_than_the_maximum_and_is_left_at_full_laff()
	{
		// 14 and 13 both cap at 15 rather than reaching 17 or 16, and at 15 the ice is left in
		// place.
		foreach (int laff in new[] { 14, 13, 15 })
		{
			IceCream(laff);
			GameObject ice = Obj("Ice(Clone)");
			EngineLoop.Trigger(Obj("Toon_Prototype_1"), ice);
			Assert.Equal(15, PlayerPrefs.GetInt("Current Laff2"));
			Assert.Equal(laff < 15, !ice);
		}
	}

	[Fact]
	public void No_fifth_cog_joins_and_touching_decor_on_the_run_keeps_cogs_away()
	{
		// Six cogs can join, and the wall is tagged as decor.
		Toon("TTC_Street_DD", @"new cog-battle
			new Cog1, Cog2, Cog3, Cog4, Cog5, Cog6 tag=Cog
			new Wall tag=Decor");
		Mouvement_Toon toon = Get<Mouvement_Toon>("Toon_Prototype_1");
		foreach (string cog in new[] { "Cog1", "Cog2", "Cog3", "Cog4" })
		{
			// Reset to 0 before each trigger, the value at which a touched cog joins here.
			toon.chance_ofcoginc = 0;
			Run("trigger Toon_Prototype_1 " + cog);
		}
		// Joined cogs are retagged in join order, from Active Cog to Active Cog4.
		Assert.Equal(new[] { "Active Cog", "Active Cog2", "Active Cog3", "Active Cog4" }, new[] { "Cog1", "Cog2", "Cog3", "Cog4" }.Select(c => Obj(c).tag));
		Assert.Equal(150f, Obj("Cog4").transform.position.x);
		Assert.Equal(-75f, Obj("Cog4").transform.position.z);
		toon.chance_ofcoginc = 0;
		GameObject fifth = Obj("Cog5");
		// A fifth cog is destroyed instead of joining, and the fight count stays at 4.
		Run("trigger Toon_Prototype_1 Cog5");
		Assert.False(fifth);
		Assert.Equal(4, PlayerPrefs.GetInt("Cog_InFight"));

		PlayerPrefs.SetInt("Cog_InFight", 0);
		// With Speed at 1 the toon is running, so hitting decor raises chance_ofcoginc to 500, and
		// the next cog is destroyed without joining.
		Get<Animator>("Toon_Prototype_1").SetFloat("Speed", 1);
		Run("collide Toon_Prototype_1 Wall");
		Assert.Equal(500, toon.chance_ofcoginc);
		GameObject sixth = Obj("Cog6");
		Run("trigger Toon_Prototype_1 Cog6");
		Assert.False(sixth);
		Assert.Equal(0, PlayerPrefs.GetInt("Cog_InFight"));
	}
}
