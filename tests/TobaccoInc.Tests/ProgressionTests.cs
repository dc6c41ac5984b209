// Progression: the task board, the tutorial, achievements, the news ticker and the ending, driven as the host drives them.
using System;
using System.IO;
using GameLogic;
using UnityEngine;
using Xunit;

public class ProgressionTests
{
	static string Board() { return Game.Run("screen Panel_Task"); }
	const string ShowBoard = "send Panel_Task OnClick_Show_Btn", SlideIn = "send Task_Move ShowTarget";
	const string HideBoard = "send Panel_Task OnClick_Hide_Btn", SlideOut = "send Task_Move HideTarget";

	[Fact]
	public void TaskBoardShowsTheTaskAndPaysItsRewardOnce()
	{
		GameObject logic = Game.StartPlaying(readFor: 1);
		var ls = logic.GetComponent<GameLogicData_LoadSave>();
		ls.m_S_Tutorial_Seq = (short)eTutorialSeq.END;
		ls.m_S_Task_CurrentIndex = 2;                    // hire 5 factory workers in region 105, 10 diamonds
		ls.m_S_Task_Value = eTask_Value.NotSee;
		Game.Run("wait 1", ShowBoard, SlideIn, "wait 1.1");
		Assert.Contains("Task_Content_Label: Hire 5 factory workers in India", Board());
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
		Assert.Contains("Task_Content_Label: Hire 3 marketers in India", Board());
		Assert.Equal(diamonds + 10, ls.Get_Diamond_UIValue());
	}

	[Fact]
	public void TutorialLeadsThroughRegion105ToTheFreeResearchBox()
	{
		GameObject logic = Game.StartPlaying(readFor: 1);
		var ls = logic.GetComponent<GameLogicData_LoadSave>();
		var tutorial = logic.GetComponent<InGame_Tutorial>();
		var onoff = logic.GetComponent<GameOnOffManager>();
		var main = Commands.Find("Panel_MainControl").GetComponent<Panel_MainControl>();
		var map = Commands.Find("GameWorld").GetComponent<WorldViewControl>();
		Func<eTutorialSeq> step = () => (eTutorialSeq)ls.m_S_Tutorial_Seq;
		Assert.Equal(105, Game.Field<int>(map, "m_nRegion_Lock"));
		Assert.True(tutorial.m_Task_Open.activeSelf);
		// Blocked while the tutorial runs: the global buttons take no tap.
		Assert.True(main.m_Global_Region_Lock.activeSelf);
		Assert.False(main.m_Global_Region_Btn.GetComponent<BoxCollider>().enabled);

		// The task board: opened, pressed, closed.
		Game.Run(ShowBoard, SlideIn, "wait 1.1", "send Panel_Task OnPress_BG", HideBoard, SlideOut, "wait 1.1");
		Assert.Equal(eTutorialSeq.Select_Region, step());

		// The map is locked to India: a tap on Alaska selects nothing, a tap on India selects it.
		Game.Run(Game.PaintMap(254), "wait 0.5");
		Assert.Equal(-1, ls.m_S_CurrentFocus_Region);
		Game.Run(Game.PaintMap(105), "wait 0.5");
		Assert.Equal(105, ls.m_S_CurrentFocus_Region);
		Assert.Equal(eTutorialSeq.Click_Local_Btn, step());

		// Its status window, then the branch at Zoltar (past 100 % at rank 1: granted).
		Game.Run("send Panel_MainControl Clicked_Local_Region", "wait 1");
		Assert.True(tutorial.m_Local_Advance.activeSelf);
		Game.Run("send Window_Local_Status OnSummary_MarketAdvance", "wait 2");
		Game.Run(Game.Wish);
		Assert.True(ls.m_lstRegions[105].IsLocalStart());
		Assert.Equal(eTutorialSeq.Click_ProductTab_Btn, step());

		// The product tab and a product: developed at Zoltar, called back from his trip for diamonds.
		// A refusal leaves the step as it is; each adds 5 %, so at most 18 wishes reach 100 %.
		Game.Run("send Window_Local_Status OnClick_Tab3", PressProduct);
		Assert.Equal(eTutorialSeq.Click_Develop_Btn, step());
		for (int i = 0; i < 18 && step() == eTutorialSeq.Click_Develop_Btn; i++)
		{
			Game.Run(Develop, "wait 2");
			if (ls.Get_Zoltar_Travel_Count_Days() > 0) Game.Run("send UI_Event_Zoltar OnClick_Call_Zoltar");
			Game.Run(Game.Wish);
		}
		Assert.Equal(eHaveStatus.Have, ls.m_vS_Product_Value[0]);
		Assert.Equal(eTutorialSeq.Click_AddProductLine_Btn, step());

		// Its product line, then the window closed.
		Game.Run(PressProduct, Develop);
		Assert.Equal(eHaveStatus.Have, ls.m_lstRegions[105].m_lst_eHaveStatus[0]);
		Game.Run("send Window_Local_Status OnClick_CLOSE", "wait 1");
		Assert.Equal(eTutorialSeq.Reward_Open_Task, step());

		// Task 1 is done: its reward (free research) ends the tutorial with the end box; the map and the global buttons are free.
		long research = ls.Get_ResearchPower_UIValue();
		Game.Run(ShowBoard, SlideIn, "wait 1.1", "send Panel_Task OnClick_Reward_Btn", "wait 1.1");
		Assert.Equal(research + 300, ls.Get_ResearchPower_UIValue());
		Assert.Equal(eTutorialSeq.Tutorial_End, step());
		Assert.False(ls.IsTutorialStatus());
		Assert.Equal(eUIMessageBox_Y_TypeValue.OK_Tutorial_End, onoff.m_CurrentMessageBox_Y_Value);
		Assert.Contains("free research", Game.Run("screen Y_Window_Root"));
		Assert.Equal(0, Game.Field<int>(map, "m_nRegion_Lock"));
		Game.Run("send Y_Window_Root OnClick_OK");
		Assert.Equal(eUIMessageBox_Y.None, onoff.m_CurrentMessageBox_Y);
		Assert.False(main.m_Global_Region_Lock.activeSelf);
		Assert.True(main.m_Global_Region_Btn.GetComponent<BoxCollider>().enabled);
	}

	const string PressProduct = "send Window_Local_Status OnItem_Press_Product Window_Local_Status/Content_Product/m_ItemContainer/Products Item 00";
	const string Develop = "send Window_Local_Status OnItem_Click_DevelopeOrAddProductLine";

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
		GameObject logic = Game.StartPlaying(readFor: 1);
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
		GameObject logic = Game.StartPlaying(readFor: 1);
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
		Assert.EndsWith("Your reward: the special edition product.", Game.Label("Y_MessageBox_GameEnd/GameEnd_Desc"));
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
