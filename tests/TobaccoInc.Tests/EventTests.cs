using System;
using GameLogic;
using UnityEngine;
using Xunit;

// The events: Zoltar the fortune machine (the gamble behind every acquisition), the casino roulette, and the bonus points on the map.
public class EventTests
{
	const int China = 73, Alaska = 254, USA = 255;
	const long Cost = 10000000;

	// A game past its tutorial and its welcome box, at the given rank, with a fixed dice.
	static GameObject Play(uint rank = 1, int seed = 7)
	{
		GameObject logic = Game.StartPlaying();
		var ls = logic.GetComponent<GameLogicData_LoadSave>();
		Game.Run("wait 0.2");
		ls.m_S_Tutorial_Seq = (short)eTutorialSeq.END;
		ls.m_S_Rank = rank;
		UnityEngine.Random.seed = seed;
		return logic;
	}

	// What a market advance calls (J16): Zoltar for Alaska, paid in money, with the given odds and past failures.
	static UI_Event_Zoltar Zoltar(GameObject logic, float probability, byte failed = 0)
	{
		logic.GetComponent<GameOnOffManager>().Event_Spawn_Zoltar(eGameZoltarWishType.MarketAdvance, Alaska, "Alaska", eGameCostType.Money, Cost, probability, failed, 3);
		Game.Run("wait 2.5");
		return Commands.Find("UI_Event_Zoltar").GetComponent<UI_Event_Zoltar>();
	}

	static bool Shown(MonoBehaviour owner, string field)
	{
		return Game.Field<GameObject>(owner, field).activeSelf;
	}

	[Fact]
	public void ZoltarTakesTheFeeAndABetThenGrantsTheBranchAndTheGameSceneReturns()
	{
		GameObject logic = Play();
		var ls = logic.GetComponent<GameLogicData_LoadSave>();
		var on = logic.GetComponent<GameOnOffManager>();
		long money = ls.Get_Money_UIValue();
		int news = ls.GetNum_News();
		Assert.Contains("not shown: UI_Event_Zoltar", Game.Run("send UI_Event_Zoltar OnClick_Q1_Yes"));

		UI_Event_Zoltar zoltar = Zoltar(logic, 90f);
		Assert.True(on.IsEventStatus());
		Assert.False(Commands.Find("MainCamera").activeSelf);
		Assert.Equal("[ff0000]90.0%[-]", Game.Label("UI_Event_Zoltar/m_Q1/m_Q1_Money/m_Q1_Money_Probability_Label"));

		Game.Run("send UI_Event_Zoltar OnClick_Q1_Yes");
		Assert.Equal(money - Cost, ls.Get_Money_UIValue());
		Assert.Equal(3, ls.Get_Zoltar_Travel_Count_Days());
		Assert.Equal(string.Format("Extra bet: {0:F0}% chance to raise your odds by {1:F1}%", ls.m_Zoltar_Add_Batting_1_Arg1, ls.m_Zoltar_Add_Batting_1_Arg2),
			Game.Label(Game.Field<GameObject>(zoltar, "m_Q2_Add1_Text")));

		// The first extra bet, sure to land: its price is paid and its chance joins the shown odds.
		ls.m_Zoltar_Add_Batting_1_Arg1 = 100f;
		long bet = Game.Field<long>(zoltar, "m_Add1_CostValue");
		Game.Run("send UI_Event_Zoltar OnClick_Q2_Add1_Batting");
		Assert.Equal(money - Cost - bet, ls.Get_Money_UIValue());
		Assert.Equal(string.Format("[ff0000]90.0% + {0:F2}%[-]", ls.m_Zoltar_Add_Batting_1_Arg2), Game.Label("UI_Event_Zoltar/m_Q2/m_Q2_Money_Probability_Label"));
		Assert.True(Shown(zoltar, "m_Q2_Add1_Success_Btn"));

		// 90 % + the bet + 10 % at rank 1: the branch is granted when the timer runs out.
		Game.Run("send UI_Event_Zoltar OnClick_Q2_Execute", "wait 4.2");
		Assert.True(Shown(zoltar, "m_Result_Success_Label"));
		Assert.True(ls.m_lstRegions[Alaska].IsLocalStart());
		Assert.True(ls.GetNum_News() > news);

		Game.Run("tap 640 360", "wait 3");
		Assert.False(on.IsEventStatus());
		Assert.False(zoltar.gameObject.activeSelf);
		Assert.True(Commands.Find("MainCamera").activeSelf);
		Assert.Equal("(3)", Game.Label("Panel_Status/m_Zoltar_Day_Label"));
	}

