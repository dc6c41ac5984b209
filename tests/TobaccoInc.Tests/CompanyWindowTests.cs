/*
 * Drives the company panel and its window through the Game helper's scripted commands ("send",
 * "wait", "type", "screen") and checks the effects on the save object that Game.StartPastTutorial
 * returns. Each test starts its own game, writes or reads that object's fields directly, then
 * asserts on the data and on labels read back by hierarchy path. The settings test ends by
 * reloading the game, so the language and scroll choices are proven to be stored and not only
 * shown.
 */
using GameLogic;
using UnityEngine;
using Xunit;

// The company window: the achievements tab, the company's name, the settings tab; past the tutorial, which refuses the window.
public class CompanyWindowTests
{
	[Fact]
	public void CompanyWindowListsTheAchievementsAndClearsTheNewBadge()
	{
		var ls = Game.StartPastTutorial();
		// Achievement 0 is marked owned but unconfirmed before the refresh; this pair of writes is
		// what gives the panel a New marker to show and later clear.
		ls.m_vS_Achievements_Value[0] = eHaveStatus.Have;
		ls.m_vS_Achievements_NewNotify[0] = eNewNotify.Not_Confirm;
		var panel = Commands.Find("Panel_Company").GetComponent<Panel_Company>();
		panel.Refresh_CompanyAchievement();
		Assert.True(panel.GetVisible_New());

		// The screen dump is split on the row prefix, so the pieces minus one count the
		// achievement rows: 55, named 00 to 54 as the last label check shows.
		string screen = Game.Run("send Panel_Company Clicked_Panel_Company", "wait 1", "screen Window_Company");
		Assert.Equal(55, screen.Split("/Achievement_").Length - 1);
		Assert.Equal("Reach rank 2 : Achieved (New)", Game.Label("Window_Company/Content_Achievements/m_ItemContainer/Achievement_00"));
		Assert.Equal("Own 2 branches : Not achieved", Game.Label("Window_Company/Content_Achievements/m_ItemContainer/Achievement_01"));
		Assert.Equal("Produce 55000 tobacco leaves : Not achieved", Game.Label("Window_Company/Content_Achievements/m_ItemContainer/Achievement_54"));
		// Opening the window turns the unconfirmed entry into Confirm, and the panel's badge goes
		// with it.
		Assert.Equal(eNewNotify.Confirm, ls.m_vS_Achievements_NewNotify[0]);
		Assert.False(panel.GetVisible_New());

		// Seen once: the next opening shows it without the badge.
		Game.Run("send Window_Company OnClick_CLOSE", "wait 1", "send Panel_Company Clicked_Panel_Company", "wait 1");
		Assert.Equal("Reach rank 2 : Achieved", Game.Label("Window_Company/Content_Achievements/m_ItemContainer/Achievement_00"));
	}

	[Fact]
	public void CompanyWindowAndSettingsAreRefusedDuringTheTutorial()
	{
		// StartGame, unlike StartPastTutorial, leaves the tutorial running; both the company
		// button and the settings icon are sent, and neither may bring the window up.
		Game.StartGame();
		string screen = Game.Run("send Panel_Company Clicked_Panel_Company", "send Panel_Company Clicked_Panel_SetupIcon", "wait 1", "screen");
		Assert.DoesNotContain("Window_Company", screen);
	}

	[Fact]
	public void TypedNameLosesItsSymbolsAndShowsInTheRankingAndTheTask()
	{
		var ls = Game.StartPastTutorial();
		GameObject logic = Commands.Find("GAMELOGIC");
		Assert.False(logic.GetComponent<GameLogicData>().Check_Condition(eGameConditionCheckType.Setup_CompanyName, 0, 0, 0));

		// The typed text carries colour markup, and the stored name keeps only "Acme Tobacco", so
		// the markup is stripped before the name is saved and the condition turns true.
		Game.Run("send Panel_Company Clicked_Panel_Company", "wait 1", "type Input_CompanyName [ff0000]Acme[-] Tobacco", "wait 1");
		Assert.Equal("Acme Tobacco", ls.m_S_CompnayName);
		Assert.True(ls.m_S_CompanyName_Changed);
		Assert.True(logic.GetComponent<GameLogicData>().Check_Condition(eGameConditionCheckType.Setup_CompanyName, 0, 0, 0));
		// Once a name is set, the panel's default-name label is hidden.
		Assert.False(Commands.Find("Panel_Company").GetComponent<Panel_Company>().m_Company_Label_Default.activeSelf);

		// The world ranking names the player's company (last of the 71 in a new game, in its colour).
		string ranking = Game.Run("send Window_Company OnClick_CLOSE", "wait 1", "send Panel_MainControl Clicked_Global_Region", "wait 1",
			"send Window_Global_Status/Tab_Ranking OnClick", "screen Window_Global_Status");
		// The name label may or may not start with the green tag, hence the optional group; the
		// rank label must carry it.
		Assert.Matches(@"Global Rank Item 19/Item/UILabel_Name: (\[00ff00\])?Acme Tobacco", ranking);
		Assert.Contains("Global Rank Item 19/Item/UILabel_Rank: [00ff00]71.[-]", ranking);

		// A name of nothing but symbols is ignored.
		Game.Run("send Window_Global_Status OnClick_CLOSE", "wait 1", "send Panel_Company Clicked_Panel_Company", "wait 1", "type Input_CompanyName [ff0000][-]", "wait 1");
		Assert.Equal("Acme Tobacco", ls.m_S_CompnayName);
	}

