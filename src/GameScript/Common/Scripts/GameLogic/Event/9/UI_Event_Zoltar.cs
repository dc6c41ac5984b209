/*
 * Runs a fortune-telling event dialog as a small mode machine. Setup_Zoltar resets all session
 * state, rolls two optional side bets, then opens either a paid wait screen or the first question.
 * Each button handler pays a cost through GameOnOffManager and moves on through ChangeMode, which
 * hides the panels and calls one Set_ method to rebuild the visible one. Update drives the timed
 * Execute and Result modes and the Escape key. The outcome is rolled in Set_ResultMode, granted
 * and saved, and End hands control back to EventWorldManager and restores background music.
 * Setup_Zoltar must run before any handler, because every handler reads the state it fills.
 */
using UnityEngine;
using System;
using System.Text;
using GameLogic;

namespace GameLogic
{
	/// <summary>
	/// Every GameObject field must be assigned in the scene, because the methods call GetComponent
	/// on them without null checks. Each label field needs a UILabel, the two Q2 bet price labels
	/// need a TweenAlpha, and the wait cover and wait button need a BoxCollider.
	/// </summary>
	public class UI_Event_Zoltar : MonoBehaviour
	{
		/// <summary>
		/// Modes of the dialog in flow order: Wait (pay diamonds to skip remaining travel days), Q1
		/// and Q1_Ticket (main offer and ticket choice), Q2 (side bets), Execute (timed delay),
		/// Result, and End, which closes the event. None is the state left by ResetValue.
		/// </summary>
		private enum eGameEvent_Zoltar_UIMode
		{
			None = 0,

			Wait,
			Q1,
			Q1_Ticket,
			Q2,
			Execute,
			Result,

			End
		}

		/// <summary>
		/// Bounds in seconds of the Execute delay, counted against Time.deltaTime in Update. The
		/// minimum is used alone when the outcome is near certain; otherwise a random value between
		/// the two is drawn.
		/// </summary>
		const float _TEST_TIME_EXEC_MIN			= 2.0f;
		const float _TEST_TIME_EXEC_MAX			= 4.0f;

		/// <summary>
		/// m_GAMELOGIC supplies the GameOnOffManager, GameLogicData_LoadSave and GameLogicData
		/// components that hold balances, play sounds and save. m_EVENTWORLD supplies the
		/// EventWorldManager that plays the outcome animation and ends the event.
		/// </summary>
		public GameObject m_GAMELOGIC					= null;
		public GameObject m_EVENTWORLD					= null;

		public GameObject m_Result						= null;
		public GameObject m_Result_Success_Label		= null;
		public GameObject m_Result_Failed_Label			= null;
		public GameObject m_Result_Tab_Label			= null;

		public GameObject m_Wait						= null;
		public GameObject m_Wait_Cover_Widget			= null;
		public GameObject m_Wait_ZoltarTravel_Label		= null;
		public GameObject m_Wait_LeftTime_Label			= null;
		public GameObject m_Wait_LeftTimeValue_Label	= null;
		public GameObject m_Wait_Immediately_Btn		= null;
		public GameObject m_Wait_Immediately_Btn_Label	= null;
		public GameObject m_Wait_DiamondValue_Label		= null;

		public GameObject m_Q1							= null;
		public GameObject m_Q1_CaptionBar_Label			= null;

		public GameObject m_Q1_Money					= null;
		public GameObject m_Q1_Money_Wish_Value_Label	= null;
		public GameObject m_Q1_Money_CostType_Sprite	= null;
		public GameObject m_Q1_Money_CostValue_Label	= null;
		public GameObject m_Q1_Money_Probability_Label	= null;
		public GameObject m_Q1_Money_UseTickMode		= null;
		public GameObject m_Q1_Money_Yes				= null;
		public GameObject m_Q1_Money_No					= null;

		public GameObject m_Q1_Ticket					= null;
		public GameObject m_Q1_Ticket_TicketType_Sprite	= null;
		public GameObject m_Q1_Ticket_TicketOwn_Label	= null;
		public GameObject m_Q1_Ticket_TicketOwnValue_Label	= null;
		public GameObject m_Q1_Ticket_TicketOwnDesc_Label	= null;

		public GameObject m_Q1_Tutorial_Help			= null;

		public GameObject m_Q2							= null;
		public GameObject m_Q2_CaptionBar_Label			= null;

		public GameObject m_Q2_Add1						= null;
		public GameObject m_Q2_Add1_Text				= null;
		public GameObject m_Q2_Add1_CostType_Sprite		= null;
		public GameObject m_Q2_Add1_CostValue_Label		= null;
		public GameObject m_Q2_Add1_Batting_Btn			= null;
		public GameObject m_Q2_Add1_Success_Btn			= null;
		public GameObject m_Q2_Add1_Failed_Btn			= null;

		public GameObject m_Q2_Add2						= null;
		public GameObject m_Q2_Add2_Text				= null;
		public GameObject m_Q2_Add2_CostType_Sprite		= null;
		public GameObject m_Q2_Add2_CostValue_Label		= null;
		public GameObject m_Q2_Add2_Batting_Btn			= null;
		public GameObject m_Q2_Add2_Success_Btn			= null;
		public GameObject m_Q2_Add2_Failed_Btn			= null;

		public GameObject m_Q2_Wish_Label				= null;
		public GameObject m_Q2_Money_CostType_Sprite	= null;
		public GameObject m_Q2_Money_CostValue_Label	= null;
		public GameObject m_Q2_Money_Probability_Label	= null;

		public GameObject m_Q2_YouHaveZolar_Sprite		= null;
		public GameObject m_Q2_YouHaveZolar_Label		= null;

		//-------------------------------------------------------------------
		StringBuilder m_String							= new StringBuilder();
		/// <summary>
		/// m_String is one text buffer reused by every label builder, and each builder sets its
		/// Length to 0 before appending, so builders must not interleave. m_keyString is a scratch
		/// slot for localized and common strings.
		/// </summary>
		string m_keyString;

		//-----------------------------------------
		eGameEvent_Zoltar_UIMode m_UIMode				= eGameEvent_Zoltar_UIMode.None;

		/// <summary>
		/// Wish data passed to Setup_Zoltar. m_WishValue stays -1 until then, and Set_ResultMode
		/// stops early on a success while it is still -1.
		/// </summary>
		public eGameZoltarWishType m_WishType			= eGameZoltarWishType.None;
		public long m_WishValue							= -1;
		public string m_Zoltar_Wish_StringKey			= string.Empty;

		/// <summary>
		/// Main cost and base success percentage. m_Zoltar_Failed_Cnt raises the final chance in
		/// Set_ResultMode. m_Zoltar_Paid_Vacation_Days is added to the travel day count once the
		/// main cost is paid.
		/// </summary>
		public eGameCostType m_Zoltar_CostType			= eGameCostType.None;
		public long m_Zoltar_CostValue					= 0;

		public float m_Zoltar_Probability				= 0.0f;
		public byte m_Zoltar_Failed_Cnt					= 0;
		public int m_Zoltar_Paid_Vacation_Days			= 0;

		/// <summary>
		/// Set once the player confirms a ticket in Q1_Ticket and kept until the next ResetValue;
		/// it fixes the final chance at 98 and shortens the Execute delay.
		/// m_Call_Zoltar_Diamond_Value is the diamond price to skip the remaining travel days, and
		/// it is 0 when there are none.
		/// </summary>
		bool m_Call_Zoltar_by_Ticket					= false;
		long m_Call_Zoltar_Diamond_Value				= 0;

		//----------------------------------------------------
		eGameCostType m_Add1_CostType					= eGameCostType.None;
		/// <summary>
		/// Side bet state. The cost type always matches the main cost type. The success flag is
		/// what adds the bet's bonus to the final chance, and the Cheat_Laugh flag marks a rigged
		/// bet that always loses and costs half the current balance.
		/// </summary>
		long m_Add1_CostValue							= 0;
		bool m_Add1_Batting_Success_Result				= false;
		bool m_Add1_Cheat_Laugh							= false;

		eGameCostType m_Add2_CostType					= eGameCostType.None;
		long m_Add2_CostValue							= 0;
		bool m_Add2_Batting_Success_Result				= false;
		bool m_Add2_Cheat_Laugh							= false;

