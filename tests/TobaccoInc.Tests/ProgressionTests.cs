// Progression: the task board, the tutorial, achievements, the news ticker and the ending, driven as the host drives them.
using System;
using System.IO;
using GameLogic;
using UnityEngine;
using Xunit;

public class ProgressionTests
{
	// A new game past the GameStart box.
	static GameObject Playing()
	{
		GameObject logic = Game.StartGame();
		Game.Run("wait 1", "send Y_Window_Root OnClick_OK");
		return logic;
	}

	static string Board() { return Game.Run("screen Panel_Task"); }
	const string ShowBoard = "send Panel_Task OnClick_Show_Btn", SlideIn = "send Task_Move ShowTarget";
	const string HideBoard = "send Panel_Task OnClick_Hide_Btn", SlideOut = "send Task_Move HideTarget";

	[Fact]
	public void TaskBoardShowsTheTaskAndPaysItsRewardOnce()
	{
		GameObject logic = Playing();
		var ls = logic.GetComponent<GameLogicData_LoadSave>();
		ls.m_S_Tutorial_Seq = (short)eTutorialSeq.END;
		ls.m_S_Task_CurrentIndex = 2;                    // hire 5 factory workers in region 105, 10 diamonds
		ls.m_S_Task_Value = eTask_Value.NotSee;
		Game.Run("wait 1", ShowBoard, SlideIn, "wait 1.1");
		Assert.Contains("Task_Content_Label: Task 3:", Board());
		Assert.True(Commands.Find("Panel_Task").GetComponent<Panel_Task>().m_Task_icon_Region.activeSelf);

		// Not done yet: the reward button pays nothing.
		long diamonds = ls.Get_Diamond_UIValue();
		Game.Run("send Panel_Task OnClick_Reward_Btn", "wait 1.1");
		Assert.Equal(diamonds, ls.Get_Diamond_UIValue());
		Assert.Equal(eTask_Value.See, ls.m_S_Task_Value);

		ls.Add_Market(105);
		ls.m_lstRegions[105].AddSub_Department_WO_People(5);
		Game.Run("wait 1");
		Assert.Equal(eTask_Value.Complete, ls.m_S_Task_Value);
		Game.Run(ShowBoard, SlideIn, "wait 1.1", "send Panel_Task OnClick_Reward_Btn", "send Panel_Task OnClick_Reward_Btn");
		Assert.Equal(diamonds + 10, ls.Get_Diamond_UIValue());

		Game.Run("wait 1.1", "wait 1", ShowBoard, SlideIn, "wait 1.1");
		Assert.Equal(3, (int)ls.m_S_Task_CurrentIndex);
		Assert.Contains("Task_Content_Label: Task 4:", Board());
		Assert.Equal(diamonds + 10, ls.Get_Diamond_UIValue());
	}

	[Fact]
	public void TutorialLeadsThroughRegion105ToTheFreeResearchBox()
	{
		GameObject logic = Playing();
		var ls = logic.GetComponent<GameLogicData_LoadSave>();
		var tutorial = logic.GetComponent<InGame_Tutorial>();
		var onoff = logic.GetComponent<GameOnOffManager>();
		Assert.Equal(105, Game.Field<int>(Commands.Find("GameWorld").GetComponent<WorldViewControl>(), "m_nRegion_Lock"));
		Assert.True(tutorial.m_Task_Open.activeSelf);

		Game.Run(ShowBoard, SlideIn, "wait 1.1", "send Panel_Task OnPress_BG", HideBoard, SlideOut, "wait 1.1");
		Assert.Equal((short)eTutorialSeq.Select_Region, ls.m_S_Tutorial_Seq);

		// A tap on the map: what it calls for the region under the finger.
		Game.Run("send UI_Event_Handler SelectWorldMapRegion 105");
		tutorial.OnTutorial_Trigger(eTutorial_Trigger.Do_Select_Region, 105);
		Game.Run("send GAMELOGIC OnSelected_Region_WorldMap 105", "send Panel_MainControl Clicked_Local_Region", "wait 1");
		Assert.Equal((short)eTutorialSeq.Click_LocalMarketAdvance_Btn, ls.m_S_Tutorial_Seq);
		Assert.True(onoff.IsVisible_Window_Local_Status());

		// Blocked while the tutorial runs: the global buttons take no tap.
		var main = Commands.Find("Panel_MainControl").GetComponent<Panel_MainControl>();
		Assert.True(main.m_Global_Region_Lock.activeSelf);
		Assert.False(main.m_Global_Region_Btn.GetComponent<BoxCollider>().enabled);

		// The market advance won (its Zoltar round is the events' job), then the product tab.
		ls.Add_Market(105);
		tutorial.OnTutorial_Trigger(eTutorial_Trigger.Do_MarketAdvance, 105);
		Game.Run("send Window_Local_Status OnClick_Tab3");
		Assert.Equal((short)eTutorialSeq.Click_SelectProduct_Item, ls.m_S_Tutorial_Seq);

		// A product chosen, developed and put on a line.
		tutorial.OnTutorial_Trigger(eTutorial_Trigger.Do_SelectProduct);
		ls.m_vS_Product_Value[InGame_Tutorial.TEST_LAB] = eHaveStatus.Have;
		tutorial.OnTutorial_Trigger(eTutorial_Trigger.Do_DevelopProduct);
		ls.m_lstRegions[105].AddProductLine(0);
		tutorial.OnTutorial_Trigger(eTutorial_Trigger.Do_AddProductLine);
		Game.Run("send Window_Local_Status OnClick_CLOSE", "wait 1");
		Assert.Equal((short)eTutorialSeq.Reward_Open_Task, ls.m_S_Tutorial_Seq);

		long money = ls.Get_Money_UIValue();
		Game.Run(ShowBoard, SlideIn, "wait 1.1", "send Panel_Task OnClick_Reward_Btn", "wait 1.1");
		Assert.Equal(money + 10000000, ls.Get_Money_UIValue());
		Assert.Equal(eUIMessageBox_Y_TypeValue.OK_Tutorial_End, onoff.m_CurrentMessageBox_Y_Value);
		Assert.Contains("free research", Game.Run("screen Y_Window_Root"));
		Assert.False(ls.IsTutorialStatus());
		Assert.Equal(0, Game.Field<int>(Commands.Find("GameWorld").GetComponent<WorldViewControl>(), "m_nRegion_Lock"));
		Game.Run("send Y_Window_Root OnClick_OK");
		Assert.Equal(eUIMessageBox_Y.None, onoff.m_CurrentMessageBox_Y);
		Assert.False(main.m_Global_Region_Lock.activeSelf);
	}

