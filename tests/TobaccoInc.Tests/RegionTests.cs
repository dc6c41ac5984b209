/*
 * Drives regions from selection on the map through the status window, branch opening, product
 * lines, upgrades, staff and daily results, using Game.Run command strings and direct changes to
 * GameLogicData_LoadSave. Many tests build their starting state through OpenBranch, which skips
 * the tutorial, sets the rank, adds the branch directly and opens the window on one tab, so a test
 * starts where the interesting step begins. Expected values are worked out from the same data the
 * game uses (region constants, per-person pay, tax tariff, market power), and the labels on screen
 * are compared with strings built by the same format patterns. Time passes only through "wait"
 * steps and Game.WaitForHour, or by setting m_CurrentGameTime and calling OneDay_Run directly.
 */
using System;
using System.Linq;
using GameLogic;
using UnityEngine;
using Xunit;

// The regions: selecting one on the map, its status window (information, branch, products), opening a branch,
// product lines, branch upgrades, staff, and a region's day.
public class RegionTests
{
	/// <summary>
	/// Indices into both m_lstRegions and m_Const_lstRegions.
	/// </summary>
	const int Alaska = 254, USA = 255;

	// What a tap on the map calls once the border mask has named the region.
	static void Select(int region)
	{
		// The UI handler is sent first and the game logic second, the same order a real tap uses;
		// the mask lookup is bypassed.
		Game.Run("send UI_Event_Handler SelectWorldMapRegion " + region, "send GAMELOGIC OnSelected_Region_WorldMap " + region);
	}

	/// <summary>
	/// Reads a private GameObject field from the named component on the named scene object; all
	/// three names are checked only at run time.
	/// </summary>
	static GameObject Part(string owner, string component, string field)
	{
		return Game.Field<GameObject>(Commands.Find(owner).GetComponent(component), field);
	}

	// A game past its tutorial, with a branch in the region, the region's window open on the given tab.
	static GameLogicData_LoadSave OpenBranch(int region, string tab, uint rank = 1)
	{
		// The tutorial is marked finished so that the map and the buttons are not locked to its
		// region.
		var ls = Game.StartPlaying().GetComponent<GameLogicData_LoadSave>();
		ls.m_S_Tutorial_Seq = (short)eTutorialSeq.END;
		// The rank is set before the window opens, because the lock icons are read when the window
		// is built.
		ls.m_S_Rank = rank;
		// The branch is added directly, without the Zoltar event that the map's own path goes
		// through.
		ls.Add_Market(region);
		Select(region);
		// The 0.2 s wait lets the window finish switching to the requested tab.
		Game.Run("send Panel_MainControl Clicked_Local_Region", "send Window_Local_Status " + tab, "wait 0.2");
		return ls;
	}

	[Fact]
	public void SelectingARegionShowsItsFlagAndEitherAdvanceBranchOrItsProfit()
	{
		var ls = Game.StartGame().GetComponent<GameLogicData_LoadSave>();
		const string board = "Panel_MainControl/m_Local/m_Local_Region/m_Local_Region_Summary_label";

		Select(Alaska);
		Assert.Equal(Alaska, ls.m_S_CurrentFocus_Region);
		Assert.True(Part("Panel_MainControl", "Panel_MainControl", "m_Local").activeSelf);
		// Without a branch the summary shows the name, a line break, and the advance text in black
		// colour tags.
		Assert.Equal("Alaska\n [000000]" + UI_Common_String.Local_AdvanceBranch + "[-]", Game.Label(board));
		Assert.NotEqual("", Commands.Find("Panel_MainControl/m_Local/m_Local_Region/Region icon Show1/_icon").GetComponent<UISprite>().spriteName);

		ls.Add_Market(USA);
		// The wait lets the periodic calculation run with the new branch, so the share and profit
		// in the label are filled in.
		Game.Run("wait 12");
		Select(USA);
		GameLogicData_LoadSave_Part___Region usa = ls.m_lstRegions[USA];
		Assert.Contains(UI_Common_String.Local_Profit + string.Format(" {0:f4} %", usa.GetMyCompany_MarketShare()), Game.Label(board));
		// Its weight in the world's smokers: the weights of all regions make the whole.
		ulong usaSmokers = (ulong)(usa.Total_Population_Number * (usa.m_Present_Smoker_Percent / 100.0));
		// The region's smokers as a percentage of the world's total, printed as a float with eight
		// decimals.
		Assert.Contains(UI_Common_String.Local_MarketShare + string.Format(" {0:f8} %", (float)(usaSmokers * 100d / Game.Calc.m_iTotalSmokerCount)), Game.Label(board));
		// Checked to three decimal places, so float rounding across the regions does not matter.
		Assert.Equal(100d, ls.m_lstRegions.Sum(r => (double)r.m_Population_Weight), 3);
		Assert.EndsWith(UI_Common_String.Local_EarnProfit + string.Format(" [ff0000]{0:n0} $[-]", usa.Get_Profit_Per_Day()), Game.Label(board));
		Assert.True(Part("Panel_MainControl", "Panel_MainControl", "m_Local_ExistBranch_Icon").activeSelf);

		Game.Run("send Panel_MainControl Clicked_Local_Exit");
		// Leaving the region sets the focus to 0, not to -1.
		Assert.Equal(0, ls.m_S_CurrentFocus_Region);
		Assert.True(Part("Panel_MainControl", "Panel_MainControl", "m_Global").activeSelf);
		string world = Game.Label("Panel_MainControl/m_Global/m_Global_Region_Summary_label");
		Assert.StartsWith(UI_Common_String.Global_SmokingRate_Title + string.Format("{0:n0}", GameConstData.Instance.m_Const_Calculate_Total[0].m_iTotalSmokerCount), world);
		Assert.True(GameConstData.Instance.m_Const_Calculate_Total[0].m_iTotalSmokerCount > 0);
	}

