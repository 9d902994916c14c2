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
		Assert.Equal("TTC_LoginScreen", EngineLoop.sceneName);
	}
}
