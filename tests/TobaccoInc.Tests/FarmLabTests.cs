// Farms and laboratories: buying, upgrading and staffing them, their daily upkeep and output, researching additives and
// acquiring species (through Zoltar), driven through the windows' handlers as the player's buttons call them.
using System;
using GameLogic;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds a fresh game with NewGame, opens a window by sending a main-control click, then
/// sends that window's handlers by name and checks the save object's arrays, the labels, and values
/// read from Game.Calc and Game.OnOff.
/// </summary>
public class FarmLabTests
{
	/// <summary>
	/// These object names serve both as targets of send commands and as the roots of the item paths
	/// Item builds.
	/// </summary>
	const string Farm = "Window_Global_Farm", Lab = "Window_Global_Lab";

	// A new game past its tutorial and its welcome box, on a mid-month date (no interest day in the next few days).
	static GameLogicData_LoadSave NewGame()
	{
		var ls = Game.StartPastTutorial();
		ls.m_CurrentGameTime = new DateTime(2030, 6, 10);
		// Sending OK closes the message box open at the start, so each test begins with no box
		// waiting and AssertRefused sees only its own.
		Game.Run("send GAMELOGIC On_Y_MessageBox_Click_OK");
		return ls;
	}

	// The item of the lab's list that shows that title, as the player picks it ("Species Item 03").
	static string Item(string kind, string title)
	{
		// Items are probed at indices 00 to 29; a label that is missing, inactive or titled
		// differently is skipped, and null comes back when none matches.
		for (int i = 0; i < 30; i++)
		{
			GameObject label = Commands.Find($"{Lab}/Content_{kind}/m_ItemContainer/{kind} Item {i:D2}/Item/Contents/UILabel_Title");
			if (label != null && label.activeInHierarchy && Game.Label(label) == title) return $"{Lab}/Content_{kind}/m_ItemContainer/{kind} Item {i:D2}";
		}
		return null;
	}

	/// <summary>
	/// Research is set to an absolute value by adding the difference: from 250 to 1000 the call
	/// adds 750, and a lower target adds a negative amount.
	/// </summary>
	static void SetResearch(GameLogicData_LoadSave ls, long research) => ls.AddSub_ResearchPower(research - ls.Get_ResearchPower_UIValue());

	[Fact]
	public void FarmIsUpgradedStaffedAndShutAndPaysItsUpkeepDaily()
	{
		var ls = NewGame();
		var farm = Commands.Find(Farm).GetComponent<Window_Global_Farm_Management>();
		Game.Run("send Panel_MainControl Clicked_Global_Farm", "wait 1");
		// A new game's first farm starts with 5 of 10 workers.
		Assert.Equal("5/10", Game.Label(farm.m_Farm_Workers_Value_Label));
		long money = ls.Get_Money_UIValue();

		// Upgrading takes the farm from level 1 to Have_Lv2 for 20,000,000 and raises the worker
		// cap, as the later 20/20 label shows.
		Game.Run($"send {Farm} OnClick_Upgrade");
		Assert.Equal(eHaveStatus.Have_Lv2, ls.m_vS_GlobalFarm_Value[0]);
		Assert.Equal(money -= 20000000, ls.Get_Money_UIValue());
		Assert.Equal("Lv.2", Game.Label(farm.m_Farm_Lv_Label));

		Game.Run($"send {Farm} OnClick_Hire");
		Assert.Equal(6, ls.m_vS_GlobalFarmWorkerNum[0]);
		// HireMax fills to the level 2 cap of 20; from 5 the two hires add 15 workers at 100,000
		// each, so 1,500,000 is taken.
		Game.Run($"send {Farm} OnClick_HireMax");
		Assert.Equal(20, ls.m_vS_GlobalFarmWorkerNum[0]);
		Assert.Equal(money -= 15 * 100000, ls.Get_Money_UIValue());
		Assert.Equal("20/20", Game.Label(farm.m_Farm_Workers_Value_Label));
		// The shown upkeep is the figure the day's charge below uses, and it drops to 0 $ while
		// the farm is shut.
		Assert.Equal("4,000 $", Game.Label(farm.m_Maintenance_Value_Label));

		Game.Run($"send {Farm} OnClick_Shutdown");
		Assert.Equal(0, ls.m_vS_GlobalFarmActivation[0]);
		Assert.Equal("0 $", Game.Label(farm.m_Maintenance_Value_Label));
		// The farm is reopened before the day passes; shut, it showed 0 $ upkeep, not the 4,000
		// the day check expects.
		Game.Run($"send {Farm} OnClick_Open");
		Assert.Equal(1, ls.m_vS_GlobalFarmActivation[0]);

		// A day: the farm's upkeep (level 2: 2,000 $ + 20 workers × 100 $).
		Game.Run("wait 12");
		// Twelve seconds of waiting advance the game clock by one day, from 10 to 11 June.
		Assert.Equal(new DateTime(2030, 6, 11), ls.m_CurrentGameTime.Date);
		Assert.Equal(money - 4000, ls.Get_Money_UIValue());
	}

