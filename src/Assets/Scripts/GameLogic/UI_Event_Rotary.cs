/*
 * Runs a paid prize-wheel event. Setup_Rotary derives a cost from the player's rank, rolls a prize
 * into each of eight slots and shows them. ChangeMode steps through the run. Start shows the
 * question. Paying with Yes starts the spin through EventWorldManager. That manager's callbacks
 * open the shot and later report where the arrow stopped. A tap in Update fires the shot, and
 * after the result a tap moves to End, which pays the landed prize and saves. The slot arrays and
 * the m_Dest fields carry data from setup to payout.
 */
using System;
using UnityEngine;
using System.Text;

namespace GameLogic
{
	public class UI_Event_Rotary : MonoBehaviour
	{
		/// <summary>
		/// Holds GameLogicData_LoadSave, GameOnOffManager and GameLogicData, each fetched with
		/// GetComponent when needed. m_EVENTWORLD holds the EventWorldManager that spins and shoots
		/// the wheel.
		/// </summary>
		public GameObject m_GAMELOGIC;
		public GameObject m_EVENTWORLD;

		public GameObject m_CaptionBar_Label;
		public GameObject m_Parody_Label;
		public GameObject m_GamePrize_Label;
		public GameObject m_GameDesc_Label;
		public GameObject m_Tab_The_Screen_Label;
		
		public GameObject m_SpendMoneyType_Sprite;
		public GameObject m_SpendMoneyValue_Label;

		/// <summary>
		/// Slot n of m_PrizeTypes and m_PrizeValues is shown by the objects numbered n+1. It is
		/// also the wheel sector that Notify_OnRotary_RotateStop picks.
		/// </summary>
		public GameObject m_Prize_BG_1;
		public GameObject m_Prize_BG_2;
		public GameObject m_Prize_BG_3;
		public GameObject m_Prize_BG_4;
		public GameObject m_Prize_BG_5;
		public GameObject m_Prize_BG_6;
		public GameObject m_Prize_BG_7;
		public GameObject m_Prize_BG_8;

		public GameObject m_Prize_TypeSprite_1;
		public GameObject m_Prize_TypeSprite_2;
		public GameObject m_Prize_TypeSprite_3;
		public GameObject m_Prize_TypeSprite_4;
		public GameObject m_Prize_TypeSprite_5;
		public GameObject m_Prize_TypeSprite_6;
		public GameObject m_Prize_TypeSprite_7;
		public GameObject m_Prize_TypeSprite_8;

		public GameObject m_Prize_ValueLabel_1;
		public GameObject m_Prize_ValueLabel_2;
		public GameObject m_Prize_ValueLabel_3;
		public GameObject m_Prize_ValueLabel_4;
		public GameObject m_Prize_ValueLabel_5;
		public GameObject m_Prize_ValueLabel_6;
		public GameObject m_Prize_ValueLabel_7;
		public GameObject m_Prize_ValueLabel_8;

		public GameObject m_Tab_The_Screen;
		public GameObject m_Question;
		public GameObject m_YesBtn;
		public GameObject m_NoBtn;
		public GameObject m_Result_Tab_The_Screen;

		string m_str;
		public GameObject m_Rotary_UI_Root;
		/// <summary>
		/// Current step of the run. Only ChangeMode writes it, and Update reads it to decide which
		/// taps and back presses count.
		/// </summary>
		eGameEvent_Rotary_UIMode m_Rotary_UIMode;
		StringBuilder m_sb = new StringBuilder();

		/// <summary>
		/// Set on the first setup to the first Calculate_Total entry and kept for later runs. Its
		/// Profit raises the research prize floor.
		/// </summary>
		GameConstData_Calculate_Total m_Cost;

		/// <summary>
		/// Per-run state. Setup_Rotary fills the cost and the eight slots. The stop notification
		/// copies the landed slot into m_DestPrizeType and m_DestPrizeValue, and End mode pays that
		/// out.
		/// </summary>
		eGameCostType m_DestSpendMoneyType = eGameCostType.None;
		long m_DestSpendMoneyValue = 0;
		eGamePrizeType[] m_PrizeTypes = new eGamePrizeType[8];
		long[] m_PrizeValues = new long[8];
		eGamePrizeType m_DestPrizeType = eGamePrizeType.None;
		long m_DestPrizeValue = 0;