	[Fact]
	public void CommunityWordInTheNameGrantsItsDiamondsOnce()
	{
		var ls = Game.StartPastTutorial();
		// Diamonds are read before and after, so the grant is measured as a difference of 100.
		long before = ls.Get_Diamond_UIValue();
		Game.Run("send Panel_Company Clicked_Panel_Company", "wait 1", "type Input_CompanyName Ruliweb Tobacco", "wait 1");
		Assert.Equal(before + 100, ls.Get_Diamond_UIValue());
		// Entry 30 of the community-event array becomes 1 on that first use, and the diamonds do
		// not move again afterwards.
		Assert.Equal(1, ls.m_vS_InternetCommunityEvent[30]);

		// A second name with the word, then one without it, leave the diamonds at before + 100
		// while the last name still saves.
		Game.Run("type Input_CompanyName Ruliweb Smokes", "wait 1", "type Input_CompanyName Acme", "wait 1");
		Assert.Equal(before + 100, ls.Get_Diamond_UIValue());
		Assert.Equal("Acme", ls.m_S_CompnayName);
	}

	[Fact]
	public void SettingsTurnTheMusicAndScrollSpeedAndKeepTheLanguage()
	{
		var ls = Game.StartPastTutorial();
		// The settings icon opens the same Window_Company, but on its setup content with the
		// achievements hidden.
		string screen = Game.Run("send Panel_Company Clicked_Panel_SetupIcon", "wait 1", "screen");
		Assert.Contains("Window_Company", screen);
		Assert.True(Commands.Find("Window_Company/Content_Setup").activeInHierarchy);
		Assert.False(Commands.Find("Window_Company/Content_Achievements").activeInHierarchy);
		// Only the languages the table holds whole take a tap: English and Korean; the other four are greyed.
		Assert.Contains("m_Lang_English_Btn", screen);
		foreach (string lang in new[] { "English", "Japanese", "Chinese_Traditional", "Chinese_Simplified", "Korean", "Spanish" })
			Assert.Equal(lang != "English" && lang != "Korean", screen.Contains("m_Lang_" + lang + "_Btn (off)"));
		Assert.Equal(GameCommonStruct.DeactiveButtonColor, Commands.Find("m_Lang_Spanish_Btn").GetComponent<UISprite>().color);

		var setup = Commands.Find("Window_Company").GetComponent<Window_Company_Setup>();
		bool music = ls.m_S_UseBGMSound;
		// The toggle is set first and the handler sent after, as a tap would; the second round
		// returns the flag to its starting value.
		setup.m_objBGM_Control.GetComponent<UIToggle>().value = !music;
		Game.Run("send Window_Company OnClick_BGM");
		Assert.Equal(!music, ls.m_S_UseBGMSound);
		setup.m_objBGM_Control.GetComponent<UIToggle>().value = music;
		Game.Run("send Window_Company OnClick_BGM");
		Assert.Equal(music, ls.m_S_UseBGMSound);

		bool scroll = ls.m_S_UseScrollSpeed;
		setup.m_objScreenOptimization_Control.GetComponent<UIToggle>().value = !scroll;
		Game.Run("send Window_Company OnClick_ScrollSpeed");
		Assert.Equal(!scroll, ls.m_S_UseScrollSpeed);
		// The scroll choice lands both in the save data and in StaticDataSingleton's static field.
		Assert.Equal(!scroll, StaticDataSingleton.m_UseScrollSpeed);

		Game.Run("send Window_Company OnChangeLocalization_Korean", "wait 1");
		Assert.Equal((int)eGameLanguage.Korean, ls.m_S_Language);
		Assert.Equal("Lang_Korean", Localization.instance.language);
		Assert.Equal("달성", Localization.instance.Get("UI_WI_COMPANY_String_Achieved"));

		// The choice was saved: a later start loads it back.
		ls = Game.Reload().GetComponent<GameLogicData_LoadSave>();
		Assert.Equal((int)eGameLanguage.Korean, ls.m_S_Language);
		Assert.Equal(!scroll, ls.m_S_UseScrollSpeed);
		// Switching back ends the test with the shared Localization instance in English.
		Game.Run("send Panel_Company Clicked_Panel_SetupIcon", "wait 1", "send Window_Company OnChangeLocalization_English", "wait 1");
		Assert.Equal("Lang_English", Localization.instance.language);
	}
}
