/*
 * Adds news entries to the save data. Sources are a round-robin check of ten condition-driven
 * entries, calls for market advances and developments, hourly regional checks against share and
 * influence peaks, and a weekly global check that can also switch the game status. Each Add_News
 * call takes a news id, a region byte and a short that names a company or item, with 0 or -1 where
 * unused. OnGameInit caches the localizer and OnGameLoaded caches the data components. CheckUpdate
 * does nothing until OnGameLoaded has run.
 */
using UnityEngine;

using System;
using GameConstData_OtherComp = GameLogic.GameConstData_OtherCompany;

namespace GameLogic
{
	//	News에 대한..
    public class InGame_NewsManager : MonoBehaviour
    {
        private GameLogicData			m_GameLogicData;
        private GameLogicData_LoadSave	m_GameLogicData_LoadSave;
        private GameOnOffManager		m_GameOnOffManager;

		public GameObject		m_GameObject_Panel_News;
		private Panel_News		m_Panel_News;

		public GameObject		m_String_Object;
		private Custom_UILocalize	m_LocaleText;

        /// <summary>
        /// Cursor over the first ten news table entries, advanced by one per CheckUpdate call.
        /// </summary>
        private int m_SubTick = 0;

		public InGame_NewsManager()
		{

		}

		public void OnGameInit()
		{
			m_LocaleText = m_String_Object.GetComponent<Custom_UILocalize>();
		}

		public void OnGameLoaded()
		{
			m_GameLogicData = gameObject.GetComponent<GameLogicData>();
			m_GameLogicData_LoadSave = gameObject.GetComponent<GameLogicData_LoadSave>();
			m_GameOnOffManager = gameObject.GetComponent<GameOnOffManager>();
			m_Panel_News = m_GameObject_Panel_News.GetComponent<Panel_News>();
		}
		public void CheckUpdate()
		{
			if (null == m_GameLogicData) return;

			if (10 <= m_SubTick) m_SubTick = 0;

			// Once 50 news entries are stored, the call returns early, before the cursor advances,
			// so checking resumes at the same entry later.
			if (m_GameLogicData_LoadSave.GetNum_News() >= 50) return;

			// Entries already marked as viewed are skipped. A passing condition raises the view
			// count and adds the entry, with the cursor value as the news id.
			if (false == m_GameLogicData_LoadSave.m_Current_News_ViewStatus[m_SubTick])
			{
				GameConstData_News curNews = GameConstData.Instance.m_Const_lstNews[m_SubTick];
				if (m_GameLogicData.Check_Condition(curNews.m_TargetValueType, curNews.m_CompareType, curNews.m_TargetValue, curNews.m_n_Count))
				{
					m_GameLogicData_LoadSave.Add_News_ViewCount(m_SubTick);
					m_GameLogicData_LoadSave.Add_News((ushort)m_SubTick, 0, -1);
				}
			}

			++m_SubTick;
		}