	[Fact]
	public void StatisticsColourTheRegionsInPlayAndTheAdvancedModesWaitForRankFive()
	{
		GameObject logic = Game.StartGame();
		var ls = logic.GetComponent<GameLogicData_LoadSave>();
		ls.m_S_Tutorial_Seq = (short)eTutorialSeq.END;
		HudSetup hud = Commands.Find("WorldLayer1_Hud").GetComponent<HudSetup>();
		// The first region the game does not use; FindIndex gives -1 if there is none, which would
		// make the later index throw.
		int outside = Array.FindIndex(ls.m_lstRegions.ToArray(), r => !r.IsUseRegion());

		Game.Run("send Panel_MainControl Refresh_UI", "send Panel_MainControl Clicked_Statistics", "send Panel_MainControl Clicked_Statistics_SmokingRate");
		Assert.Equal(UI_Common_String.SmokingRate, Game.Label("Panel_MainControl/m_Global/m_Global_VisualStatistics/m_Global_VisualStatistics_Label"));
		// In smoking-rate mode, 113 regions get full alpha and full red, while the unused region
		// stays transparent.
		Assert.Equal(113, Array.FindAll(hud.m_FullAreaColor_For_Statistics, c => c.a == 1f && c.r == 1f).Length);
		Assert.Equal(0f, hud.m_FullAreaColor_For_Statistics[outside].a);
		// The PR and ER modes stay locked below rank 5.
		Assert.True(Part("Panel_MainControl", "Panel_MainControl", "m_Global_VisualStatistics_Type_PR_Lock").activeSelf);
		Assert.True(Part("Panel_MainControl", "Panel_MainControl", "m_Global_VisualStatistics_Type_ER_Lock").activeSelf);

		// Market share: only the regions with a branch are tinted, the best one fully.
		ls.Add_Market(USA);
		// A product line and workers, then the recalculation, give the region a nonzero share for
		// the market-share mode to show.
		ls.m_lstRegions[USA].AddProductLine(0);
		ls.m_lstRegions[USA].AddSub_Department_WO_People(10);
		ls.m_lstRegions[USA].Calculate_RegionStatistics();
		Game.Run("send Panel_MainControl Clicked_Statistics_MarketShare");
		// The region with the best share is drawn in opaque pure blue.
		Assert.Equal(new Color(0f, 0f, 1f, 1f), hud.m_FullAreaColor_For_Statistics[USA]);
		// A region without a branch gets an alpha of 0.8.
		Assert.Equal(0.8f, hud.m_FullAreaColor_For_Statistics[Alaska].a);

		ls.m_S_Rank = 5;
		// Refresh_UI is needed for the rank change to reach the lock icons.
		Game.Run("send Panel_MainControl Refresh_UI");
		Assert.False(Part("Panel_MainControl", "Panel_MainControl", "m_Global_VisualStatistics_Type_PR_Lock").activeSelf);
		Assert.False(Part("Panel_MainControl", "Panel_MainControl", "m_Global_VisualStatistics_Type_ER_Lock").activeSelf);

		// The 10-week chart: one bar a week of world market share.
		ls.m_vS_Latest_GlobalStatistics_MarketShare[0] = 40f;
		ls.m_vS_Latest_GlobalStatistics_MarketShare[9] = 5f;
		Game.Run("send Panel_MainControl Refresh_GlobalChartValue");
		Assert.Equal(0.4f, Part("Panel_MainControl", "Panel_MainControl", "m_Global_Chart0").GetComponent<UIScrollBar>().barSize, 4);
		Assert.Equal(0.05f, Part("Panel_MainControl", "Panel_MainControl", "m_Global_Chart9").GetComponent<UIScrollBar>().barSize, 4);
	}