	[Fact]
	public void HourlyCheckMarksAnAchievementOwnedAndTheCompanyPanelShowsNew()
	{
		GameObject logic = Game.StartGame();
		var ls = logic.GetComponent<GameLogicData_LoadSave>();
		ls.m_S_Rank = 2;                                 // achievement 0: rank 2
		Game.Run("wait 1", "send Y_Window_Root OnClick_OK", "wait 1");
		Assert.Equal(eHaveStatus.Have, ls.m_vS_Achievements_Value[0]);
		Assert.True(Commands.Find("Panel_Company").GetComponent<Panel_Company>().m_New.activeSelf);
		Game.Run("wait 24");                             // two more checks: two branches (achievement 1) are not there
		Assert.NotEqual(eHaveStatus.Have, ls.m_vS_Achievements_Value[1]);
	}

	[Fact]
	public void NewsTickerShowsQueuedNewsWithTheNamesPutIn()
	{
		GameObject logic = Playing();
		var ls = logic.GetComponent<GameLogicData_LoadSave>();
		var news = logic.GetComponent<InGame_NewsManager>();
		while (ls.GetNum_News() > 0) ls.Remove_News();
		news.SpawnNews_MarketAdvance(105);
		Game.Run("wait 0.5");
		Assert.Contains("opens a branch in India", Game.Run("screen Panel_News"));
		news.SpanwNews_DevelopProduct(3);
		int queued = ls.GetNum_News();
		Assert.True(queued >= 1);
	}

	[Fact]
	public void HourlyAndWeeklyChecksQueueTheConditionalNews()
	{
		GameObject logic = Game.StartGame();
		var ls = logic.GetComponent<GameLogicData_LoadSave>();
		var news = logic.GetComponent<InGame_NewsManager>();
		var calc = GameConstData.Instance.m_Const_Calculate_Total[0];
		while (ls.GetNum_News() > 0) ls.Remove_News();
		ls.Add_Market(105);
		calc.Calculate_Global_Value(ref ls);             // news 1: one branch
		ls.m_S_Rank = 2;
		news.CheckUpdate();                               // news 0 is "no news": never queued
		news.CheckUpdate();
		Assert.False(ls.m_Current_News_ViewStatus[0]);
		Assert.True(ls.m_Current_News_ViewStatus[1]);

		calc.m_Global_SmokingRate = 75.5f;
		news.Check_Per_7Days();
		Assert.Equal(75, ls.m_S_GlobalStatusFlag_GlobalSmokingRate);
	}

	[Fact]
	public void EndingBoxUnlocksTheSpecialProductAndSaves()
	{
		GameObject logic = Playing();
		Game.Run("wait 0.4");                            // past the midnight calculation
		var ls = logic.GetComponent<GameLogicData_LoadSave>();
		var calc = GameConstData.Instance.m_Const_Calculate_Total[0];
		ls.m_S_Tutorial_Seq = (short)eTutorialSeq.END;
		ls.m_S_Task_CurrentIndex = 60;                   // the last task: the ending
		ls.m_S_Task_Value = eTask_Value.See;
		calc.m_Global_SmokingRate = 99.5f;               // the world smokes and buys from us
		calc.m_Local_SmokingRate = 99.5f;
		string main = Path.Combine(Game.DataDir, "TC_SaveFile_Main.dat");
		File.Delete(main);
		Game.Run("wait 1.5");
		Assert.Equal(eUIMessageBox_Y.GameEnd, logic.GetComponent<GameOnOffManager>().m_CurrentMessageBox_Y);
		Game.Run("send Y_Window_Root OnClick_OK");
		Assert.Equal((byte)eGameState.MessageBox_Ending, ls.m_S_Game_Status);
		Assert.Equal(eHaveStatus.Have, ls.m_vS_Product_Value[230]);
		Assert.True(File.Exists(main));
	}