		/// <summary>
		/// Always adds 13400 and one random item from 13300..13303 for the region. Then each rival
		/// company listed for the region may add one extra entry.
		/// </summary>
		public void SpawnNews_MarketAdvance(int target_RegionId)
		{
			m_GameLogicData_LoadSave.Add_News(13400, (byte)target_RegionId, -1);

			{
				// The integer Random.Range excludes its upper bound, so the value is 0..3 and
				// exactly one case runs.
				int rand = UnityEngine.Random.Range(0, 4);
				switch (rand)
				{
					case 0:
						{
							//	강한 상승세가 계속되고 잇씁니다.,..
							m_GameLogicData_LoadSave.Add_News(13300, (byte)target_RegionId, -1);
						}break;

					case 1:
						{
							//	완성품 가격 상승으로.....
							m_GameLogicData_LoadSave.Add_News(13301, (byte)target_RegionId, -1);
						}break;

					case 2:
						{
							//	현재 지역에서는.....
							m_GameLogicData_LoadSave.Add_News(13302, (byte)target_RegionId, -1);
						}break;

					case 3:
						{
							//	담배수요의 증가폭이 점점 늘어났습니다..
							m_GameLogicData_LoadSave.Add_News(13303, (byte)target_RegionId, -1);
						}break;
				}
			}

			GameConstData_Calculate_Total global = GameConstData.Instance.m_Const_Calculate_Total[0];

			GameConstData_Region RegionData = GameConstData.Instance.m_Const_lstRegions[target_RegionId];

			// One random variant, 0..7, is drawn per call and advances only after an entry is
			// added, wrapping 7 to 0. Example: a start of 6 gives variants 6, 7, 0 to the first
			// three companies that pass.
			int rand2 = UnityEngine.Random.Range(0, 8);

			for (int i = 0; i < RegionData.m_n_UseRateCount; ++i)
			{
				int lstOtherComp_Id = RegionData.m_lstUsed_m_lstOtherCompanies[i];
				GameConstData_OtherComp otherComp = GameConstData.Instance.m_Const_lstOtherCompanies[lstOtherComp_Id];
				eGameNewsFaceType faceTypeId = otherComp.m_CCompanyName;

				if (eGameNewsFaceType.Null == faceTypeId) continue;
				
				float rand3 = UnityEngine.Random.Range(0f, 100f);
				// The float Random.Range includes both ends, so each company passes with about a
				// 20% chance.
				if (rand3 > 20f) continue;

				// The global monopoly rate picks the tier: above 50 uses 132xx, above 20 uses
				// 131xx and anything else uses 130xx. Example: a rate of 35 adds 131xx.
				if (global.m_GetGlobal_MonopolyRate > 50f)	//	시장 순유율 50%가 넘어간 차
				{
					switch (rand2)
					{
						case 0: m_GameLogicData_LoadSave.Add_News(13200, (byte)target_RegionId, (short)lstOtherComp_Id); break;
						case 1: m_GameLogicData_LoadSave.Add_News(13201, (byte)target_RegionId, (short)lstOtherComp_Id); break;
						case 2: m_GameLogicData_LoadSave.Add_News(13202, (byte)target_RegionId, (short)lstOtherComp_Id); break;
						case 3: m_GameLogicData_LoadSave.Add_News(13203, (byte)target_RegionId, (short)lstOtherComp_Id); break;
						case 4: m_GameLogicData_LoadSave.Add_News(13204, (byte)target_RegionId, (short)lstOtherComp_Id); break;
						case 5: m_GameLogicData_LoadSave.Add_News(13205, (byte)target_RegionId, (short)lstOtherComp_Id); break;
						case 6: m_GameLogicData_LoadSave.Add_News(13206, (byte)target_RegionId, (short)lstOtherComp_Id); break;
						case 7: m_GameLogicData_LoadSave.Add_News(13207, (byte)target_RegionId, (short)lstOtherComp_Id); break;
					}
				}
				else if (global.m_GetGlobal_MonopolyRate > 20f)	//	시장 순유율 ~50%
				{
					switch (rand2)
					{	
						case 0: m_GameLogicData_LoadSave.Add_News(13100, (byte)target_RegionId, (short)lstOtherComp_Id); break;
						case 1: m_GameLogicData_LoadSave.Add_News(13101, (byte)target_RegionId, (short)lstOtherComp_Id); break;
						case 2: m_GameLogicData_LoadSave.Add_News(13102, (byte)target_RegionId, (short)lstOtherComp_Id); break;
						case 3: m_GameLogicData_LoadSave.Add_News(13103, (byte)target_RegionId, (short)lstOtherComp_Id); break;
						case 4: m_GameLogicData_LoadSave.Add_News(13104, (byte)target_RegionId, (short)lstOtherComp_Id); break;
						case 5: m_GameLogicData_LoadSave.Add_News(13105, (byte)target_RegionId, (short)lstOtherComp_Id); break;
						case 6: m_GameLogicData_LoadSave.Add_News(13106, (byte)target_RegionId, (short)lstOtherComp_Id); break;
						case 7: m_GameLogicData_LoadSave.Add_News(13107, (byte)target_RegionId, (short)lstOtherComp_Id); break;
					}
				}
				else	//	~20%
				{
					switch (rand2)
					{	
						case 0: m_GameLogicData_LoadSave.Add_News(13000, (byte)target_RegionId, (short)lstOtherComp_Id); break;
						case 1: m_GameLogicData_LoadSave.Add_News(13001, (byte)target_RegionId, (short)lstOtherComp_Id); break;
						case 2: m_GameLogicData_LoadSave.Add_News(13002, (byte)target_RegionId, (short)lstOtherComp_Id); break;
						case 3: m_GameLogicData_LoadSave.Add_News(13003, (byte)target_RegionId, (short)lstOtherComp_Id); break;
						case 4: m_GameLogicData_LoadSave.Add_News(13004, (byte)target_RegionId, (short)lstOtherComp_Id); break;
						case 5: m_GameLogicData_LoadSave.Add_News(13005, (byte)target_RegionId, (short)lstOtherComp_Id); break;
						case 6: m_GameLogicData_LoadSave.Add_News(13006, (byte)target_RegionId, (short)lstOtherComp_Id); break;
						case 7: m_GameLogicData_LoadSave.Add_News(13007, (byte)target_RegionId, (short)lstOtherComp_Id); break;
					}
				}

				++rand2;
				if (8 <= rand2) rand2 = 0;
			}
		}

