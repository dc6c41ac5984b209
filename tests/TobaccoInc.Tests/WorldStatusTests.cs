/*
 * Checks the world status window, which holds the statistics, the ranking, the product catalogue
 * and the company detail pop-up. Each test starts a game past the tutorial and opens the window
 * from the main control panel. It then compares the window's labels with the save data returned by
 * OpenWorldStatus.
 */
using System.Linq;
using GameLogic;
using UnityEngine;
using Xunit;

// The world status window (statistics, world ranking, product catalogue) and its detail pop-ups.
public class WorldStatusTests
{
	/// <summary>
	/// The path prefix of a ranking row; callers add the two-digit row index, as in "00" or "19".
	/// </summary>
	const string Rank = "Window_Global_Status/Content_Ranking/m_ItemContainer/Global Rank Item ";

	static GameLogicData_LoadSave OpenWorldStatus()
	{
		var ls = Game.StartPastTutorial();
		Game.Run("send Panel_MainControl Clicked_Global_Region", "wait 1");
		return ls;
	}

	[Fact]
	public void StatisticsShowTheWorldSummaryAndTheSmokingRateGraph()
	{
		var ls = OpenWorldStatus();
		Assert.Contains("Smoking rate: ", Game.Label("Window_Global_Status/Content_Statistics/m_Summary_Contents"));
		Game.Run("send Window_Global_Status OnSelectCategory_SmokingRate");
		// The graph label formats the rate with two decimals and a percent sign, so a rate of 21.5
		// reads "21.50 %".
		Assert.Equal(string.Format("{0:F2} %", ls.m_vS_Latest_GlobalStatistics_SmokingRate[0]), Game.Label("Window_Global_Status/Content_Statistics/m_Graph_BG/C00/Label"));
		Assert.True(ls.m_vS_Latest_GlobalStatistics_SmokingRate[0] > 0);
	}

	[Fact]
	public void RankingListsCompaniesByFallingSalesWithThePlayersCompanyLast()
	{
		OpenWorldStatus();
		Game.Run("send Window_Global_Status/Tab_Ranking OnClick");
		// Rows 00 to 16 are parsed after the thousands commas and the " $" suffix are dropped, so
		// "1,234 $" becomes 1234; sales must then fall or stay level down the list.
		long[] sales = Enumerable.Range(0, 17).Select(i => long.Parse(Game.Label(Rank + i.ToString("D2") + "/Item/UILabel_1Sales").Replace(",", "").Replace(" $", ""))).ToArray();
		for (int i = 1; i < sales.Length; i++) Assert.True(sales[i - 1] >= sales[i]);
		Assert.Equal("1.", Game.Label(Rank + "00/Item/UILabel_Rank"));
		// A new company sells nothing: it is shown at the tail, 71st, in its colour.
		Assert.Equal("[00ff00]71.[-]", Game.Label(Rank + "19/Item/UILabel_Rank"));
		// The player's row shows zero sales in the same colour markup as its rank.
		Assert.Equal("[00ff00]0 $[-]", Game.Label(Rank + "19/Item/UILabel_1Sales"));
	}

	[Fact]
	public void CatalogueSelectsAProductAndOpensItsSalesDetail()
	{
		var ls = OpenWorldStatus();
		Game.Run("send Window_Global_Status/Tab_ProductAll OnClick");
		Assert.Equal("Animal", Game.Label("Content_ProductAll/Category_Change_Label"));	// the first category's, before any change
		Game.Run("send Window_Global_Status OnSelectCategoryChange");
		// Reads the label through the component's field, because the earlier short path no longer
		// names it once the category changes.
		string category = Commands.Find("Window_Global_Status").GetComponent<Window_Global_Status_ProductAll>().m_Category_Change_Label.GetComponent<UILabel>().text;
		Assert.NotEqual("", category);
		Game.Run("send Window_Global_Status OnSelectCategoryChange");
		Assert.NotEqual(category, Commands.Find("Window_Global_Status").GetComponent<Window_Global_Status_ProductAll>().m_Category_Change_Label.GetComponent<UILabel>().text);
		// The same handler can also be called with the button's object path as its argument.
		Game.Run("send Window_Global_Status OnSelectCategoryChange Window_Global_Status/Content_ProductAll/m_Category_Change_Btn");

		Game.Run("send Window_Global_Status OnItem_Press_Product Window_Global_Status/Content_ProductAll/m_ItemContainer/Products Item 00", "wait 1");
		int product = ls.m_S_LastFocus_Product;
		// The focused product must be a valid catalogue index, 0 to 230.
		Assert.InRange(product, 0, 230);
		Assert.True(Commands.Find("Window_Global_Status/Content_ProductAll/m_ProductItem_Info_Panel").activeSelf);

		string screen = Game.Run("send Window_Global_Status OnItem_Click_ShowProductDetail", "wait 1", "screen X_Window_Root");
		Assert.Contains("X_Window_Product_Sales_Detail", screen);
		// Opening the sales detail keeps the focused product unchanged.
		Assert.Equal(product, ls.m_S_LastFocus_Product);
	}