	[Fact]
	public void FarmsOpenByRankRefuseTooLittleMoneyAndTheExpertPaysHalfBack()
	{
		var ls = NewGame();
		Game.Run("send Panel_MainControl Clicked_Global_Farm", "wait 1", $"send {Farm} OnClick_Next");
		// At rank 1 Next stays on farm 0, because the second farm is still NotHave_NotSee.
		Assert.Equal(0, ls.m_nCurrent_FocusIndex_GlobalFarm);
		Assert.Equal(eHaveStatus.NotHave_NotSee, ls.m_vS_GlobalFarm_Value[1]);

		// Rank 3 opens the second farm for sale.
		ls.m_S_Rank = 3;
		// After the rank change the window is closed and reopened, and then Next reaches farm 1,
		// now offered as NotHave.
		Game.Run($"send {Farm} OnClick_CLOSE", "send Panel_MainControl Clicked_Global_Farm", "wait 1", $"send {Farm} OnClick_Next");
		Assert.Equal(1, ls.m_nCurrent_FocusIndex_GlobalFarm);
		Assert.Equal(eHaveStatus.NotHave, ls.m_vS_GlobalFarm_Value[1]);

		// With 1,000 money the purchase is refused with the insufficient-money box, and neither
		// the farm's status nor the money changes.
		Game.SetMoney(ls, 1000);
		Game.Run($"send {Farm} OnClick_Buy");
		Game.AssertRefused(eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney);
		Assert.Equal(eHaveStatus.NotHave, ls.m_vS_GlobalFarm_Value[1]);
		Assert.Equal(1000, ls.Get_Money_UIValue());

		// The chief administrator (expert 8) pays half of the 20,000,000 back.
		Game.SetMoney(ls, 100000000);
		ls.m_vS_ExpertItems_Value[(int)eExpertSkillType.ChiefAcadministrator] = (int)eHaveStatus.Have;
		Game.Run($"send {Farm} OnClick_Buy");
		Assert.Equal(eHaveStatus.Have, ls.m_vS_GlobalFarm_Value[1]);
		// The 20,000,000 price less the 10,000,000 paid back leaves 90,000,000 of the 100,000,000.
		Assert.Equal(100000000 - 10000000, ls.Get_Money_UIValue());

		Game.SetMoney(ls, 1000);
		Game.Run($"send {Farm} OnClick_Hire");
		Game.AssertRefused(eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney);
		// The bought farm starts with no workers, and the refused hire keeps it at 0.
		Assert.Equal(0, ls.m_vS_GlobalFarmWorkerNum[1]);
	}

