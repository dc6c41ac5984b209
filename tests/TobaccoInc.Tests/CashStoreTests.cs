/*
 * Tests the cash store window: the tabs, spending diamonds on money and research packs, refused
 * buys, in-app diamond purchases that are unpaid or marked paid through
 * GoogleIABManager.TestMarkPaid, a tier that locks after five buys, restore with no record, and
 * the ad reward. Each test drives the game with Game.Run command strings ("send object method",
 * "wait seconds", "key", "screen"). It then checks Game.Data values, the Y message box state and
 * the text that "screen" commands return. Every test opens the store only after
 * Game.ContinuePastTutorial. All the worked numbers start from 900 diamonds and 200 research.
 */
using GameLogic;
using UnityEngine;
using Xunit;

public class CashStoreTests
{
	/// <summary>
	/// Store is looked up by name on each use, so it reaches the window the scene holds at that
	/// moment, including after Game.Reload.
	/// </summary>
	static X_Window_Cash_Store Store { get { return Commands.Find("X_Window_CashStore").GetComponent<X_Window_Cash_Store>(); } }
	/// <summary>
	/// activeInHierarchy makes a content panel count as shown only when its window and every parent
	/// are active too.
	/// </summary>
	static bool Shown(string field) { return Game.Field<GameObject>(Store, field).activeInHierarchy; }
	/// <summary>
	/// Reads activeSelf of the lock sprite, so the item's own lock flag is checked even while its
	/// tab or window is hidden.
	/// </summary>
	static bool Locked(string item) { return Game.Field<GameObject>(Store, item).transform.Find("UISprite_Lock").gameObject.activeSelf; }

