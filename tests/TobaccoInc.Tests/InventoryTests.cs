// The inventory window: CEO items and experts, bought through Zoltar, and the CEO's abilities they raise, driven through the
// window's handlers as the player's buttons call them.
using System;
using GameLogic;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts past the tutorial with the start box closed, opens the inventory from the main
/// control panel, and reads labels through the tab components. Ranks are set directly and then
/// announced through RankUp.
/// </summary>
public class InventoryTests
{
	const string Inv = "Window_Global_Inventory";

	/// <summary>
	/// All the tab components sit on the one inventory object, which Inv also names as the target
	/// of sent handlers.
	/// </summary>
	static T Tab<T>() where T : Component => Commands.Find(Inv).GetComponent<T>();
	/// <summary>
	/// The luck bonus is formatted to one decimal, as in the green "+x%" part of the price labels.
	/// A constant of 0.05 would read "5.0".
	/// </summary>
	static string LuckBonus => string.Format("{0:F1}", Game.Calc.m_Calculate_Ability_Value_Expert_Get_Bonus * 100f);

	// A rank reached as the game reaches it: the rank-up box, closed again.
	static void RankUp(GameLogicData_LoadSave ls, uint rank)
	{
		ls.m_S_Rank = rank;
		// The rank-change handler raises the rank-up box. Its OK is sent so later clicks reach the
		// window.
		Game.Run("send GAMELOGIC OnChanged_Rank", "send GAMELOGIC On_Y_MessageBox_Click_OK");
	}

	// Press the item, buy it, and ask Zoltar (calling him back from his holiday with diamonds) until he grants it; the window
	// comes back with his answer once Zoltar is left.
	static int BuyThroughZoltar(string press, string buy, Func<bool> owned)
	{
		// The loop checks ownership before each round and stops after twelve rounds. It returns
		// the number of rounds so callers can work out fees: three rounds at 10,000,000 cost
		// 30,000,000. If the item is already owned it returns 0.
		int tries = 0;
		while (!owned() && tries < 12)
		{
			Game.Run($"send {Inv} {press}", $"send {Inv} {buy}", "wait 3");
			Assert.True(Game.OnOff.IsEventStatus());
			Game.Run(Game.CallBackAndWish);
			// Each round must end with the Zoltar event over, or the next press would not reach
			// the window.
			Assert.False(Game.OnOff.IsEventStatus());
			tries++;
		}
		return tries;
	}

	[Fact]
	public void CeoItemsAreListedByCategoryWithTheirCostAndEffect()
	{
		var ls = Game.StartPastTutorial(closeBox: true);
		RankUp(ls, 10);
		var ceo = Tab<Window_Global_Inventory_CEOItem>();
		Game.Run("send Panel_MainControl Clicked_Global_Inventory", "wait 1", $"send {Inv}/Tab_CEOItem OnClick");
		// The record label counts owned items against offered ones in the shown category.
		Assert.Equal("0 / 2", Game.Label(ceo.m_Record_Num_Label));

		// Computers: "CEO item 7" and "CEO item 2" (offered from ranks 7 and 2), the later first.
		Game.Run($"send {Inv} OnSelectCategory_2_Computer m_Category_2_Computer_Btn", $"send {Inv} OnItem_Press_CEO CEO Item 01");
		// Entry 01 in Computers focuses index 1, "CEO item 2", because the later item is listed
		// first.
		Assert.Equal(1, ls.m_S_LastFocus_CEOItems);
		Assert.Equal("CEO item 2", Game.Label(ceo.m_Text_Label));
		// The price label is the cost, then the base chance in yellow, then the luck bonus in
		// green.
		Assert.Equal("20,000,000 [ffff00][50.0%[-][00ff00]+" + LuckBonus + "%[-][ffff00]]", Game.Label(ceo.m_BuyValue_Label));
		Assert.EndsWith("\n[00ff00]3[-] charisma, [00ff00]10[-] farm management, [00ff00]1[-] laboratory management, " +
			"[00ff00]1[-] asset management, [00ff00]10[-] information gathering, [00ff00]10[-] luck", Game.Label(ceo.m_Desc_Label));
		Assert.True(ceo.m_Buy_Btn.activeSelf);

		// Accessories cost diamonds.
		Game.Run($"send {Inv} OnSelectCategory_5_Accessory m_Category_5_Accessory_Btn", $"send {Inv} OnItem_Press_CEO CEO Item 00");
		Assert.Equal(9, ls.m_S_LastFocus_CEOItems);
		Assert.StartsWith("65 [ffff00][45.0%[-]", Game.Label(ceo.m_BuyValue_Label));
	}