		Color m_Color_RotaryRoot_Bg_First = new Color(1.0f, 1.0f, 1.0f, 1.0f);
		Color m_Color_RotaryRoot_Bg_Faded = new Color(1.0f, 1.0f, 1.0f, 0.5f);
		/// <summary>
		/// Plain slot color, captured in Start and reapplied to all eight slots in Start mode.
		/// Until Start runs it is default(Color).
		/// </summary>
		Color m_Colot_Prize_Bg_First;


		//==========================================================================================
		void OnDisable()
		{
			GameCommonStruct.Manage_Memory();
		}


		//==========================================================================================
		//==========================================================================================
		//==========================================================================================
		//==========================================================================================
		public void Set_SpendMoney(eGameCostType Cost, long SpendMoney)
		{
			GameCommonStruct.SetSprite_COSTTYPE(Cost, ref m_SpendMoneyType_Sprite);

			m_sb.Length = 0;
			m_sb.Append("[ff0000]");
			m_sb.Append(string.Format("{0:n0}", SpendMoney));
			m_sb.Append("[-]");
			m_SpendMoneyValue_Label.GetComponent<UILabel>().text = m_sb.ToString();
		}

		/// <summary>
		/// No is a 0-based slot index from 0 to 7; any other value leaves Sprite and Label null.
		/// Each prize type gets its own color and format. For example, Money 5000 becomes "5,000 $"
		/// in green and one ticket becomes "x 1".
		/// </summary>
		public void Set_Prize(int No, eGamePrizeType Type, long Value)
		{
			GameObject Sprite = null;
			GameObject Label = null;

			switch (No) {
				case 0 : Sprite = m_Prize_TypeSprite_1;		Label = m_Prize_ValueLabel_1;		break;
				case 1 : Sprite = m_Prize_TypeSprite_2;		Label = m_Prize_ValueLabel_2;		break;
				case 2 : Sprite = m_Prize_TypeSprite_3;		Label = m_Prize_ValueLabel_3;		break;
				case 3 : Sprite = m_Prize_TypeSprite_4;		Label = m_Prize_ValueLabel_4;		break;
				case 4 : Sprite = m_Prize_TypeSprite_5;		Label = m_Prize_ValueLabel_5;		break;
				case 5 : Sprite = m_Prize_TypeSprite_6;		Label = m_Prize_ValueLabel_6;		break;
				case 6 : Sprite = m_Prize_TypeSprite_7;		Label = m_Prize_ValueLabel_7;		break;
				case 7 : Sprite = m_Prize_TypeSprite_8;		Label = m_Prize_ValueLabel_8;		break;
			}

			GameCommonStruct.SetSprite_PRIZETYPE(Type, ref Sprite);

			switch (Type) {
				case eGamePrizeType.TICKET_zoltar :
					m_sb.Length = 0;
					m_sb.Append("[ffff00]");
					m_sb.Append(string.Format("x {0:n0}", Value));
					m_sb.Append("[-]");
					Label.GetComponent<UILabel>().text = m_sb.ToString();
					break;

				case eGamePrizeType.Money:
					m_sb.Length = 0;
					m_sb.Append("[00ff00]");
					m_sb.Append(string.Format("{0:n0} $", Value));
					m_sb.Append("[-]");
					Label.GetComponent<UILabel>().text = m_sb.ToString();
					break;

				case eGamePrizeType.Research :
					m_sb.Length = 0;
					m_sb.Append("[ff00ff]");
					m_sb.Append(string.Format("{0:n0}", Value));
					m_sb.Append("[-]");
					Label.GetComponent<UILabel>().text = m_sb.ToString();
					break;

				case eGamePrizeType.Diamond :
					m_sb.Length = 0;
					// Diamond values of zero and above show in cyan. Negative ones show in red
					// with a (X_X) mark.
					if(0 <= Value)
					{
						m_sb.Append("[00ffff]");
						m_sb.Append(string.Format("{0:n0}", Value));
						m_sb.Append("[-]");
					}
					else
					{
						m_sb.Append("[ff0000]");
						m_sb.Append(string.Format("{0:n0} (X_X)", Value));
						m_sb.Append("[-]");
					}
					Label.GetComponent<UILabel>().text = m_sb.ToString();
					break;

				case eGamePrizeType.TICKET_net_income_up :
					m_sb.Length = 0;
					m_sb.Append("[ffff00]");
					m_sb.Append(string.Format("+{0:n0}", Value));
					m_sb.Append("[-]");
					Label.GetComponent<UILabel>().text = m_sb.ToString();
					break;

				case eGamePrizeType.TICKET_market_advance_cost_free :
					m_sb.Length = 0;
					m_sb.Append("[ffff00]");
					m_sb.Append(string.Format("x {0:n0}", Value));
					m_sb.Append("[-]");
					Label.GetComponent<UILabel>().text = m_sb.ToString();
					break;

				// None, No_Prize and any other type show a dash.
				default :
					Label.GetComponent<UILabel>().text = "-";
					break;
			}
		}

