using System;
using GameLogic;
using UnityEngine;
using Xunit;

public class CashStoreTests
{
	static GameObject s_Logic;
	static GameLogicData_LoadSave Data { get { return s_Logic.GetComponent<GameLogicData_LoadSave>(); } }
	static GameOnOffManager OnOff { get { return s_Logic.GetComponent<GameOnOffManager>(); } }
	static X_Window_Cash_Store Store { get { return Commands.Find("X_Window_CashStore").GetComponent<X_Window_Cash_Store>(); } }
	static bool Shown(string field) { return Game.Field<GameObject>(Store, field).activeInHierarchy; }
	static bool Locked(string item) { return Game.Field<GameObject>(Store, item).transform.Find("UISprite_Lock").gameObject.activeSelf; }

	// A game past its tutorial, continued from its save.
	static void StartPastTutorial()
	{
		s_Logic = Game.StartGame();
		Data.m_S_Tutorial_Seq = (short)eTutorialSeq.Tutorial_End;
		s_Logic.GetComponent<GameLogicData>().GameSaveFile();
		s_Logic = Game.Reload();
		if (OnOff.IsVisible_Y_MessageBox()) Game.Run("send GAMELOGIC On_Y_MessageBox_Click_CLOSE");
	}

	// The store as on a phone: the game's editor path answers every purchase as failed before asking the store.
	static void OnPhone(Action run)
	{
		Application.platform = RuntimePlatform.Android;
		try { run(); }
		finally { Application.platform = RuntimePlatform.WindowsEditor; }
	}

	static string BoxText()
	{
		return OnOff.IsVisible_Y_MessageBox() ? Game.Field<GameObject>(OnOff, "m_Y_MessageBox_Label_OK_Desc").GetComponent<UILabel>().text : null;
	}