		//-----------------------------------------------------
		float m_Exec_Timer								= 0.0f;
		/// <summary>
		/// Elapsed and target time of the Execute delay, plus the elapsed time in Result mode,
		/// which ChangeMode zeroes on each switch.
		/// </summary>
		float m_Exec_Timer_Set							= 0.0f;

		float m_Result_Timer							= 0.0f;

		/// <summary>
		/// Each time the dialog is disabled, clears the label texts and then calls
		/// GameCommonStruct.Manage_Memory, so no old text is still shown when the dialog opens
		/// again.
		/// </summary>
		private void OnDisable()
		{
			Release_NGUI_DYNAMIC_TEXT_VETEX();

			GameCommonStruct.Manage_Memory();
		}

		/// <summary>
		/// Sets each dynamic UILabel to an empty string and leaves sprites and buttons as they are.
		/// A new dynamic label added to the dialog belongs in this list too.
		/// </summary>
		private void Release_NGUI_DYNAMIC_TEXT_VETEX()
		{
			m_Result_Success_Label.GetComponent<UILabel>().text = string.Empty;
			m_Result_Failed_Label.GetComponent<UILabel>().text = string.Empty;
			m_Result_Tab_Label.GetComponent<UILabel>().text = string.Empty;
			
			m_Wait_ZoltarTravel_Label.GetComponent<UILabel>().text = string.Empty;
			m_Wait_LeftTime_Label.GetComponent<UILabel>().text = string.Empty;
			m_Wait_LeftTimeValue_Label.GetComponent<UILabel>().text = string.Empty;
			m_Wait_Immediately_Btn_Label.GetComponent<UILabel>().text = string.Empty;
			m_Wait_DiamondValue_Label.GetComponent<UILabel>().text = string.Empty;

			m_Q1_CaptionBar_Label.GetComponent<UILabel>().text = string.Empty;
			m_Q1_Money_Wish_Value_Label.GetComponent<UILabel>().text = string.Empty;
			m_Q1_Money_CostValue_Label.GetComponent<UILabel>().text = string.Empty;
			m_Q1_Money_Probability_Label.GetComponent<UILabel>().text = string.Empty;
			
			m_Q1_Ticket_TicketOwn_Label.GetComponent<UILabel>().text = string.Empty;
			m_Q1_Ticket_TicketOwnValue_Label.GetComponent<UILabel>().text = string.Empty;
			m_Q1_Ticket_TicketOwnDesc_Label.GetComponent<UILabel>().text = string.Empty;

			m_Q2_CaptionBar_Label.GetComponent<UILabel>().text = string.Empty;
			m_Q2_Add1_Text.GetComponent<UILabel>().text = string.Empty;
			m_Q2_Add1_CostValue_Label.GetComponent<UILabel>().text = string.Empty;
			m_Q2_Add2_Text.GetComponent<UILabel>().text = string.Empty;
			m_Q2_Add2_CostValue_Label.GetComponent<UILabel>().text = string.Empty;
			m_Q2_Wish_Label.GetComponent<UILabel>().text = string.Empty;
			m_Q2_Money_CostValue_Label.GetComponent<UILabel>().text = string.Empty;
			m_Q2_Money_Probability_Label.GetComponent<UILabel>().text = string.Empty;

			m_Q2_YouHaveZolar_Label.GetComponent<UILabel>().text = string.Empty;
		}

		/// <summary>
		/// Switches modes. For every mode but End, all panels are hidden first, so each Set_ method
		/// only turns on what its mode shows. End skips the hiding, which leaves the last panel
		/// visible while EventWorldManager closes the event.
		/// </summary>
		private void ChangeMode(eGameEvent_Zoltar_UIMode uiMode)
		{
			// Zeroing here gives each entry into Result a fresh one-second guard before a tap can
			// close it.
			m_Result_Timer = 0.0f;

			// 초기화
			if (uiMode != eGameEvent_Zoltar_UIMode.End)
			{
				m_Result.SetActive(false);
				m_Wait.SetActive(false);

				m_Q1.SetActive(false);
				m_Q1_Money.SetActive(false);
				m_Q1_Ticket.SetActive(false);

				m_Q2.SetActive(false);
			}

			m_UIMode = uiMode;
			
			switch (m_UIMode)
			{
				case eGameEvent_Zoltar_UIMode.None:
					break;

				case eGameEvent_Zoltar_UIMode.Wait:
					Set_WaitMode();
					break;

				case eGameEvent_Zoltar_UIMode.Q1:
					Set_Q1Mode();
					break;

				case eGameEvent_Zoltar_UIMode.Q1_Ticket:
					Set_Q1Mode_Ticket();
					break;

				case eGameEvent_Zoltar_UIMode.Q2:
					Set_Q2Mode();
					break;
				case eGameEvent_Zoltar_UIMode.Execute:
					SetExecuteMode();
					break;

				case eGameEvent_Zoltar_UIMode.Result:
					Set_ResultMode();
					break;

				// Ends the event first, then restarts background music by wish type: Species gets
				// Global_Lab, and every other type, including None, gets GameMain.
				case eGameEvent_Zoltar_UIMode.End:

					//-----------------------------
					m_EVENTWORLD.GetComponent<EventWorldManager>().End_Event();

					//BGM - 이벤트 처리관련 BGM 처리
					switch (m_WishType)
					{
						case eGameZoltarWishType.MarketAdvance:
							m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_BGM(eGameBGMType.GameMain);
							break;

						case eGameZoltarWishType.Product:
							m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_BGM(eGameBGMType.GameMain);
							break;

						case eGameZoltarWishType.CEOItem:
							m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_BGM(eGameBGMType.GameMain);
							break;

						case eGameZoltarWishType.Species:
							m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_BGM(eGameBGMType.Global_Lab);
							break;

						case eGameZoltarWishType.Expert:
							m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_BGM(eGameBGMType.GameMain);
							break;

						default:
							m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_BGM(eGameBGMType.GameMain);
							break;
					}

					break;
			}
		}

		/// <summary>
		/// Returns every session field to its default, including the side-bet arguments stored on
		/// GameLogicData_LoadSave, so nothing from a previous visit carries over. It sets m_UIMode
		/// directly and does not touch panels or labels.
		/// </summary>
		private void ResetValue()
		{
			GameLogicData_LoadSave gameLogicDataLoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

			// init value
			m_UIMode = eGameEvent_Zoltar_UIMode.None;

			m_WishType = eGameZoltarWishType.None;
			m_WishValue = -1;
			m_Zoltar_Wish_StringKey = string.Empty;

			m_Zoltar_CostType = eGameCostType.None;
			m_Zoltar_CostValue = 0;

			m_Zoltar_Probability = 0.0f;
			m_Zoltar_Failed_Cnt = 0;
			m_Zoltar_Paid_Vacation_Days = 0;

			m_Call_Zoltar_by_Ticket = false;
			m_Call_Zoltar_Diamond_Value = 0;

			m_Add1_CostType = eGameCostType.None;
			m_Add1_CostValue = 0;
			m_Add1_Batting_Success_Result = false;
			m_Add1_Cheat_Laugh = false;

			gameLogicDataLoadSave.m_Zoltar_Add_Batting_1_Arg1 = 0.0f;
			gameLogicDataLoadSave.m_Zoltar_Add_Batting_1_Arg2 = 0.0f;

			m_Add2_CostType = eGameCostType.None;
			m_Add2_CostValue = 0;
			m_Add2_Batting_Success_Result = false;
			m_Add2_Cheat_Laugh = false;

			gameLogicDataLoadSave.m_Zoltar_Add_Batting_2_Arg1 = 0.0f;
			gameLogicDataLoadSave.m_Zoltar_Add_Batting_2_Arg2 = 0.0f;

			//-----------------------------------------------------
			m_Exec_Timer = 0.0f;
			m_Exec_Timer_Set = 0.0f;
		}