	[Fact]
	public void ZoltarFailingCountsTheTryAndAShortPurseIsRefused()
	{
		GameObject logic = Play(rank: 3);
		var ls = logic.GetComponent<GameLogicData_LoadSave>();
		var on = logic.GetComponent<GameOnOffManager>();

		// No odds at rank 3: the fee is lost and the region counts the failed try.
		UI_Event_Zoltar zoltar = Zoltar(logic, 0f);
		Game.Run("send UI_Event_Zoltar OnClick_Q1_Yes", "send UI_Event_Zoltar OnClick_Q2_Execute", "wait 4.2");
		Assert.True(Shown(zoltar, "m_Result_Failed_Label"));
		Assert.False(ls.m_lstRegions[Alaska].IsLocalStart());
		Assert.Equal(1, ls.m_lstRegions[Alaska].nTryCnt);
		Game.Run("key Escape", "wait 3");
		Assert.False(on.IsEventStatus());

		// Less money than the fee (Zoltar back from his trip): the insufficient box, nothing paid, the question stays.
		ls.AddSub_Zoltar_Travel_Count_Days(-ls.Get_Zoltar_Travel_Count_Days());
		ls.AddSub_Money(Cost - 1 - ls.Get_Money_UIValue());
		Zoltar(logic, 50f);
		Game.Run("send UI_Event_Zoltar OnClick_Q1_Yes");
		Assert.Equal(Cost - 1, ls.Get_Money_UIValue());
		Assert.Equal(eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney, on.m_CurrentMessageBox_Y_Value);
		Assert.True(on.IsVisible_Y_MessageBox());
		Assert.True(Shown(zoltar, "m_Q1"));
	}

	[Fact]
	public void AZoltarTicketPlaysAtNinetyEightPercent()
	{
		GameObject logic = Play(rank: 3);
		var ls = logic.GetComponent<GameLogicData_LoadSave>();
		ls.m_S_Ticket_Zoltar = 1;

		// Odds of nothing, but the ticket's 98 % decides, without the bets.
		UI_Event_Zoltar zoltar = Zoltar(logic, 0f);
		Game.Run("send UI_Event_Zoltar OnClick_Q1_ChangeUseTicketMode", "send UI_Event_Zoltar OnClick_Q1_Ticket_Yes");
		Assert.Equal(UI_Common_String.Ticket_Zoltar, Game.Label("UI_Event_Zoltar/m_Q1/m_Q1_Money/m_Q1_Money_Probability_Label"));
		Game.Run("send UI_Event_Zoltar OnClick_Q1_Yes");
		Assert.Equal(0, ls.m_S_Ticket_Zoltar);
		Assert.False(Shown(zoltar, "m_Q2"));
		Game.Run("wait 2.2");
		Assert.True(Shown(zoltar, "m_Result_Success_Label"));
		Assert.True(ls.m_lstRegions[Alaska].IsLocalStart());
	}

	[Fact]
	public void ATravellingZoltarIsCalledBackForDiamondsAndComesBackADayAtATime()
	{
		GameObject logic = Play();
		var ls = logic.GetComponent<GameLogicData_LoadSave>();
		ls.AddSub_Zoltar_Travel_Count_Days(10);
		Game.Run("wait 12");
		Assert.Equal(9, ls.Get_Zoltar_Travel_Count_Days());

		// 9 days × (0.75 + (rank + 1) / 25) = 7.47 → 7 diamonds.
		long diamonds = ls.Get_Diamond_UIValue();
		UI_Event_Zoltar zoltar = Zoltar(logic, 50f);
		Assert.True(Shown(zoltar, "m_Wait"));
		Assert.Equal("7", Game.Label("UI_Event_Zoltar/m_Wait/m_Wait_DiamondValue_Label"));
		Game.Run("send UI_Event_Zoltar OnClick_Call_Zoltar");
		Assert.Equal(diamonds - 7, ls.Get_Diamond_UIValue());
		Assert.Equal(0, ls.Get_Zoltar_Travel_Count_Days());
		Assert.True(Shown(zoltar, "m_Q1"));
	}

	[Fact]
	public void TheCasinoRouletteTakesTheStakeSpinsAndStopsOnAPrize()
	{
		GameObject logic = Play();
		var ls = logic.GetComponent<GameLogicData_LoadSave>();
		var on = logic.GetComponent<GameOnOffManager>();
		ls.m_lstRegions[USA].nEventType = (int)eGameLocalGameType.Casino_USA;

		Game.Run("send GAMELOGIC OnPress_EventPoint " + USA, "wait 2.5");
		var rotary = Commands.Find("UI_Event_Rotary").GetComponent<UI_Event_Rotary>();
		Assert.True(on.IsEventStatus());
		Assert.Equal(0, ls.m_lstRegions[USA].nEventType);
		long stake = Game.Field<long>(rotary, "m_DestSpendMoneyValue");
		Assert.Equal(string.Format("[ff0000]{0:n0}[-]", stake), Game.Label("UI_Event_Rotary/m_SpendMoneyValue_Label"));

		// Paid, the wheel spins up to full speed and asks for a tap; the ball stops it on a slot.
		long money = ls.Get_Money_UIValue();
		Game.Run("send UI_Event_Rotary OnClick_Yes", "wait 3");
		Assert.Equal(money - stake, ls.Get_Money_UIValue());
		Assert.True(Shown(rotary, "m_Tab_The_Screen"));
		Game.Run("tap 640 360", "wait 5");
		Assert.True(Shown(rotary, "m_Result_Tab_The_Screen"));
		Assert.NotEqual(eGamePrizeType.None, rotary.Get_Dest_PrizeType());

		Game.Run("tap 640 360", "wait 3");
		Assert.False(on.IsEventStatus());
		Assert.True(Commands.Find("MainCamera").activeSelf);
	}