	[Fact]
	public void StatusWindowOpensOnTheSummaryAndStatisticsAndRankingWaitForABranchAndRankTwo()
	{
		var ls = Game.StartGame().GetComponent<GameLogicData_LoadSave>();
		ls.m_S_Tutorial_Seq = (short)eTutorialSeq.END;
		Select(Alaska);
		Game.Run("send Panel_MainControl Clicked_Local_Region", "wait 0.2");

		Assert.True(Commands.Find("Window_Local_Status").activeSelf);
		// The window opens on the information content, not on the branch content.
		Assert.True(Commands.Find("Window_Local_Status/Content_Information").activeSelf);
		Assert.False(Commands.Find("Window_Local_Status/Content_Branch").activeSelf);
		string summary = Game.Label("Window_Local_Status/Content_Information/m_Summary_Contents_Label");
		Assert.StartsWith("Alaska\n", summary);
		// Adults, their smokers as the world total counts them, the market they make at the region's price; the branch's cost.
		GameConstData_Region data = GameConstData.Instance.m_Const_lstRegions[Alaska];
		// The smoker count is the constant adult population times the current smoker percentage,
		// cut through ulong; the market size is that count times the region's present sales price.
		long smokers = (long)(ulong)(data.fAdultPopulation * (ls.m_lstRegions[Alaska].m_Present_Smoker_Percent / 100.0));
		Assert.Contains(string.Format("{0} {1:n0}\n{2} {3:n0}\n{4} {5:n0} $", UI_Common_String.m_str_Summary_AdultPopulation, data.fAdultPopulation,
			UI_Common_String.m_str_Summary_SmokerPopulation, smokers, UI_Common_String.m_str_Summary_MarketSize, smokers * ls.m_lstRegions[Alaska].m_Present_Sales), summary);
		// The start money shown is the first entry of iMarketAdvanceCostValue, the same amount
		// that opening the branch takes.
		Assert.Contains(UI_Common_String.m_str_Country_StartMoney + string.Format(" {0:n0} $", data.iMarketAdvanceCostValue[0]), summary);
		Assert.Contains(UI_Common_String.m_str_Summary_MoneyTax, summary);
		// The profit-per-day line appears only once the region has a branch.
		Assert.DoesNotContain(UI_Common_String.m_str_Summary_ProfitPerDay, summary);
		Assert.True(Part("Window_Local_Status", "Window_Local_Status_Information", "m_SubTab_Statistics_LockIcon").activeSelf);
		Assert.True(Part("Window_Local_Status", "Window_Local_Status_Information", "m_SubTab_Ranking_LockIcon").activeSelf);

		// A branch alone is not enough: rank 1 still locks them; rank 2 opens them, and the summary shows the branch's money.
		ls.Add_Market(Alaska);
		// The window is closed and opened again because the lock icons are set only when it opens.
		Game.Run("send Window_Local_Status OnClick_CLOSE", "send Panel_MainControl Clicked_Local_Region", "wait 0.2");
		Assert.True(Part("Window_Local_Status", "Window_Local_Status_Information", "m_SubTab_Ranking_LockIcon").activeSelf);
		ls.m_S_Rank = 2;
		Game.Run("send Window_Local_Status OnClick_CLOSE", "send Panel_MainControl Clicked_Local_Region", "wait 0.2");
		Assert.False(Part("Window_Local_Status", "Window_Local_Status_Information", "m_SubTab_Statistics_LockIcon").activeSelf);
		Assert.False(Part("Window_Local_Status", "Window_Local_Status_Information", "m_SubTab_Ranking_LockIcon").activeSelf);
		Assert.Contains(UI_Common_String.m_str_Summary_ProfitPerDay, Game.Label("Window_Local_Status/Content_Information/m_Summary_Contents_Label"));

		// A row of the ranking opens that company's detail.
		Game.Run("send Window_Local_Status OnClick_SubTab3", "send Window_Local_Status OnItem_Click_ShowDetail Window_Local_Status/Content_Information/m_ItemContainer_Ranking/Local Rank Item 01/Item/_Show Detail");
		var on = Commands.Find("GAMELOGIC").GetComponent<GameOnOffManager>();
		Assert.Equal(eUIWindowType_X.Company_Detail, on.m_CurrentWindowType_X);
	}