	[Fact]
	public void CompanyDetailPagesThroughThePlayersRegionsWithinBounds()
	{
		var ls = OpenWorldStatus();
		Game.Run("send Window_Global_Status OnClick_CLOSE", "wait 1");
		int opened = 0;
		// Gives the player the first 25 usable regions as markets; the counter stops the loop at
		// exactly 25.
		for (int i = 0; i < ls.m_lstRegions.Count && opened < 25; i++)
			if (ls.m_lstRegions[i].IsUseRegion()) { ls.Add_Market(i); opened++; }
		// The window was closed before the markets were added, so it is opened again after the
		// wait to show them.
		Game.Run("wait 12", "send Panel_MainControl Clicked_Global_Region", "wait 1", "send Window_Global_Status/Tab_Ranking OnClick");

		Game.Run("send Window_Global_Status OnItem_Click_ShowCompanyDetail " + Rank + "19/Item/_Show Detail", "wait 1");
		// Index 70 is the player's company, shown as rank 71.
		Assert.Equal(70, ls.m_CurrentFocus_Company);
		Assert.StartsWith("Regions : 25\n", Game.Label("X_Window_Root/X_Window_Company_Detail/m_CompanyDesc_Label"));
		var detail = Commands.Find("X_Window_Company_Detail");
		// The first row of the first page is numbered 1.
		Assert.Equal("1", Game.Label(detail.transform.GetPath() + "/m_ItemContainer/Company Detail Region List Item 00/Item/0_Number_UILabel"));

		// 25 regions are three pages: next stops at the third, previous at the first.
		Game.Run("send X_Window_Company_Detail OnNextBtn_Click", "send X_Window_Company_Detail OnNextBtn_Click", "send X_Window_Company_Detail OnNextBtn_Click");
		// Pages hold ten regions and start at 1, 11 and 21, so the third Next press finds no later
		// page and the button is hidden.
		Assert.Equal("21", Game.Label(detail.transform.GetPath() + "/m_ItemContainer/Company Detail Region List Item 00/Item/0_Number_UILabel"));
		Assert.False(detail.GetComponent<X_Window_Company_Detail>().m_NextBtn_Button.activeSelf);
		Game.Run("send X_Window_Company_Detail OnPrevBtn_Click", "send X_Window_Company_Detail OnPrevBtn_Click", "send X_Window_Company_Detail OnPrevBtn_Click");
		// Three Previous presses return to page one, where the Previous button is hidden.
		Assert.Equal("1", Game.Label(detail.transform.GetPath() + "/m_ItemContainer/Company Detail Region List Item 00/Item/0_Number_UILabel"));
		Assert.False(detail.GetComponent<X_Window_Company_Detail>().m_PrevBtn_Button.activeSelf);

		// Closing returns to the ranking; a rival's row opens that rival.
		Game.Run("send X_Window_Root OnClick_CompanyInfo_CLOSE", "wait 1");
		// The detail window is hidden on close and then reused for the next company.
		Assert.False(detail.activeSelf);
		Game.Run("send Window_Global_Status OnItem_Click_ShowCompanyDetail " + Rank + "00/Item/_Show Detail", "wait 1");
		// The top row belongs to a rival, so the focus moves off the player's index.
		Assert.NotEqual(70, ls.m_CurrentFocus_Company);
		Assert.True(detail.activeSelf);
	}
}
