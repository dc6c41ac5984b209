/*
 * Checks the title scene: the logo panel gives way to the title panel after about two seconds, and
 * the presence of a save file decides between the New button and the Continue and Story buttons.
 * It also covers the credit, back and homepage buttons, and New, then Story, then Skip loading the
 * game scene. Title finds the scene's component by name on each call, and Shown reads one of its
 * GameObject fields through reflection.
 */
using UnityEngine;
using Xunit;

public class TitleTests
{
	static MonoBehaviour Title() { return (MonoBehaviour)Commands.Find("GameStartScene").GetComponent("GameStartScene"); }
	static bool Shown(string field) { return Game.Field<GameObject>(Title(), field).activeInHierarchy; }

	[Fact]
	public void NoSaveShowsNewThenStoryLeadsToTheGameScene()
	{
		Game.StartTitle();
		Assert.True(Shown("m_Panel_1Company_Logo"));
		// Waits past the logo time so the title panel is up.
		string screen = Game.Run("wait 2.2", "screen");
		Assert.True(Shown("m_Panel_2Title"));
		Assert.True(Shown("m_2Title_NewBtn"));
		Assert.False(Shown("m_2Title_ContinueBtn"));
		Assert.False(Shown("m_2Title_StoryBtn"));
		Assert.Contains("m_2Title_App_Version: v1.1.0", screen);

		// An object name that cannot be found is reported, and no page is opened.
		Assert.Contains("no object: Nowhere", Game.Run("send GameStartScene OnClick_HomepageBtn Nowhere"));
		Assert.Null(Application.lastOpenedURL);
		Game.Run("send GameStartScene OnClick_CreditBtn");
		Assert.True(Shown("m_Panel_3Credit"));
		Game.Run("send GameStartScene OnClick_BackBtn", "send GameStartScene OnClick_HomepageBtn");
		Assert.True(Shown("m_Panel_2Title"));
		Assert.Equal("http://studio.example/home.html#developer", Application.lastOpenedURL);
		Assert.Contains("no method Nothing", Game.Run("send GameStartScene Nothing"));

		Game.Run("send GameStartScene OnClick_NewBtn");
		Assert.True(Shown("m_Panel_4Story"));
		Game.Run("send GameStartScene OnClick_SkipBtn", "wait 1");
		// Level 1 is the game scene loaded after the story is skipped.
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void SaveFileShowsContinueAndStory()
	{
		// The backup file alone is enough to count as a saved game.
		Game.StartTitle("TC_SaveFile_Bak.dat");
		Game.Run("wait 2.2");
		Assert.False(Shown("m_2Title_NewBtn"));
		Assert.True(Shown("m_2Title_ContinueBtn"));
		Assert.True(Shown("m_2Title_StoryBtn"));
	}
}