		/// <summary>
		/// Entry point for a visit: starts the event music, resets state, stores the wish, prices
		/// the travel skip, rolls both side bets, and opens Wait or Q1. The bet rolls happen only
		/// here, so costs and odds stay fixed for the whole visit.
		/// </summary>
		public void Setup_Zoltar(eGameZoltarWishType wishType, int wishValue, string wish_StringKey, eGameCostType zoltar_CostType, long zoltar_CostValue, float zoltar_Probability, byte zoltar_Failed_Cnt, int zoltar_Paid_Vacation_Days)
		{
			m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_BGM(eGameBGMType.Zoltar);

			// Init, Reset
			ResetValue();

			// data
			m_WishType = wishType;
			m_WishValue = wishValue;
			m_Zoltar_Wish_StringKey = wish_StringKey;

			m_Zoltar_CostType = zoltar_CostType;
			m_Zoltar_CostValue = zoltar_CostValue;

			m_Zoltar_Probability = zoltar_Probability;
			m_Zoltar_Failed_Cnt = zoltar_Failed_Cnt;
			m_Zoltar_Paid_Vacation_Days = zoltar_Paid_Vacation_Days;

			GameLogicData_LoadSave gameLogicDataLoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

			// The skip price is days × (0.75 + (rank + 1) / 25), truncated. For example, 10 days
			// at rank 4 gives 10 × (0.75 + 5/25) = 9.5, stored as 9. One day at rank 0 gives 0.79,
			// stored as 0.
			if (gameLogicDataLoadSave.Get_Zoltar_Travel_Count_Days() > 0)
			{
				float curRank = (float)(gameLogicDataLoadSave.m_S_Rank + 1);
				float use_diamond = (float)gameLogicDataLoadSave.Get_Zoltar_Travel_Count_Days() * ((float)(0.75f + (curRank / 25.0f)));
				m_Call_Zoltar_Diamond_Value = (int)use_diamond;
			}

			// add Batting 1
			m_Add1_CostType = zoltar_CostType;

			// Arg1 is the chance in percent that bet 1 wins: 10 plus an integer from Range(0, 50),
			// whose upper bound is exclusive, so 10 to 59.
			gameLogicDataLoadSave.m_Zoltar_Add_Batting_1_Arg1 = (float)(10 + UnityEngine.Random.Range(0, 50));
			// Arg2 is the bonus percentage a won bet adds: a random value from 3 up to 10 plus the
			// base chance capped at 40. With a base of 30 the range is 3 to 40.
			float calc = zoltar_Probability * 1.0f;
			if (calc > 40.0f)
				calc = 40.0f;
			calc += 10.0f;
			gameLogicDataLoadSave.m_Zoltar_Add_Batting_1_Arg2 = UnityEngine.Random.Range(3.0f, calc);

			// The bonus is clamped so that the base plus one bonus never passes 100. With a base
			// of 95 the roll runs from 3 to 50 and is clamped to 5.
			if(gameLogicDataLoadSave.m_Zoltar_Add_Batting_1_Arg2 > (100.0f - m_Zoltar_Probability))
				gameLogicDataLoadSave.m_Zoltar_Add_Batting_1_Arg2 = (100.0f - m_Zoltar_Probability);
			
			
			// Bet price depends on the cost type. Money and Research take a random 0.01% to 10% of
			// the current balance, Diamond takes 1% to 250% of the main cost, and any other type
			// uses the main cost. A balance of 1,000,000 yields 100 to 100,000.
			switch (zoltar_CostType)
			{
				case eGameCostType.Money:
					m_Add1_CostValue = (long)((double)gameLogicDataLoadSave.Get_Money_UIValue() * (double)UnityEngine.Random.Range(0.0001f, 0.1f));
					break;

				case eGameCostType.Research:
					m_Add1_CostValue = (long)((double)gameLogicDataLoadSave.Get_ResearchPower_UIValue() * (double)UnityEngine.Random.Range(0.0001f, 0.1f));
					break;

				case eGameCostType.Diamond:
					double diamond_calc_1 = (double)UnityEngine.Random.Range(1.0f, 250.0f);
					diamond_calc_1 = diamond_calc_1 / 100d;
					m_Add1_CostValue = (long)(zoltar_CostValue * diamond_calc_1);
					break;
					
				default:
					m_Add1_CostValue = zoltar_CostValue;
					break;
			}

			// From rank 3 up, Money and Research bets get a 7% roll that turns them into a rigged
			// bet costing half the current balance. A zero balance keeps the normal price and no
			// rig.
			if (gameLogicDataLoadSave.m_S_Rank >= 3)
			{
				if (zoltar_CostType == eGameCostType.Money || zoltar_CostType == eGameCostType.Research )
				{
					float luck = UnityEngine.Random.Range(0.0f, 100.0f);
					if (luck < 7.0f)
					{
						long cost_value_orig = 0;
						if (zoltar_CostType == eGameCostType.Money)
							cost_value_orig = gameLogicDataLoadSave.Get_Money_UIValue();
						else if(zoltar_CostType == eGameCostType.Research)
							cost_value_orig = gameLogicDataLoadSave.Get_ResearchPower_UIValue();

						if (cost_value_orig > 0)
						{
							m_Add1_CostValue = (long)(cost_value_orig * 0.5);
							m_Add1_Cheat_Laugh = true;
						}
					}
				}
			}

			// A negative price falls back to the main cost. Prices above 1000 go through
			// GameCommonStruct.Get_SimpleValue before they are displayed or charged.
			if (0 > m_Add1_CostValue)
				m_Add1_CostValue = zoltar_CostValue;

			if (m_Add1_CostValue > 1000)
				m_Add1_CostValue = GameCommonStruct.Get_SimpleValue(m_Add1_CostValue);


			//----------------------------------------------------
			// add Batting 2
			m_Add2_CostType = zoltar_CostType;

			// Bet 2 repeats bet 1's rolls independently, with its own Arg1, Arg2 and price.
			gameLogicDataLoadSave.m_Zoltar_Add_Batting_2_Arg1 = (float)(10 + UnityEngine.Random.Range(0, 50));
			float calc_2 = zoltar_Probability * 1.0f;
			if (calc_2 > 40.0f)
				calc_2 = 40.0f;
			calc_2 += 10.0f;
			gameLogicDataLoadSave.m_Zoltar_Add_Batting_2_Arg2 = UnityEngine.Random.Range(3.0f, calc_2);

			if (gameLogicDataLoadSave.m_Zoltar_Add_Batting_2_Arg2 > (100.0f - m_Zoltar_Probability))
				gameLogicDataLoadSave.m_Zoltar_Add_Batting_2_Arg2 = (100.0f - m_Zoltar_Probability);

			switch (zoltar_CostType)
			{
				case eGameCostType.Money:
					m_Add2_CostValue = (long)((double)gameLogicDataLoadSave.Get_Money_UIValue() * (double)UnityEngine.Random.Range(0.0001f, 0.1f));
					break;

				case eGameCostType.Research:
					m_Add2_CostValue = (long)((double)gameLogicDataLoadSave.Get_ResearchPower_UIValue() * (double)UnityEngine.Random.Range(0.0001f, 0.1f));
					break;

				case eGameCostType.Diamond:
					double diamond_calc_2 = (double)UnityEngine.Random.Range(1.0f, 250.0f);
					diamond_calc_2 = diamond_calc_2 / 100d;
					m_Add2_CostValue = (long)(zoltar_CostValue * diamond_calc_2);
					break;

				default:
					m_Add2_CostValue = zoltar_CostValue;
					break;
			}

			// Bet 2 only gets a rigged roll when bet 1 was not rigged, so at most one of the two
			// bets is rigged.
			if (m_Add1_Cheat_Laugh == false)
			{
				if (gameLogicDataLoadSave.m_S_Rank >= 3)
				{
					if (zoltar_CostType == eGameCostType.Money || zoltar_CostType == eGameCostType.Research)
					{
						float luck = UnityEngine.Random.Range(0.0f, 100.0f);
						if (luck < 7.0f)
						{
							long cost_value_orig = 0;
							if (zoltar_CostType == eGameCostType.Money)
								cost_value_orig = gameLogicDataLoadSave.Get_Money_UIValue();
							else if (zoltar_CostType == eGameCostType.Research)
								cost_value_orig = gameLogicDataLoadSave.Get_ResearchPower_UIValue();

							if (cost_value_orig > 0)
							{
								m_Add2_CostValue = (long)(cost_value_orig * 0.5);
								m_Add2_Cheat_Laugh = true;
							}
						}
					}
				}
			}

			if (0 > m_Add2_CostValue)
				m_Add2_CostValue = zoltar_CostValue;

			if (m_Add2_CostValue > 1000)
				m_Add2_CostValue = GameCommonStruct.Get_SimpleValue(m_Add2_CostValue);



			//-------------------------------------------------------
			// Efect, PingPong Off
			m_Q2_Add1_CostValue_Label.GetComponent<TweenAlpha>().ResetToBeginning();
			// The alpha tween on both bet price labels is rewound and stopped, because a rigged
			// bet from an earlier visit may have left it running.
			m_Q2_Add1_CostValue_Label.GetComponent<TweenAlpha>().enabled = false;

			m_Q2_Add2_CostValue_Label.GetComponent<TweenAlpha>().ResetToBeginning();
			m_Q2_Add2_CostValue_Label.GetComponent<TweenAlpha>().enabled = false;


			// Wait mode is used only when travel days remain and the skip price is at least 1. A
			// price truncated to 0 goes straight to Q1 without charging anything.
			if (gameLogicDataLoadSave.Get_Zoltar_Travel_Count_Days() > 0 && m_Call_Zoltar_Diamond_Value > 0)
			{
				// 여행중인상태 가기전 대기 mode로 선행
				ChangeMode(eGameEvent_Zoltar_UIMode.Wait);
			}
			else
			{
				// 여행상태아닐때
				ChangeMode(eGameEvent_Zoltar_UIMode.Q1);
			}
			
		}