		//==========================================================================================
		//==========================================================================================
		//==========================================================================================
		//==========================================================================================
		public eGamePrizeType Get_Dest_PrizeType()
		{
			return m_DestPrizeType;
		}


		public long Get_Dest_PrizeValue()
		{
			return m_DestPrizeValue;
		}


		//==========================================================================================
		//==========================================================================================
		//==========================================================================================
		//==========================================================================================
		public void ResetData_Prize()
		{
			m_DestSpendMoneyType = eGameCostType.None;
			m_DestSpendMoneyValue = 0;

			for(int iCount = 0; 8 > iCount; iCount++) {
				m_PrizeTypes[iCount] = eGamePrizeType.None;
				m_PrizeValues[iCount] = 0;
			}

			m_DestPrizeType = eGamePrizeType.None;
			m_DestPrizeValue = 0;
		}


		//==========================================================================================
		public void Setup_Rotary(eGameLocalGameType MiniGame_MODE, uint MiniGame_Strength)
		{
			ChangeMode(eGameEvent_Rotary_UIMode.Start);

		// BGM
			m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_BGM(eGameBGMType.Rotary);
		// 리셋			
			ResetData_Prize();

			m_DestSpendMoneyType = eGameCostType.Money;

		//==========================================================================================
			float fDefaultChance = 5;
			float fDescBoard_21 = fDefaultChance * 2;

			long Profit1 = 0;
			long Profit2 = 0;
			long Diamond = 0;
		
			GameLogicData_LoadSave m_LoadSaveData = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

			int nRankIndex = ((int)m_LoadSaveData.m_S_Rank);
			// m_S_Rank is 1-based, so rank 1 reads list entry 0.
			GameConstData_Rank ConstRank = GameConstData.Instance.m_Const_lstRank[nRankIndex -1];

			m_DestSpendMoneyValue = ConstRank.ValueToSpend;


			//===========================================
			int Percentage = UnityEngine.Random.Range(0, 10);
			// Range(0, 10) with ints excludes 10, so the cost gains 0 to 9 steps of
			// ValueToSpend_Inc. For example, ValueToSpend 1000, Inc 100 and a roll of 3 give a
			// cost of 1300.
			switch(Percentage)
			{
				case 0  :	m_DestSpendMoneyValue += ConstRank.ValueToSpend_Inc * 0;	break;
				case 1  :	m_DestSpendMoneyValue += ConstRank.ValueToSpend_Inc * 1;	break;
				case 2  :	m_DestSpendMoneyValue += ConstRank.ValueToSpend_Inc * 2;	break;
				case 3  :	m_DestSpendMoneyValue += ConstRank.ValueToSpend_Inc * 3;	break;
				case 4  :	m_DestSpendMoneyValue += ConstRank.ValueToSpend_Inc * 4;	break;
				case 5  :	m_DestSpendMoneyValue += ConstRank.ValueToSpend_Inc * 5;	break;
				case 6  :	m_DestSpendMoneyValue += ConstRank.ValueToSpend_Inc * 6;	break;
				case 7  :	m_DestSpendMoneyValue += ConstRank.ValueToSpend_Inc * 7;	break;
				case 8  :	m_DestSpendMoneyValue += ConstRank.ValueToSpend_Inc * 8;	break;
				case 9  :	m_DestSpendMoneyValue += ConstRank.ValueToSpend_Inc * 9;	break;
			}

			// These replace the defaults set above, so the rank table decides the ticket chance
			// and the prize bases.
			fDefaultChance = ConstRank.fChance0;
			fDescBoard_21 = fDefaultChance * 2;
			Profit1 = ConstRank.BonusMin;
			Profit2 = ConstRank.ResearchMin;
			Diamond = ConstRank.DiamondLow;

		//==========================================================================================
			//현재 매출 
			if(m_Cost == null){
				m_Cost = GameConstData.Instance.m_Const_Calculate_Total[0];
			}

			//연구원 최소금액 설정
			{
				// The research floor is the larger of ResearchMin and Profit/1000. For example,
				// Profit 2,500,000 with ResearchMin 1000 gives 2500.
				long CurProfit = m_Cost.Profit / 1000;
				if(CurProfit > Profit2)
				{
					Profit2 = CurProfit;
				}
			}

			Set_SpendMoney(m_DestSpendMoneyType, m_DestSpendMoneyValue);


		//==========================================================================================
			// NO_PRIZE
			for(int iCount = 0; 2 > iCount; iCount++)
			{
				int iNoPrizeSlot = UnityEngine.Random.Range(0, 8);
				m_PrizeTypes[iNoPrizeSlot] = eGamePrizeType.No_Prize;
				m_PrizeValues[iNoPrizeSlot] = 0;
			}

			for(int iCount = 0; 8 > iCount; iCount++) 
			{
				if(eGamePrizeType.None != m_PrizeTypes[iCount]) {
					continue;
				}

				float fRandomPercent = 0.0f;
				long Each = 0;

				// The ticket chance per slot is fChance0 normally, double when the player holds 0
				// or fewer tickets, and 0 at 88 or more, so no ticket slot can appear then.
				float fDescBoard_21_Each = fDefaultChance;
				if(0 >= m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>().Get_Ticket_Zoltar()) {
					fDescBoard_21_Each = fDescBoard_21;
				}
				else if(88 <= m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>().Get_Ticket_Zoltar()) {
					fDescBoard_21_Each = 0;
				}

			//==============================
			//TICKET_zoltar
				fRandomPercent = UnityEngine.Random.Range(0.0f, 100.0f);			
				if(fRandomPercent < fDescBoard_21_Each) {
					m_PrizeTypes[iCount] = eGamePrizeType.TICKET_zoltar;
					// A ticket slot always holds exactly one and skips Get_SimpleValue below.
					Each = 1;
					m_PrizeValues[iCount] = Each;
 				}
			//==============================
			//TICKET_net_income_up
				else {
					fRandomPercent = UnityEngine.Random.Range(0.0f, 100.0f);	
					if(fRandomPercent < 5.0f) {
						m_PrizeTypes[iCount] = eGamePrizeType.TICKET_net_income_up;

						// The ticket amount is one of five fixed values, 30 to 180, picked evenly.
						switch(UnityEngine.Random.Range(0, 5))
						{
							case 0 : Each =  30;		break;
							case 1 : Each =  60;		break;
							case 2 : Each =  90;		break;
							case 3 : Each = 120;		break;
							case 4 : Each = 180;		break;
						}
					}
			//==============================
			//Diamond
					else if(fRandomPercent < 50.0f) {
						m_PrizeTypes[iCount] = eGamePrizeType.Diamond;

						// Each = 1 + a value in [Diamond/3, Diamond*k), with k from 2 to 9, and
						// then capped at 25. For example, DiamondLow 6 and k = 9 roll in [2, 54),
						// and anything above 25 drops to 25.
						switch(UnityEngine.Random.Range(0, 8))
						{
							case 0 : Each = 1;		Each += UnityEngine.Random.Range((int)(Diamond/3), (int)(Diamond)*2);		break;
							case 1 : Each = 1;		Each += UnityEngine.Random.Range((int)(Diamond/3), (int)(Diamond)*3);		break;
							case 2 : Each = 1;		Each += UnityEngine.Random.Range((int)(Diamond/3), (int)(Diamond)*4);		break;
							case 3 : Each = 1;		Each += UnityEngine.Random.Range((int)(Diamond/3), (int)(Diamond)*5);		break;

							case 4 : Each = 1;		Each += UnityEngine.Random.Range((int)(Diamond/3), (int)(Diamond)*6);		break;
							case 5 : Each = 1;		Each += UnityEngine.Random.Range((int)(Diamond/3), (int)(Diamond)*7);		break;
							case 6 : Each = 1;		Each += UnityEngine.Random.Range((int)(Diamond/3), (int)(Diamond)*8);		break;
							case 7 : Each = 1;		Each += UnityEngine.Random.Range((int)(Diamond/3), (int)(Diamond)*9);		break;
						}

						if(25 < Each) {
							Each = 25;
						}
					}

			//==============================
			//Research
					else if(fRandomPercent < 75.0f) {
						m_PrizeTypes[iCount] = eGamePrizeType.Research;

						// Each = 1 + a value in [2*Profit2, k*Profit2), with k picked evenly from
						// eight multipliers between 20 and 365. For example, Profit2 2500 and k =
						// 20 give 5001 to 50000.
						switch(UnityEngine.Random.Range(0, 8))
						{
							case 0 : Each = 1;		Each += UnityEngine.Random.Range((int)(Profit2*2), (int)(Profit2)*20);		break;
							case 1 : Each = 1;		Each += UnityEngine.Random.Range((int)(Profit2*2), (int)(Profit2)*30);		break;
							case 2 : Each = 1;		Each += UnityEngine.Random.Range((int)(Profit2*2), (int)(Profit2)*40);		break;
							case 3 : Each = 1;		Each += UnityEngine.Random.Range((int)(Profit2*2), (int)(Profit2)*50);		break;

							case 4 : Each = 1;		Each += UnityEngine.Random.Range((int)(Profit2*2), (int)(Profit2)*90);		break;
							case 5 : Each = 1;		Each += UnityEngine.Random.Range((int)(Profit2*2), (int)(Profit2)*100);	break;
							case 6 : Each = 1;		Each += UnityEngine.Random.Range((int)(Profit2*2), (int)(Profit2)*180);	break;
							case 7 : Each = 1;		Each += UnityEngine.Random.Range((int)(Profit2*2), (int)(Profit2)*365);	break;
						}
					}

			//==============================
			//Money
					else {
						m_PrizeTypes[iCount] = eGamePrizeType.Money;

						// The base is the best daily profit record. While that record is below
						// 1000, the money record is used instead.
						long MaxReord_Day = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>().m_S_MaxRecord_Profit_Per_Day;

						if(1000L > MaxReord_Day) {
							MaxReord_Day = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>().m_S_MaxRecord_Money;
						}

						long CurMoney = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>().Get_Money_UIValue();	

						// Four outcomes take 1, 5, 8 or 12 percent of the record, and six take
						// between 1 and 50 percent of current money. Dividing by 100 first drops
						// the remainder, so a base under 100 yields 0.
						switch(UnityEngine.Random.Range(0, 10))
						{
							case 0 : Each = MaxReord_Day / 100 * 1;		break;
							case 1 : Each = MaxReord_Day / 100 * 5;		break;
							case 2 : Each = MaxReord_Day / 100 * 8;		break;
							case 3 : Each = MaxReord_Day / 100 * 12;	break;

							case 4 : Each = CurMoney     / 100 * 10;	break;
							case 5 : Each = CurMoney     / 100 * 15;	break;
							case 6 : Each = CurMoney     / 100 * 20;	break;
							case 7 : Each = CurMoney     / 100 * 50;	break;

							case 8 : Each = CurMoney     / 100 * 08;	break;
							case 9 : Each = CurMoney     / 100 * 01;	break;
						}

						// A money prize is never below half the cost. For example, a cost of 1300
						// lifts anything under 650 to 650.
						if(m_DestSpendMoneyValue/2 > Each) {
							Each = m_DestSpendMoneyValue/2;
						}
					}

					// Every rolled value except a ticket from the first roll passes through
					// Get_SimpleValue before it is stored.
					Each = GameCommonStruct.Get_SimpleValue(Each);
					m_PrizeValues[iCount] = Each;
				}
			}
			
			// Display order matches array order, which the stop notification relies on when it
			// reads a slot by sector.
			for(int iCount = 0; 8 > iCount; iCount++) {
				Set_Prize(iCount, m_PrizeTypes[iCount], m_PrizeValues[iCount]);
			}






		}//public void Setup_Rotary(eGameLocalGameType MiniGame_MODE, uint MiniGame_Strength)