	// Check_Condition reads what the game computes: one group per condition family, true and false.
	[Fact]
	public void ConditionsHoldOnTheComputedValues()
	{
		GameObject logic = Game.StartGame();
		var ls = logic.GetComponent<GameLogicData_LoadSave>();
		var gld = logic.GetComponent<GameLogicData>();
		var calc = GameConstData.Instance.m_Const_Calculate_Total[0];
		bool C(eGameConditionCheckType t, long a, long b = 0) => gld.Check_Condition(t, a, b, 0);

		// Region: a branch, its upgrades, its staff, its smoking rate.
		Assert.False(C(eGameConditionCheckType.Local_Build, 0, 105));
		ls.Add_Market(105);
		Assert.True(C(eGameConditionCheckType.Local_Build, 0, 105));
		Assert.False(C(eGameConditionCheckType.Local_Upgrade, 1, 105));
		ls.m_lstRegions[105].m_LOCATIONLEVEL = 2;
		Assert.True(C(eGameConditionCheckType.Local_Upgrade, 1, 105));
		ls.m_lstRegions[105].AddSub_Department_MA_People(3);
		Assert.True(C(eGameConditionCheckType.Local_Hire_MA, 3, 105));
		Assert.False(C(eGameConditionCheckType.Local_Hire_MA, 4, 105));
		double rate = ls.m_lstRegions[105].m_CigProfitMagin_1DayValue;
		Assert.True(rate > 1);
		Assert.True(C(eGameConditionCheckType.Local_SmokingRate, (long)rate, 105));
		Assert.False(C(eGameConditionCheckType.Local_SmokingRate, (long)rate + 1, 105));

		// World: branches counted and the world smoking rate, as the hourly calculation leaves them.
		calc.Calculate_Global_Value(ref ls);
		Assert.True(C(eGameConditionCheckType.BranchNum, 1));
		Assert.False(C(eGameConditionCheckType.BranchNum, 2));
		int world = (int)calc.m_Global_SmokingRate;
		Assert.True(world > 0);
		Assert.True(C(eGameConditionCheckType.Global_SmokingRate, world - 1));
		Assert.False(C(eGameConditionCheckType.Global_SmokingRate, world));

		// Ownership: products, rank.
		Assert.False(C(eGameConditionCheckType.Build_Product, 4));
		ls.m_vS_Product_Value[4] = eHaveStatus.Have;
		Assert.True(C(eGameConditionCheckType.Build_Product, 4));
		Assert.True(C(eGameConditionCheckType.Rank, 1));
		Assert.False(C(eGameConditionCheckType.Rank, 2));

		// Ability: the CEO's charisma as the ability window shows it.
		calc.Calculate_Ability_Value(ref ls);
		Assert.True(calc.m_A > 0);
		Assert.True(C(eGameConditionCheckType.Ability_charisma, calc.m_A));
		Assert.False(C(eGameConditionCheckType.Ability_charisma, calc.m_A + 1));

		// Hire: an expert on the payroll.
		Assert.False(C(eGameConditionCheckType.Hire_spy, 0));
		ls.m_vS_ExpertItems_Value[6] = 1;
		Assert.True(C(eGameConditionCheckType.Hire_spy, 0));

		// Elapsed date: whole days of game hours.
		ls.m_S_TurnCnt_Acc = 24 * 31;
		Assert.True(C(eGameConditionCheckType.Elapsed_Date, 30));
		Assert.False(C(eGameConditionCheckType.Elapsed_Date, 31));

		// CEO item: owned, and an index past the list.
		Assert.False(C(eGameConditionCheckType.Have_CEOItem, 3));
		ls.m_vS_CEOItems_Value[3] = eHaveStatus.Have;
		Assert.True(C(eGameConditionCheckType.Have_CEOItem, 3));
		Assert.False(C(eGameConditionCheckType.Have_CEOItem, 30));

		// The world market phases follow the game's status: none before the start box, the first once playing.
		ls.m_S_Game_Status = 0;
		calc.Calculate_Global_Value(ref ls);
		Assert.False(C(eGameConditionCheckType.WorldMarket_1st, 0));
		ls.m_S_Game_Status = 1;
		calc.Calculate_Global_Value(ref ls);
		Assert.True(C(eGameConditionCheckType.WorldMarket_1st, 0));
	}
}