		/// <summary>
		/// Pays the skip price in diamonds, clears all remaining travel days by subtracting the
		/// current count, then opens Q1. With too few diamonds it shows the insufficient-diamond
		/// box, unless a box is already open, and stays in Wait.
		/// </summary>
		public void OnClick_Call_Zoltar(GameObject caller)
		{
			GameLogicData_LoadSave gameLogicDataLoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

			if (m_Call_Zoltar_Diamond_Value > gameLogicDataLoadSave.Get_Diamond_UIValue())
			{
				// Info
				if (!m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
					m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
				return;
			}
			else
			{
				// Pass
				m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Diamond(-m_Call_Zoltar_Diamond_Value, eSpecialPayType.None);
				int calc_elapsed_time = gameLogicDataLoadSave.Get_Zoltar_Travel_Count_Days();
				gameLogicDataLoadSave.AddSub_Zoltar_Travel_Count_Days(-calc_elapsed_time);
				ChangeMode(eGameEvent_Zoltar_UIMode.Q1);
			}
		}

		/// <summary>
		/// Opens the ticket view of Q1; OnClick_Q1_Ticket_Yes and OnClick_Q1_Ticket_No both return
		/// to the main Q1 view.
		/// </summary>
		public void OnClick_Q1_ChangeUseTicketMode(GameObject caller)
		{
			ChangeMode(eGameEvent_Zoltar_UIMode.Q1_Ticket);
		}
		
		/// <summary>
		/// Confirms the main offer. It checks the balance of the cost type, pays, applies any half
		/// refund, uses a ticket if one was chosen, adds the vacation days, saves, then moves on.
		/// An insufficient balance shows a message box and returns with nothing charged.
		/// </summary>
		public void OnClick_Q1_Yes(GameObject caller)
		{
			GameLogicData_LoadSave gameLogicDataLoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

			// A cost type outside Money, Research and Diamond charges nothing, and the method
			// continues past the switch.
			switch (m_Zoltar_CostType)
			{
				case eGameCostType.Money:
					if(m_Zoltar_CostValue > gameLogicDataLoadSave.Get_Money_UIValue())
					{
						// Info
						if (!m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
							m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
						return;
					}
					else
					{
						// Pass
						m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Money(-m_Zoltar_CostValue, eSpecialPayType.None);
						// Refunds half the cost as PayBack for MarketAdvance wishes when
						// m_vS_ExpertItems_Value[2] is at least 1, and for Species wishes when
						// m_vS_ExpertItems_Value[10] is. Integer division means a cost of 75
						// refunds 37.
						switch (m_WishType)
						{
							case eGameZoltarWishType.MarketAdvance:
								if (gameLogicDataLoadSave.m_vS_ExpertItems_Value[2] >= 1)
									m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Money(m_Zoltar_CostValue / 2, eSpecialPayType.PayBack);
								break;

							case eGameZoltarWishType.Species:
								if (gameLogicDataLoadSave.m_vS_ExpertItems_Value[10] >= 1)
									m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Money(m_Zoltar_CostValue / 2, eSpecialPayType.PayBack);
								break;
						}
					}
					break;

				case eGameCostType.Research:
					if(m_Zoltar_CostValue > gameLogicDataLoadSave.Get_ResearchPower_UIValue())
					{
						// Info
						if (!m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
							m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Research, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
						return;
					}
					else
					{
						// Pass
						m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Research(-m_Zoltar_CostValue, eSpecialPayType.None);
						switch (m_WishType)
						{
							case eGameZoltarWishType.MarketAdvance:
								if (gameLogicDataLoadSave.m_vS_ExpertItems_Value[2] >= 1)
									m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Research(m_Zoltar_CostValue / 2, eSpecialPayType.PayBack);
								break;

							case eGameZoltarWishType.Species:
								if (gameLogicDataLoadSave.m_vS_ExpertItems_Value[10] >= 1)
									m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Research(m_Zoltar_CostValue / 2, eSpecialPayType.PayBack);
								break;
						}
					}
					break;

				case eGameCostType.Diamond:
					if(m_Zoltar_CostValue > gameLogicDataLoadSave.Get_Diamond_UIValue())
					{
						// Info
						if (!m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
							m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
						return;
					}
					else
					{
						// Pass
						m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Diamond(-m_Zoltar_CostValue, eSpecialPayType.None);
						switch (m_WishType)
						{
							case eGameZoltarWishType.MarketAdvance:
								if (gameLogicDataLoadSave.m_vS_ExpertItems_Value[2] >= 1)
									m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Diamond(m_Zoltar_CostValue / 2, eSpecialPayType.PayBack);
								break;

							case eGameZoltarWishType.Species:
								if (gameLogicDataLoadSave.m_vS_ExpertItems_Value[10] >= 1)
									m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Diamond(m_Zoltar_CostValue / 2, eSpecialPayType.PayBack);
								break;
						}
					}
					break;
			}
			
			// Ticket을 쓰기로 했을경우 ticket 수량 차감
			if (m_Call_Zoltar_by_Ticket)
			{
				// When a ticket was chosen, the ticket count drops by one. If the count is already
				// zero the method returns here, after the cost is paid but before the vacation
				// days, save and mode change. Otherwise the vacation days are added to the travel
				// count next, which later routes a visit through Wait.
				if (gameLogicDataLoadSave.m_S_Ticket_Zoltar == 0)
					return;
				else
					gameLogicDataLoadSave.m_S_Ticket_Zoltar--;
			}

			// Vacation is included
			gameLogicDataLoadSave.AddSub_Zoltar_Travel_Count_Days(m_Zoltar_Paid_Vacation_Days);

			// Save
			m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile(false);


			// A ticket, or a base chance of 98 or more, skips the side bets and goes to Execute
			// with the shortest delay.
			if (m_Call_Zoltar_by_Ticket || (m_Zoltar_Probability >= 98.0f))
			{
				// 티켓 사용시, 확률 98이상
				m_Exec_Timer_Set = _TEST_TIME_EXEC_MIN;
				ChangeMode(eGameEvent_Zoltar_UIMode.Execute);
			}
			else
			{
				ChangeMode(eGameEvent_Zoltar_UIMode.Q2);
			}
		}

		/// <summary>
		/// Declining ends the event with nothing charged.
		/// </summary>
		public void OnClick_Q1_No(GameObject caller)
		{
			ChangeMode(eGameEvent_Zoltar_UIMode.End);
		}
		
		/// <summary>
		/// Accepts only when at least one ticket is owned. The flag is stored and Q1 is redrawn,
		/// where the probability text then shows the ticket string instead of a percentage.
		/// </summary>
		public void OnClick_Q1_Ticket_Yes(GameObject caller)
		{
			GameLogicData_LoadSave gameLogicDataLoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

			if (0 >= gameLogicDataLoadSave.m_S_Ticket_Zoltar)
				return;

			m_Call_Zoltar_by_Ticket = true;
			ChangeMode(eGameEvent_Zoltar_UIMode.Q1);
		}

		public void OnClick_Q1_Ticket_No(GameObject caller)
		{
			ChangeMode(eGameEvent_Zoltar_UIMode.Q1);
		}
		
		/// <summary>
		/// Places side bet 1. It pays the price in the bet's cost type and refunds half when
		/// m_vS_ExpertItems_Value[7] is at least 1. Then it rolls the outcome and swaps the bet
		/// button for a success or failure marker. Insufficient funds show a message box and leave
		/// the button available.
		/// </summary>
		public void OnClick_Q2_Add1_Batting(GameObject caller)
		{
			GameLogicData_LoadSave gameLogicDataLoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

			switch (m_Add1_CostType)
			{
				case eGameCostType.Money:
					if (m_Add1_CostValue > gameLogicDataLoadSave.Get_Money_UIValue())
					{
						// Info
						if (!m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
							m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
						return;
					}
					else
					{
						// Pass
						m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Money(-m_Add1_CostValue, eSpecialPayType.None);
						if (gameLogicDataLoadSave.m_vS_ExpertItems_Value[7] >= 1)
							m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Money(m_Add1_CostValue / 2, eSpecialPayType.PayBack);
					}
					break;

				case eGameCostType.Research:
					if (m_Add1_CostValue > gameLogicDataLoadSave.Get_ResearchPower_UIValue())
					{
						// Info
						if (!m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
							m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Research, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
						return;
					}
					else
					{
						// Pass
						m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Research(-m_Add1_CostValue, eSpecialPayType.None);
						if (gameLogicDataLoadSave.m_vS_ExpertItems_Value[7] >= 1)
							m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Research(m_Add1_CostValue / 2, eSpecialPayType.PayBack);
					}
					break;

				case eGameCostType.Diamond:
					if (m_Add1_CostValue > gameLogicDataLoadSave.Get_Diamond_UIValue())
					{
						// Info
						if (!m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
							m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
						return;
					}
					else
					{
						// Pass
						m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Diamond(-m_Add1_CostValue, eSpecialPayType.None);
						if (gameLogicDataLoadSave.m_vS_ExpertItems_Value[7] >= 1)
							m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Diamond(m_Add1_CostValue / 2, eSpecialPayType.PayBack);
					}
					break;
			}

			// A normal bet wins when a roll from 0 to 100 is at most Arg1, so with Arg1 at 35
			// about 35 rolls in 100 win. Only lost and rigged bets save here.
			if (m_Add1_Cheat_Laugh == false)
			{
				// 성공확률 계산
				float seed = UnityEngine.Random.Range(0.0f, 100.0f);
				if (seed <= gameLogicDataLoadSave.m_Zoltar_Add_Batting_1_Arg1)
				{
					m_Add1_Batting_Success_Result = true;
					m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Zoltar_Add_Batting_Success);
				}
				else
				{
					m_Add1_Batting_Success_Result = false;
					// Save
					m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile(false);
				}
			}
			else
			{
				// A rigged bet always loses and starts the alpha tween on its price label, which
				// Setup_Zoltar rewinds on the next visit.
				m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Zoltar_Cheat_Laugh);
				// Note : make an effect - reversed shaking
				m_Q2_Add1_CostValue_Label.GetComponent<TweenAlpha>().ResetToBeginning();
				m_Q2_Add1_CostValue_Label.GetComponent<TweenAlpha>().enabled = true;

				m_Add1_Batting_Success_Result = false;
				// Save
				m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile(false);
			}

			// The bet button is hidden so each bet can be placed once per Q2 display; Set_Q2Mode
			// shows it again.
			m_Q2_Add1_Batting_Btn.SetActive(false);
			m_Q2_Add1_Success_Btn.SetActive(m_Add1_Batting_Success_Result);
			m_Q2_Add1_Failed_Btn.SetActive(!m_Add1_Batting_Success_Result);

			// 배팅성공했으면 확률 변경된것 보이기
			if (m_Add1_Batting_Success_Result)
				Refresh_Q2_Probability_Label();
		}

		/// <summary>
		/// Places side bet 2, mirroring bet 1 with the second set of price, flags and Arg values.
		/// </summary>
		public void OnClick_Q2_Add2_Batting(GameObject caller)
		{
			GameLogicData_LoadSave gameLogicDataLoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

			switch (m_Add2_CostType)
			{
				case eGameCostType.Money:
					if (m_Add2_CostValue > gameLogicDataLoadSave.Get_Money_UIValue())
					{
						// Info
						if (!m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
							m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
						return;
					}
					else
					{
						// Pass
						m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Money(-m_Add2_CostValue, eSpecialPayType.None);
						if (gameLogicDataLoadSave.m_vS_ExpertItems_Value[7] >= 1)
							m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Money(m_Add2_CostValue / 2, eSpecialPayType.PayBack);
					}
					break;

				case eGameCostType.Research:
					if (m_Add2_CostValue > gameLogicDataLoadSave.Get_ResearchPower_UIValue())
					{
						// Info
						if (!m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
							m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Research, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
						return;
					}
					else
					{
						// Pass
						m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Research(-m_Add2_CostValue, eSpecialPayType.None);
						if (gameLogicDataLoadSave.m_vS_ExpertItems_Value[7] >= 1)
							m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Research(m_Add2_CostValue / 2, eSpecialPayType.PayBack);
					}
					break;

				case eGameCostType.Diamond:
					if (m_Add2_CostValue > gameLogicDataLoadSave.Get_Diamond_UIValue())
					{
						// Info
						if (!m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
							m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f);
						return;
					}
					else
					{
						// Pass
						m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Diamond(-m_Add2_CostValue, eSpecialPayType.None);
						if (gameLogicDataLoadSave.m_vS_ExpertItems_Value[7] >= 1)
							m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Diamond(m_Add2_CostValue / 2, eSpecialPayType.PayBack);
					}
					break;
			}

			if (m_Add2_Cheat_Laugh == false)
			{
				// 성공확률 계산
				float seed = UnityEngine.Random.Range(0.0f, 100.0f);
				if (seed <= gameLogicDataLoadSave.m_Zoltar_Add_Batting_2_Arg1)
				{
					m_Add2_Batting_Success_Result = true;
					m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Zoltar_Add_Batting_Success);
				}
				else
				{
					m_Add2_Batting_Success_Result = false;
					// Save
					m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile(false);
				}
			}
			else
			{
				m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Zoltar_Cheat_Laugh);
				// Note : Make an effect - reversed shaking
				m_Q2_Add2_CostValue_Label.GetComponent<TweenAlpha>().ResetToBeginning();
				m_Q2_Add2_CostValue_Label.GetComponent<TweenAlpha>().enabled = true;

				m_Add2_Batting_Success_Result = false;
				// Save
				m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile(false);
			}

			m_Q2_Add2_Batting_Btn.SetActive(false);
			m_Q2_Add2_Success_Btn.SetActive(m_Add2_Batting_Success_Result);
			m_Q2_Add2_Failed_Btn.SetActive(!m_Add2_Batting_Success_Result);

			// 배팅성공했으면 확률 변경된것 보이기
			if (m_Add2_Batting_Success_Result)
				Refresh_Q2_Probability_Label();
		}
		
		/// <summary>
		/// Computes the combined chance only to choose the delay: above 98 the delay is the
		/// minimum, otherwise a random 2 to 4 seconds. The outcome itself is rolled later in
		/// Set_ResultMode, which adds further terms.
		/// </summary>
		public void OnClick_Q2_Execute(GameObject caller)
		{
			GameLogicData_LoadSave gameLogicDataLoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

			// 점쟁이 실행시켜주기 - 로딩을 하던 뭔가 처리하던 - 현재는 딜레이후 바로 실행
			// 확률 계산으로 성공여부 처리해서 결과 UI로 넘기기

			// 실행시간 설정
			float current_prob = m_Zoltar_Probability;
			if(m_Add1_Batting_Success_Result)
				current_prob += gameLogicDataLoadSave.m_Zoltar_Add_Batting_1_Arg2;

			if (m_Add2_Batting_Success_Result)
				current_prob += gameLogicDataLoadSave.m_Zoltar_Add_Batting_2_Arg2;

			if (current_prob > 98.0f)
				m_Exec_Timer_Set = _TEST_TIME_EXEC_MIN;
			else
				m_Exec_Timer_Set = UnityEngine.Random.Range(_TEST_TIME_EXEC_MIN, _TEST_TIME_EXEC_MAX);

			ChangeMode(eGameEvent_Zoltar_UIMode.Execute);
		}

		/// <summary>
		/// Disables the wait panel's colliders before ending, so no further clicks reach the wait
		/// buttons while the event closes.
		/// </summary>
		public void OnClick_Wait_Exit(GameObject caller)
		{
			m_Wait_Cover_Widget.GetComponent<BoxCollider>().enabled = false;
			m_Wait_Immediately_Btn.GetComponent<BoxCollider>().enabled = false;
			ChangeMode(eGameEvent_Zoltar_UIMode.End);
		}
		
		#region ----- 설정 함수 -----

		/// <summary>
		/// Shows the wait panel with a fade, enables its colliders, and fills the remaining-days
		/// and diamond-price labels. Three days reads as "3 " followed by UI_Common_String.Days;
		/// one day uses Day instead.
		/// </summary>
		public void Set_WaitMode()
		{
			m_UIMode = eGameEvent_Zoltar_UIMode.Wait;
			
			// All Window base
			m_Wait.SetActive(true);
			if (m_Wait.GetComponent<TweenAlpha>())
			{
				m_Wait.GetComponent<TweenAlpha>().ResetToBeginning();
				m_Wait.GetComponent<TweenAlpha>().enabled = true;
			}

			m_Wait_Immediately_Btn.SetActive(true);

			m_Wait_Cover_Widget.GetComponent<BoxCollider>().enabled = true;
			m_Wait_Immediately_Btn.GetComponent<BoxCollider>().enabled = true;

			// Each Obj
			GameLogicData_LoadSave gameLogicDataLoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			m_String.Length = 0;
			m_String.Append(string.Format("{0:n0} ", gameLogicDataLoadSave.Get_Zoltar_Travel_Count_Days()));

			if (gameLogicDataLoadSave.Get_Zoltar_Travel_Count_Days() > 1)
				m_keyString = UI_Common_String.Days;
			else
				m_keyString = UI_Common_String.Day;

			m_String.Append(m_keyString);

			m_Wait_LeftTimeValue_Label.GetComponent<UILabel>().text = m_String.ToString();

			m_String.Length = 0;
			m_String.Append(string.Format("{0:n0}", m_Call_Zoltar_Diamond_Value));
			m_Wait_DiamondValue_Label.GetComponent<UILabel>().text = m_String.ToString();
			
		}
		
		/// <summary>
		/// Builds the main offer. The localized wish text is wrapped in quotes and an NGUI color
		/// tag and followed by its category string. The cost gets a $ suffix for Money. The base
		/// chance is shown with one decimal, or the ticket string once a ticket is chosen.
		/// </summary>
		public void Set_Q1Mode()
		{
			m_UIMode = eGameEvent_Zoltar_UIMode.Q1;
			
			// All Window base
			m_Q1.SetActive(true);
			if (m_Q1.GetComponent<TweenAlpha>())
			{
				m_Q1.GetComponent<TweenAlpha>().ResetToBeginning();
				m_Q1.GetComponent<TweenAlpha>().enabled = true;
			}

			m_Q1_Money.SetActive(true);
			
			m_Q1_Ticket.SetActive(false);
			
			
			m_String.Length = 0;
			m_String.Append("[ffff00]\"");
			GetComponent<Custom_UILocalize>().key = m_Zoltar_Wish_StringKey;
			GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_keyString);
			m_String.Append(m_keyString);
			m_String.Append("\"[-] ");
			
			switch (m_WishType)
			{
				case eGameZoltarWishType.MarketAdvance:
					m_keyString = UI_Common_String.Market;
					m_String.Append(m_keyString);
					break;
				
				case eGameZoltarWishType.Product:
					m_keyString = UI_Common_String.Product;
					m_String.Append(m_keyString);
					break;
				
				case eGameZoltarWishType.CEOItem:
					m_keyString = UI_Common_String.ItemItem;
					m_String.Append(m_keyString);
					break;
				
				case eGameZoltarWishType.Species:
					m_keyString = UI_Common_String.Species_Item;
					m_String.Append(m_keyString);
					break;
				
				case eGameZoltarWishType.Expert:
					m_keyString = UI_Common_String.Expert;
					m_String.Append(m_keyString);
					break;
			}
			
			GameLogicData_LoadSave gameLogicDataLoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			// The tutorial help object is shown only while GameLogicData_LoadSave reports tutorial
			// status.
			if(gameLogicDataLoadSave.IsTutorialStatus())
				m_Q1_Tutorial_Help.SetActive(true);
			else
				m_Q1_Tutorial_Help.SetActive(false);

			m_Q1_Money_Wish_Value_Label.GetComponent<UILabel>().text = m_String.ToString();
			
			GameCommonStruct.SetSprite_COSTTYPE(m_Zoltar_CostType, ref m_Q1_Money_CostType_Sprite);
			
			m_String.Length = 0;
			m_String.Append("[ff0000]");
			switch (m_Zoltar_CostType)
			{
				case eGameCostType.Money:
					m_String.Append(string.Format("{0:n0} $", m_Zoltar_CostValue));
					break;
				
				case eGameCostType.Research:
					m_String.Append(string.Format("{0:n0}", m_Zoltar_CostValue));
					break;
				
				case eGameCostType.Diamond:
					m_String.Append(string.Format("{0:n0}", m_Zoltar_CostValue));
					break;
			}
			m_String.Append("[-]");

			// For Species wishes with m_vS_ExpertItems_Value[10] at least 1, a star string from
			// Get_SpecialSkill_Star is appended, matching the half refund in OnClick_Q1_Yes.
			if(m_WishType == eGameZoltarWishType.Species)
			{
				if(gameLogicDataLoadSave.m_vS_ExpertItems_Value[10] >= 1)
				{
					GameCommonStruct.Get_SpecialSkill_Star(10, ref m_keyString);
					m_String.Append(m_keyString);
				}
			}

			m_Q1_Money_CostValue_Label.GetComponent<UILabel>().text = m_String.ToString();
			
			m_String.Length = 0;
			if (m_Call_Zoltar_by_Ticket)
			{
				m_keyString = UI_Common_String.Ticket_Zoltar;
				m_String.Append(m_keyString);
			}
			else
			{
				m_String.Append("[ff0000]");
				m_String.Append(string.Format("{0:F1}%", m_Zoltar_Probability));
				m_String.Append("[-]");
			}
			m_Q1_Money_Probability_Label.GetComponent<UILabel>().text = m_String.ToString();
			
			// The ticket option appears only when no ticket is chosen yet, at least one ticket is
			// owned, the base chance is below 98, and no tutorial is running. The tutorial also
			// hides the No button, so the offer must be accepted.
			m_Q1_Money_UseTickMode.SetActive(false);
			
			if (m_Call_Zoltar_by_Ticket == false && gameLogicDataLoadSave.m_S_Ticket_Zoltar > 0)
			{
				// Supplement mode
				m_Q1_Money_UseTickMode.SetActive(true);
			}
				
			if (m_Zoltar_Probability >= 98.0f)
			{
				m_Q1_Money_UseTickMode.SetActive(false);
			}

			// Special Case
			if (gameLogicDataLoadSave.IsTutorialStatus())
			{
				m_Q1_Money_No.SetActive(false);
				m_Q1_Money_UseTickMode.SetActive(false);
			}
			else
			{
				m_Q1_Money_No.SetActive(true);
			}
		}

		/// <summary>
		/// Switches the Q1 panel to its ticket view without replaying the fade. The owned-count
		/// label is rewritten only when the count is above zero; otherwise it keeps its previous
		/// text.
		/// </summary>
		public void Set_Q1Mode_Ticket()
		{
			m_UIMode = eGameEvent_Zoltar_UIMode.Q1_Ticket;
			
			m_Q1.SetActive(true);
			
			m_Q1_Money.SetActive(false);

			m_Q1_Ticket.SetActive(true);
			
			GameLogicData_LoadSave gameLogicDataLoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			if ( gameLogicDataLoadSave.m_S_Ticket_Zoltar > 0)
			{
				m_String.Length = 0;
				m_String.Append("[ff0000]");
				m_String.Append(string.Format("x {0}", gameLogicDataLoadSave.m_S_Ticket_Zoltar));
				m_String.Append("[-]");
				m_Q1_Ticket_TicketOwnValue_Label.GetComponent<UILabel>().text = m_String.ToString();
			}
		}

		/// <summary>
		/// Builds the side-bet panel. It restores both bet buttons and fills each bet's localized
		/// text, cost sprite, price and optional star. Then it repeats the wish and main cost and
		/// shows the current chance. All prices are the values rolled in Setup_Zoltar.
		/// </summary>
		public void Set_Q2Mode()
		{
			m_UIMode = eGameEvent_Zoltar_UIMode.Q2;
			
			// All Window base
			if (m_Q2.GetComponent<TweenAlpha>())
			{
				m_Q2.GetComponent<TweenAlpha>().ResetToBeginning();
				m_Q2.GetComponent<TweenAlpha>().enabled = true;
			}
			// The panel's fade is rewound just before SetActive, so it plays from the start on
			// every entry to Q2.
			m_Q2.SetActive(true);

			m_Q2_Add1_Batting_Btn.SetActive(true);
			m_Q2_Add1_Success_Btn.SetActive(false);
			m_Q2_Add1_Failed_Btn.SetActive(false);

			m_Q2_Add2_Batting_Btn.SetActive(true);
			m_Q2_Add2_Success_Btn.SetActive(false);
			m_Q2_Add2_Failed_Btn.SetActive(false);
			
			GameLogicData_LoadSave gameLogicDataLoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			
			m_String.Length = 0;
			GetComponent<Custom_UILocalize>().key = "Event_Zoltar_Add_Betting_01";
			GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_keyString);
			m_String.Append(m_keyString);
			m_Q2_Add1_Text.GetComponent<UILabel>().text = m_String.ToString();
			
			GameCommonStruct.SetSprite_COSTTYPE(m_Add1_CostType, ref m_Q2_Add1_CostType_Sprite);
			
			m_String.Length = 0;
			switch (m_Add1_CostType)
			{
				case eGameCostType.Money:
					m_String.Append(string.Format("{0:n0} $", m_Add1_CostValue));
					break;

				case eGameCostType.Research:
					m_String.Append(string.Format("{0:n0}", m_Add1_CostValue));
					break;

				case eGameCostType.Diamond:
					m_String.Append(string.Format("{0:n0}", m_Add1_CostValue));
					break;
			}

			if (gameLogicDataLoadSave.m_vS_ExpertItems_Value[7] >= 1)
			{
				GameCommonStruct.Get_SpecialSkill_Star(7, ref m_keyString);
				m_String.Append(m_keyString);
			}

			m_Q2_Add1_CostValue_Label.GetComponent<UILabel>().text = m_String.ToString();

			gameLogicDataLoadSave.SET_CostButtonColor(m_Add1_CostType, m_Add1_CostValue, ref m_Q2_Add1_Batting_Btn);


			//---------------------------------
			m_String.Length = 0;
			GetComponent<Custom_UILocalize>().key = "Event_Zoltar_Add_Betting_02";
			GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_keyString);
			m_String.Append(m_keyString);
			m_Q2_Add2_Text.GetComponent<UILabel>().text = m_String.ToString();

			GameCommonStruct.SetSprite_COSTTYPE(m_Add2_CostType, ref m_Q2_Add2_CostType_Sprite);

			m_String.Length = 0;
			switch (m_Add2_CostType)
			{
				case eGameCostType.Money:
					m_String.Append(string.Format("{0:n0} $", m_Add2_CostValue));
					break;

				case eGameCostType.Research:
					m_String.Append(string.Format("{0:n0}", m_Add2_CostValue));
					break;

				case eGameCostType.Diamond:
					m_String.Append(string.Format("{0:n0}", m_Add2_CostValue));
					break;
			}

			if (gameLogicDataLoadSave.m_vS_ExpertItems_Value[7] >= 1)
			{
				GameCommonStruct.Get_SpecialSkill_Star(7, ref m_keyString);
				m_String.Append(m_keyString);
			}

			m_Q2_Add2_CostValue_Label.GetComponent<UILabel>().text = m_String.ToString();

			gameLogicDataLoadSave.SET_CostButtonColor(m_Add2_CostType, m_Add2_CostValue, ref m_Q2_Add2_Batting_Btn);

			//--------------------------------
			m_String.Length = 0;
			m_String.Append("[ffff00]\"");
			GetComponent<Custom_UILocalize>().key = m_Zoltar_Wish_StringKey;
			GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_keyString);
			m_String.Append(m_keyString);
			m_String.Append("\"[-] ");

			switch (m_WishType)
			{
				case eGameZoltarWishType.MarketAdvance:
					m_keyString = UI_Common_String.Market;
					m_String.Append(m_keyString);
					break;
				
				case eGameZoltarWishType.Product:
					m_keyString = UI_Common_String.Product;
					m_String.Append(m_keyString);
					break;
				
				case eGameZoltarWishType.CEOItem:
					m_keyString = UI_Common_String.ItemItem;
					m_String.Append(m_keyString);
					break;
				
				case eGameZoltarWishType.Species:
					m_keyString = UI_Common_String.Species_Item;
					m_String.Append(m_keyString);
					break;
				
				case eGameZoltarWishType.Expert:
					m_keyString = UI_Common_String.Expert;
					m_String.Append(m_keyString);
					break;
			}
			
			m_Q2_Wish_Label.GetComponent<UILabel>().text = m_String.ToString();
			
			//-------------------
			GameCommonStruct.SetSprite_COSTTYPE(m_Zoltar_CostType, ref m_Q2_Money_CostType_Sprite);
			
			m_String.Length = 0;
			m_String.Append("[ff0000]");
			switch (m_Zoltar_CostType)
			{
				case eGameCostType.Money:
					m_String.Append(string.Format("{0:n0} $", m_Zoltar_CostValue));
					break;
				
				case eGameCostType.Research:
					m_String.Append(string.Format("{0:n0}", m_Zoltar_CostValue));
					break;
				
				case eGameCostType.Diamond:
					m_String.Append(string.Format("{0:n0}", m_Zoltar_CostValue));
					break;
			}
			m_String.Append("[-]");


			if (m_WishType == eGameZoltarWishType.Species)
			{
				if (gameLogicDataLoadSave.m_vS_ExpertItems_Value[10] >= 1)
				{
					GameCommonStruct.Get_SpecialSkill_Star(10, ref m_keyString);
					m_String.Append(m_keyString);
				}
			}

			m_Q2_Money_CostValue_Label.GetComponent<UILabel>().text = m_String.ToString();
			
			Refresh_Q2_Probability_Label();
			
			//-----------
			if (gameLogicDataLoadSave.m_vS_ExpertItems_Value[7] >= 1)
			{
				// The note sprite and label appear only when m_vS_ExpertItems_Value[7] is at least
				// 1, the same test that gives bet refunds and the star on bet prices.
				m_Q2_YouHaveZolar_Sprite.SetActive(true);
				m_Q2_YouHaveZolar_Label.SetActive(true);
			}
			else
			{
				m_Q2_YouHaveZolar_Sprite.SetActive(false);
				m_Q2_YouHaveZolar_Label.SetActive(false);
			}
		}

		/// <summary>
		/// Only sets the mode and plays the judgment sound. Update counts m_Exec_Timer up past
		/// m_Exec_Timer_Set and then switches to Result.
		/// </summary>
		public void SetExecuteMode()
		{
			m_UIMode = eGameEvent_Zoltar_UIMode.Execute;
			
			// Sound
			m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Zoltar_Judgment);
		}
		
		
		/// <summary>
		/// Rolls and applies the final outcome. It reads the side-bet flags and Arg2 values, so it
		/// must run after any bets, and it saves through GameLogicData after granting the prize.
		/// </summary>
		public void Set_ResultMode()
		{
			// All Window base
			if (m_Result.GetComponent<TweenAlpha>())
			{
				m_Result.GetComponent<TweenAlpha>().ResetToBeginning();
				m_Result.GetComponent<TweenAlpha>().enabled = true;
			}
			m_Result.SetActive(true);

			GameLogicData_LoadSave gameLogicDataLoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

			float Final_Probability = 0.0f;
			// Without a ticket, the chance is the base plus each won bonus, replaced by 100 when
			// base × failed count exceeds 150, then plus 5 per past failure and plus 10 at rank 2
			// or below. For example, base 40 with 2 failures at rank 1 gives 40 + 10 + 10 = 60,
			// and base 60 with 3 failures gives 100 + 15 = 115.
			if (m_Call_Zoltar_by_Ticket == false)
			{
				Final_Probability = m_Zoltar_Probability;

				if (m_Add1_Batting_Success_Result)
					Final_Probability += gameLogicDataLoadSave.m_Zoltar_Add_Batting_1_Arg2;

				if (m_Add2_Batting_Success_Result)
					Final_Probability += gameLogicDataLoadSave.m_Zoltar_Add_Batting_2_Arg2;

				if (m_Zoltar_Probability * m_Zoltar_Failed_Cnt > 150)
					Final_Probability = 100.0f;

				Final_Probability += (5.0f * m_Zoltar_Failed_Cnt);

				if(gameLogicDataLoadSave.m_S_Rank <= 2)
					Final_Probability += 10.0f;
			}
			else
			{
				// With a ticket the chance is fixed at 98 and still faces the roll below, which
				// can reach 99.99.
				Final_Probability = 98.0f;
			}
			
			bool Success = false;

			// Success comes when the chance exceeds 99.99, or when it is at least a roll from 0.01
			// to 99.99. A chance of 60 succeeds whenever the roll is 60 or less.
			if (Final_Probability > 99.99f)
				Success = true;
			
			if (Final_Probability >= UnityEngine.Random.Range(0.01f, 99.99f))
				Success = true;
			
			// A success while m_WishValue is still -1 returns here, before the labels, prize, save
			// and animation.
			if(Success && (m_WishValue == -1))
			{
				return;
			}

			
			m_Result_Success_Label.SetActive(Success);
			m_Result_Failed_Label.SetActive(!Success);
			
			// Apply Result Gain
			eGamePrizeType eValueReward = eGamePrizeType.None;
			// Picks the success or fail prize type for each wish type. An unmatched type leaves
			// None, which is still passed on with the wish value.
			switch (m_WishType)
			{
				case eGameZoltarWishType.MarketAdvance:
					if (Success)
						eValueReward = eGamePrizeType.GET_Market;
					else
						eValueReward = eGamePrizeType.GET_Market_Fail;
					break;
				
				case eGameZoltarWishType.Product:
					if (Success)
						eValueReward = eGamePrizeType.GET_Product;
					else
						eValueReward = eGamePrizeType.GET_Product_Fail;
					break;
				
				case eGameZoltarWishType.CEOItem:
					if (Success)
						eValueReward = eGamePrizeType.GET_CEOItem;
					else
						eValueReward = eGamePrizeType.GET_CEOItem_Fail;
					break;
				
				case eGameZoltarWishType.Species:
					if (Success)
						eValueReward = eGamePrizeType.GET_Species;
					else
						eValueReward = eGamePrizeType.GET_Species_Fail;
					break;

				case eGameZoltarWishType.Expert:
					if (Success)
						eValueReward = eGamePrizeType.GET_Expert;
					else
						eValueReward = eGamePrizeType.GET_Expert_Fail;
					break;
			}
			m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_To_GameLogic(eGameCostType.None, 0, eValueReward, m_WishValue);
			m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile(false);

			// Save Result
			m_GAMELOGIC.GetComponent<GameOnOffManager>().Set_EventWorld_Zoltar_Result(Success, m_WishValue);

			// The outcome has just been recorded on GameOnOffManager for the event world. Success
			// then plays the success animation and sound; failure only resets the event world's
			// animation.
			if (Success)
			{
				// Cool Tart Anim
				m_EVENTWORLD.GetComponent<EventWorldManager>().Do_Zoltar_Success();
				// Sound
				m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Zoltar_Success);
			}
			else
			{
				// Sad Tart Anim
				m_EVENTWORLD.GetComponent<EventWorldManager>().Do_Zoltar_Init();
			}
			