		//==========================================================================================
		public void OnClick_Yes(GameObject go)
		{
			GameLogicData_LoadSave m_LoadSaveData = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

			if(m_DestSpendMoneyValue > m_LoadSaveData.Get_Money_UIValue())
			{
				if(!m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
				{
					m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(
						eUIMessageBox_Y.OK, 
						eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney,
						true, 
						eGameCostType.None, 
						eGamePrizeType.None, 0L, 0L, 0.0f
					);
				}
				return;
			}

			m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Money(-m_DestSpendMoneyValue, eSpecialPayType.None);
			m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile(false);

			ChangeMode(eGameEvent_Rotary_UIMode.InGame_Begin);
		}


		//==========================================================================================
		public void OnClick_No(GameObject go)
		{
			ChangeMode(eGameEvent_Rotary_UIMode.End);
		}
		

		//==========================================================================================
		void ChangeMode(eGameEvent_Rotary_UIMode SceneMode)
		{
			m_Rotary_UIMode = SceneMode;

			switch(m_Rotary_UIMode)
			{
				case eGameEvent_Rotary_UIMode.Start :				
					m_Question.SetActive(true);
					m_Tab_The_Screen.SetActive(false);
					m_Result_Tab_The_Screen.SetActive(false);
					// Each slot's highlight tween is rewound and stopped, and its color is
					// restored, so a slot lit in the last run looks plain again.
					m_Prize_BG_1.GetComponent<TweenColor>().ResetToBeginning();	m_Prize_BG_1.GetComponent<TweenColor>().enabled = false;
					m_Prize_BG_2.GetComponent<TweenColor>().ResetToBeginning();	m_Prize_BG_2.GetComponent<TweenColor>().enabled = false;
					m_Prize_BG_3.GetComponent<TweenColor>().ResetToBeginning();	m_Prize_BG_3.GetComponent<TweenColor>().enabled = false;
					m_Prize_BG_4.GetComponent<TweenColor>().ResetToBeginning();	m_Prize_BG_4.GetComponent<TweenColor>().enabled = false;
					m_Prize_BG_5.GetComponent<TweenColor>().ResetToBeginning();	m_Prize_BG_5.GetComponent<TweenColor>().enabled = false;
					m_Prize_BG_6.GetComponent<TweenColor>().ResetToBeginning();	m_Prize_BG_6.GetComponent<TweenColor>().enabled = false;
					m_Prize_BG_7.GetComponent<TweenColor>().ResetToBeginning();	m_Prize_BG_7.GetComponent<TweenColor>().enabled = false;
					m_Prize_BG_8.GetComponent<TweenColor>().ResetToBeginning();	m_Prize_BG_8.GetComponent<TweenColor>().enabled = false;
					m_Prize_BG_1.GetComponent<UISprite>().color = m_Colot_Prize_Bg_First;
					m_Prize_BG_2.GetComponent<UISprite>().color = m_Colot_Prize_Bg_First;
					m_Prize_BG_3.GetComponent<UISprite>().color = m_Colot_Prize_Bg_First;
					m_Prize_BG_4.GetComponent<UISprite>().color = m_Colot_Prize_Bg_First;
					m_Prize_BG_5.GetComponent<UISprite>().color = m_Colot_Prize_Bg_First;
					m_Prize_BG_6.GetComponent<UISprite>().color = m_Colot_Prize_Bg_First;
					m_Prize_BG_7.GetComponent<UISprite>().color = m_Colot_Prize_Bg_First;
					m_Prize_BG_8.GetComponent<UISprite>().color = m_Colot_Prize_Bg_First;
					break;

				case eGameEvent_Rotary_UIMode.InGame_Begin :	
					// The root fades to half alpha while the wheel spins and returns to full alpha
					// after the shot.
					m_Rotary_UI_Root.GetComponent<UIWidget>().color = m_Color_RotaryRoot_Bg_Faded;
					m_Question.SetActive(false);
					m_EVENTWORLD.GetComponent<EventWorldManager>().Do_Rotary_Begin_Rotate();
					break;

				case eGameEvent_Rotary_UIMode.InGame_ShootReady :	
					m_Tab_The_Screen.SetActive(true);
					break;

				case eGameEvent_Rotary_UIMode.InGame_ShootAfter :	
					m_Tab_The_Screen.SetActive(false);
					m_Rotary_UI_Root.GetComponent<UIWidget>().color = m_Color_RotaryRoot_Bg_First;
					m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_BGM(eGameBGMType.None);
					break;

				case eGameEvent_Rotary_UIMode.Result :
					m_Result_Tab_The_Screen.SetActive(true);
				
					// A No_Prize slot or a negative value, which only the diamond display expects,
					// counts as a fail for the world effect and the sound.
					if((eGamePrizeType.No_Prize == m_DestPrizeType) || (0 > m_DestPrizeValue))
					{
						m_EVENTWORLD.GetComponent<EventWorldManager>().Set_Rotary_BadMode();
						m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Rotary_Fail);
					}
					else
					{
						m_EVENTWORLD.GetComponent<EventWorldManager>().Set_Rotary_GoodMode();
						m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Rotary_Success);
					}

					break;

				case eGameEvent_Rotary_UIMode.End :	
					m_Result_Tab_The_Screen.SetActive(false);
					m_EVENTWORLD.GetComponent<EventWorldManager>().End_Event();

					//eGamePrizeType.No_Prize 일수있음, 마이너스 있을수있음
					if(m_DestPrizeType != eGamePrizeType.No_Prize)
					{
						// Only a landed prize other than No_Prize restores the main music, pays
						// out and saves. After a No_Prize result, the music silenced at the shot
						// is not restored here.
						m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_BGM(eGameBGMType.GameMain);
						m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_To_GameLogic(eGameCostType.None, 0L, m_DestPrizeType, m_DestPrizeValue);

						m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile(false);
					}
					break;
			}
		}

