/*
 * Runs the game clock. Each unpaused frame adds capped frame time to an accumulator, and each time
 * the accumulator passes the hour length an hour counter (0..23) steps forward. Halfway through
 * each hour a pre-event fires once. Hour steps run the day results of the regions scheduled for
 * that hour, show profit labels on the HUD and run the hourly news check, and hour 0 first rolls
 * the date over. Pre-events run calculations, interest and saves on the first of the month, weekly
 * statistics, achievements, news, farm checks and tasks. OnGameInit must run before Update does
 * anything, and OnGameLoaded restores the hour from the save.
 */
using UnityEngine;

namespace GameLogic
{
	public class GameUpdater : MonoBehaviour
	{
		private const float c_Const_OneDay_OneSecond		= 0.5f;
		private const float c_Const_OneDayPreTime_OneSecond	= 0.25f;

		/// <summary>
		/// Real seconds gathered inside the current game hour. It is reduced by the hour length
		/// rather than reset, so leftover time carries into the next hour.
		/// </summary>
		private float m_f_TimeAcc = 0;
		/// <summary>
		/// Current game hour, 0..23, copied into m_S_Time24 on every step.
		/// </summary>
		private int m_n_TimeCnt = 0;
		/// <summary>
		/// Set once this hour's pre-event has fired and cleared at every hour step, so each hour
		/// gets exactly one pre-event.
		/// </summary>
		private bool m_b_FirstPreEvent = false;

		public GameObject m_GameWorld;
		private WorldSetup m_WorldSetup;
		private RegionDataSingleton m_RegionDataSingleton;

		private GameOnOffManager m_GameOnOffManager;
		private GameLogicData m_GameLogicData;
		private GameLogicData_LoadSave m_GameLogicData_LoadSave;
		private InGame_NewsManager m_InGame_NewsManager;
		private InGame_RankManager m_InGame_RankManager;
		private InGame_TaskManager m_InGame_TaskManager;
		private InGame_AchievementManager m_InGame_AchievementManager;
		private GameRankSystem m_GameRankSystem;

		public GameObject		m_SpotManager;
		private SpotManager		m_DirectlySpotManager;
		public GameObject		m_Panel_MainControl;
		private Panel_MainControl	m_DirectlyPanel_MainControl;

		private GameConstData_Calculate_Total m_GameConstData_Calc;

		private string	m_GivenPlus_Str;
		/// <summary>
		/// Real seconds per game hour: 0.5 in normal mode, so a game day lasts 12 seconds.
		/// </summary>
		private float m_TimeSpeed_OneDay	= 0.5f;
		/// <summary>
		/// Half the hour length. It is both the point where the pre-event fires and the cap on one
		/// frame's time.
		/// </summary>
		private float m_TimeSpeed_OneDayPre	= 0.25f;
		/// <summary>
		/// Speed multiplier used only to scale the shadow time, so the shadow covers one hour per
		/// hour in every mode.
		/// </summary>
		private byte m_OneDay_TimeSpeed		= 1;
		public Color m_Hud_Color_Plus = Color.green;
		public Color m_Hud_Color_Minus = Color.red;

		private float m_TempTime;

		void Awake()
		{
		}

		void Start()
		{
		}

		public void Set_TestTimeMode()
		{
			// At 8x speed an hour lasts 0.0625 s, the pre-event point is 0.03125 s and a day takes
			// 1.5 s.
			m_OneDay_TimeSpeed = 8;
			m_TimeSpeed_OneDay = 0.5f/8f;
			m_TimeSpeed_OneDayPre = m_TimeSpeed_OneDay / 2f;
		}

		public void Set_FastTimeMode()
		{
			m_OneDay_TimeSpeed = 2;
			m_TimeSpeed_OneDay = 0.5f/2f;
			m_TimeSpeed_OneDayPre = m_TimeSpeed_OneDay / 2f;
		}

		public void Set_NormalTimeMode()
		{
			m_OneDay_TimeSpeed = 1;
			m_TimeSpeed_OneDay = 0.5f/1f;
			m_TimeSpeed_OneDayPre = m_TimeSpeed_OneDay / 2f;
		}

