/*
 * Drives the game scene end to end through the Game helpers and the text commands. Each test
 * starts a fresh game: new, played past the start box, or continued from a save. It then writes
 * the state fields directly, advances time with waits or WaitForHour, and checks the state, the
 * labels read from the "screen" dump and which box or window is up. The local helpers read a dump
 * label, find the hour a region is scheduled for, backdate the last play time and count bonus
 * points. Tests run one at a time, because the assembly turns parallel runs off.
 */
using System;
using System.IO;
using GameLogic;
using UnityEngine;
using Xunit;

// The game scene from the title: start and continue, the clock, rank up, game speed, welcome back, exit, and when time stops.
public class GameSceneTests
{
	// A label on the screen, by its path or the end of its path.
	static string Label(string path)
	{
		// A dump line matches when it starts with the path and ": ", or when it contains "/"
		// followed by the path and ": ". A path's tail is therefore enough:
		// "Root/Panel_Company/Rank_Label: Rank 1" gives "Rank 1" for "Panel_Company/Rank_Label".
		// The returned text has its trailing carriage return stripped.
		foreach (string line in Game.Run("screen").Split('\n'))
			if (line.StartsWith(path + ": ") || line.Contains("/" + path + ": ")) return line.Substring(line.IndexOf(path + ": ") + path.Length + 2).TrimEnd('\r');
		// Null means the label is absent from the dump, which the company-name test relies on to
		// show a hidden label.
		return null;
	}

	/// <summary>
	/// Returns the first hour from 0 to 23 whose schedule lists the region, or -1 if no hour does.
	/// </summary>
	static int ScheduledHour(int region)
	{
		for (int hour = 0; hour < 24; hour++)
		{
			int n = RegionDataSingleton.GetRegionID_From_GameTimeCnt(ref RegionDataSingleton.m_RegionGameTimeCnt, hour);
			// The search covers only the first n entries, the count the call returned for this
			// hour.
			if (Array.IndexOf(RegionDataSingleton.m_RegionGameTimeCnt, region, 0, n) >= 0) return hour;
		}
		return -1;
	}