		/// <summary>
		/// Called when the wheel reaches full speed. It opens the tap prompt so that Update accepts
		/// a shot.
		/// </summary>
		public void Notify_OnRotary_MaxRotateSpeed()
		{
			ChangeMode(eGameEvent_Rotary_UIMode.InGame_ShootReady);
		}

		/// <summary>
		/// Maps the arrow's final z angle to a slot by mirroring it as 360 minus the angle and
		/// splitting that into 45-degree sectors. For example, 100 gives 260, and 260/45 = 5.78
		/// truncates to index 5, the sixth slot. An angle of 0 gives 360/45 = 8, which % 8 wraps to
		/// 0.
		/// </summary>
		public void Notify_OnRotary_RotateStop(float fArrowZMinus)
		{
			fArrowZMinus = 360 - fArrowZMinus;
			int iIndex = (int)(fArrowZMinus / 45.0f) % 8;

			m_DestPrizeType = m_PrizeTypes[iIndex];
			m_DestPrizeValue = m_PrizeValues[iIndex];

			// Only the landed slot's highlight tween is restarted; Start mode stops it again on
			// the next run.
			switch(iIndex) 
			{
					case 0:	m_Prize_BG_1.GetComponent<TweenColor>().ResetToBeginning(); m_Prize_BG_1.GetComponent<TweenColor>().enabled = true;	break;
					case 1:	m_Prize_BG_2.GetComponent<TweenColor>().ResetToBeginning(); m_Prize_BG_2.GetComponent<TweenColor>().enabled = true;	break;
					case 2:	m_Prize_BG_3.GetComponent<TweenColor>().ResetToBeginning(); m_Prize_BG_3.GetComponent<TweenColor>().enabled = true;	break;
					case 3:	m_Prize_BG_4.GetComponent<TweenColor>().ResetToBeginning(); m_Prize_BG_4.GetComponent<TweenColor>().enabled = true;	break;
					case 4:	m_Prize_BG_5.GetComponent<TweenColor>().ResetToBeginning(); m_Prize_BG_5.GetComponent<TweenColor>().enabled = true;	break;
					case 5:	m_Prize_BG_6.GetComponent<TweenColor>().ResetToBeginning(); m_Prize_BG_6.GetComponent<TweenColor>().enabled = true;	break;
					case 6:	m_Prize_BG_7.GetComponent<TweenColor>().ResetToBeginning(); m_Prize_BG_7.GetComponent<TweenColor>().enabled = true;	break;
					case 7:	m_Prize_BG_8.GetComponent<TweenColor>().ResetToBeginning(); m_Prize_BG_8.GetComponent<TweenColor>().enabled = true;	break;
			}

			ChangeMode(eGameEvent_Rotary_UIMode.Result);
		}

		
		//==========================================================================================
		//==========================================================================================
		//==========================================================================================	
		//==========================================================================================
		// Use this for initialization
		void Start ()
		{
			// Takes the first slot's editor color as the plain color for all slots. Setup_Rotary
			// needs this to have run first.
			m_Colot_Prize_Bg_First = m_Prize_BG_1.GetComponent<UISprite>().color;
		}

		
		//==========================================================================================
		void Update ()
		{
		// 화살표....
			if(eGameEvent_Rotary_UIMode.InGame_ShootReady == m_Rotary_UIMode)
			{
				if(
					(1 <= Input.touchCount && TouchPhase.Began == Input.GetTouch(0).phase)
					|| Input.GetMouseButtonDown(0)
					)
				{
					m_EVENTWORLD.GetComponent<EventWorldManager>().Do_Rotary_Begin_Shoot();
					// Leaving ShootReady in the same frame stops later taps from shooting again.
					ChangeMode(eGameEvent_Rotary_UIMode.InGame_ShootAfter);
				}
			}
		// 리절트 화면
			else if(eGameEvent_Rotary_UIMode.Result == m_Rotary_UIMode)
			{
				if(
					(1 <= Input.touchCount && TouchPhase.Began == Input.GetTouch(0).phase)
					|| Input.GetMouseButtonDown(0)
					)
				{
					ChangeMode(eGameEvent_Rotary_UIMode.End);
				}
			}


			//Windows 에디터 Escape 키
			bool bBackButtonClick = false;
			if(Application.platform == RuntimePlatform.WindowsEditor){
				if(Input.GetKeyDown(KeyCode.Escape)) {
					bBackButtonClick = true;
				}
			}

			//Android  물리버튼
			if(Application.platform == RuntimePlatform.Android){
				if(Input.GetKeyDown(KeyCode.Escape)) {
					bBackButtonClick = true;
				}
			}

			if(bBackButtonClick)
			{
				// Back only leaves the event from Start, before any money is paid, and goes
				// through the same End step as No. Every later step ignores it.
				switch(m_Rotary_UIMode)
				{
					case eGameEvent_Rotary_UIMode.Start:
						ChangeMode(eGameEvent_Rotary_UIMode.End);
						break;
					case eGameEvent_Rotary_UIMode.InGame_Begin:
						break;
					case eGameEvent_Rotary_UIMode.InGame_ShootReady:
						break;
					case eGameEvent_Rotary_UIMode.InGame_ShootAfter:
						break;
					case eGameEvent_Rotary_UIMode.Result:
						break;
				}
			}
		}

		/// <summary>
		/// Steps of one run. None is the field's value before the first Setup_Rotary.
		/// </summary>
		enum eGameEvent_Rotary_UIMode
		{
			None = 0,
			Start = 1,
			InGame_Begin = 2,
			InGame_ShootReady = 3,
			InGame_ShootAfter = 4,
			Result = 5,
			End = 6,
		}
	}
}