	[Fact]
	public void CeoItemIsBoughtThroughZoltarAndRaisesTheAbilities()
	{
		var ls = Game.StartPastTutorial(closeBox: true);
		var ceo = Tab<Window_Global_Inventory_CEOItem>();
		var ability = Tab<Window_Global_Inventory_Ability>();
		Game.Run("send Panel_MainControl Clicked_Global_Inventory", "wait 1");
		Assert.Equal("10", Game.Label(ability.m_Ability_Charisma_Label));
		long money = ls.Get_Money_UIValue();
		Game.Run($"send {Inv}/Tab_CEOItem OnClick");

		int tries = BuyThroughZoltar("OnItem_Press_CEO CEO Item 00", "OnClick_CEOItem_Buy m_Buy_Btn",
			() => ls.m_vS_CEOItems_Value[0] == eHaveStatus.Have);
		Assert.Equal(eHaveStatus.Have, ls.m_vS_CEOItems_Value[0]);
		// Every round charges 10,000,000, whether Zoltar grants the item or not.
		Assert.Equal(money - tries * 10000000L, ls.Get_Money_UIValue());
		// The CEO item sends Zoltar away for 5 days. The expert below sends him away for 10.
		Assert.Equal(5, ls.Get_Zoltar_Travel_Count_Days());
		Assert.Equal("1 / 1", Game.Label(ceo.m_Record_Num_Label));
		// Once the item is owned, the buy button is hidden.
		Assert.False(ceo.m_Buy_Btn.activeSelf);

		// Item 1's raises, on the abilities tab: charisma +3, farm +10, laboratory +1, asset +1, information +10, luck +10.
		Game.Run($"send {Inv}/Tab_Ability OnClick");
		Assert.Equal("13", Game.Label(ability.m_Ability_Charisma_Label));
		Assert.Equal("20", Game.Label(ability.m_Ability_Farm_Management_Label));
		Assert.Equal("11", Game.Label(ability.m_Ability_Laboratory_Management_Label));
		Assert.Equal("20", Game.Label(ability.m_Ability_Luck_Label));
		Assert.Equal("10", Game.Label(ability.m_Ability_Lobbying_Activity_Label));
		Assert.StartsWith("13( Basic:10, Items:3 ) + 0 ( Rate:0% )", Game.Label(ability.m_Ability_Charisma_DESC));
		// The "New" marker shows on an ability the item raised.
		Assert.True(ability.m_Ability_Charisma_New.activeSelf);
	}

	[Fact]
	public void ExpertIsHiredThroughZoltar()
	{
		var ls = Game.StartPastTutorial(closeBox: true);
		RankUp(ls, 2);
		var expert = Tab<Window_Global_Inventory_Specialist>();
		var ability = Tab<Window_Global_Inventory_Ability>();
		Game.Run("send Panel_MainControl Clicked_Global_Inventory", "wait 1");
		// Rank 2 unlocks the expert tab.
		Assert.False(expert.m_Tab_LockIcon.activeSelf);
		Game.Run($"send {Inv}/Tab_Specialist OnClick");
		Assert.Equal("0 / 1", Game.Label(expert.m_Record_Num_Label));

		Game.Run($"send {Inv} OnItem_Press_Expert Expert Item 00");
		Assert.Equal("Expert 1", Game.Label(expert.m_Text_Label));
		Assert.Equal("50,000,000 [ffff00][50.0%[-][00ff00]+" + LuckBonus + "%[-][ffff00]]", Game.Label(expert.m_BuyValue_Label));
		long money = ls.Get_Money_UIValue();

		int tries = BuyThroughZoltar("OnItem_Press_Expert Expert Item 00", "OnClick_ExpertItem_Buy m_Buy_Btn",
			() => ls.m_vS_ExpertItems_Value[0] == (int)eHaveStatus.Have);
		Assert.Equal((int)eHaveStatus.Have, ls.m_vS_ExpertItems_Value[0]);
		Assert.Equal(money - tries * 50000000L, ls.Get_Money_UIValue());
		Assert.Equal(10, ls.Get_Zoltar_Travel_Count_Days());
		Assert.Equal("1 / 1", Game.Label(expert.m_Record_Num_Label));
		// The banker's +5 % on asset management is the abilities' rate part.
		Game.Run($"send {Inv}/Tab_Ability OnClick");
		// The basic part is 14 at rank 2, and the expert adds only the rate.
		Assert.StartsWith("14( Basic:14, Items:0 ) + 0 ( Rate:5% )", Game.Label(ability.m_Ability_Asset_Management_DESC));
	}