	[Fact]
	public void StoreOpensOnTheTabLastShortIgnoresTheBackKeyAndCloses()
	{
		s_Logic = Game.StartGame();
		Game.Run("send Panel_Status Clicked_Panel_Status");
		Assert.False(OnOff.IsVisible_X_Window());

		StartPastTutorial();
		string screen = Game.Run("send Panel_Status Clicked_Panel_Status", "screen");
		Assert.Contains("X_Window_CashStore", screen);
		Assert.True(Shown("m_Content_Diamond"));
		Assert.False(Shown("m_Content_Money"));
		Assert.True(Locked("m_GameMoneyItem_3"));
		Assert.False(Locked("m_Diamond_For_Newbie_Item"));
		Game.Run("key Escape");
		Assert.True(OnOff.IsVisible_X_Window());
		Game.Run("send X_Window_CashStore OnClick_CLOSE");
		Assert.False(OnOff.IsVisible_X_Window());

		// Research short: the box's Store button opens the research tab; above rank 3 the third packs unlock.
		Data.m_S_Rank = 4;
		OnOff.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Research, true);
		Game.Run("send Y_Window_Root OnClick_STORE");
		Assert.False(OnOff.IsVisible_Y_MessageBox());
		Assert.True(Shown("m_Content_Research"));
		Assert.False(Locked("m_ResearchItem_3"));
		Assert.True(Locked("m_ResearchItem_4"));
	}

	[Fact]
	public void DiamondsBuyMoneyAndResearchPacks()
	{
		StartPastTutorial();
		long money = Data.Get_Money_UIValue();
		Game.Run("send Panel_Status Clicked_Panel_Status", "send X_Window_CashStore OnClick_Tab1", "send X_Window_CashStore OnClick_UIArea_BuyMoney_2");
		Assert.Equal(850, Data.Get_Diamond_UIValue());
		Assert.Equal(money + 5500000000, Data.Get_Money_UIValue());

		string screen = Game.Run("send X_Window_CashStore OnClick_Tab2", "send X_Window_CashStore OnClick_UIArea_BuyResearch_3", "wait 1", "screen Panel_Status");
		Assert.Equal(350, Data.Get_Diamond_UIValue());
		Assert.Equal(200 + 60000, Data.Get_ResearchPower_UIValue());
		Assert.Contains("Panel_Status/m_Diamond_Label: 350", screen);
		Assert.Contains("Panel_Status/m_Research_Label: 60,200", screen);
	}

	[Fact]
	public void TooFewDiamondsShowTheInsufficientBoxAndChangeNothing()
	{
		StartPastTutorial();
		Game.Run("send Panel_Status Clicked_Panel_Status", "send X_Window_CashStore OnClick_UIArea_BuyResearch_4");
		Assert.Equal(eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, OnOff.m_CurrentMessageBox_Y_Value);
		Assert.False(Game.Field<GameObject>(OnOff, "m_Y_MessageBox_Btn_OK_Store").activeSelf);
		Assert.Equal(900, Data.Get_Diamond_UIValue());
		Assert.Equal(200, Data.Get_ResearchPower_UIValue());
	}

	[Fact]
	public void BuyingDiamondsIsAnsweredUnpaidAndFastSpeedStaysRefused()
	{
		StartPastTutorial();
		Game.Run("send Panel_Status Clicked_Panel_Status", "send X_Window_CashStore OnClick_UIArea_BuyDiamond_1");
		Assert.Equal("The purchase failed.", BoxText());
		Game.Run("send GAMELOGIC On_Y_MessageBox_Click_OK");

		OnPhone(() => Game.Run("send X_Window_CashStore OnClick_UIArea_BuyDiamond_3", "wait 1"));
		Assert.False(Shown("m_Operation_Waiting_Block"));
		Assert.Equal(900, Data.Get_Diamond_UIValue());
		Assert.Equal(0, Data.m_S_BuyDiamond_Bak);
		Assert.Equal(0, Data.m_S_BuyDiamond3_Value);

		Game.Run("send X_Window_CashStore OnClick_CLOSE", "send Panel_Company Clicked_Panel_SetFastTimeMode");
		Assert.Equal(eUIMessageBox_Y_TypeValue.OK_Need_Diamond_For_Use_FastTimeMode, OnOff.m_CurrentMessageBox_Y_Value);
		Assert.Equal(1, Data.m_S_GameSpeed);
	}

	[Fact]
	public void APaidPurchaseAddsItsDiamondsSavesAndAllowsFastSpeed()
	{
		StartPastTutorial();
		GoogleIABManager.TestMarkPaid("com.seltetia.tobaccoinc.c.1");
		OnPhone(() => Game.Run("send Panel_Status Clicked_Panel_Status", "send X_Window_CashStore OnClick_UIArea_BuyDiamond_3", "wait 0.5"));
		Assert.Equal(900 + 2200, Data.Get_Diamond_UIValue());
		Assert.Equal(1, Data.m_S_BuyDiamond3_Value);
		Assert.True(Data.m_vS_Buy_1_6_ItemArrary[6]);
		Assert.Equal(eUIMessageBox_Y_TypeValue.OK_IAP_Purchase_Success, OnOff.m_CurrentMessageBox_Y_Value);

		s_Logic = Game.Reload();
		Assert.Equal(900 + 2200, Data.Get_Diamond_UIValue());
		Assert.Equal(2200, Data.m_S_BuyDiamond_Bak);
		Game.Run("send Panel_Company Clicked_Panel_SetFastTimeMode");
		Assert.Equal(2, Data.m_S_GameSpeed);
	}

	[Fact]
	public void ATierLocksAfterFivePurchases()
	{
		StartPastTutorial();
		Game.Run("send Panel_Status Clicked_Panel_Status");
		for (int i = 1; i <= 5; i++)
		{
			Assert.False(Locked("m_Diamond_For_B_Item"));
			GoogleIABManager.TestMarkPaid("com.seltetia.tobaccoinc.b." + i);
			OnPhone(() => Game.Run("send X_Window_CashStore OnClick_UIArea_BuyDiamond_2", "wait 0.5", "send GAMELOGIC On_Y_MessageBox_Click_OK"));
		}
		Assert.Equal(900 + 5 * 1000, Data.Get_Diamond_UIValue());
		Assert.Equal(5, Data.m_S_BuyDiamond2_Value);
		Assert.True(Locked("m_Diamond_For_B_Item"));

		OnPhone(() => Game.Run("send X_Window_CashStore OnClick_UIArea_BuyDiamond_2", "wait 0.5"));
		Assert.Equal(eUIMessageBox_Y_TypeValue.OK_IAP_Purchase_Fail, OnOff.m_CurrentMessageBox_Y_Value);
		Assert.Equal(900 + 5 * 1000, Data.Get_Diamond_UIValue());
	}

	[Fact]
	public void RestoreWithNoPurchasesSaysSo()
	{
		StartPastTutorial();
		OnPhone(() => Game.Run("send Panel_Status Clicked_Panel_Status", "send X_Window_CashStore OnClick_UIArea_BuyDiamond_Restore", "wait 0.5"));
		Assert.Equal(eUIMessageBox_Y_TypeValue.OK_RestorePurchase_NoRecord, OnOff.m_CurrentMessageBox_Y_Value);
		Assert.Equal(900, Data.Get_Diamond_UIValue());
	}

	[Fact]
	public void TheAdGivesDiamondsAndShortensZoltarTravel()
	{
		StartPastTutorial();
		GameObject button = Game.Field<GameObject>(Commands.Find("Panel_MainControl").GetComponent<Panel_MainControl>(), "m_AD_Btn");
		Assert.False(button.activeSelf);
		Game.Run("wait 61");
		Assert.True(button.activeSelf);
		Data.AddSub_Zoltar_Travel_Count_Days(7);
		string screen = Game.Run("send Panel_MainControl Clicked_AD", "screen Panel_Status");
		Assert.Equal(925, Data.Get_Diamond_UIValue());
		Assert.Equal(2, Data.Get_Zoltar_Travel_Count_Days());
		Assert.Contains("m_Zoltar_Day_Label: (2)", screen);
		Assert.False(button.activeSelf);

		Game.Run("send Panel_MainControl Clicked_AD");
		Assert.Equal(950, Data.Get_Diamond_UIValue());
		Assert.Equal(0, Data.Get_Zoltar_Travel_Count_Days());
	}
}