		public void SpanwNews_DevelopProduct(int target_CompanyIdx)
		{
			// Region 0 is passed, and the company index goes in the third argument.
			m_GameLogicData_LoadSave.Add_News(13500, 0, (short)target_CompanyIdx);//어디 지역이든 상관 없다.
		}

		public void SpawnNews_DevelopAdditive(int target_AdditiveIdx)
		{
			GameConstData_Additive additive = GameConstData.Instance.m_Const_lstAdditives[target_AdditiveIdx];
			// Only Filter additives produce news. Null and any other type add nothing.
			if (eGameAdditiveType.Null == additive.m_AdditiveType) return;

			if (eGameAdditiveType.Filter == additive.m_AdditiveType)
			{
				m_GameLogicData_LoadSave.Add_News(13700, 0, (short)target_AdditiveIdx);
			}
		}

		public void SpawnNews_DevelopSpecies(int tartget_Species)
		{
			m_GameLogicData_LoadSave.Add_News(13800, 0, (short)tartget_Species);//어디 지역이든 상관 없다.
		}

		/// <summary>
		/// Covers the regions scheduled for this hour, skipping any that are not in use or not
		/// locally started.
		/// </summary>
		public void Check_Per_Hour(int timeCnt)
		{
			int targetCount = RegionDataSingleton.GetRegionID_From_GameTimeCnt(ref RegionDataSingleton.m_RegionGameTimeCnt, timeCnt);
			for (int i = 0; i < targetCount; ++i)
			{
				int regionIdx = RegionDataSingleton.m_RegionGameTimeCnt[i];
				if (false == m_GameLogicData_LoadSave.m_lstRegions[regionIdx].IsUseRegion()) continue;
				if (!m_GameLogicData_LoadSave.m_lstRegions[regionIdx].IsLocalStart()) continue;
				GameLogicData_LoadSave_Part___Region regionData = m_GameLogicData_LoadSave.m_lstRegions[regionIdx];

				eLeaderType curLeader = RegionDataSingleton.GetLeaderType(regionIdx);
				
				float rand = (float)UnityEngine.Random.Range(0f, 100f);
				//	15001	우리 업체 내부 수요량 > 수요 상극 라인..		10%
				if (10f > rand)
				{
					// With a 10% chance, adds 15001 when the region's daily need for our product
					// exceeds m_UIValue_RegionSci.
					long myNeedValue = regionData.GetMyCompnay_NeedProductValue_Per_Day();
					long mySciReserch = regionData.m_UIValue_RegionSci;

					//	Check
					if (myNeedValue > mySciReserch)
					{
						m_GameLogicData_LoadSave.Add_News(15001, (byte)regionIdx, -1);
					}
				}

				// Both casts truncate, so 89.7 becomes 89.
				int myMarketShareRate = (int)regionData.GetMyCompany_MarketShare();
				int curInfluence = (int)regionData.m_CurrentInfluenceRate;

				// The stored value is a high-water mark, and news fires only when the new peak
				// equals one of the listed values. Example: a share that jumps from 38 to 42
				// between checks never reports 40, and a value that falls and rises back never
				// repeats a report.
				if (myMarketShareRate > regionData.m_UnLockRate_FirstNews_weightCigar)
				{
					regionData.m_UnLockRate_FirstNews_weightCigar = (byte)myMarketShareRate;
					switch (regionData.m_UnLockRate_FirstNews_weightCigar)
					{
						case 95: m_GameLogicData_LoadSave.Add_News(12010, (byte)regionIdx, -1); break;
						case 90: m_GameLogicData_LoadSave.Add_News(12020, (byte)regionIdx, -1); break;
						case 80: m_GameLogicData_LoadSave.Add_News(12030, (byte)regionIdx, -1); break;
						case 70: m_GameLogicData_LoadSave.Add_News(12040, (byte)regionIdx, -1); break;
						case 60: m_GameLogicData_LoadSave.Add_News(12050, (byte)regionIdx, -1); break;
						case 50: m_GameLogicData_LoadSave.Add_News(12060, (byte)regionIdx, -1); break;
						case 40: m_GameLogicData_LoadSave.Add_News(12070, (byte)regionIdx, -1); break;
					}
				}

				// Influence uses the same peak rule. The 95 and 88 steps pick a variant by leader
				// type, and any unlisted leader type adds nothing.
				if (curInfluence > regionData.m_UnLockRate_FirstNews_Influence)
				{
					regionData.m_UnLockRate_FirstNews_Influence = (byte)curInfluence;

					switch (regionData.m_UnLockRate_FirstNews_Influence)
					{
						case 100:
						{
							m_GameLogicData_LoadSave.Add_News(11010, (byte)regionIdx, -1);
						}break;

						case 95:
						{
							switch (curLeader)
							{
								case eLeaderType.President:
									{
										m_GameLogicData_LoadSave.Add_News(11021, (byte)regionIdx, -1);
									}break;

								case eLeaderType.Prime_minister:
									{
										m_GameLogicData_LoadSave.Add_News(11022, (byte)regionIdx, -1);
									}
									break;

								case eLeaderType.Governor:
									{
										m_GameLogicData_LoadSave.Add_News(11023, (byte)regionIdx, -1);
									}
									break;
							}
						}break;
						case 90:
						{
							m_GameLogicData_LoadSave.Add_News(11040, (byte)regionIdx, -1);
						}break;

						case 89:
						{
							m_GameLogicData_LoadSave.Add_News(11050, (byte)regionIdx, -1);
						}break;
						case 88:
						{
							switch (curLeader)
							{
								case eLeaderType.President:
									m_GameLogicData_LoadSave.Add_News(11061, (byte)regionIdx, -1);
									break;
								case eLeaderType.Prime_minister:
									m_GameLogicData_LoadSave.Add_News(11062, (byte)regionIdx, -1);
									break;
								case eLeaderType.Governor:
									m_GameLogicData_LoadSave.Add_News(11063, (byte)regionIdx, -1);
									break;
							}
						}break;
						case 87:
						{
							m_GameLogicData_LoadSave.Add_News(11080, (byte)regionIdx, -1);
						}break;
						case 86:
						{
							m_GameLogicData_LoadSave.Add_News(11090, (byte)regionIdx, -1);
						}break;
						case 85:
						{
							m_GameLogicData_LoadSave.Add_News(11100, (byte)regionIdx, -1);
						}break;

						case 84:
						{
							m_GameLogicData_LoadSave.Add_News(11110, (byte)regionIdx, -1);
						}break;
						case 83:
						{
							m_GameLogicData_LoadSave.Add_News(11120, (byte)regionIdx, -1);
						}break;
						case 82:
						{
							m_GameLogicData_LoadSave.Add_News(11130, (byte)regionIdx, -1);
						}break;
						case 81:
						{
							m_GameLogicData_LoadSave.Add_News(11140, (byte)regionIdx, -1);
						}break;
						case 80:
						{
							m_GameLogicData_LoadSave.Add_News(11150, (byte)regionIdx, -1);
						}break;
						case 79:
						{
							m_GameLogicData_LoadSave.Add_News(11160, (byte)regionIdx, -1);
						}break;
						case 78:
						{
							m_GameLogicData_LoadSave.Add_News(11170, (byte)regionIdx, -1);
						}break;
						case 77:
						{							
							m_GameLogicData_LoadSave.Add_News(11180, (byte)regionIdx, -1);
						}break;
						case 76:
						{
							m_GameLogicData_LoadSave.Add_News(11190, (byte)regionIdx, -1);
						}break;
						case 75:
						{
							m_GameLogicData_LoadSave.Add_News(11200, (byte)regionIdx, -1);
						}break;
						case 74:
						{
							m_GameLogicData_LoadSave.Add_News(11210, (byte)regionIdx, -1);
						}break;

						case 70:
						{
							m_GameLogicData_LoadSave.Add_News(11220, (byte)regionIdx, -1);
						}break;
						case 65:
						{
							m_GameLogicData_LoadSave.Add_News(11230, (byte)regionIdx, -1);
						}break;
						case 63:
						{
							m_GameLogicData_LoadSave.Add_News(11240, (byte)regionIdx, -1);
						}break;
						case 61:
						{
							m_GameLogicData_LoadSave.Add_News(11250, (byte)regionIdx, -1);
						}break;
					}
				}
			}
		}

