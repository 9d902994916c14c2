/*
 * Sending Hi to a toon carrying the score script must save its 12 jellybeans and raise no engine
 * errors.
 */
using UnityEngine;
using Xunit;

public class JellybeanTests : SceneTest
{
	[Fact]
	public void Hi_saves_the_toon_jellybeans()
	{
		score.Jellybeans = 12;
		Run(@"new Toon_Prototype_1 score jellybeans
			send Toon_Prototype_1 Hi");

		Assert.Equal(12, PlayerPrefs.GetInt("Jellybeans"));
		Assert.Empty(EngineLoop.errors);
	}
}