	[Fact]
	public void TooLittleLeafWarnsAndCutsARegionsProfitToAThird()
	{
		var ls = NewGame();
		var warning = Commands.Find("Panel_MainControl").GetComponent<Panel_MainControl>().m_Global_Cultivation_Insufficient_Warning;
		Game.Run("send Panel_MainControl Clicked_Global_Farm", "wait 1");

		// Farm output: 5 workers × 10 kg (level 1), against the leaf the branches need (1 % of their daily production).
		Assert.Equal(50, Game.Calc.m_ConstValue);
		// Demand is set directly, a branch is added in region 255, and its private sales field is
		// written by reflection to 3,000,000 so the region has a profit to compare.
		Game.Calc.m_Local_Total_Demand_Consumption = 5000;
		ls.Add_Market(255);
		GameLogicData_LoadSave_Part___Region region = ls.m_lstRegions[255];
		typeof(GameLogicData_LoadSave_Part___Region).GetField("m_MyCompany_Sales", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(region, 3000000L);
		Game.Run($"send {Farm} OnClick_CLOSE");
		Assert.False(Game.Calc.IsInsufficient_TobaccoLeaf());
		Assert.False(warning.activeSelf);
		// The profit while leaf suffices is kept as the baseline for the cut.
		long profit = region.Get_Profit_Per_Day();
		Assert.True(profit > 0);

		// The only farm shut: no leaf.
		Game.Run("send Panel_MainControl Clicked_Global_Farm", "wait 1", $"send {Farm} OnClick_Shutdown", $"send {Farm} OnClick_Status");
		Assert.Equal(0, Game.Calc.m_ConstValue);
		Assert.True(Game.Calc.IsInsufficient_TobaccoLeaf());
		Assert.Equal(eUIMessageBox_Y_TypeValue.Global_Farm_OutputStatus_Bad, Game.OnOff.m_CurrentMessageBox_Y_Value);
		Game.Run("send GAMELOGIC On_Y_MessageBox_Click_OK", $"send {Farm} OnClick_CLOSE");
		Assert.True(warning.activeSelf);
		// The expected value uses integer division: a baseline of 1,000 would become 333.
		Assert.Equal(profit / 3, region.Get_Profit_Per_Day());
	}

	[Fact]
	public void LabIsBoughtStaffedAndItsOutputBecomesResearchPoints()
	{
		var ls = NewGame();
		var lab = Commands.Find(Lab).GetComponent<Window_Global_Laboratory_Management>();
		Game.Run("send Panel_MainControl Clicked_Global_Lab", "wait 1");
		Assert.Equal(eHaveStatus.NotHave, ls.m_vS_GlobalLab_Value[0]);
		long money = ls.Get_Money_UIValue(), research = ls.Get_ResearchPower_UIValue();

		// Costs from the start: 10,000,000 to buy, 20,000,000 to upgrade, and 20 workers at
		// 100,000 each, since the new lab holds none.
		Game.Run($"send {Lab} OnClick_Buy", $"send {Lab} OnClick_Open", $"send {Lab} OnClick_Upgrade", $"send {Lab} OnClick_HireMax");
		Assert.Equal(eHaveStatus.Have_Lv2, ls.m_vS_GlobalLab_Value[0]);
		Assert.Equal(1, ls.m_vS_GlobalLabActivation[0]);
		Assert.Equal(20, ls.m_vS_GlobalLabWorkerNum[0]);
		Assert.Equal(money -= 10000000 + 20000000 + 20 * 100000, ls.Get_Money_UIValue());
		// The output label shows 400 kg as 0.400 research points, because 1,000 kg make one point.
		Assert.StartsWith("[ff00ff]0.400 r", Game.Label(lab.m_Output_Value_Label));

		// 400 kg a day (+ the scientific bonus) into the pool; each 1,000 kg is a research point. Upkeep: the lab's and the farm's.
		long perDay = Game.Calc.nMove_Pool_Research_To_Research;
		// The daily move into the pool is at least 400 and below 1,000, so a single day never
		// makes a whole point.
		Assert.InRange(perDay, 400, 999);
		Game.Run("wait 12");
		Assert.Equal(research, ls.Get_ResearchPower_UIValue());
		Assert.Equal(perDay, ls.Get_Pool_ResearchPower_KG());
		// Day one charges 4,000 for the lab and 1,500 for the farm; no point is made, and the pool
		// holds exactly one day's amount.
		Assert.Equal(money - 4000 - 1500, ls.Get_Money_UIValue());
		Game.Run("wait 24");
		Assert.Equal(research + 1, ls.Get_ResearchPower_UIValue());
		// After three days the pool reaches 3 × perDay, between 1,200 and 2,997, so exactly one
		// 1,000 kg point has been taken out.
		Assert.Equal(3 * perDay - 1000, ls.Get_Pool_ResearchPower_KG());
	}

	[Fact]
	public void LabsOpenByRankAndRefuseTooLittleMoney()
	{
		var ls = NewGame();
		Game.Run("send Panel_MainControl Clicked_Global_Lab", "wait 1", $"send {Lab} OnClick_Next");
		// At rank 1 Next stays on lab 0.
		Assert.Equal(0, ls.m_nCurrent_FocusIndex_GlobalLab);

		Game.SetMoney(ls, 1000);
		Game.Run($"send {Lab} OnClick_Buy");
		Game.AssertRefused(eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney);
		Assert.Equal(eHaveStatus.NotHave, ls.m_vS_GlobalLab_Value[0]);

		ls.m_S_Rank = 3;
		Game.Run($"send {Lab} OnClick_CLOSE", "send Panel_MainControl Clicked_Global_Lab", "wait 1", $"send {Lab} OnClick_Next");
		Assert.Equal(1, ls.m_nCurrent_FocusIndex_GlobalLab);
		Assert.Equal(eHaveStatus.NotHave, ls.m_vS_GlobalLab_Value[1]);
	}

	[Fact]
	public void AdditiveResearchPaysAndSucceedsAtTheLatestAfterEnoughFailures()
	{
		var ls = NewGame();
		var additives = Commands.Find(Lab).GetComponent<Window_Global_Laboratory_Additives>();
		// Category 2's list is shown first to find its additive; category 1 then reports 0 of its
		// 2 items owned.
		Game.Run("send Panel_MainControl Clicked_Global_Lab", "wait 1", $"send {Lab}/Tab_Additives OnClick", $"send {Lab} OnSelectCategory_2");
		Assert.Contains("Additive No. 2", Game.Run($"screen {Lab}/Content_Additives/m_ItemContainer"));
		Game.Run($"send {Lab} OnSelectCategory_1");
		Assert.Equal("0 / 2", Game.Label(additives.m_Record_Num_Label));

		// Additive 7, a filter of the first category.
		Game.Run($"send {Lab} OnItem_Press_Additives {Item("Additives", "Additive No. 8")}");
		Assert.Equal("Additive No. 8", Game.Label(additives.m_Text_Label));
		Assert.Equal(eNewNotify.Confirm, ls.m_vS_Additive_NewNotify[7]);

		SetResearch(ls, 1000);
		while (ls.GetNum_News() > 0) ls.Remove_News();
		int tries = 0;
		// Builds repeat until the additive is owned, bounded at 10; the assertions require success
		// within 5.
		while (ls.m_vS_Additive_Value[7] != eHaveStatus.Have && tries < 10)
		{
			Game.Run($"send {Lab} OnClick_Additive_Build");
			tries++;
		}
		Assert.Equal(eHaveStatus.Have, ls.m_vS_Additive_Value[7]);
		Assert.InRange(tries, 1, 5);
		// The failure count equals tries − 1, and each try costs 120 research: 3 tries leave 1000
		// − 360 = 640 and a count of 2.
		Assert.Equal(tries - 1, ls.m_vS_Addtive_DevAccCnt[7]);
		Assert.Equal(1000 - tries * 120, ls.Get_ResearchPower_UIValue());
		Assert.Equal("1 / 2", Game.Label(additives.m_Record_Num_Label));
		Assert.Equal(1, Game.Calc.m_CompleteFactors_int);
		Assert.Equal(1.5f, Game.Calc.m_CompleteFactors);
		ushort news = 0; byte arg = 0; short target = 0;
		// Get_News fills its ref arguments; the target 7 matches the additive's index.
		Assert.True(ls.Get_News(ref news, ref arg, ref target));
		Assert.Equal((13700, 7), (news, target));

		// Both the ownership and the failure count survive a reload.
		ls = Game.Reload().GetComponent<GameLogicData_LoadSave>();
		Assert.Equal(eHaveStatus.Have, ls.m_vS_Additive_Value[7]);
		Assert.Equal(tries - 1, ls.m_vS_Addtive_DevAccCnt[7]);
	}

	[Fact]
	public void SpeciesIsLockedBelowRank2AndAcquiredThroughZoltar()
	{
		var ls = NewGame();
		var species = Commands.Find(Lab).GetComponent<Window_Global_Laboratory_Species>();
		Game.Run("send Panel_MainControl Clicked_Global_Lab", "wait 1");
		// Below rank 2 the species tab shows its lock icon and its collider is off, so taps cannot
		// reach it.
		Assert.True(species.m_Tab_LockIcon.activeSelf);
		Assert.False(species.m_Tab.GetComponent<BoxCollider>().enabled);

		ls.m_S_Rank = 2;
		Game.Run($"send {Lab} OnClick_CLOSE", "send Panel_MainControl Clicked_Global_Lab", "wait 1");
		Assert.False(species.m_Tab_LockIcon.activeSelf);
		Assert.True(species.m_Tab.GetComponent<BoxCollider>().enabled);
		Game.Run($"send {Lab}/Tab_Species OnClick");

		// Species 0 (100 research), asked of Zoltar until he grants it; each failure raises the next chance.
		SetResearch(ls, 1000);
		int tries = 0;
		// Each round picks the item, sends the build, waits for the event to open, then answers it
		// with the shared CallBackAndWish commands; the loop stops on success or after 8 rounds.
		while (ls.m_vS_Species_Value[0] != eHaveStatus.Have && tries < 8)
		{
			Game.Run($"send {Lab} OnItem_Press_Species {Item("Species", "Tobacco species 1")}", $"send {Lab} OnClick_Species_Build", "wait 3");
			Assert.True(Game.OnOff.IsEventStatus());
			Game.Run(Game.CallBackAndWish);
			Assert.False(Game.OnOff.IsEventStatus());
			tries++;
		}
		Assert.Equal(eHaveStatus.Have, ls.m_vS_Species_Value[0]);
		Assert.Equal(tries - 1, ls.m_vS_Species_DevAccCnt[0]);
		// Every request costs 100 research whether or not it is granted, as the tries × 100 total
		// shows.
		Assert.Equal(1000 - tries * 100, ls.Get_ResearchPower_UIValue());

		// The lab, back after the event, takes in Zoltar's answer: completeness and the counter.
		Assert.Equal(1, Game.Calc.m_DevelopGrade);
		Assert.Equal("1 / 4", Game.Label(species.m_Record_Num_Label));
	}

	[Fact]
	public void AdditivesAndSpeciesRefuseTooLittleResearch()
	{
		var ls = NewGame();
		ls.m_S_Rank = 2;
		Game.Run("send Panel_MainControl Clicked_Global_Lab", "wait 1");
		// 10 research is below both prices, 120 for an additive and 100 for a species.
		SetResearch(ls, 10);

		Game.Run($"send {Lab}/Tab_Additives OnClick");
		Game.Run($"send {Lab} OnItem_Press_Additives {Item("Additives", "Additive No. 8")}", $"send {Lab} OnClick_Additive_Build");
		Game.AssertRefused(eUIMessageBox_Y_TypeValue.OK_Insufficient_Research);
		Assert.Equal(eHaveStatus.NotHave, ls.m_vS_Additive_Value[7]);
		// The refused build leaves the failure count at 0, so a refusal does not count as a try.
		Assert.Equal(0, ls.m_vS_Addtive_DevAccCnt[7]);

		Game.Run($"send {Lab}/Tab_Species OnClick");
		Game.Run($"send {Lab} OnItem_Press_Species {Item("Species", "Tobacco species 1")}", $"send {Lab} OnClick_Species_Build", "wait 3");
		Game.AssertRefused(eUIMessageBox_Y_TypeValue.OK_Insufficient_Research);
		// A refused species build never opens the event and takes no research.
		Assert.False(Game.OnOff.IsEventStatus());
		Assert.Equal(10, ls.Get_ResearchPower_UIValue());
	}

	[Fact]
	public void AGlowingLabWorkerGivesItsDiamondsOnce()
	{
		var ls = NewGame();
		var lab = Commands.Find(Lab).GetComponent<Window_Global_Laboratory_Management>();
		GameObject[] workers = { lab.m_Lab_Sprite_1, lab.m_Lab_Sprite_2, lab.m_Lab_Sprite_3, lab.m_Lab_Sprite_4,
			lab.m_Lab_Sprite_5, lab.m_Lab_Sprite_6, lab.m_Lab_Sprite_7, lab.m_Lab_Sprite_8 };

		// Each time the lab is shown, one worker in a hundred glows.
		int glowing = -1;
		// The lab is opened up to 3,000 times, closed between tries, until a worker's TweenColor
		// is enabled, which is how the glow is detected.
		for (int i = 0; i < 3000 && glowing < 0; i++)
		{
			Game.Run("send Panel_MainControl Clicked_Global_Lab");
			glowing = Array.FindIndex(workers, w => w.GetComponent<TweenColor>().enabled);
			if (glowing < 0) Game.Run($"send {Lab} OnClick_CLOSE");
		}
		Assert.True(glowing >= 0);

		long diamonds = ls.Get_Diamond_UIValue();
		// (glowing + 1) % 8 + 1 names a different worker: for index 7 it is worker 1, for index 0
		// worker 2, since handlers count from 1 and the array from 0.
		Game.Run($"send {Lab} OnPress_Worker_{(glowing + 1) % 8 + 1}");
		Assert.Equal(diamonds, ls.Get_Diamond_UIValue());
		Game.Run($"send {Lab} OnPress_Worker_{glowing + 1}");
		// The glowing worker pays 1 to 4 diamonds and stops glowing, and a second press pays
		// nothing.
		Assert.InRange(ls.Get_Diamond_UIValue() - diamonds, 1, 4);
		Assert.False(workers[glowing].GetComponent<TweenColor>().enabled);
		diamonds = ls.Get_Diamond_UIValue();
		Game.Run($"send {Lab} OnPress_Worker_{glowing + 1}");
		Assert.Equal(diamonds, ls.Get_Diamond_UIValue());
	}
}