		/// <summary>
		/// Runs from GameUpdater's hour-0 pre-event on days 1, 8, 15, 22 and 29, reading entry 0 of
		/// the global calculation table.
		/// </summary>
		public void Check_Per_7Days()
		{
			GameConstData_Calculate_Total global = GameConstData.Instance.m_Const_Calculate_Total[0];

			//	15002	원료 수급 문제:
			// 원료가 부족하면. 0.1로 10프로 부족할때만...
			float rand = UnityEngine.Random.Range(0f, 100f);
			// There is a 10% chance to check the tobacco leaf supply, and news 15002 is added only
			// when that check reports a shortage.
			if (10f > rand)
			{
				if (global.IsInsufficient_TobaccoLeaf())
				{
					m_GameLogicData_LoadSave.Add_News(15002, 0, -1);
				}
			}

			int rateMarket = (int)global.m_GetGlobal_MonopolyRate;
			int rateSmoke = (int)global.m_GetGlobal_SmokingRate;

			// The peak market share is recorded here, but no news is tied to it in this method.
			if (rateMarket > m_GameLogicData_LoadSave.m_S_GlobalStatusFlag_GlobalMarketShareRate)
			{
				m_GameLogicData_LoadSave.m_S_GlobalStatusFlag_GlobalMarketShareRate = (byte)rateMarket;
			}

			//	흡연율
			if (rateSmoke > m_GameLogicData_LoadSave.m_S_GlobalStatusFlag_GlobalSmokingRate)
			{
				m_GameLogicData_LoadSave.m_S_GlobalStatusFlag_GlobalSmokingRate = (byte)rateSmoke;

				// News fires only when the new smoking-rate peak is exactly 80, 75 or 70, so a
				// jump past one of these values skips it.
				switch (m_GameLogicData_LoadSave.m_S_GlobalStatusFlag_GlobalSmokingRate)
				{
					//	담배수요 80% 넘김
					case 80:
						{
							m_GameLogicData_LoadSave.Add_News(10510, 0, -1);
						}break;
					//	담배수요 75% 넘김
					case 75:
						{
							m_GameLogicData_LoadSave.Add_News(10520, 0, -1);
						}
						break;
					//	담배수요 70% 넘김
					case 70:
						{
							m_GameLogicData_LoadSave.Add_News(10530, 0, -1);
						}
						break;
				}
			}

			//	흡연율 99 초과, 점유율 99 초과 : 게임종료
			if (99f < global.m_GetGlobal_SmokingRate && 99f < global.m_GetGlobal_MonopolyRate && 3 != m_GameLogicData_LoadSave.m_S_Game_Status)
			{
				// Switches the status to GameOveringTime once both global rates exceed 99, unless
				// the status is already 3.
				m_GameLogicData_LoadSave.m_S_Game_Status = (byte)GameLogic.eGameStatus.GameOveringTime;
			}
		}

		void Awake()
		{

		}

		void Start()
		{

		}

		void Update()
		{

		}
    }
} // end of namespace