	[Fact]
	public void TheRouletteSlotIsTheStopAngleOverFortyFiveAndItsPrizeIsPaidAtTheEnd()
	{
		GameObject logic = Play();
		var ls = logic.GetComponent<GameLogicData_LoadSave>();
		logic.GetComponent<GameOnOffManager>().Event_Spawn_Rotary(eGameLocalGameType.Casino_China, ls.m_S_Rank);
		Game.Run("wait 2.5", "send UI_Event_Rotary OnClick_Yes", "wait 3");
		var rotary = Commands.Find("UI_Event_Rotary").GetComponent<UI_Event_Rotary>();
		var types = Game.Field<eGamePrizeType[]>(rotary, "m_PrizeTypes");
		var values = Game.Field<long[]>(rotary, "m_PrizeValues");
		int slot = Array.IndexOf(types, eGamePrizeType.Money);
		Assert.True(slot >= 0);

		// The wheel reports its stop angle; the slot is (360 − angle) / 45.
		float angle = 360f - (slot * 45f + 22.5f);
		Game.Run("send EventWorld Notify_OnRotary_RotateStop " + angle.ToString(System.Globalization.CultureInfo.InvariantCulture));
		Assert.Equal(eGamePrizeType.Money, rotary.Get_Dest_PrizeType());
		Assert.Equal(values[slot], rotary.Get_Dest_PrizeValue());

		long money = ls.Get_Money_UIValue();
		Game.Run("tap 640 360", "wait 3");
		Assert.Equal(money + values[slot], ls.Get_Money_UIValue());
	}

	[Fact]
	public void LeavingTheRouletteCostsNothing()
	{
		GameObject logic = Play();
		var ls = logic.GetComponent<GameLogicData_LoadSave>();
		long money = ls.Get_Money_UIValue();
		logic.GetComponent<GameOnOffManager>().Event_Spawn_Rotary(eGameLocalGameType.Casino_USA, ls.m_S_Rank);
		Game.Run("wait 2.5", "send UI_Event_Rotary OnClick_No", "wait 3");
		Assert.False(logic.GetComponent<GameOnOffManager>().IsEventStatus());
		Assert.Equal(money, ls.Get_Money_UIValue());
	}

	[Fact]
	public void BonusPointsSpawnOnTheClockUpToTheirCapsAndAPointPaysOnce()
	{
		GameObject logic = Play();
		var ls = logic.GetComponent<GameLogicData_LoadSave>();
		var on = logic.GetComponent<GameOnOffManager>();

		// The clock calls the spawn at game hours 8 and 20 (a game day is 12 seconds).
		on.m_Spawn_WorldPoint_Sec = 0;
		Game.Run("wait 12");
		Assert.Equal(12, on.m_Spawn_WorldPoint_Sec);

		// A long absence: the most points at once are 5 money, 5 research and 20 diamonds; the casinos open.
		on.Spawn_WorldPoint(10800);
		int[] count = new int[4];
		int pick = -1;
		for (int r = 0; r < 256; r++)
		{
			count[ls.m_lstRegions[r].nIconType]++;
			if (ls.m_lstRegions[r].nIconType == (short)eGameLocalEventType.Money) pick = r;
		}
		Assert.InRange(count[1], 1, 5);
		Assert.InRange(count[2], 1, 5);
		Assert.InRange(count[3], 1, 20);
		Assert.Equal((int)eGameLocalGameType.Casino_USA, ls.m_lstRegions[USA].nEventType);
		Assert.Equal((int)eGameLocalGameType.Casino_China, ls.m_lstRegions[China].nEventType);

		// Tapping the money point pays its value once and hides it.
		long money = ls.Get_Money_UIValue(), value = ls.m_lstRegions[pick].nIconVal;
		Game.Run("send GAMELOGIC OnPress_RegionPoint " + pick);
		Assert.Equal(money + value, ls.Get_Money_UIValue());
		Assert.Equal(0, ls.m_lstRegions[pick].nIconType);
		var points = Game.Field<System.Collections.Generic.List<GameObject>>(Commands.Find("Spot").GetComponent<SpotManager>(), "m_pList_RegionPoints");
		Assert.False(points[pick].activeSelf);
		Game.Run("send GAMELOGIC OnPress_RegionPoint " + pick);
		Assert.Equal(money + value, ls.Get_Money_UIValue());
	}
}
