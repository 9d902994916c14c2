using UnityEngine;
using Xunit;

public class BookTests : SceneTest
{
	[Fact]
	public void The_book_opens_on_the_gag_page_and_the_exit_button_closes_it()
	{
		PlayerPrefs.SetInt("Nb_Throw_Lvl1", 7);
		Book();
		Run("click \"Toon Book\"");
		Assert.True(Obj("Page Gag").activeInHierarchy);
		Assert.Equal("7", Text("Nb_Cupcake"));
		Assert.False(Get<GUITexture>("Toon Book").enabled);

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

		Run("click \"Toon Book\"");
		Assert.True(Obj("Page Gag").activeInHierarchy);
		Assert.False(Obj("Page Cogs").activeSelf);
		Assert.True(Obj("exit").activeSelf);
	}
}