	[Fact]
	public void AbilityTabSplitsEachAbilityIntoRankItemAndExpertParts()
	{
		var ls = Game.StartPastTutorial(closeBox: true);
		var ability = Tab<Window_Global_Inventory_Ability>();
		Game.Run("send Panel_MainControl Clicked_Global_Inventory", "wait 1");
		// At rank 1 every ability is 10 basic. Charisma's desc also gives its product price bonus.
		Assert.Equal("10( Basic:10, Items:0 ) + 0 ( Rate:0% )\n [ Product price bonus [00ff00]1.5%[-] ]", Game.Label(ability.m_Ability_Charisma_DESC));
		foreach (GameObject label in new[] { ability.m_Ability_Farm_Management_Label, ability.m_Ability_Laboratory_Management_Label,
			ability.m_Ability_Asset_Management_Label, ability.m_Ability_Information_Gathering_Label, ability.m_Ability_Lobbying_Activity_Label,
			ability.m_Ability_Luck_Label })
			Assert.Equal("10", Game.Label(label));

		// Rank 2 raises every basic part to 14.
		Game.Run($"send {Inv} OnClick_CLOSE");
		RankUp(ls, 2);
		Game.Run("send Panel_MainControl Clicked_Global_Inventory", "wait 1");
		Assert.Equal("14", Game.Label(ability.m_Ability_Lobbying_Activity_Label));
		Assert.StartsWith("14( Basic:14, Items:0 ) + 0 ( Rate:0% )\n [ Tax reduction [00ff00]", Game.Label(ability.m_Ability_Lobbying_Activity_DESC));
		Assert.True(ability.m_Ability_Lobbying_Activity_New.activeSelf);
	}

	[Fact]
	public void PurchasesRefuseTooLittleMoneyOrDiamonds()
	{
		var ls = Game.StartPastTutorial(closeBox: true);
		RankUp(ls, 5);
		Game.Run("send Panel_MainControl Clicked_Global_Inventory", "wait 1");
		// Five million is under both fees, so each buy is refused with an OK box and no Zoltar
		// event.
		Game.SetMoney(ls, 5000000);

		Game.Run($"send {Inv} OnItem_Press_CEO CEO Item 00", $"send {Inv} OnClick_CEOItem_Buy m_Buy_Btn");
		Game.AssertRefused(eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney, noEvent: true);
		Game.Run($"send {Inv} OnItem_Press_Expert Expert Item 00", $"send {Inv} OnClick_ExpertItem_Buy m_Buy_Btn");
		Game.AssertRefused(eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney, noEvent: true);

		// The first accessory costs 40 diamonds.
		ls.AddSub_Diamond(39 - ls.Get_Diamond_UIValue());
		Game.Run($"send {Inv} OnSelectCategory_5_Accessory m_Category_5_Accessory_Btn", $"send {Inv} OnItem_Press_CEO CEO Item 00",
			$"send {Inv} OnClick_CEOItem_Buy m_Buy_Btn");
		Game.AssertRefused(eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, noEvent: true);
		Assert.Equal(5000000, ls.Get_Money_UIValue());
		Assert.Equal(39, ls.Get_Diamond_UIValue());
		// Refusals take nothing and grant nothing.
		Assert.Equal(eHaveStatus.NotHave, ls.m_vS_CEOItems_Value[0]);
		Assert.Equal(eHaveStatus.NotHave, ls.m_vS_CEOItems_Value[4]);
	}