	[Fact]
	public void NewGameShowsTheHudAndTheGameStartBoxWhoseOkStartsTheTutorial()
	{
		Game.StartGame();
		var ls = Game.Data;
		Assert.Equal("500,000,000", Label("Panel_Status/m_Money_Label"));
		Assert.Equal("200", Label("Panel_Status/m_Research_Label"));
		Assert.Equal("900", Label("Panel_Status/m_Diamond_Label"));
		// The new game's date label is compared with the real date.
		Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), Label("Panel_Company/m_Date_Label"));
		Assert.Equal(eUIMessageBox_Y.GameStart, Game.OnOff.m_CurrentMessageBox_Y);
		Assert.StartsWith("Your tobacco company opens today.", Label("Y_MessageBox_GameStart/GameStart_Desc"));

		// The OK closes the box and starts the tutorial at Open_Task_Panel. The second's wait lets
		// the clock pass hour 0.
		Game.Run("send Y_Window_Root OnClick_OK", "wait 1");
		Assert.Equal((byte)eGameState.MessageBox_Close, ls.m_S_Game_Status);
		Assert.Equal(eUIMessageBox_Y.None, Game.OnOff.m_CurrentMessageBox_Y);
		Assert.DoesNotContain("Y_Window_Root", Game.Run("screen"));
		Assert.True(ls.m_S_Time24 > 0);
		Assert.True(ls.IsTutorialStatus());
		Assert.Equal((short)eTutorialSeq.Open_Task_Panel, ls.m_S_Tutorial_Seq);
		Assert.True(Game.OnOff.GetComponent<InGame_Tutorial>().m_Task_Open.activeSelf);
	}

	[Fact]
	public void ContinueShowsTheSavedGame()
	{
		GameObject logic = Game.StartPlaying();
		var ls = Game.Data;
		ls.AddSub_Money(-12345);
		ls.m_CurrentGameTime = new DateTime(2030, 7, 9);
		// The lowered money and the set date go into the save that Continue reads back below.
		logic.GetComponent<GameLogicData>().GameSaveFile(false);

		// Level 0 is the title, so this goes through Continue just as a player would.
		Application.LoadLevelNow(0);
		Game.Run("wait 2.2", "send GameStartScene OnClick_ContinueBtn", "wait 1");
		ls = Game.Data;
		Assert.Equal(500000000 - 12345, ls.Get_Money_UIValue());
		Assert.Equal("499,987,655", Label("Panel_Status/m_Money_Label"));
		Assert.Equal("2030-07-09", Label("Panel_Company/m_Date_Label"));
		Assert.Equal(eUIMessageBox_Y.None, Game.OnOff.m_CurrentMessageBox_Y);
	}

	[Fact]
	public void OneDayMovesTheDateAndABranchEarnsAtItsHourAndPaysAtMidnight()
	{
		Game.StartPlaying();
		var ls = Game.Data;
		ls.m_CurrentGameTime = new DateTime(2030, 3, 10);
		ls.Add_Market(105);
		// Region 105 becomes a market with 20 people in its MA department, so it has something to
		// earn.
		ls.m_lstRegions[105].AddSub_Department_MA_People(20);
		int hour = ScheduledHour(105);
		// The hour must fall between 1 and 22 so that hour - 1 and 23 are separate stops on the
		// same day. At hour 0, hour - 1 would be -1, which WaitForHour never reaches.
		Assert.InRange(hour, 1, 22);

		Game.WaitForHour(ls, hour - 1);
		Assert.Equal(0, ls.Get_Day_Profit_UIValue());
		Game.WaitForHour(ls, hour);
		long profit = ls.Get_Day_Profit_UIValue();
		Assert.NotEqual(0, profit);

		Game.WaitForHour(ls, 23);
		long money = ls.Get_Money_UIValue();
		Game.WaitForHour(ls, 0);
		Assert.Equal(new DateTime(2030, 3, 11), ls.m_CurrentGameTime.Date);
		Assert.Equal("2030-03-11", Label("Panel_Company/m_Date_Label"));
		// Midnight moves the day's profit into the money and zeroes the counter. For example,
		// 1,000 at 23:00 plus a profit of 200 gives 1,200.
		Assert.Equal(money + profit, ls.Get_Money_UIValue());
		Assert.Equal(0, ls.Get_Day_Profit_UIValue());
	}

	[Fact]
	public void TheFirstOfAMonthSavesBothFiles()
	{
		Game.StartPlaying();
		var ls = Game.Data;
		// April 30, so the next midnight is the first of a month.
		ls.m_CurrentGameTime = new DateTime(2030, 4, 30);
		string main = Path.Combine(Game.DataDir, "TC_SaveFile_Main.dat"), bak = Path.Combine(Game.DataDir, "TC_SaveFile_Bak.dat");
		// A fresh save folder holds neither file yet.
		Assert.False(File.Exists(main) || File.Exists(bak));

		Game.WaitForHour(ls, 0);
		Game.Run("wait 0.3");
		Assert.True(File.Exists(main) && File.Exists(bak));
		// The reloaded scene reads May 1, so the written save holds the rolled-over date.
		Game.Reload();
		Assert.Equal(new DateTime(2030, 5, 1), Game.Data.m_CurrentGameTime.Date);
	}

	[Fact]
	public void SellingPastTheNextRankRaisesItAtMidnightWithTheRankUpBox()
	{
		Game.StartPlaying();
		var ls = Game.Data;
		// Sales equal exactly rank entry 1's need. Midnight gives rank 1 with a full bar and no
		// box.
		ls.m_S_Global_TotalSoldPackage_Acc = GameConstData.instance.m_Const_lstRank[1].m_InUse_NeedPackage;
		Game.WaitForHour(ls, 0);
		Assert.Equal(1u, ls.m_S_Rank);
		Assert.Equal("Rank 1", Label("Panel_Company/Rank_Label"));
		Assert.Equal(eUIMessageBox_Y.None, Game.OnOff.m_CurrentMessageBox_Y);
		Assert.Contains("Panel_Company/m_Exp_ScrollBar: 100%", Game.Run("screen Panel_Company"));

		// One package past that need raises the rank at the next midnight, and not at 23:00.
		ls.m_S_Global_TotalSoldPackage_Acc++;
		Game.WaitForHour(ls, 23);
		Assert.Equal(1u, ls.m_S_Rank);
		Game.WaitForHour(ls, 0);
		Assert.Equal(2u, ls.m_S_Rank);
		Assert.Equal(eUIMessageBox_Y.Rank_Up_Congratulation, Game.OnOff.m_CurrentMessageBox_Y);
		// The rank number carries colour markup around it.
		Assert.Equal("[ffffff]2[-]", Label("Y_Window_Root/Y_MessageBox/Y_MessageBox_Rank_Up_Congratulation/m_RankValue_Label"));
		Assert.Equal("Rank 2", Label("Panel_Company/Rank_Label"));
	}

	// The refused box closed, a game day still lasts twelve seconds (normal speed).
	[Fact]
	public void FastModeIsRefusedWithoutADiamondPurchaseAndTheClockKeepsItsPace()
	{
		Game.StartPlaying();
		var ls = Game.Data;
		Game.Run("send Panel_Company Clicked_Panel_SetFastTimeMode");
		// No diamond purchase is recorded, so the speed stays at 1 and the OK box gives the
		// refusal text.
		Assert.Equal(1, ls.m_S_GameSpeed);
		Assert.Equal(eUIMessageBox_Y.OK, Game.OnOff.m_CurrentMessageBox_Y);
		Assert.Equal(UI_Common_String.YMBTV_BUSY_MODE_02, Game.OnOff.m_Y_MessageBox_Label_OK_Desc.GetComponent<UILabel>().text);

		Game.Run("send Y_Window_Root OnClick_OK");
		DateTime day = ls.m_CurrentGameTime.Date;
		Game.Run("wait 6");
		Assert.Equal(day, ls.m_CurrentGameTime.Date);
		Game.Run("wait 6");
		Assert.Equal(day.AddDays(1), ls.m_CurrentGameTime.Date);
	}

	[Fact]
	public void AfterADiamondPurchaseFastModeHalvesTheDayAndNormalRestoresIt()
	{
		Game.StartPlaying();
		var ls = Game.Data;
		// A nonzero purchase record is what lets fast mode through: speed 2, and a day passes in
		// six seconds.
		ls.m_S_BuyDiamond_Bak = 1;
		Game.Run("send Panel_Company Clicked_Panel_SetFastTimeMode");
		Assert.Equal(2, ls.m_S_GameSpeed);
		DateTime day = ls.m_CurrentGameTime.Date;
		Game.Run("wait 6");
		Assert.Equal(day.AddDays(1), ls.m_CurrentGameTime.Date);

		// After six seconds back at normal speed, the date is still one day on.
		Game.Run("send Panel_Company Clicked_Panel_SetNormalTimeMode", "wait 6");
		Assert.Equal(1, ls.m_S_GameSpeed);
		Assert.Equal(day.AddDays(1), ls.m_CurrentGameTime.Date);
	}

	/// <summary>
	/// The play time is stored field by field. The year is narrowed to ushort and the other fields
	/// to byte.
	/// </summary>
	static void SetLastPlayTime(GameLogicData_LoadSave ls, DateTime last)
	{
		ls.m_S_LastGamePlayYear_Time = (ushort)last.Year;
		ls.m_S_LastGamePlayMonth_Time = (byte)last.Month;
		ls.m_S_GamePlayDay_Time = (byte)last.Day;
		ls.m_S_GamePlayHour_Time = (byte)last.Hour;
		ls.m_S_GamePlayMin_Time = (byte)last.Minute;
		ls.m_S_GamePlaySec_Time = (byte)last.Second;
	}

	// A game past its tutorial, paused by the OS, its last play time put back by the time away, then resumed.
	static void ResumeAfter(TimeSpan away)
	{
		Game.StartPlaying();
		var ls = Game.Data;
		ls.m_S_Tutorial_Seq = (short)eTutorialSeq.Tutorial_End;
		// The play time is overwritten while the game is paused, so resume measures the time away
		// from the backdated value.
		Game.Run("pause");
		SetLastPlayTime(ls, DateTime.Now - away);
		Game.Run("resume");
	}

	static int BonusPoints(GameLogicData_LoadSave ls)
	{
		int n = 0;
		// A region counts as a bonus point when its nIconType is nonzero.
		foreach (var region in ls.m_lstRegions) if (region.nIconType != 0) n++;
		return n;
	}

	[Fact]
	public void PauseSavesTheTimeAndTwoHoursAwayShowTheWelcomeBackBoxWithBonusPoints()
	{
		Game.StartPlaying();
		Game.Run("pause");
		Game.Reload();
		// Pause recorded the current time, so the reloaded difference is 0 to 2 seconds.
		Assert.InRange(Game.Data.Get_Diff_Seconds_For_WelcomeBack(), 0, 2);

		ResumeAfter(TimeSpan.FromHours(2));
		Assert.Equal(eUIMessageBox_Y.Welcome_Back, Game.OnOff.m_CurrentMessageBox_Y);
		// The last seconds digit is left open for the time the test itself takes.
		Assert.StartsWith("2:00:0", Label("Y_Window_Root/Y_MessageBox/Y_MessageBox_Welcome_Back/m_WelcomeBackTime"));
		Assert.True(BonusPoints(Game.Data) > 0);
	}

	[Fact]
	public void ContinuingAfterFourHoursShowsFull()
	{
		GameObject logic = Game.StartPlaying();
		var ls = Game.Data;
		ls.m_S_Tutorial_Seq = (short)eTutorialSeq.Tutorial_End;
		SetLastPlayTime(ls, DateTime.Now.AddHours(-4));
		logic.GetComponent<GameLogicData>().GameSaveFile(false);

		Application.LoadLevelNow(0);
		Game.Run("wait 2.2", "send GameStartScene OnClick_ContinueBtn", "wait 1");
		Assert.Equal(eUIMessageBox_Y.Welcome_Back, Game.OnOff.m_CurrentMessageBox_Y);
		// Four hours away show "3:00:00" plus the full mark, so the time shown stops at three
		// hours.
		Assert.Equal("3:00:00 " + UI_Common_String.m_Full, Label("Y_Window_Root/Y_MessageBox/Y_MessageBox_Welcome_Back/m_WelcomeBackTime"));
	}

	[Fact]
	public void UnderThreeMinutesAwayShowNoBox()
	{
		// Two minutes is under the three-minute threshold, so no Welcome_Back box appears.
		ResumeAfter(TimeSpan.FromSeconds(120));
		Assert.Equal(eUIMessageBox_Y.None, Game.OnOff.m_CurrentMessageBox_Y);
	}

	[Fact]
	public void BackKeyOpensTheExitBoxWhoseOkSavesAndQuits()
	{
		Game.StartPlaying();
		Game.Run("key Escape", "wait 0.1");
		Assert.Equal(eUIMessageBox_Z.Exit, Game.OnOff.m_CurrentMessageBox_Z);
		Assert.Equal("Quit the game? Your progress is saved.", Label("Z_MessageBox_Exit/Exit_Desc"));

		Game.Run("send Z_Window_Root OnClick_OK");
		Assert.True(File.Exists(Path.Combine(Game.DataDir, "TC_SaveFile_Main.dat")));
		// The exit OK writes the main save before the quit request.
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void BackKeyClosesAnOpenMessageBoxFirst()
	{
		Game.StartGame();
		Assert.Equal(eUIMessageBox_Y.GameStart, Game.OnOff.m_CurrentMessageBox_Y);
		// The first Escape only closes the GameStart box. The second one opens Exit.
		Game.Run("key Escape");
		Assert.Equal(eUIMessageBox_Y.None, Game.OnOff.m_CurrentMessageBox_Y);
		Assert.Equal(eUIMessageBox_Z.None, Game.OnOff.m_CurrentMessageBox_Z);
		Game.Run("key Escape");
		Assert.Equal(eUIMessageBox_Z.Exit, Game.OnOff.m_CurrentMessageBox_Z);
	}

	[Fact]
	public void TheClockStopsUnderAnXWindowOrAMessageBoxButNotUnderAFullWindow()
	{
		Game.StartPlaying();
		var ls = Game.Data;
		ls.m_S_Tutorial_Seq = (short)eTutorialSeq.Tutorial_End;
		var onOff = Game.OnOff;
		// Returns the hours that pass during a two-second wait while the given view is open,
		// checking that it opens and that it closes again. A 24-hour day in twelve seconds runs at
		// two hours a second, so 4 hours pass when nothing stops the clock.
		int Hours(string open, Func<bool> isOpen, string close)
		{
			Game.Run(open);
			Assert.True(isOpen());
			ulong before = ls.m_S_TurnCnt_Acc;
			Game.Run("wait 2");
			int passed = (int)(ls.m_S_TurnCnt_Acc - before);
			Game.Run(close, "wait 1");
			Assert.False(isOpen());
			return passed;
		}
		Assert.Equal(0, Hours("send Panel_Status Clicked_Panel_Status", onOff.IsVisible_X_Window, "send X_Window_CashStore OnClick_CLOSE"));
		Assert.Equal(0, Hours("key Escape", onOff.IsVisible_Z_MessageBox, "send Z_Window_Root OnClick_CANCEL"));
		Assert.Equal(0, Hours("send Panel_Company Clicked_Panel_SetFastTimeMode", onOff.IsVisible_Y_MessageBox, "send Y_Window_Root OnClick_OK"));
		Assert.Equal(4, Hours("send Panel_Company Clicked_Panel_Company", onOff.IsVisible_Window, "send Window_Company OnClick_CLOSE"));
	}

	// Zoltar hides the main panels and the open window; both come back after him, the window showing his answer.
	[Fact]
	public void ZoltarHidesThePanelsAndTheWindowWhichComesBackWithHisAnswer()
	{
		Game.StartPlaying();
		var ls = Game.Data;
		ls.m_S_Tutorial_Seq = (short)eTutorialSeq.END;
		var ceo = Commands.Find("Window_Global_Inventory").GetComponent<Window_Global_Inventory_CEOItem>();
		Game.Run("send Panel_MainControl Clicked_Global_Inventory", "wait 1", "send Window_Global_Inventory/Tab_CEOItem OnClick");
		// Zoltar's draw can miss, so the purchase is retried up to twelve times until item 0 is
		// owned.
		for (int tries = 0; tries < 12 && ls.m_vS_CEOItems_Value[0] != eHaveStatus.Have; tries++)
		{
			Game.Run("send Window_Global_Inventory OnItem_Press_CEO CEO Item 00", "send Window_Global_Inventory OnClick_CEOItem_Buy m_Buy_Btn", "wait 3");
			Assert.True(Game.OnOff.IsEventStatus());
			Assert.False(Commands.Find("Panel_Status").activeInHierarchy);
			Assert.False(ceo.m_Record_Num_Label.activeInHierarchy);
			Game.Run(Game.CallBackAndWish);
			Assert.True(Commands.Find("Panel_Status").activeInHierarchy);
		}
		Assert.Equal(eHaveStatus.Have, ls.m_vS_CEOItems_Value[0]);
		Assert.True(ceo.m_Record_Num_Label.activeInHierarchy);
		Assert.Equal("1 / 1", ceo.m_Record_Num_Label.GetComponent<UILabel>().text);
	}

	// A window shows one tab: the first when it opens, then the one whose button is clicked, unless that tab is locked.
	[Fact]
	public void AWindowShowsTheTabWhoseButtonIsClicked()
	{
		Game.StartPlaying();
		Game.Data.m_S_Tutorial_Seq = (short)eTutorialSeq.END;
		// At rank 1 the Specialist tab is locked, so clicking it leaves the first tab, Ability,
		// showing.
		Game.Run("send Panel_MainControl Clicked_Global_Inventory", "wait 1", "send Tab_Specialist OnClick");
		Assert.True(Commands.Find("Content_Ability").activeInHierarchy);
		Assert.False(Commands.Find("Content_Specialist").activeInHierarchy);
		Game.Run("send Tab_CEOItem OnClick");
		Assert.False(Commands.Find("Content_Ability").activeInHierarchy);
		Assert.True(Commands.Find("Content_CEOItem").activeInHierarchy);
	}

	[Fact]
	public void TheTopPanelShowsTheCompanyNameOnceTyped()
	{
		Game.StartPlaying();
		Game.Data.m_S_Tutorial_Seq = (short)eTutorialSeq.END;
		Assert.Equal("My Company", Label("Panel_Company/Company_Label_Default"));
		Game.Run("send Panel_Company Clicked_Panel_Company", "wait 1", "type Input_CompanyName Acme Tobacco", "send Window_Company OnClick_CLOSE", "wait 1");
		Assert.Equal("Acme Tobacco", Label("Panel_Company/Company_Label"));
		// The default label leaves the dump once a name is typed.
		Assert.Null(Label("Panel_Company/Company_Label_Default"));
	}

	// An open box shows none of the other boxes' parts, the cash store none of the other X windows.
	[Fact]
	public void AnOpenBoxOrXWindowShowsOnlyItself()
	{
		Game.StartGame();
		// The GameStart box brings along none of the OK box's description.
		Assert.DoesNotContain("m_Y_MessageBox_Label_OK_Desc", Game.Run("screen Y_Window_Root"));
		Game.Run("send Y_Window_Root OnClick_OK");
		Game.Data.m_S_Tutorial_Seq = (short)eTutorialSeq.END;
		string store = Game.Run("send Panel_Status Clicked_Panel_Status", "wait 1", "screen X_Window_Root");
		Assert.Contains("X_Window_CashStore", store);
		Assert.DoesNotContain("X_Window_Product_Setup", store);
	}
}