	[Fact]
	public void OpeningABranchWithoutTheMoneyShowsTheInsufficientBox()
	{
		GameObject logic = Game.StartPlaying();
		var ls = logic.GetComponent<GameLogicData_LoadSave>();
		var on = logic.GetComponent<GameOnOffManager>();
		// Adds the difference so the balance becomes exactly 1000: e.g. 50,000 gets -49,000.
		ls.AddSub_Money(1000 - ls.Get_Money_UIValue());
		Select(Alaska);
		// No wait is needed: with too little money the box appears at once, and no event starts.
		Game.Run("send Panel_MainControl Clicked_Local_Region", "send Window_Local_Status OnSummary_MarketAdvance");

		Assert.Equal(eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney, on.m_CurrentMessageBox_Y_Value);
		Assert.True(Game.Field<GameObject>(on, "m_Y_MessageBox_Btn_OK_Store").activeSelf);
		Assert.False(on.IsEventStatus());
		Assert.False(ls.m_lstRegions[Alaska].IsLocalStart());
		// The refusal takes no money.
		Assert.Equal(1000, ls.Get_Money_UIValue());
	}

	[Fact]
	public void OpeningABranchGoesThroughZoltarWhichGrantsTheBranchAndItsNews()
	{
		GameObject logic = Game.StartGame();
		var ls = logic.GetComponent<GameLogicData_LoadSave>();
		var on = logic.GetComponent<GameOnOffManager>();
		ls.m_S_Tutorial_Seq = (short)eTutorialSeq.END;
		long money = ls.Get_Money_UIValue();
		int news = ls.GetNum_News();
		Select(Alaska);
		// The wait lets the Zoltar event start before its state is checked.
		Game.Run("send Panel_MainControl Clicked_Local_Region", "send Window_Local_Status OnSummary_MarketAdvance", "wait 2");
		Assert.True(on.IsEventStatus());

		// Branch odds are 100 %: Zoltar grants it.
		Game.Run("send UI_Event_Zoltar OnClick_Q1_Yes", "wait 1", "send UI_Event_Zoltar OnClick_Q2_Execute", "wait 5", "key Escape", "wait 4");
		GameLogicData_LoadSave_Part___Region alaska = ls.m_lstRegions[Alaska];
		Assert.False(on.IsEventStatus());
		Assert.True(alaska.IsLocalStart());
		// The cost taken is the first entry of the region's iMarketAdvanceCostValue.
		Assert.Equal(money - GameConstData.Instance.m_Const_lstRegions[Alaska].iMarketAdvanceCostValue[0], ls.Get_Money_UIValue());
		// The branch records the game day on which it opened.
		Assert.Equal(ls.m_CurrentGameTime.Day, alaska.iMarketAdvanced_Day);
		Assert.True(ls.GetNum_News() > news);
	}

	[Fact]
	public void AProductAlreadyDevelopedAddsItsLineForATenthOfItsCost()
	{
		var ls = OpenBranch(USA, "OnClick_Tab3");
		// The product is owned worldwide, so pressing it offers a new line rather than
		// development.
		ls.m_vS_Product_Value[0] = eHaveStatus.Have;
		GameLogicData_LoadSave_Part___Region usa = ls.m_lstRegions[USA];
		usa.AddSub_Department_WO_People(10);
		usa.Calculate_RegionStatistics();
		float others = usa.GetOtherCompany_MarketShare(0);
		long money = ls.Get_Money_UIValue(), power = usa.m_MarketShare_Value;
		long othersPower = 0;
		// The rivals' market power is summed before the line is added, to work out the expected
		// gain.
		for (int i = 0; i < GameConst.GCONST_8_OtherCompanyNum; i++) othersPower += usa.m_OtherCompany_MarketPower[i];

		Game.Run("send Window_Local_Status OnClick_Tab3", "send Window_Local_Status OnItem_Press_Product Window_Local_Status/Content_Product/m_ItemContainer/Products Item 00",
			"send Window_Local_Status OnItem_Click_DevelopeOrAddProductLine");
		Assert.Equal(eHaveStatus.Have, usa.m_lst_eHaveStatus[0]);
		// Integer division: a base cost of 1,000,000 makes the line cost 100,000, the price the
		// product tab prints.
		Assert.Equal(money - GameConstData.Instance.m_Const_lstProducts[0].m_BaseCost / 10, ls.Get_Money_UIValue());
		// The branch gains the rivals' total power times the region's distribution rate for slot 0
		// as a percentage, cut to whole units: e.g. 50,000 at 20 adds 10,000.
		Assert.Equal(power + (long)(othersPower * (GameConstData.Instance.m_Const_lstRegions[USA].m_DistributionRequestRate[0] / 100)), usa.m_MarketShare_Value);
		usa.Calculate_RegionStatistics();
		Assert.True(usa.GetMyCompany_MarketShare() > 0f);
		// The rivals' share drops by what the branch took.
		Assert.True(usa.GetOtherCompany_MarketShare(0) < others);
	}

