/*
 * Tests of the login flow. They cover registration on the first-login scene, the login.txt example
 * run through the host's Program.Main with its console output captured, and how the login screen
 * routes an unregistered save and quits.
 */
using System;
using System.IO;
using Host;
using UnityEngine;
using Xunit;

public class LoginTests : SceneTest
{
	[Fact]
	public void A_new_toon_is_registered_under_the_name_typed()
	{
		// Laff and throw XP start off their defaults, so the checks below show that registration
		// resets them.
		PlayerPrefs.SetInt("Current Laff2", 3);
		PlayerPrefs.SetInt("ThrowXP", 40);
		Run(@"scene ""First Login""
			new Pseudo First_login_pseudo
			run 0.02
			send Pseudo GetInput Bob");

		Assert.Equal("Bob", PlayerPrefs.GetString("Toon Pseudo"));
		Assert.Equal(1, PlayerPrefs.GetInt("Already register4"));
		Assert.Equal(15, PlayerPrefs.GetInt("Current Laff2"));
		Assert.Equal(15, PlayerPrefs.GetInt("Maximum Laff2"));
		Assert.Equal(0, PlayerPrefs.GetInt("ThrowXP"));
		Assert.Equal(1, PlayerPrefs.GetInt("Nb_Throw_Lvl2"));
		Assert.Equal(-1, PlayerPrefs.GetInt("Progression Défi1"));
		// Registration ends by loading the login screen.
		Assert.Equal("TTC_LoginScreen", EngineLoop.sceneName);
	}

	[Fact]
	public void The_login_example_shows_the_label_on_hover_and_starts_the_game_on_click()
	{
		var output = new StringWriter();
		TextWriter console = Console.Out;
		// Main writes its trace to the console; the original writer is restored in finally, so a
		// failing run does not leave later tests writing into the buffer.
		Console.SetOut(output);
		try
		{
			Program.Main(new[] { Path.Combine(AppContext.BaseDirectory, "login.txt") });
		}
		finally
		{
			Console.SetOut(console);
		}

		// The first "text" line must show the hover turning the label on and the last one turning
		// it off; the output ends with a newline, so [^2] is the last real line.
		string[] lines = output.ToString().Split('\n');
		Assert.Contains("GUIText \"Play\" on", Array.Find(lines, l => l.StartsWith("text ")));
		Assert.Contains("GUIText \"Play\" off", Array.FindLast(lines, l => l.StartsWith("text ")));
		Assert.Equal("scene TTC_Playground", lines[^2]);
	}

	[Fact]
	public void An_unregistered_save_goes_to_first_login_and_the_quit_plane_quits()
	{
		// With an empty save, "Already register4" is unset and the login screen sends the toon to
		// First Login.
		Run(@"scene TTC_LoginScreen
			new Plane login_screen
			run 0.02");
		Assert.Equal("First Login", EngineLoop.sceneName);

		PlayerPrefs.SetInt("Already register4", 1);
		Run(@"scene TTC_LoginScreen
			new Plane_Quitter login_screen
			click Plane_Quitter");
		Assert.Equal("TTC_LoginScreen", EngineLoop.sceneName);
		Assert.True(Application.quitting);
	}
}