		void Update()
		{
			if (null == m_GameOnOffManager) return;

			/// PAUSE !!!!!!!!
			if (m_GameOnOffManager.IsTimeStopMode())
			{
				return;
			}

			m_TempTime = Time.deltaTime;
			// Capping frame time at half an hour means one frame can add at most one hour, so no
			// hour is skipped. Example: a 2 s hitch at normal speed adds only 0.25 s.
			if (m_TempTime > m_TimeSpeed_OneDayPre)
				m_TempTime = m_TimeSpeed_OneDayPre;

			m_f_TimeAcc += m_TempTime;
			
			float shadowMove = 2f;

			// The shadow time is the hour plus its fraction. At normal speed, an accumulator of
			// 0.25 gives 0.25*1*2 = 0.5, so hour 8 sends 8.5. At 2x speed the accumulator tops at
			// 0.25 and 0.25*2*2 = 1, so the fraction runs 0..1 in each mode.
			m_WorldSetup.SetShadowTime((m_f_TimeAcc*m_OneDay_TimeSpeed*shadowMove) + m_n_TimeCnt);
			if (m_f_TimeAcc > m_TimeSpeed_OneDay)
			{
				m_f_TimeAcc -= m_TimeSpeed_OneDay;
				m_b_FirstPreEvent = false;

				m_n_TimeCnt++;
				// The wrap to 0 calls SetNextDay before Update_TimeEvent, so the hour-0 events
				// already see the new date.
				if (m_n_TimeCnt >= 24) m_n_TimeCnt = 0;
				m_GameLogicData_LoadSave.m_S_Time24 = m_n_TimeCnt;
				m_GameLogicData_LoadSave.m_S_TurnCnt_Acc++;

				if (0 == m_n_TimeCnt)
				{
					SetNextDay();
				}

				Update_TimeEvent();
			}

			// The hour step above leaves the accumulator at or below 0.25 of an hour (at most 0.5
			// + 0.25 - 0.5), so the pre-event cannot fire in the same frame as a step. The
			// pre-event for hour N therefore runs in the second half of hour N.
			if (!m_b_FirstPreEvent && (m_TimeSpeed_OneDayPre < m_f_TimeAcc))
			{
				m_b_FirstPreEvent = true;
				Update_TimeEvent_Pre();
			}
		}

		/// <summary>
		/// The order of steps is: advance the date, check the rank, count down the two day counters
		/// only while positive, refresh the window, apply lab and farm upkeep, then move the day's
		/// profit and the research pool.
		/// </summary>
		private void SetNextDay()
		{
			m_GameLogicData_LoadSave.m_CurrentGameTime = m_GameLogicData_LoadSave.m_CurrentGameTime.AddDays(1);

			//	UI 갱신
			m_GameOnOffManager.Refresh_Panel_Company_Date();

			/// 랭크 업 확인. 여기서 효과도 실시
			bool rankChange = Calculate_And_Check_Change_Rank();
			if (rankChange)
			{
				m_GameOnOffManager.OnChanged_Rank();
			}

			m_GameOnOffManager.Refresh_Company_Rank_Exp();

			if (0 < m_GameLogicData_LoadSave.Get_Zoltar_Travel_Count_Days())
			{
				m_GameLogicData_LoadSave.AddSub_Zoltar_Travel_Count_Days(-1);
				m_GameOnOffManager.Refresh_Panel_Status_ZoltarDay();
			}

			/// 티켓 효과
			if (0 < m_GameLogicData_LoadSave.Get_TicketEffect_OverProfit_Days())
			{
				m_GameLogicData_LoadSave.AddSub_TicketEffect_OverProfit_Days(-1);
				m_GameOnOffManager.Refresh_Panel_Status_TickEffect_OverProfit();
			}

			//	갱신
			m_GameOnOffManager.Refresh_Current_Window();

			//	연구소 유지비
			m_GameOnOffManager.Apply_Lab_Maintenance();

			//	농장 유지비
			m_GameOnOffManager.Apply_Farm_Maintenance();

			m_GameOnOffManager.Move_DayProfit_To_Money();

			//	Pool_연구비
			m_GameOnOffManager.Move_Pool_Research_To_Research();
		}