	// The screen prints the pressed product's detail with only the button it offers (its line, or its development) and that price,
	// and no detail once the tab opens again with no product pressed.
	[Fact]
	public void TheProductTabPrintsThePressedProductWithOnlyTheButtonItOffers()
	{
		var ls = OpenBranch(USA, "OnClick_Tab3");
		ls.m_vS_Product_Value[0] = eHaveStatus.Have;
		const string Press = "send Window_Local_Status OnItem_Press_Product Window_Local_Status/Content_Product/m_ItemContainer/Products Item ";
		string line = Game.Run(Press + "00", "screen Window_Local_Status");
		Assert.Contains("m_AddProductLine_Label: Add product line", line);
		// A tenth of the 1,000,000 base cost, formatted with group separators.
		Assert.Contains("m_AddProductLineValue_Label: 100,000", line);
		Assert.DoesNotContain("Develop", line);
		// Once the line exists, pressing the product again shows only its text, with neither
		// button nor price.
		string owned = Game.Run("send Window_Local_Status OnItem_Click_DevelopeOrAddProductLine", Press + "00", "screen Window_Local_Status");
		Assert.Contains("m_Text_Label: Cigarette No. 1", owned);
		Assert.DoesNotContain("Add product line", owned);
		Assert.DoesNotContain("Value_Label:", owned);
		string undeveloped = Game.Run(Press + "01", "screen Window_Local_Status");
		Assert.Contains("m_Text_Label: Cigarette No. 2", undeveloped);
		Assert.Contains("m_Buy_Label: Develop", undeveloped);
		// Product 1 is not owned yet, so its full development price is shown.
		Assert.Contains("m_BuyValue_Label: 1,500,000", undeveloped);
		// Closing and opening the window clears the pressed product, so no detail is printed.
		string reopened = Game.Run("send Window_Local_Status OnClick_CLOSE", "wait 1", "send Panel_MainControl Clicked_Local_Region",
			"send Window_Local_Status OnClick_Tab3", "wait 0.2", "screen Window_Local_Status");
		Assert.DoesNotContain("Cigarette", reopened);
		Assert.DoesNotContain("Develop", reopened);
	}

	[Fact]
	public void AProductNotYetDevelopedGoesToZoltarWithoutPayingHere()
	{
		var ls = OpenBranch(USA, "OnClick_Tab3");
		var on = Commands.Find("GAMELOGIC").GetComponent<GameOnOffManager>();
		long money = ls.Get_Money_UIValue();
		Game.Run("send Window_Local_Status OnItem_Press_Product Window_Local_Status/Content_Product/m_ItemContainer/Products Item 01",
			"send Window_Local_Status OnItem_Click_DevelopeOrAddProductLine", "wait 1");
		// Developing starts the Zoltar event, and the pressed product is remembered as the last
		// focus.
		Assert.True(on.IsEventStatus());
		Assert.Equal(1, ls.m_S_LastFocus_Product);
		Assert.Equal(eHaveStatus.NotHave, ls.m_lstRegions[USA].m_lst_eHaveStatus[1]);
		// No money is paid in the window itself, and the region gets no line yet.
		Assert.Equal(money, ls.Get_Money_UIValue());
	}