	[Fact]
	public void ItemsAboveTheRankAreNotOffered()
	{
		var ls = Game.StartPastTutorial(closeBox: true);
		var ceo = Tab<Window_Global_Inventory_CEOItem>();
		var expert = Tab<Window_Global_Inventory_Specialist>();
		Game.Run("send Panel_MainControl Clicked_Global_Inventory", "wait 1");
		// Rank 1: experts locked, one document offered, the other categories locked.
		Assert.True(expert.m_Tab_LockIcon.activeSelf);
		// The locked tab's collider is off, so clicks cannot reach it.
		Assert.False(expert.m_Tab.GetComponent<BoxCollider>().enabled);
		Game.Run($"send {Inv}/Tab_CEOItem OnClick");
		Assert.Equal("0 / 1", Game.Label(ceo.m_Record_Num_Label));
		Assert.Equal(eHaveStatus.NotHave_NotSee, ls.m_vS_CEOItems_Value[5]);
		Assert.True(ceo.m_Category_2_Computer_Lock_Icon.activeSelf);
		Assert.False(ceo.m_Category_2_Computer_Btn.GetComponent<BoxCollider>().enabled);

		// A locked category lists nothing and leaves nothing to buy.
		long money = ls.Get_Money_UIValue();
		// An item is pressed before switching to the locked category. The buy then starts nothing,
		// takes no money and hides the record label.
		Game.Run($"send {Inv} OnItem_Press_CEO CEO Item 00", $"send {Inv} OnSelectCategory_2_Computer m_Category_2_Computer_Btn",
			$"send {Inv} OnClick_CEOItem_Buy m_Buy_Btn", "wait 3");
		Assert.False(ceo.m_Record_Num_Label.activeSelf);
		Assert.False(Game.OnOff.IsEventStatus());
		Assert.Equal(money, ls.Get_Money_UIValue());

		// Rank 6 offers the second document and opens the computers.
		Game.Run($"send {Inv} OnClick_CLOSE");
		RankUp(ls, 6);
		Game.Run("send Panel_MainControl Clicked_Global_Inventory", "wait 1", $"send {Inv} OnSelectCategory_1_Document m_Category_1_Document_Btn");
		// Item 5 goes from NotHave_NotSee to NotHave once rank 6 offers it.
		Assert.Equal(eHaveStatus.NotHave, ls.m_vS_CEOItems_Value[5]);
		Assert.Equal("0 / 2", Game.Label(ceo.m_Record_Num_Label));
		Assert.False(ceo.m_Category_2_Computer_Lock_Icon.activeSelf);
	}

	[Fact]
	public void FortuneTellerPaysBackHalfOfAnExtraBet()
	{
		var ls = Game.StartPastTutorial(closeBox: true);
		// Expert 7 is owned directly instead of through Zoltar.
		ls.m_vS_ExpertItems_Value[7] = (int)eHaveStatus.Have;
		Game.Run("send Panel_MainControl Clicked_Global_Inventory", "wait 1",
			$"send {Inv} OnItem_Press_CEO CEO Item 00", $"send {Inv} OnClick_CEOItem_Buy m_Buy_Btn", "wait 3",
			"send UI_Event_Zoltar OnClick_Q1_Yes", "wait 1");
		var zoltar = Commands.Find("UI_Event_Zoltar").GetComponent<UI_Event_Zoltar>();
		// The extra bet is read from Zoltar's private field.
		long bet = Game.Field<long>(zoltar, "m_Add1_CostValue");
		long money = ls.Get_Money_UIValue();

		Game.Run("send UI_Event_Zoltar OnClick_Q2_Add1_Batting");
		// The refund is half the bet by integer division. A bet of 1,000,001 costs 1,000,001 and
		// refunds 500,000.
		Assert.Equal(money - bet + bet / 2, ls.Get_Money_UIValue());
	}
}