		private void Update_TimeEvent()
		{
			// Spawns world points at hours 8 and 20.
			if (8 == (m_n_TimeCnt % 12))
			{
				m_GameOnOffManager.Spawn_WorldPoint(12);
			}

			//	Region 정보들 DayRun
			//	1일이면 년 증가
			bool firstDay = false;
			// firstDay is true only at hour 0 of January 1, after SetNextDay has already moved the
			// date forward.
			if ((0 == m_n_TimeCnt) && (1 == m_GameLogicData_LoadSave.m_CurrentGameTime.Month) && (1 == m_GameLogicData_LoadSave.m_CurrentGameTime.Day))
			{
				firstDay = true;
			}

			// Fills the shared static array with the region indices scheduled for this hour and
			// returns how many there are. The loop reads only that many entries.
			int targetCount = RegionDataSingleton.GetRegionID_From_GameTimeCnt(ref RegionDataSingleton.m_RegionGameTimeCnt, m_n_TimeCnt);
			bool bHudUpdate = false;
			for (int i = 0; i < targetCount; ++i)
			{
				int regionIdx = RegionDataSingleton.m_RegionGameTimeCnt[i];
				long dayProfit = m_GameLogicData_LoadSave.m_lstRegions[regionIdx].OneDay_Run(firstDay);
				if (m_GameLogicData_LoadSave.m_lstRegions[regionIdx].IsLocalStart())
				{
					m_GameOnOffManager.Apply_Value_DayProfit(dayProfit);

					//	지역 이익 HUD
					if (0 < dayProfit)
					{
						// Profit labels: 2,500,000 shows as "2.50M $", 1,500 as "1.5K $", and
						// exactly 1,000 falls through to the grouped whole-number form. Zero takes
						// the red branch below and shows "0 $".
						if (1000000 < dayProfit)
						{
							double m = (double)dayProfit / 1000000d;
							m_GivenPlus_Str = string.Format("{0:F2}M $", m);
						}
						else if (1000 < dayProfit)
						{
							double k = (double)dayProfit / 1000d;
							m_GivenPlus_Str = string.Format("{0:F1}K $", k);
						}
						else
						{
							m_GivenPlus_Str = string.Format("{0:n0} $", dayProfit);
						}

						m_DirectlySpotManager.Set_Region_Hud(regionIdx, ref m_GivenPlus_Str, ref m_Hud_Color_Plus, 0.5f);
					}
					else
					{
						// This mirrors the positive case with negative bounds, for example
						// -2,500,000 shows as "-2.50M $".
						if (-1000000 > dayProfit)
						{
							double m = (double)dayProfit / 1000000d;
							m_GivenPlus_Str = string.Format("{0:F2}M $", m);
						}
						else if (-1000 > dayProfit)
						{
							double k = (double)dayProfit / 1000d;
							m_GivenPlus_Str = string.Format("{0:F1}K $", k);
						}
						else
						{
							m_GivenPlus_Str = string.Format("{0:n0} $", dayProfit);
						}

						m_DirectlySpotManager.Set_Region_Hud(regionIdx, ref m_GivenPlus_Str, ref m_Hud_Color_Minus, 0.5f);
					}

					if (regionIdx == m_GameLogicData_LoadSave.m_S_CurrentFocus_Region)
					{
						bHudUpdate = true;
					}
				}

				//	뉴스 업뎃
				m_InGame_NewsManager.Check_Per_Hour(m_n_TimeCnt);
			}

			// The main control panel refreshes only if the region in focus ran and was locally
			// started during this hour.
			if (bHudUpdate)
			{
				m_GameOnOffManager.Refresh_Panel_MainControl();
			}
		}

		private void Update_TimeEvent_Pre()
		{
			// These cases key on the hour that has just begun. For hour 0 the date has already
			// advanced, so the day-of-month checks see the new day.
			switch (m_n_TimeCnt)
			{
				case 0:
				{
					m_GameConstData_Calc.Calculate_Facility_Value_Farm(ref m_GameLogicData_LoadSave);//이거 사실은 선행시간이 아니라, 내일 적용되는 수치를 얻기 위한 것,,  선행시간이 0시에 돌니까..

					m_GameConstData_Calc.Calculate_Global_Value(ref m_GameLogicData_LoadSave);

					//	매달 이자 지급
					if (1 == m_GameLogicData_LoadSave.m_CurrentGameTime.Day)
					{
						// Interest is paid only on a positive balance, at the rate divided by 12
						// and truncated to long. Example: a balance of 1,000,000 at rate 0.06 adds
						// 5,000.
						long money = m_GameLogicData_LoadSave.Get_Money_UIValue();
						if (0 < money)
						{
							long given = (long)((double)money * (double)m_GameConstData_Calc.m_GetGlobal_Company_InterestRate/12d);

							m_GameOnOffManager.Apply_Value_Money(given, eSpecialPayType.Interest);
						}

						// On the first of each month the game is saved twice, once with false and
						// once with true.
						m_GameLogicData.GameSaveFile(false);
						m_GameLogicData.GameSaveFile(true);
					}

					//	돌아가는 일주일..
					if (1 == (m_GameLogicData_LoadSave.m_CurrentGameTime.Day % (int)7))
					{
						// This runs on days 1, 8, 15, 22 and 29, where the day mod 7 equals 1. The
						// 24-entry histories shift up one place, dropping index 23, and index 0 is
						// then written with the current global rates.
						for (int i = 23; i > 0; --i)
						{
							m_GameLogicData_LoadSave.m_vS_Latest_GlobalStatistics_SoldProduct[i] = m_GameLogicData_LoadSave.m_vS_Latest_GlobalStatistics_SoldProduct[i - 1];
							m_GameLogicData_LoadSave.m_vS_Latest_GlobalStatistics_MarketShare[i] = m_GameLogicData_LoadSave.m_vS_Latest_GlobalStatistics_MarketShare[i - 1];
							m_GameLogicData_LoadSave.m_vS_Latest_GlobalStatistics_SmokingRate[i] = m_GameLogicData_LoadSave.m_vS_Latest_GlobalStatistics_SmokingRate[i - 1];
						}

						m_GameLogicData_LoadSave.m_vS_Latest_GlobalStatistics_MarketShare[0] = m_GameConstData_Calc.m_GetGlobal_MonopolyRate;
						m_GameLogicData_LoadSave.m_vS_Latest_GlobalStatistics_SmokingRate[0] = m_GameConstData_Calc.m_GetGlobal_SmokingRate;

						m_DirectlyPanel_MainControl.Refresh_GlobalChartValue();


						m_InGame_NewsManager.Check_Per_7Days();
					}
				}
				break;

				case 1:
				{
					//	Achievements
					Check_Achievements();
					Check_News();
				}
				break;

				case 2:
				{
					m_GameOnOffManager.Check_Farm_Insufficient();
				}
				break;
			}

			/// 이벤트 발생
			Check_Task();
		}