	[Fact]
	public void UpgradingABranchPaysItsCostThenRisesOrCountsAFailure()
	{
		var ls = OpenBranch(USA, "OnClick_Tab2");
		GameLogicData_LoadSave_Part___Region usa = ls.m_lstRegions[USA];
		long money = ls.Get_Money_UIValue();
		Game.Run("send Window_Local_Status OnItem_Click_Branch_Upgrade");
		// The cost for the next level, m_COST_VALUE[1], is paid whether the upgrade succeeds or
		// not.
		Assert.Equal(money - GameConstData.Instance.m_Const_lstRegions[USA].m_COST_VALUE[1], ls.Get_Money_UIValue());
		// The result is random: either the level rises and the fail count stays 0, or the level
		// stays and one failure is counted.
		Assert.True((usa.m_LOCATIONLEVEL == 2 && usa.m_FactoryFailCount == 0) || (usa.m_LOCATIONLEVEL == 1 && usa.m_FactoryFailCount == 1));
	}

	[Fact]
	public void AnUpgradeSucceedsForSureAfterEnoughFailuresAndIsRefusedWithoutTheMoney()
	{
		var ls = OpenBranch(USA, "OnClick_Tab2");
		GameLogicData_LoadSave_Part___Region usa = ls.m_lstRegions[USA];
		var on = Commands.Find("GAMELOGIC").GetComponent<GameOnOffManager>();

		// 70 % odds × 3 failures > 150: the next try cannot fail.
		usa.m_FactoryFailCount = 3;
		Game.Run("send Window_Local_Status OnItem_Click_Branch_Upgrade");
		Assert.Equal(2, usa.m_LOCATIONLEVEL);
		Assert.Equal("Branch Lv. 2", Game.Label("Window_Local_Status/Content_Branch/m_Branch_Lv"));

		// Leaves the balance one short of the level-2 upgrade cost, m_COST_VALUE[2].
		ls.AddSub_Money(GameConstData.Instance.m_Const_lstRegions[USA].m_COST_VALUE[2] - 1 - ls.Get_Money_UIValue());
		Game.Run("send Window_Local_Status OnItem_Click_Branch_Upgrade");
		Assert.Equal(2, usa.m_LOCATIONLEVEL);
		// The refused upgrade counts no failure.
		Assert.Equal(0, usa.m_MarketerFailCount);
		Assert.Equal(eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney, on.m_CurrentMessageBox_Y_Value);
	}

	[Fact]
	public void StaffAreHiredForThirtyDaysPayUpToTheLevelsCapAndDismissed()
	{
		var ls = OpenBranch(Alaska, "OnClick_Tab2");
		GameLogicData_LoadSave_Part___Region alaska = ls.m_lstRegions[Alaska];
		GameConstData_Region data = GameConstData.Instance.m_Const_lstRegions[Alaska];
		long money = ls.Get_Money_UIValue();

		Game.Run("send Window_Local_Status OnItem_Click_WO_Add", "send Window_Local_Status OnItem_Click_MA_Add", "send Window_Local_Status OnItem_Click_LO_Add");
		Assert.Equal((1, 1, 1), (alaska.Get_Department_WO_People_UIValue(), alaska.Get_Department_MA_People_UIValue(), alaska.Get_Department_LO_People_UIValue()));
		// Thirty days' pay each, less what the CEO's cost protection saves.
		float protect = GameConstData.Instance.m_Const_Calculate_Total[0].ExpertProtection_protect_costs;
		// Thirty days of pay minus the protected share, cut to an int: a daily pay of 100 at a
		// protection of 0.1 gives 3000 - 300 = 2700.
		Func<int, long> month = day => 30 * day - (int)((float)(30 * day) * protect);
		Assert.Equal(money - month(alaska.Get_WO_OnePerson_Payment_Day()) - month(alaska.Get_MA_OnePerson_Payment_Day()) - month(alaska.Get_LO_OnePerson_Payment_Day()), ls.Get_Money_UIValue());
		// The label reads people over the cap for the branch's level.
		Assert.Equal("1/" + data.Get_Const_WO_MAX_Person(1), Game.Label("Window_Local_Status/Content_Branch/m_Branch_FactoryWorker_Persons_Label"));

		// At level 2 a double tap hires ten at once; none beyond the level's cap.
		alaska.m_LOCATIONLEVEL = 2;
		// One hire already exists, so the double tap's ten make 11.
		Game.Run("send Window_Local_Status OnItem_DoubleClick_WO_Add");
		Assert.Equal(11, alaska.Get_Department_WO_People_UIValue());
		int cap = (int)data.Get_Const_WO_MAX_Person(2);
		// cap taps are more than enough to fill the level whatever the starting count, and the cap
		// holds the count there.
		for (int i = 0; i < cap; i++) Game.Run("send Window_Local_Status OnItem_Click_WO_Add");
		money = ls.Get_Money_UIValue();
		// A hire at the cap is refused and costs nothing.
		Game.Run("send Window_Local_Status OnItem_Click_WO_Add");
		Assert.Equal(cap, alaska.Get_Department_WO_People_UIValue());
		Assert.Equal(money, ls.Get_Money_UIValue());

		// One single removal plus a double removal of ten takes 11 workers away; the only LO
		// person is dismissed.
		Game.Run("send Window_Local_Status OnItem_Click_WO_Remove", "send Window_Local_Status OnItem_DoubleClick_WO_Remove", "send Window_Local_Status OnItem_Click_LO_Remove");
		Assert.Equal(cap - 11, alaska.Get_Department_WO_People_UIValue());
		Assert.Equal(0, alaska.Get_Department_LO_People_UIValue());
	}

