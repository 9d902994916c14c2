/*
 * Tests of the HQ officers' challenge draw. Each test writes the save prefs that the draw reads,
 * loads the HQ scene through Hq, then drives collisions and clicks. It checks the offers drawn on
 * each officer's generator against what is copied into challenge slot 1 of the save. Prefs meant
 * to shape the draw must be set before Hq runs, because the draw happens when the officers start.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class HqTests : SceneTest
{
	/// <summary>
	/// Every challenge key, read once from a fresh generator's defis_arrays through its length and
	/// a string cast; tests set these keys to 1 to mark challenges completed.
	/// </summary>
	private static readonly string[] challenges = new defitoon_generator_TTC().defis_arrays is var all
		? Enumerable.Range(0, all.length).Select(i => (string)all[i]).ToArray() : null;

	/// <summary>
	/// Loads hq.txt with the toon at 15 laff, then advances 0.02 s so the scene's scripts start and
	/// the officers draw their offers.
	/// </summary>
	private static void Hq()
	{
		PlayerPrefs.SetInt("Current Laff2", 15);
		RunFile("hq.txt");
		Run("run 0.02");
	}

	private static defitoon_generator_TTC Officer(int n) => Get<defitoon_generator_TTC>("Toon_HQ_Officer_" + n);

	/// <summary>
	/// Packs offer 3 in the same field order that Taken reads slot 1 from the save, with a null cog
	/// type as "", so the two tuples compare directly.
	/// </summary>
	private static (int, int, string, int) Offer3(defitoon_generator_TTC o) => (o.defi3_type, o.defi3_nombre, o.cog_type_str_defi3 ?? "", o.defi3_recompense);

	private static (int, int, string, int) Taken() => (PlayerPrefs.GetInt("Type Défi1"), PlayerPrefs.GetInt("Objectif Défi1"), PlayerPrefs.GetString("Type Cog Défi1"), PlayerPrefs.GetInt("Récompense1"));

	[Fact]
	public void An_officer_offers_four_challenges_and_the_one_chosen_is_taken()
	{
		Hq();
		Assert.False(Obj("Défitoon Screen").activeSelf);
		// Touching officer 2 opens the screen, records 2 as "Officier", sets "peut bouger" to 0
		// and disables all four officers.
		Run("collide Toon_Prototype_1 Toon_HQ_Officer_2");
		Assert.True(Obj("Défitoon Screen").activeSelf);
		Assert.Equal(2, PlayerPrefs.GetInt("Officier"));
		Assert.Equal(0, PlayerPrefs.GetInt("peut bouger"));
		Assert.All(new[] { 1, 2, 3, 4 }, n => Assert.False(Officer(n).enabled));
		defitoon_generator_TTC o = Officer(2);
		int[] types = { o.defi1_type, o.defi2_type, o.defi3_type, o.defi4_type }, counts = { o.defi1_nombre, o.defi2_nombre, o.defi3_nombre, o.defi4_nombre };
		for (int n = 1; n <= 4; n++)
			Assert.StartsWith(types[n - 1] < 6 ? "Defeat " + counts[n - 1] : "", Text("Intitulé" + n));
		Assert.NotEqual("", Text("Intitulé4"));

		// Choosing offer 3 closes the screen, copies that offer into slot 1 and sets "peut bouger"
		// back to 1.
		Run("click Choisir3");
		Assert.False(Obj("Défitoon Screen").activeSelf);
		Assert.Equal(Offer3(Officer(2)), Taken());
		Assert.Equal(1, PlayerPrefs.GetInt("peut bouger"));

		// Once a challenge is held, touching another officer no longer opens the screen.
		Run("collide Toon_Prototype_1 Toon_HQ_Officer_1");
		Assert.False(Obj("Défitoon Screen").activeSelf);
	}

	[Fact]
	public void Cancelling_lets_the_officers_offer_again()
	{
		Hq();
		// Cancelling closes the screen and re-enables the officers.
		Run(@"collide Toon_Prototype_1 Toon_HQ_Officer_2
			click Annuler");
		Assert.False(Obj("Défitoon Screen").activeSelf);
		Assert.True(Officer(3).enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("peut bouger"));

		// The two officers' third offers differ, so the check below shows the taken offer came
		// from officer 3.
		Assert.NotEqual(Offer3(Officer(2)), Offer3(Officer(3)));
		Run(@"collide Toon_Prototype_1 Toon_HQ_Officer_3
			click Choisir3");
		Assert.Equal(Offer3(Officer(3)), Taken());
	}

	[Fact]
	public void Completed_challenges_are_left_out_of_the_draw()
	{
		// Only three challenges stay open, so the pool shrinks to 3 and all four picks must index
		// 0 to 2, repeating at least one.
		foreach (string done in challenges.Except(new[] { "ttc_task_plus3", "ttc_task_t2", "ttc_task_t8" }))
			PlayerPrefs.SetInt(done, 1);
		Hq();
		defitoon_generator_TTC officer = Officer(1);
		Assert.Equal(3, officer.defis_arrays.length);
		Assert.All(new[] { officer.gener_defi1_random, officer.gener_defi2_random, officer.gener_defi3_random, officer.gener_defi4_random }, i => Assert.InRange(i, 0, 2));
	}

	[Fact]
	public void A_challenge_of_one_named_cog_asks_for_one_fewer()
	{
		// Only ttc_task_plus1_1 is left open; 100 officers are built outside any scene and started
		// directly, and type 3 must turn up at least once.
		foreach (string done in challenges.Where(c => c != "ttc_task_plus1_1"))
			PlayerPrefs.SetInt(done, 1);
		var counts = Enumerable.Range(0, 100).Select(_ =>
		{
			defitoon_generator_TTC officer = new GameObject("Officer").AddComponent<defitoon_generator_TTC>();
			officer.Start();
			return (officer.defi1_type, officer.defi1_nombre);
		}).ToList();
		Assert.Contains(counts, c => c.defi1_type == 3);
		// Type 3 counts must fall within 2 to 4, while other types must fall within 3 to 5.
		Assert.All(counts, c => Assert.InRange(c.defi1_nombre, c.defi1_type == 3 ? 2 : 3, c.defi1_type == 3 ? 4 : 5));
	}

	[Fact]
	public void An_npc_errand_is_taken_with_its_npc_and_phase()
	{
		foreach (var (errand, npc, phase) in new[] { ("ttc_task_plus1pnj_1", "Terry Toir", 1), ("ttc_task_plus1pnj_2", "Basile Toune", 1),
			("ttc_task_plus2pnj", "Pie Rate", 1), ("ttc_task_t1", "Coach Zucchini", 1), ("ttc_task_t6", "Coach Zucchini", 10), ("ttc_task_t10", "Coach Zucchini", 100) })
		{
			// Leaving only this errand open makes it every officer's offer.
			foreach (string challenge in challenges)
				PlayerPrefs.SetInt(challenge, challenge == errand ? 0 : 1);
			// Clears the objective written by the previous round's choice before the scene is
			// reloaded.
			PlayerPrefs.SetInt("Objectif Défi1", 0);
			Hq();
			Run(@"collide Toon_Prototype_1 Toon_HQ_Officer_1
				click Choisir1");
			// Errands are taken as type 6, with the expected NPC name and phase stored in the
			// save.
			Assert.Equal(6, PlayerPrefs.GetInt("Type Défi1"));
			Assert.Equal(npc, PlayerPrefs.GetString("Défi1_PNJ_tosee"));
			Assert.Equal(phase, PlayerPrefs.GetInt("Phase PNJ Défi1"));
		}
	}
}