			// fail - nothing
		}

		#endregion
		/// <summary>
		/// Writes the base chance with one decimal, then " + " and each won bonus with two
		/// decimals, for example "30.0% + 12.35%", so the parts are shown rather than their sum.
		/// </summary>
		private void Refresh_Q2_Probability_Label()
		{
			GameLogicData_LoadSave gameLogicDataLoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

			m_String.Length = 0;
			m_String.Append("[ff0000]");
			m_String.Append(string.Format("{0:F1}%", m_Zoltar_Probability));
			if (m_Add1_Batting_Success_Result)
			{
				m_String.Append(" + ");
				m_String.Append(string.Format("{0:F2}%", gameLogicDataLoadSave.m_Zoltar_Add_Batting_1_Arg2));
			}

			if (m_Add2_Batting_Success_Result)
			{
				m_String.Append(" + ");
				m_String.Append(string.Format("{0:F2}%", gameLogicDataLoadSave.m_Zoltar_Add_Batting_2_Arg2));
			}
			m_String.Append("[-]");
			m_Q2_Money_Probability_Label.GetComponent<UILabel>().text = m_String.ToString();
		}

		#region ----- Unity Messages -----
		// Use this for initialization
		private void Start()
		{
		}
		
		// Update is called once per frame
		private void Update()
		{
			// Wait mode needs no per-frame work; it is left through its buttons or Escape.
			if (m_UIMode == eGameEvent_Zoltar_UIMode.Wait)
			{
			}
			else if (m_UIMode == eGameEvent_Zoltar_UIMode.Execute)
			{
				// The timer is zeroed only by ResetValue in Setup_Zoltar, not by ChangeMode.
				m_Exec_Timer += Time.deltaTime;
				if (m_Exec_Timer > m_Exec_Timer_Set)
				{
					// 실행 시간이 다되면 결과보여주기
					ChangeMode(eGameEvent_Zoltar_UIMode.Result);
				}
			}
			else if (m_UIMode == eGameEvent_Zoltar_UIMode.Result)
			{
				m_Result_Timer += Time.deltaTime;
				
				// After a one-second guard, a new touch or a left mouse press anywhere closes the
				// event. Because && binds before ||, a mouse press alone is enough.
				if( m_Result_Timer > 1.0f)
				{
					if (Input.touchCount >= 1 && Input.GetTouch(0).phase== TouchPhase.Began || Input.GetMouseButtonDown(0))
					{
						ChangeMode(eGameEvent_Zoltar_UIMode.End);
					}
				}
			}

			#region ----- Key & Touch 공통 -----

			// Escape counts as a back key on Android and in the Windows editor only. Back ends the
			// event from Wait, Q1 and Result, returns from the ticket view to Q1, and does nothing
			// in Q2 and Execute.
			bool KeyMenu = false;
			if (Application.platform == RuntimePlatform.Android && Input.GetKeyDown (KeyCode.Escape))
			{
				KeyMenu = true;
			}
			if (Application.platform == RuntimePlatform.WindowsEditor && Input.GetKeyDown (KeyCode.Escape))
			{
				KeyMenu = true;
			}
			
			if (KeyMenu == true)
			{
				switch (m_UIMode)
				{
					case eGameEvent_Zoltar_UIMode.Wait:
					case eGameEvent_Zoltar_UIMode.Q1:
					case eGameEvent_Zoltar_UIMode.Result:
						ChangeMode(eGameEvent_Zoltar_UIMode.End);
						break;

					case eGameEvent_Zoltar_UIMode.Q1_Ticket:
						ChangeMode(eGameEvent_Zoltar_UIMode.Q1);
						break;
				}
			}
		
			#endregion
		}
		#endregion
	}
}