	[Fact]
	public void ARegionsDayIsItsSalesLessTaxAndPayrollAndAThirdOfThatWithoutEnoughLeaf()
	{
		var ls = OpenBranch(Alaska, "OnClick_Tab2");
		GameLogicData_LoadSave_Part___Region alaska = ls.m_lstRegions[Alaska];
		// A branch holding most of the market, with a price high enough to pay its staff.
		alaska.AddProductLine(0);
		alaska.m_MarketShare_Value = 100000;
		alaska.m_CigaretteIndex = 30f;
		alaska.m_LOCATIONLEVEL = 3;
		alaska.AddSub_Department_WO_People(30);
		alaska.AddSub_Department_MA_People(20);
		alaska.AddSub_Department_LO_People(1);

		ls.m_CurrentGameTime = new DateTime(2030, 1, 8);     // a day that records the week
		long profit = alaska.OneDay_Run();
		long sales = alaska.GetMyCompany_Sales();
		float share = alaska.GetMyCompany_MarketShare();
		Assert.True(sales > 0);
		// Marketing power is the marketers times the region's power per person at level 3.
		Assert.Equal(20 * GameConstData.Instance.m_Const_lstRegions[Alaska].Get_Const_MA_Power_Per_Person(3), alaska.m_MarketingPowerValue);
		// Tax is sales times the tariff over 100, cut to a long: 10,000 at 15 % gives 1,500.
		Assert.Equal((long)(sales * (double)(alaska.m_TaxTarif / 100)), alaska.GetMyCompany_Sales_Tax());
		// The payroll is each department's head count times its daily pay per person.
		Assert.Equal(30 * alaska.Get_WO_OnePerson_Payment_Day() + 20 * alaska.Get_MA_OnePerson_Payment_Day() + alaska.Get_LO_OnePerson_Payment_Day(), alaska.Get_Total_Payment_Day());
		Assert.Equal(sales - alaska.GetMyCompany_Sales_Tax() - alaska.Get_Total_Payment_Day(), profit);
		Assert.True(profit > 0);
		Assert.Equal(profit, alaska.m_Last_OneDay_Profit);
		// The summary's change of market share over the week: from none to the day's share.
		Game.Run("send Window_Local_Status OnClick_Tab1");
		// Tab1 rebuilds the summary, whose evolution line shows the week's change from no share to
		// today's share.
		Assert.Contains(UI_Common_String.m_str_Country_Evolution + string.Format(" {0:F1} %", share), Game.Label("Window_Local_Status/Content_Information/m_Summary_Contents_Label"));
		Assert.True(share > 0.05f);
		// The next week's record moves this one back by one week; the weeks before it stay empty.
		ls.m_CurrentGameTime = new DateTime(2030, 1, 15);
		alaska.OneDay_Run();
		// One week on, the earlier share has moved to slot 1.
		Assert.Equal(share, alaska.m_12Turn_Week_Power[1]);
		Assert.Equal(0f, alaska.m_12Turn_Week_Power[2]);

		// The farms cannot supply the leaf the branches need: a positive day earns a third.
		GameConstData_Calculate_Total calc = GameConstData.Instance.m_Const_Calculate_Total[0];
		// Consumption one unit above supply counts as a leaf shortage, and the integer division
		// then gives a third: 1000 becomes 333.
		calc.Total_TobaccoLeaf_Consum_Total_New = calc.Total_TobaccoLeaf_Consum_Value + 1;
		Assert.Equal(profit / 3, alaska.Get_Profit_Per_Day());
	}

