using UnityEngine;
using Xunit;

public class ErrandTests : SceneTest
{
	/// <summary>A new toon that took Terry Toir's errand, in front of the shop with the NPC's bubble.</summary>
	private static void Shop()
	{
		Run(@"scene ""First Login""
			new Pseudo First_login_pseudo
			run 0.02");
		PlayerPrefs.SetInt("Type Défi1", 6);
		PlayerPrefs.SetString("Défi1_PNJ_tosee", "Terry Toir");
		PlayerPrefs.SetInt("Phase PNJ Défi1", 1);
		Enter();
	}

	/// <summary>The shop scene, started as after a restart, and the toon entering it.</summary>
	private static void Enter()
	{
		Run(@"scene ""1) Cupcakes sur-mesure""
			new ""chat box PNJ"" toon_collision_pnj_chat
			new ""PNJ Text"" TextMesh
			new Toon_Prototype_1 toon_collision_pnj_chat
			new Door tag=PNJ_bldg
			run 0.02
			collide Toon_Prototype_1 Door");
	}

	[Fact]
	public void The_trophy_dropped_by_a_lawbot_earns_the_laff_boost()
	{
		Shop();
		Assert.Equal(0, PlayerPrefs.GetInt("peut bouger"));
		Assert.Equal("Welcome Toon!\nI need your help", Get<TextMesh>("PNJ Text").text);
		for (int step = 1; step <= 6; step++)
			Run("click \"chat box PNJ\"");
		Assert.Equal(2, PlayerPrefs.GetInt("Phase PNJ Défi1"));
		Assert.Equal(1, PlayerPrefs.GetInt("peut bouger"));
		Assert.False(Get<Renderer>("chat box PNJ").enabled);
		// After a restart, the bubble still waits for the trophy.
		Enter();
		Run("click \"chat box PNJ\"");
		Assert.Equal("My trophy... Will-I\nsee it again?", Get<TextMesh>("PNJ Text").text);
		Assert.False(Get<Renderer>("chat box PNJ").enabled);

		Run(@"new Cog CogHP tag=""Active Cog""
			set Cog CogHP.minuteur -1
			set Cog CogHP.cog_type Lawbot
			new Cupcake Fight_Pick_Gags");
		for (int defeats = 0; PlayerPrefs.GetInt("PNJ Défi1 Progression") == 0 && defeats < 30; defeats++)
			Get<Fight_Pick_Gags>("Cupcake").defitoon("cog1");
		Assert.Equal(1, PlayerPrefs.GetInt("PNJ Défi1 Progression"));

		Run("collide Toon_Prototype_1 Door");
		for (int step = 7; step <= 10; step++)
			Run("click \"chat box PNJ\"");
		Assert.Equal("3 laffs points boost\nfor your great help!", Get<TextMesh>("PNJ Text").text);
		Assert.Equal(18, PlayerPrefs.GetInt("Maximum Laff2"));
		Assert.Equal(18, PlayerPrefs.GetInt("Current Laff2"));

		// Once the conversation is over, a click on the bubble, after a restart too, only closes it.
		for (int step = 11; step <= 13; step++)
			Run("click \"chat box PNJ\"");
		Enter();
		Run("click \"chat box PNJ\"");
		Assert.False(Get<Renderer>("chat box PNJ").enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("peut bouger"));
	}

	[Fact]
	public void A_click_outside_the_bubble_closes_the_chat()
	{
		Shop();
		Run("click Toon_Prototype_1");

		Assert.Equal(0, PlayerPrefs.GetInt("chat"));
		Assert.Equal(1, PlayerPrefs.GetInt("peut bouger"));
		Assert.False(Get<Renderer>("PNJ Text").enabled);
	}
}