	[Fact]
	public void StoreOpensOnTheTabLastShortIgnoresTheBackKeyAndCloses()
	{
		Game.StartGame();
		Game.Run("send Panel_Status Clicked_Panel_Status");
		// Before the tutorial is passed, the status panel click opens no window.
		Assert.False(Game.OnOff.IsVisible_X_Window());

		Game.ContinuePastTutorial();
		// The asserts search the text Run returns for object paths and label text.
		string screen = Game.Run("send Panel_Status Clicked_Panel_Status", "screen X_Window_CashStore");
		Assert.Contains("X_Window_CashStore/m_Content_Diamond/m_Diamond_For_Newbie_Item", screen);
		Assert.DoesNotContain("m_Diamond_For_Newbie_Item/UISprite_Lock", screen);
		Assert.Contains("m_Diamond_For_C_Item/Diamond_For_C_Item_Desc: 2,200 diamonds", screen);
		Assert.DoesNotContain("m_Content_Money", screen);
		screen = Game.Run("send X_Window_CashStore OnClick_Tab1", "screen X_Window_CashStore");
		Assert.Contains("m_Content_Money/m_GameMoneyItem_3/UISprite_Lock", screen);
		Assert.Contains("m_GameMoneyItem_3/GameMoneyItem_3_Desc: 30,000,000,000 $ for 250 diamonds", screen);
		// The back key leaves the window open, and only OnClick_CLOSE closes it, as the next
		// asserts check.
		Game.Run("key Escape");
		Assert.True(Game.OnOff.IsVisible_X_Window());
		Game.Run("send X_Window_CashStore OnClick_CLOSE");
		Assert.False(Game.OnOff.IsVisible_X_Window());

		// Research short: the box's Store button opens the research tab; above rank 3 the third packs unlock.
		Game.Data.m_S_Rank = 4;
		// The box is shown directly with the insufficient-research value, and its Store button is
		// then sent.
		Game.OnOff.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Research, true);
		Game.Run("send Y_Window_Root OnClick_STORE");
		Assert.False(Game.OnOff.IsVisible_Y_MessageBox());
		Assert.True(Shown("m_Content_Research"));
		// At rank 4, research item 3 is unlocked and item 4 is still locked.
		Assert.False(Locked("m_ResearchItem_3"));
		Assert.True(Locked("m_ResearchItem_4"));
	}

	[Fact]
	public void DiamondsBuyMoneyAndResearchPacks()
	{
		Game.ContinuePastTutorial();
		long money = Game.Data.Get_Money_UIValue();
		Game.Run("send Panel_Status Clicked_Panel_Status", "send X_Window_CashStore OnClick_Tab1", "send X_Window_CashStore OnClick_UIArea_BuyMoney_2");
		// Money pack 2 costs 50 diamonds (900 to 850) and adds 5,500,000,000 money.
		Assert.Equal(850, Game.Data.Get_Diamond_UIValue());
		Assert.Equal(money + 5500000000, Game.Data.Get_Money_UIValue());

		// Research pack 3 costs 500 (850 to 350) and adds 60,000 to the 200 held, so the labels
		// read 350 and 60,200 with thousands separators.
		string screen = Game.Run("send X_Window_CashStore OnClick_Tab2", "send X_Window_CashStore OnClick_UIArea_BuyResearch_3", "wait 1", "screen Panel_Status");
		Assert.Equal(350, Game.Data.Get_Diamond_UIValue());
		Assert.Equal(200 + 60000, Game.Data.Get_ResearchPower_UIValue());
		Assert.Contains("Panel_Status/m_Diamond_Label: 350", screen);
		Assert.Contains("Panel_Status/m_Research_Label: 60,200", screen);
	}

	[Fact]
	public void TooFewDiamondsShowTheInsufficientBoxAndChangeNothing()
	{
		Game.ContinuePastTutorial();
		// With only 900 diamonds, research pack 4 brings up the insufficient-diamond box with its
		// Store button hidden, and diamonds and research stay at 900 and 200.
		Game.Run("send Panel_Status Clicked_Panel_Status", "send X_Window_CashStore OnClick_UIArea_BuyResearch_4");
		Assert.Equal(eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, Game.OnOff.m_CurrentMessageBox_Y_Value);
		Assert.False(Game.Field<GameObject>(Game.OnOff, "m_Y_MessageBox_Btn_OK_Store").activeSelf);
		Assert.Equal(900, Game.Data.Get_Diamond_UIValue());
		Assert.Equal(200, Game.Data.Get_ResearchPower_UIValue());
	}

	[Fact]
	public void BuyingDiamondsIsAnsweredUnpaidAndFastSpeedStaysRefused()
	{
		Game.ContinuePastTutorial();
		// No product is marked paid, so diamonds and both buy counters stay unchanged, the waiting
		// block is hidden and no box is shown; fast speed then stays refused at game speed 1.
		Game.Run("send Panel_Status Clicked_Panel_Status", "send X_Window_CashStore OnClick_UIArea_BuyDiamond_3", "wait 1");
		Assert.Equal(6, Store.GetComponent<My_GoogleIABEventListener>().m_nPurchase);
		Assert.False(Shown("m_Operation_Waiting_Block"));
		Assert.False(Game.OnOff.IsVisible_Y_MessageBox());
		Assert.Equal(900, Game.Data.Get_Diamond_UIValue());
		Assert.Equal(0, Game.Data.m_S_BuyDiamond_Bak);
		Assert.Equal(0, Game.Data.m_S_BuyDiamond3_Value);

		Game.Run("send X_Window_CashStore OnClick_CLOSE", "send Panel_Company Clicked_Panel_SetFastTimeMode");
		Assert.Equal(eUIMessageBox_Y_TypeValue.OK_Need_Diamond_For_Use_FastTimeMode, Game.OnOff.m_CurrentMessageBox_Y_Value);
		Assert.Equal(1, Game.Data.m_S_GameSpeed);
	}

	[Fact]
	public void APaidPurchaseAddsItsDiamondsSavesAndAllowsFastSpeed()
	{
		Game.ContinuePastTutorial();
		// Marking the C tier's first product paid lets BuyDiamond_3 add 2,200 diamonds (900 to
		// 3,100) and set entry 6 of the bought-items array.
		GoogleIABManager.TestMarkPaid("com.seltetia.tobaccoinc.c.1");
		Game.Run("send Panel_Status Clicked_Panel_Status", "send X_Window_CashStore OnClick_UIArea_BuyDiamond_3", "wait 0.5");
		Assert.Equal(900 + 2200, Game.Data.Get_Diamond_UIValue());
		Assert.Equal(1, Game.Data.m_S_BuyDiamond3_Value);
		Assert.True(Game.Data.m_vS_Buy_1_6_ItemArrary[6]);
		Assert.Equal(eUIMessageBox_Y_TypeValue.OK_IAP_Purchase_Success, Game.OnOff.m_CurrentMessageBox_Y_Value);

		// After Reload the 3,100 diamonds and the m_S_BuyDiamond_Bak of 2,200 remain, and the
		// fast-speed click now sets game speed 2.
		Game.Reload();
		Assert.Equal(900 + 2200, Game.Data.Get_Diamond_UIValue());
		Assert.Equal(2200, Game.Data.m_S_BuyDiamond_Bak);
		Game.Run("send Panel_Company Clicked_Panel_SetFastTimeMode");
		Assert.Equal(2, Game.Data.m_S_GameSpeed);
	}

	[Fact]
	public void ATierLocksAfterFivePurchases()
	{
		Game.ContinuePastTutorial();
		Game.Run("send Panel_Status Clicked_Panel_Status");
		// Each round marks the next B product paid (b.1 to b.5), buys, and dismisses the success
		// box with OK. After five rounds diamonds are 900 + 5 × 1,000 = 5,900 and the item is
		// locked.
		for (int i = 1; i <= 5; i++)
		{
			Assert.False(Locked("m_Diamond_For_B_Item"));
			GoogleIABManager.TestMarkPaid("com.seltetia.tobaccoinc.b." + i);
			Game.Run("send X_Window_CashStore OnClick_UIArea_BuyDiamond_2", "wait 0.5", "send GAMELOGIC On_Y_MessageBox_Click_OK");
		}
		Assert.Equal(900 + 5 * 1000, Game.Data.Get_Diamond_UIValue());
		Assert.Equal(5, Game.Data.m_S_BuyDiamond2_Value);
		Assert.True(Locked("m_Diamond_For_B_Item"));

		// A sixth buy, with no product marked paid, gives the purchase-fail box and no diamonds.
		Game.Run("send X_Window_CashStore OnClick_UIArea_BuyDiamond_2", "wait 0.5");
		Assert.Equal(eUIMessageBox_Y_TypeValue.OK_IAP_Purchase_Fail, Game.OnOff.m_CurrentMessageBox_Y_Value);
		Assert.Equal(900 + 5 * 1000, Game.Data.Get_Diamond_UIValue());
	}

	[Fact]
	public void RestoreWithNoPurchasesSaysSo()
	{
		Game.ContinuePastTutorial();
		// Restore with nothing paid shows the no-record box and leaves the 900 diamonds.
		Game.Run("send Panel_Status Clicked_Panel_Status", "send X_Window_CashStore OnClick_UIArea_BuyDiamond_Restore", "wait 0.5");
		Assert.Equal(eUIMessageBox_Y_TypeValue.OK_RestorePurchase_NoRecord, Game.OnOff.m_CurrentMessageBox_Y_Value);
		Assert.Equal(900, Game.Data.Get_Diamond_UIValue());
	}

	[Fact]
	public void TheAdGivesDiamondsAndShortensZoltarTravel()
	{
		Game.ContinuePastTutorial();
		GameObject button = Game.Field<GameObject>(Commands.Find("Panel_MainControl").GetComponent<Panel_MainControl>(), "m_AD_Btn");
		Assert.False(button.activeSelf);
		// The ad button is hidden at first and is shown after waiting 61 seconds.
		Game.Run("wait 61");
		Assert.True(button.activeSelf);
		Game.Data.AddSub_Zoltar_Travel_Count_Days(7);
		// One ad gives 25 diamonds (900 to 925) and takes 5 days off the Zoltar travel count (7 to
		// 2), then hides the button.
		string screen = Game.Run("send Panel_MainControl Clicked_AD", "screen Panel_Status");
		Assert.Equal(925, Game.Data.Get_Diamond_UIValue());
		Assert.Equal(2, Game.Data.Get_Zoltar_Travel_Count_Days());
		Assert.Contains("m_Zoltar_Day_Label: (2)", screen);
		Assert.False(button.activeSelf);

		// Sent while the button is hidden, the ad still pays: 950 diamonds, and the count goes
		// from 2 to 0 rather than below zero.
		Game.Run("send Panel_MainControl Clicked_AD");
		Assert.Equal(950, Game.Data.Get_Diamond_UIValue());
		Assert.Equal(0, Game.Data.Get_Zoltar_Travel_Count_Days());
	}
}