	[Fact]
	public void ABranchWithAProductLineAndAFewStaffEarnsADayThatReachesTheMoneyAtMidnight()
	{
		var ls = OpenBranch(Alaska, "OnClick_Tab3");
		GameLogicData_LoadSave_Part___Region alaska = ls.m_lstRegions[Alaska];
		// The region's first product is marked owned, so the press and click below add a line
		// instead of starting development.
		ls.m_vS_Product_Value[GameConstData.Instance.m_Const_lstRegions[Alaska].m_Products[0]] = eHaveStatus.Have;
		Game.Run("send Window_Local_Status OnItem_Press_Product Window_Local_Status/Content_Product/m_ItemContainer/Products Item 00",
			"send Window_Local_Status OnItem_Click_DevelopeOrAddProductLine", "send Window_Local_Status OnClick_Tab2");
		for (int i = 0; i < 10; i++) Game.Run("send Window_Local_Status OnItem_Click_WO_Add");
		Game.Run("send Window_Local_Status OnItem_Click_MA_Add", "send Window_Local_Status OnItem_Click_MA_Add", "send Window_Local_Status OnClick_CLOSE");
		Assert.Equal(eHaveStatus.Have, alaska.m_lst_eHaveStatus[0]);
		Assert.Equal((10, 2), (alaska.Get_Department_WO_People_UIValue(), alaska.Get_Department_MA_People_UIValue()));

		// A whole day: at the region's hour the branch books more sales than tax and pay; at midnight that reaches the money, less the upkeep.
		Game.WaitForHour(ls, 0);
		// Waiting from hour 0 to hour 23 covers the region's hour within one game day.
		Game.WaitForHour(ls, 23);
		long profit = ls.Get_Day_Profit_UIValue();
		Assert.True(profit > 0);
		// Alaska is the only branch, so the day's profit is its own last daily result.
		Assert.Equal(alaska.m_Last_OneDay_Profit, profit);
		long money = ls.Get_Money_UIValue();
		Game.WaitForHour(ls, 0);
		GameConstData_Calculate_Total calc = GameConstData.Instance.m_Const_Calculate_Total[0];
		// At midnight the day's profit is added, the farm and lab upkeep is taken, and the day's
		// counter goes back to 0.
		Assert.Equal(money + profit - calc.nFarm_Maintenance_Cost - calc.nLab_Maintenance_Cost, ls.Get_Money_UIValue());
		Assert.Equal(0, ls.Get_Day_Profit_UIValue());

		// What it sold today: in the world's daily production and in the product's sales detail.
		Assert.Equal(alaska.Get_TodaySoldOut_Total(), calc.m_ProduceCigaretteNumAll);
		Game.Run("send Panel_MainControl Clicked_Local_Region", "send Window_Local_Status OnClick_Tab3", "send Window_Local_Status OnItem_DoubleClick_Product Window_Local_Status/Content_Product/m_ItemContainer/Products Item 00", "wait 1");
		// The double tap opens the sales detail, whose text is built with the same pattern from
		// today's count and the two lifetime counters.
		Assert.Contains(string.Format("Sold per day : {0:n0}\nSold in total\n[0000ff]{1:n0}M[-] + [aaaaaa]{2:n0}[-]", alaska.m_TodaySoldOutCigarettes[0], alaska.m_LifeTime_SoldOutCigarettes_x100[0], alaska.m_LifeTime_SoldOutCigarettes[0]),
			Game.Label("X_Window_Product_Sales_Detail/m_Contents_Label"));
		Assert.True(alaska.m_LifeTime_SoldOutCigarettes[0] > alaska.m_TodaySoldOutCigarettes[0] && alaska.m_TodaySoldOutCigarettes[0] > 0);

		// The branch tab shows the factory's output: red below the demand, and all of it, white, over a demand too small for it.
		string output = string.Format("Production\n{0:f2} K[-]", alaska.m_WorkOfficePowerValue / 1000.0f);
		Game.Run("send Window_Local_Status OnClick_Tab2", "wait 0.2");
		// With demand above output the output label is red.
		Assert.Equal("[ff0000]" + output, Game.Label("Window_Local_Status/Content_Branch/m_Branch_FactoryWorker_Output_Label"));
		// A market share value of 1 makes demand smaller than output, so the "enough" label shows
		// the output in white.
		alaska.m_MarketShare_Value = 1;
		Game.Run("send Window_Local_Status OnClick_Tab2", "wait 0.2");
		Assert.Equal("[ffffff]" + output, Game.Label("Window_Local_Status/Content_Branch/m_Branch_FactoryWorker_Output_Enough_Label"));
	}
}
