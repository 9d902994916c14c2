/*
 * Tests of the cog building rooms. Room loads a room scene with the toon and its extra scripts,
 * the battle music and the four DEFCON signs, sets the caution fonts to 50 and sets Current Laff2
 * to 15. Each test then adds that room's objects with Run and advances time. The tests check the
 * minesweeper room's timed door and its mines, the light that swings a gate open, and the last
 * floor, where the boss spawns while the signs pulse.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BuildingTests : SceneTest
{
	/// <summary>The toon and the DEFCON signs of a cog building room.</summary>
	private static void Room(string scene, string toonScripts)
	{
		PlayerPrefs.SetInt("Current Laff2", 15);
		Run($@"scene {scene}
			new ""Toon Description"" TextMesh
			new Toon_Prototype_1 Mouvement_Toon {toonScripts}
			new Cog-battle-music
			new ""DEFCON Caution_Left"", ""DEFCON Caution_Right"" TextMesh
			new ""DEFCON Arrow_Left"", ""DEFCON Arrow_Right""
			set ""DEFCON Caution_Left"", ""DEFCON Caution_Right"" TextMesh.fontSize 50");
	}

	[Fact]
	public void In_the_minesweeper_room_four_cogs_wait_and_a_mine_stepped_on_turns_red()
	{
		Room("cog_bldg_minesweeper_room", "cog_bldg_mine_collide");
		// All four spawner prefab fields point at one Flunky object, so each spawned cog is a copy
		// of it. Tile has no tag, while Mine has the tag Mine.
		Run(@"new Cog_bldg_minesweeper_room
			new Room cog_bldg_minesweeper
			new Flunky CogHP CapsuleCollider tag=Cog prefab
			new ""Cog Description"" text_3d_Cog_TTC TextMesh parent=Flunky
			new Spawner cog_bldg_cog_spawn_penult
			set Spawner cog_bldg_cog_spawn_penult.Flunky Flunky
			set Spawner cog_bldg_cog_spawn_penult.Bottom_Feeder Flunky
			set Spawner cog_bldg_cog_spawn_penult.Short_Change Flunky
			set Spawner cog_bldg_cog_spawn_penult.Cold_Caller Flunky
			set Toon_Prototype_1 cog_bldg_mine_collide.mine_red red
			new Tile, Mine
			new Mine tag=Mine
			run 1");
		// The door animation is read after one second, before it has started.
		Animation door = Get<Animation>("Cog_bldg_minesweeper_room");
		// Inside the room, Is_In_Bldg is 2 and the toon cannot move until the door opens.
		Assert.Equal(2, PlayerPrefs.GetInt("Is_In_Bldg"));
		Assert.Equal(0, PlayerPrefs.GetInt("peut bouger"));
		Assert.Null(door.playing);
		// Four cogs stand in a fixed order at these z values, all at x -300.
		Assert.Equal(new[] { 2090f, 1990f, 1235f, 1335f }, Get<cog_bldg_cog_spawn_penult>("Spawner").cog_array.Select(c => c.transform.position.z));
		Assert.All(Get<cog_bldg_cog_spawn_penult>("Spawner").cog_array, c => Assert.Equal(-300f, c.transform.position.x));

		// The door opens between 1 and 2.1 seconds. By 3.6 seconds the toon may move, and the open
		// clip's speed is -1.
		Run("run 1.1");
		Assert.Equal("Elevator_Door_Minesweeper_Room_Open", door.playing);
		Run("run 1.5");
		Assert.Equal(1, PlayerPrefs.GetInt("peut bouger"));
		Assert.Equal(-1f, door["Elevator_Door_Minesweeper_Room_Open"].speed);

		// Touching the untagged tile sets no mine flag. Only the object tagged Mine turns red and
		// sets Declenche_Mine_CB to 1.
		Run("collide Toon_Prototype_1 Tile");
		Assert.Equal(0, PlayerPrefs.GetInt("Declenche_Mine_CB"));
		Run("collide Toon_Prototype_1 Mine");
		Assert.Equal("red", Get<Renderer>("Mine").material.name);
		Assert.Equal(1, PlayerPrefs.GetInt("Declenche_Mine_CB"));

		// With the flag cleared, a second touch of the same mine leaves it at 0, so a mine goes
		// off once.
		PlayerPrefs.SetInt("Declenche_Mine_CB", 0);
		Run("collide Toon_Prototype_1 Mine");
		Assert.Equal(0, PlayerPrefs.GetInt("Declenche_Mine_CB"));
	}

	[Fact]
	public void A_light_touched_turns_green_and_its_gate_swings_open()
	{
		Room("cog_bldg_penultimate_room", "cog_bldg_lights");
		// Touching the light sets its green button to the green material and its red button to
		// grey, and within two seconds the doors turn about 10 degrees each way.
		Run(@"new Cog_bldg_4room_floor
			set Toon_Prototype_1 cog_bldg_lights.green_light green
			set Toon_Prototype_1 cog_bldg_lights.neutral_light grey
			new Feu_Bicolore_SO
			new Green_button, Red_button Renderer parent=Feu_Bicolore_SO
			new Door_SO_right, Door_SO_left
			run 0.1
			collide Toon_Prototype_1 Feu_Bicolore_SO
			run 2");

		Assert.Equal("green", Get<Renderer>("Feu_Bicolore_SO/Green_button").material.name);
		Assert.Equal("grey", Get<Renderer>("Feu_Bicolore_SO/Red_button").material.name);
		// 350 is -10 read back in 0..360. The ranges allow for the gate's motion and the angle
		// read back from the rotation.
		Assert.InRange(Obj("Door_SO_left").transform.eulerAngles.y, 9.5f, 10.5f);
		Assert.InRange(Obj("Door_SO_right").transform.eulerAngles.y, 349.5f, 350.5f);
	}

	[Fact]
	public void On_the_last_floor_the_boss_comes_and_the_defcon_signs_pulse()
	{
		Room("cog_bldg_last_floor", "");
		// The boss fills the spawner's Mysterious_Flunky field. The left arrow starts at z 1732.
		Run(@"new Cog_Bldg_Doors
			new Boss CogHP tag=Cog prefab
			new ""Cog Description"" text_3d_Cog_TTC TextMesh parent=Boss
			new Spawner Cog_Instantiate_TTC
			set Spawner Cog_Instantiate_TTC.Mysterious_Flunky Boss
			set ""DEFCON Arrow_Left"" Transform.position 0,0,1732
			run 0.64");
		// At 0.64 seconds both caution fonts have grown from 50 to 66.
		Assert.Equal(66, Get<TextMesh>("DEFCON Caution_Left").fontSize);
		Assert.Equal(66, Get<TextMesh>("DEFCON Caution_Right").fontSize);
		// The arrows move as a mirrored pair: their z always add up to 1732, and the left one
		// stays within a few units of its start.
		Assert.Equal(1732f, Obj("DEFCON Arrow_Left").transform.position.z + Obj("DEFCON Arrow_Right").transform.position.z, 2);
		Assert.InRange(Obj("DEFCON Arrow_Left").transform.position.z, 1729.8f, 1735.2f);

		// By 1.04 seconds the fonts shrink again, so the signs pulse.
		Run("run 0.4");
		Assert.True(Get<TextMesh>("DEFCON Caution_Left").fontSize < 66);
		text_3d_Cog_TTC boss = Get<Cog_Instantiate_TTC>("Spawner").cog_array.Single().transform.Find("Cog Description").GetComponent<text_3d_Cog_TTC>();
		// 105 fits the rule type × 100 + level checked in FightTests, with type 1 and level 5.
		Assert.Equal(105, boss.cog_serial_number);
		Assert.Equal("????????\nBossbot\nLevel 5", boss.GetComponent<TextMesh>().text);
		// After the boss spawns, Is_In_Bldg moves from 2 to 3.
		Assert.Equal(3, PlayerPrefs.GetInt("Is_In_Bldg"));
	}
}