		/// <summary>
		/// Returns true only if the rank rose, and recomputes the EXP percentage from the
		/// thresholds OnUpdateRank returns. Example: thresholds of 1000 and 2000 with nowPack 1500
		/// give 500/1000, so 50. On a rank-up the percentage uses the new rank's thresholds, and a
		/// saved rank of 50 shows 100.
		/// </summary>
		public bool Calculate_And_Check_Change_Rank()
		{
			bool ret = false;

			uint myRank = m_GameLogicData_LoadSave.m_S_Rank;

			ulong nowPack = m_GameLogicData_LoadSave.m_S_Global_TotalSoldPackage_Acc;
			ulong myRankPack = 0;
			ulong nextRankPack = 0;
			int nextRank = m_GameRankSystem.OnUpdateRank((int)myRank, nowPack, ref myRankPack, ref nextRankPack);

			//	%계산..
			if (myRank == 50)
			{
				m_GameLogicData_LoadSave.m_EXP_Percentage = 100;
			}
			else
			{
				float Xval = (float)(nowPack - myRankPack) / (float)(nextRankPack - myRankPack);
				m_GameLogicData_LoadSave.m_EXP_Percentage = (int)(Xval*(float)100f);
			}

			// The rank is only ever raised here and never lowered.
			if (nextRank > (int)myRank)
			{
				m_GameLogicData_LoadSave.m_S_Rank = (uint)nextRank;
				ret = true;
			}

			return ret;
		}

		/// 업적
		public void Check_Achievements()
		{
			m_InGame_AchievementManager.CheckUpdate();
		}

		/// News
		public void Check_News()
		{
			m_InGame_NewsManager.CheckUpdate();
		}

		/// Task
		public void Check_Task()
		{
			m_InGame_TaskManager.CheckUpdate();
		}

		/// <summary>
		/// Caches sibling components plus components on m_GameWorld, m_SpotManager and
		/// m_Panel_MainControl, which must already be assigned. The calculation entry used is
		/// always index 0.
		/// </summary>
		public void OnGameInit()
		{
			m_GameOnOffManager = gameObject.GetComponent<GameOnOffManager>();
			m_GameLogicData = gameObject.GetComponent<GameLogicData>();
			m_GameLogicData_LoadSave = gameObject.GetComponent<GameLogicData_LoadSave>();
			m_InGame_NewsManager = gameObject.GetComponent<InGame_NewsManager>();
			m_InGame_RankManager = gameObject.GetComponent<InGame_RankManager>();
			m_InGame_TaskManager = gameObject.GetComponent<InGame_TaskManager>();
			m_InGame_AchievementManager = gameObject.GetComponent<InGame_AchievementManager>();
			m_WorldSetup = m_GameWorld.GetComponent<WorldSetup>();
			m_RegionDataSingleton = m_GameWorld.GetComponent<RegionDataSingleton>();
			m_GameRankSystem = gameObject.GetComponent<GameRankSystem>();

			m_DirectlySpotManager = m_SpotManager.GetComponent<SpotManager>();
			m_DirectlyPanel_MainControl = m_Panel_MainControl.GetComponent<Panel_MainControl>();

			m_GameConstData_Calc = GameConstData.Instance.m_Const_Calculate_Total[0];
		}

		/// <summary>
		/// Restores only the hour. The accumulator and the pre-event flag keep their current
		/// values. This must follow OnGameInit because it uses the cached components.
		/// </summary>
		public void OnGameLoaded()
		{
			m_n_TimeCnt = m_GameLogicData_LoadSave.m_S_Time24;

			//	Update Rank Exp!!
			Calculate_And_Check_Change_Rank();

			m_GameOnOffManager.Refresh_Company_Rank_Exp();

			m_InGame_NewsManager.OnGameLoaded();
			m_InGame_RankManager.OnGameLoaded();
			m_InGame_TaskManager.OnGameLoaded();
		}
	}
} // end of namespace
