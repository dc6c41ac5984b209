/*
 * Computes the company's derived figures from a loaded save and holds them for the rest of the
 * game to read. These cover world and local population, demand and sales, seven leader abilities
 * with their bonus rates, farm and laboratory output and upkeep, completeness, and a world sales
 * table of 71 slots. OnGameLoaded runs the chain in the order it needs: coefficients, global
 * totals, abilities, then facilities, which use the abilities' rates and the local consumption,
 * then completeness and the sales table. Each public calculation resets the fields it owns before
 * summing, and the many properties are alias names over these same fields.
 */
using System;
using UnityEngine;

namespace GameLogic
{
    /// <summary>
    /// 계산된 결과값.
    /// </summary>
    public class GameConstData_Calculate_Total
    {
        /// <summary>
        /// Only Calculate_Global_Value sets this to true; nothing shown here clears it again.
        /// m_mNow returns it.
        /// </summary>
        public bool _Base_Calculated = false;
        public ulong m_Global_Total_Population;                                 // 전 세계 인구.
        public ulong m_Global_Total_SmokingPopulation;                          // 전 세계 흡연 인구.
        public long m_Global_Total_Demand;                                      // 전 세계 수요.
        public long m_Global_Total_Demand_Consumption;                          // 전 세계 소비.
        public ulong m_Global_Total_Region_Num;                                 // 사용중인 지역 국가 갯수
        public ulong m_Global_Total_Num_Local;                                  // 현지에 들어온 국가 갯수
        public long m_Local_Total_Demand;                                       // 지역 수요.
        public long m_Local_Total_Demand_Consumption;                           // 지역 소비.
        public long m_Local_Total_Payment_Personal;                             // 지역 개인부담금.
        public float m_Global_SmokingRate;                                      // 전 세계 흡연율.
        public float m_Local_SmokingRate;                                       // 현지 지역의 흡연율.
        /// <summary>
        /// Summed from GetMyCompany_Sales over regions where the company has started locally. The
        /// daily profit below is this minus the summed personal payments.
        /// </summary>
        public long m_Local_Total_Sales_Day;                                    // 현지 상품 1일 판매량.
        public long m_Local_Total_Profit_Day;                                   // 현지 일일 수익.

        // ----- 베이스 능력치
        public ushort Value_Leader_Pocket;                                      // 주머니
        /// <summary>
        /// Each ability has five fields. _Max comes from the rank table, _End from owned CEO items,
        /// and _per is 100 plus the hired experts' rates. The ability itself is (Max + End) × per /
        /// 100, truncated to ushort, and _Value is that ability divided by its coefficient.
        /// </summary>
        public ushort Value_Leader_Pocket_Max;
        public ushort Value_Leader_Pocket_End;
        public float Value_Leader_Pocket_per;
        public float Value_Leader_Pocket_Value;

        public ushort Value_Leader_Brand;                               // 명성(pr)
        public ushort Value_Leader_Brand_Max;
        public ushort Value_Leader_Brand_End;
        public float Value_Leader_Brand_per;
        public float Value_Leader_Brand_Value;

        public ushort Value_Leader_RD;                                  // 기술력
        public ushort Value_Leader_RD_Max;
        public ushort Value_Leader_RD_End;
        public float Value_Leader_RD_per;
        public float Value_Leader_RD_Value;

        public ushort Value_Leader_Control;                             // 통제력
        public ushort Value_Leader_Control_Max;
        public ushort Value_Leader_Control_End;
        public float Value_Leader_Control_per;
        public float Value_Leader_Control_Value;

        public ushort Value_Leader_Hide;                                // 감추기
        public ushort Value_Leader_Hide_Max;
        public ushort Value_Leader_Hide_End;
        public float Value_Leader_Hide_per;
        public float Value_Leader_Hide_Value;

        public ushort Value_Leader_Diplomacy;                           // 외교력
        public ushort Value_Leader_Diplomacy_Max;
        public ushort Value_Leader_Diplomacy_End;
        public float Value_Leader_Diplomacy_per;
        public float Value_Leader_Diplomacy_Value;

        public ushort Value_Leader_Sales_export;                        // 수출력
        public ushort Value_Leader_Sales_export_Max;
        public ushort Value_Leader_Sales_export_End;
        public float Value_Leader_Sales_export_per;
        public float Value_Leader_Sales_export_Value;
        // -----------------

        public long Total_TobaccoLeaf_Consum_Value;                            // 재료 담배잎 총 소비량.
        public long Total_TobaccoLeaf_Consum_Total_New;                        // 재료 담배잎 필요량.
        public long Total_TobaccoLeaf_Stock_Value;                             // 재료 담배잎 보유량.
        public long Total_TobaccoLeaf_Consum_LabValue;                         // 연구 시설 소비량.
        public long Total_TobaccoLeaf_Stock_LabValue;                          // 연구 시설 보유량.
        public float Boost_Delicate_Plurality;                                 // 추가 성분 완성도.
        public float Boost_Rare_Plurality;                                     // 잎담배 종류 완성도.

        /// <summary>
        /// These are the divisors in the completeness ratios. With both at 500, sums of 500 each
        /// give a ratio of 1 apiece.
        /// </summary>
        public int m_Global_Total_Completeness_Max = 500;                               // 추가 성분 종류 기준치.
        public int m_Global_Total_Species_Num_Max = 500;                                // 잎담배 종류 기준치.
        /// <summary>
        /// The default divisors of 100 stay in force until Calculate_Ability_CONST_COEFFICIENT
        /// replaces them, which OnGameLoaded does first. Calling Calculate_Ability_Value before
        /// that divides by 100.
        /// </summary>
        private float Value_Leader_COEFFICIENT_Pocket = 100.0f;         // 주머니 계수
        private float Value_Leader_COEFFICIENT_RD = 100.0f;             // 기술력 계수
        private float Value_Leader_COEFFICIENT_Brand = 100.0f;          // 명성 계수
        private float Value_Leader_COEFFICIENT_Diplomacy = 100.0f;      // 외교력 계수
        private float Value_Leader_COEFFICIENT_Control = 100.0f;        // 통제력 계수
        private float Value_Leader_COEFFICIENT_Hide = 100.0f;           // 감추기 계수
        private float Value_Leader_COEFFICIENT_Sales_export = 100.0f;   // 수출력 계수

        // 아이템 스킬 값
        public long[] CEOItemStatisticsValue = new long[71];                // 회사 제품 매출 값 저장.(담배 갯수 * 담배 가격)
        /// <summary>
        /// After a reset, every slot holds 0. A slot gets its UID only when Add_Global_SalesValue
        /// touches it, so untouched slots keep 0 and several slots can read 0.
        /// </summary>
        public int[] CEOItemStatisticsUid = new int[71];                    // 첫번째 항목은 우리회사, 나머지는 UID(70)

        /// <summary>
        /// Holds the 0-based position that GetGlobal_MyOrder_Sales returns, so the top seller gets
        /// 0. It stays -1 until Sort first runs.
        /// </summary>
        public int SalseRanking = -1;                                       // 담배 판매 랭킹(1~71) = 전세계 약 70여개 회사의 담배 판매 랭킹순위를 보여줌.
        public float bt5_7_Add_EspeciallyLobbyingRate;                      // lobbying bonus rate of the regions (0.1 = +10 %).

        // Names GameLogicData.Check_Condition reads, over the values computed here.
        public bool m_mNow { get { return _Base_Calculated; } }                                 // global values computed at least once.
        /// <summary>
        /// Calculate_Global_Value writes this from the save's game status minus one.
        /// </summary>
        public int m_Phase;                                                                     // world market review: -1 none, 0 before, 1 during, 2 after.
        public ulong m_BranchNum { get { return m_Global_Total_Num_Local; } }
        public float m_SmokingRate { get { return m_Global_SmokingRate; } }
        public float m_MarketShare { get { return m_Local_SmokingRate; } }                      // my sales / world demand, in %.
        public long m_Employee { get { return m_Local_Total_Demand; } }                         // sum of the staff of my branches.
        public long m_AverageSales { get { return m_Local_Total_Sales_Day; } }
        public long m_ProduceCigaretteNumAll { get { return m_Local_Total_Demand_Consumption; } }
        /// <summary>
        /// The casts truncate: a completeness sum of 12.9 reads as 12.
        /// </summary>
        public long m_Comp_Species { get { return (long)Boost_Rare_Plurality; } }
        public long m_Comp_Additive { get { return (long)Boost_Delicate_Plurality; } }
        public long m_ProduceLeaf { get { return Total_TobaccoLeaf_Consum_Value; } }            // farm output.
        public long m_ProduceResearch { get { return Total_TobaccoLeaf_Consum_LabValue; } }     // laboratory output.
        public long m_Ability_charisma { get { return Value_Leader_Brand; } }
        public long m_Ability_farm_management { get { return Value_Leader_Control; } }
        public long m_Ability_laboratory_management { get { return Value_Leader_RD; } }
        public long m_Ability_asset_management { get { return Value_Leader_Pocket; } }
        public long m_Ability_information_gathering { get { return Value_Leader_Hide; } }
        public long m_Ability_lobbying_activity { get { return Value_Leader_Diplomacy; } }
        public long m_Ability_luck { get { return Value_Leader_Sales_export; } }

        // Names the windows, panels and managers read, over the values computed here.
        // Abilities (Window_Global_Inventory_Ability): total, rank base, CEO items, 100 % + experts, bonus rate.
        public ushort m_A { get { return Value_Leader_Brand; } }                                // charisma.
        public int m_RO { get { return Value_Leader_Brand_Max; } }
        public int m_DG { get { return Value_Leader_Brand_End; } }
        public float m_RAT { get { return Value_Leader_Brand_per; } }
        public float m_RATP { get { return Value_Leader_Brand_Value; } }
        public ushort m_B { get { return Value_Leader_Control; } }                              // farm management.
        public int m_RW { get { return Value_Leader_Control_Max; } }
        public int m_CC { get { return Value_Leader_Control_End; } }
        public float m_RBT { get { return Value_Leader_Control_per; } }
        public float m_RBTP { get { return Value_Leader_Control_Value; } }
        public ushort m_C { get { return Value_Leader_RD; } }                                   // laboratory management.
        public int m_Q { get { return Value_Leader_RD_Max; } }
        public int m_CB { get { return Value_Leader_RD_End; } }
        public float m_RSP { get { return Value_Leader_RD_per; } }
        public float m_RSPP { get { return Value_Leader_RD_Value; } }
        public ushort m_D { get { return Value_Leader_Pocket; } }                               // asset management.
        public int m_O { get { return Value_Leader_Pocket_Max; } }
        public int m_SJ { get { return Value_Leader_Pocket_End; } }
        public float m_RN { get { return Value_Leader_Pocket_per; } }
        public float m_RNP { get { return Value_Leader_Pocket_Value; } }
        public ushort m_E { get { return Value_Leader_Hide; } }                                 // information gathering.
        public int m_M { get { return Value_Leader_Hide_Max; } }
        public int m_CW { get { return Value_Leader_Hide_End; } }
        public float m_RCT { get { return Value_Leader_Hide_per; } }
        public float m_RCTP { get { return Value_Leader_Hide_Value; } }
        public ushort m_G { get { return Value_Leader_Diplomacy; } }                            // lobbying activity.
        public int m_J { get { return Value_Leader_Diplomacy_Max; } }
        public int m_BE { get { return Value_Leader_Diplomacy_End; } }
        public float m_RLT { get { return Value_Leader_Diplomacy_per; } }
        public float m_RLTP { get { return Value_Leader_Diplomacy_Value; } }
        public ushort m_L { get { return Value_Leader_Sales_export; } }                         // luck.
        public int m_KO { get { return Value_Leader_Sales_export_Max; } }
        public int m_NE { get { return Value_Leader_Sales_export_End; } }
        public float m_RPT { get { return Value_Leader_Sales_export_per; } }
        public float m_RPTP { get { return Value_Leader_Sales_export_Value; } }

        // Extra chance of a wish (0.1 = +10 %): the luck bonus rate.
        public float m_Calculate_Ability_Value_Expert_Get_Bonus { get { return Value_Leader_Sales_export_Value; } }    // hire an expert.
        public float ࢄ { get { return m_Calculate_Ability_Value_Expert_Get_Bonus; } }                                  // buy a CEO item.
        public float m_4_TotalTaxRate { get { return Value_Leader_Sales_export_Value; } }                              // develop a product.
        public float m_Acquirement_Total { get { return Value_Leader_Sales_export_Value; } }                           // develop a species.
        public float m_vRatio_Totoal { get { return Value_Leader_Sales_export_Value; } }                               // develop an additive.
        public float rGrade_Special_2_per { get { return Value_Leader_Sales_export_Value; } }                          // advance into a market.
        public float ExpertProtection_extra_chance { get { return Value_Leader_Sales_export_Value; } }                 // upgrade a branch.

        public float ExpertProtection_protect_costs { get { return Value_Leader_Pocket_Value; } }                      // share of a branch hire's cost saved (asset management).
        public double m_GetGlobal_Company_InterestRate { get { return Value_Leader_Pocket_Value; } }                   // yearly interest on the money (asset management).
        public double dWorldPoint_Bonus { get { return Value_Leader_Hide_Value; } }                                    // world point bonus rate (information gathering).
        public float Music_Party_LobbyExtra_Total { get { return bt5_7_Add_EspeciallyLobbyingRate; } }                 // lobbying power bonus of the branches.
        public float m_fTobaccoLeaf_GetAdditionalBonus_Percent { get { return Value_Leader_RD_Value; } }               // farm output bonus, as Calculate_Facility_Value_Farm adds it.
        public float m_ScientificBonus { get { return Value_Leader_Brand_Value; } }                                    // laboratory output bonus, as Calculate_Facility_Value_Lab adds it.
        public long nFarm_Maintenance_Cost { get { return Total_TobaccoLeaf_Stock_Value; } }                           // daily upkeep of the active farms.
        public long nLab_Maintenance_Cost { get { return Total_TobaccoLeaf_Stock_LabValue; } }                         // daily upkeep of the active laboratories.
        public long nMove_Pool_Research_To_Research { get { return Total_TobaccoLeaf_Consum_LabValue; } }              // daily laboratory output (1000 = 1 research).
        public long m_ConstValue { get { return Total_TobaccoLeaf_Consum_Value; } }                                    // farm leaf output (1000 = 1 t).
        public long m_ConstValue_Upgrade { get { return Total_TobaccoLeaf_Consum_Total_New; } }                        // leaf the branches need (1000 = 1 t).

        public float m_GetGlobal_MonopolyRate { get { return m_Local_SmokingRate; } }                                  // my sales / world demand, in %.
        public float m_MySaleRateInAllRegions { get { return m_Local_SmokingRate; } }
        public float m_GetGlobal_SmokingRate { get { return m_Global_SmokingRate; } }
        public ulong m_iTotalSmokerCount { get { return m_Global_Total_SmokingPopulation; } }
        /// <summary>
        /// Set by Calculate_Global_Value. It is 0 when the start indexes of the regions in use sum
        /// to 0 or less.
        /// </summary>
        public float m_fPriceChangeRate;                                                                                // price index of the regions in use against their start, in %.
        public long Profit { get { return m_Local_Total_Profit_Day; } }                                                 // my daily profit.

        // Window_Global_Status_Statistics summary.
        public ulong Stat_Value_01 { get { return m_Global_Total_Population; } }
        public ulong Stat_Value_02 { get { return m_Global_Total_SmokingPopulation; } }
        public float Stat_Rate_01 { get { return m_Global_SmokingRate; } }
        public long Stat_Daily_Value_01 { get { return m_Local_Total_Sales_Day; } }
        public ulong Stat_Value_03 { get { return m_Global_Total_Num_Local; } }
        public ulong Stat_Value_04 { get { return m_Global_Total_Region_Num; } }
        public long Stat_Daily_Value_02 { get { return m_Local_Total_Payment_Personal; } }
        public long Stat_Daily_Value_03 { get { return m_Local_Total_Profit_Day; } }
        public long Stat_Value_05 { get { return m_Local_Total_Demand; } }
        public float Stat_Rate_02 { get { return m_Local_SmokingRate; } }

        // Window_Global_Status_Ranking: the sales table once Sort() has run.
        public int[] Sorted_CompanyIndex { get { return CEOItemStatisticsUid; } }
        public long[] Sorted_SalesValue { get { return CEOItemStatisticsValue; } }

        // Completeness: points and number developed.
        public float m_CompleteFactors { get { return Boost_Delicate_Plurality; } }
        /// <summary>
        /// Counts the additives whose save value is at least 1 among the first 140.
        /// Calculate_Completeness resets it together with the sums.
        /// </summary>
        public int m_CompleteFactors_int;                                                                               // additives developed.
        public float m_DevelopCompletenessPoint { get { return Boost_Rare_Plurality; } }
        public int m_DevelopGrade;                                                                                      // species developed.
        /// <summary>
        /// 게임에 저장파일을 불러올때 마다 한번만 호출.
        /// </summary>
        public void OnGameLoaded(ref GameLogicData_LoadSave Data_LoadSave)
        {
            // 계산 상수 계수 설정.
            Calculate_Ability_CONST_COEFFICIENT();

            // 지역 기본 수치 체크.
            for (int i = 0, iMax = Data_LoadSave.m_lstRegions.Count; i < iMax; ++i)
            {
                // Forces fresh statistics for every region before the totals below read them.
                Data_LoadSave.m_lstRegions[i].Calculate_RegionStatistics(true);
            }

            // The order matters. Coefficients come first so that the abilities divide by them.
            // Global totals come before the farm step, which derives leaf need from
            // m_Local_Total_Demand_Consumption. Abilities come before farm and lab, which add the
            // RD and Brand bonus rates.
            Calculate_Global_Value(ref Data_LoadSave);
            Calculate_Ability_Value(ref Data_LoadSave);
            Calculate_Facility_Value_Farm(ref Data_LoadSave);
            Calculate_Facility_Value_Lab(ref Data_LoadSave);
            Calculate_Completeness(ref Data_LoadSave);
            Setup_Global_Sales_Statistics(ref Data_LoadSave);

            // 로드시 글로벌 흡연율 정보가 없는 경우.(1.0.0 to latest)
            if (Data_LoadSave.m_vS_Latest_GlobalStatistics_SmokingRate[0] == 0.0f)
            {
                // 초기값 처리.
                for (int i = 0; i < 24; ++i)
                {
                    // Fills the first 24 slots of the save's smoking-rate history with the rate
                    // held by the first entry of GameConstData.Instance.m_Const_Calculate_Total.
                    // The test reads only slot 0, so any save whose slot 0 is exactly 0.0 is
                    // refilled.
                    Data_LoadSave.m_vS_Latest_GlobalStatistics_SmokingRate[i] = GameConstData.Instance.m_Const_Calculate_Total[0].m_Global_SmokingRate;
                }
            }
        }

        /// <summary>
        /// 글로벌 수치 계산.
        /// </summary>
        public void Calculate_Global_Value(ref GameLogicData_LoadSave loadsave)
        {
            // 리셋.
            m_Global_Total_Population = 0;
            // Every total is zeroed first, so repeated calls rebuild the totals rather than add to
            // them.
            m_Global_Total_SmokingPopulation = 0;
            m_Global_Total_Demand = 0;
            m_Global_Total_Demand_Consumption = 0;
            m_Global_Total_Region_Num = 0;
            m_Global_Total_Num_Local = 0;

            m_Local_Total_Demand = 0;
            m_Local_Total_Demand_Consumption = 0;
            m_Local_Total_Sales_Day = 0;

            m_Global_SmokingRate = 0.0f;
            m_Local_SmokingRate = 0.0f;

            m_Local_Total_Payment_Personal = 0;
            m_Local_Total_Profit_Day = 0;

            // cntrate counts local regions where the company's sales exceed the day's payment, and
            // cntrate2 counts those where they do not. Of the two, only cntrate2 decides between
            // Good and Normal below.
            int cntrate = 0;
            int cntrate2 = 0;
            double dPriceIndex_Now = 0.0;
            double dPriceIndex_Start = 0.0;

            // Walks a fixed 256 slots of the save's region list, so the list must hold at least
            // that many entries. Null slots are skipped.
            for (int n = 0; n < 256; ++n)
            {
                if (loadsave.m_lstRegions[n] != null)
                {
                    // 지역 사용중?
                    if (loadsave.m_lstRegions[n].IsUseRegion())
                    {
                        // 전 세계 사용중인 지역.
                        ++m_Global_Total_Region_Num;
                        // Regions in use add to the region count and to both price-index sums. The
                        // start index comes from the constant region table at the same slot.
                        dPriceIndex_Now += loadsave.m_lstRegions[n].m_CigaretteIndex;
                        dPriceIndex_Start += GameConstData.Instance.m_Const_lstRegions[n].m_i_StartCigaretteIndex;
                    }
                    if (loadsave.m_lstRegions[n].IsCalculate_RegionStatistics() == false)
                    {
                        // Statistics are computed here only when they are not yet done, whereas
                        // OnGameLoaded forces them.
                        loadsave.m_lstRegions[n].Calculate_RegionStatistics(true);
                    }
                    // 지역 인구수 및 수요량 누적
                    m_Global_Total_Population += loadsave.m_lstRegions[n].Total_Population_Number;
                    // Population and demand are added for every non-null region, whether in use or
                    // not. Smokers are population times the region's rate in percent: 1,000,000
                    // people at 22.5 give 225,000, and the ulong cast truncates any fraction.
                    m_Global_Total_SmokingPopulation += (ulong)(loadsave.m_lstRegions[n].Total_Population_Number * (loadsave.m_lstRegions[n].m_Additional_SmokingRate_EN / 100.0));

                    m_Global_Total_Demand += loadsave.m_lstRegions[n].Get_TotalSales_Per_Day();

                    m_Global_Total_Demand_Consumption += loadsave.m_lstRegions[n].Get_TotalConsume_Per_Day();

                    // 로컬이 시작되었나?
                    if (loadsave.m_lstRegions[n].IsLocalStart() == true)
                    {
                        // Only regions where the company has started locally feed the local totals
                        // and m_Global_Total_Num_Local.
                        m_Local_Total_Sales_Day += loadsave.m_lstRegions[n].GetMyCompany_Sales();
                        m_Local_Total_Demand += loadsave.m_lstRegions[n].Get_Total_PersonNum();
                        m_Local_Total_Demand_Consumption += loadsave.m_lstRegions[n].ManufacturingCost_Day;
                        ++m_Global_Total_Num_Local;
                        m_Local_Total_Payment_Personal += loadsave.m_lstRegions[n].Get_Total_Payment_Day();

                        // Compares the region's company sales with its daily payment to place the
                        // region in one of the two counters.
                        if (loadsave.m_lstRegions[n].GetMyCompany_Sales() > loadsave.m_lstRegions[n].Get_Total_Payment_Day())
                        {
                            cntrate += 1;
                        }
                        else
                        {
                            cntrate2 += 1;
                        }
                    }
                }
            }

            // 지역별 흡연율
            m_Global_SmokingRate = (float)(((double)m_Global_Total_SmokingPopulation / (double)m_Global_Total_Population) * 100.0);
            // Example: sales of 500 against world demand of 10,000 give 5.0, which m_MarketShare
            // and the monopoly-rate names report.
            m_Local_SmokingRate = (float)(((double)m_Local_Total_Sales_Day / (double)m_Global_Total_Demand) * 100.0);
            // Guarded against a zero start sum. Example: a current sum of 110 against a start of
            // 100 gives 10.0, and a current sum of 90 gives -10.0.
            m_fPriceChangeRate = (dPriceIndex_Start > 0.0) ? (float)((dPriceIndex_Now / dPriceIndex_Start - 1.0) * 100.0) : 0.0f;

            // Profit goes negative when payments exceed sales.
            m_Local_Total_Profit_Day = m_Local_Total_Sales_Day - m_Local_Total_Payment_Personal;
            _Base_Calculated = true;
            m_Phase = (int)loadsave.m_S_Game_Status - 1;                                    // the game status: -1 not begun, 0 playing, 1 ending reached, 2 going on after it.

            // Profit above zero, with every local region selling more than its payment, gives
            // Good; any other profit above zero gives Normal. Profit of zero or less gives Bad,
            // whatever the counters hold. With no local region at all, profit is 0, so the status
            // is Bad.
            if (m_Local_Total_Profit_Day > 0)
            {
                if (cntrate2 == 0)
                {
                    loadsave.m_CurrentMyCompanyStatus = eGameCompanyStatus.Good;
                }
                else
                {
                    loadsave.m_CurrentMyCompanyStatus = eGameCompanyStatus.Normal;
                }
            }
            else
            {
                loadsave.m_CurrentMyCompanyStatus = eGameCompanyStatus.Bad;
            }
        }

        /// <summary>
        /// 액션 타입에러를 방지하는 계수값 계산.
        /// </summary>
        private void Calculate_Ability_CONST_COEFFICIENT()
        {
            // Takes its maxima from rank 50, list index 49, whatever the player's rank, so the
            // rank list must hold at least 50 rows.
            uint rankidx = 50;
            GameConstData_Rank rankdata = GameConstData.Instance.m_Const_lstRank[(int)rankidx - 1];

            int opa = rankdata.m_Max_Pocket;
            int oca = rankdata.m_Max_PocketE;
            int opb = rankdata.m_Max_Brand;
            int odb = rankdata.m_Max_Diplomacy;
            int ocb = rankdata.m_Max_Control;
            int orb = rankdata.m_Max_Hide;
            int ore = rankdata.m_Max_Performance;

            int opc = 0;
            int oad = 0;
            int opd = 0;
            int odd = 0;
            int oid = 0;
            int oic = 0;
            int ota = 0;

            // Sums each of the seven byte fields over the first 30 CEO items, owned or not.
            for (int n = 0; n < 30; ++n)
            {
                GameConstData_CEOItem item = GameConstData.Instance.m_Const_lstCEOItems[n];
                opc += item.Skill_Yield_Multiplication;
                oad += item.Skill_Yield_Multiplication2;
                opd += item.Yield_Rate_Multiplication;
                odd += item.Yield_Rate_Skill_Multiplication;
                oid += item.Price_Multiplication;
                oic += item.Price_Skill_Multiplication;
                ota += item.Price_Skill_Multiplication2;
            }

            float cpa = 100.0f;
            float cca = 100.0f;
            float cpb = 100.0f;
            float cdb = 100.0f;
            float cib = 100.0f;
            float ccb = 100.0f;
            float cta = 100.0f;

            // Starts each multiplier at 100 and adds the rates of the first 11 experts, hired or
            // not.
            for (int n = 0; n < 11; ++n)
            {
                GameConstData_Expert item = GameConstData.Instance.m_Const_lstExperts[n];
                cpa += item.m_Rate_Pocket;
                cca += item.m_Rate_PocketE;
                cpb += item.m_Rate_Brand;
                cdb += item.m_Rate_Diplomacy;
                cib += item.m_Rate_HidePr;
                ccb += item.m_Rate_Control;
                cta += item.m_Rate_Middleman;
            }

            // Each coefficient is twice the value its ability takes at rank 50 with all 30 items
            // and all 11 experts, so such a player's bonus rate comes out at 0.5. Example: a
            // maximum of 100, an item sum of 50 and a rate sum of 50 give 150 × 1.5 × 2 = 450,
            // against an ability of 225.
            Value_Leader_COEFFICIENT_Pocket = (float)(opa + opc) * (cpa / 100.0f);
            Value_Leader_COEFFICIENT_RD = (float)(oca + oad) * (cca / 100.0f);
            Value_Leader_COEFFICIENT_Brand = (float)(opb + opd) * (cpb / 100.0f);
            Value_Leader_COEFFICIENT_Diplomacy = (float)(odb + odd) * (cdb / 100.0f);
            // Hide pairs with Price_Skill_Multiplication and Control with Price_Multiplication.
            // Calculate_Ability_Value uses the same pairing, so each ability and its divisor are
            // built from the same sources.
            Value_Leader_COEFFICIENT_Hide = (float)(orb + oic) * (cib / 100.0f);
            Value_Leader_COEFFICIENT_Control = (float)(ocb + oid) * (ccb / 100.0f);
            Value_Leader_COEFFICIENT_Sales_export = (float)(ore + ota) * (cta / 100.0f);

            Value_Leader_COEFFICIENT_Pocket *= 2.0f;
            Value_Leader_COEFFICIENT_RD *= 2.0f;
            Value_Leader_COEFFICIENT_Brand *= 2.0f;
            Value_Leader_COEFFICIENT_Diplomacy *= 2.0f;
            Value_Leader_COEFFICIENT_Hide *= 2.0f;
            Value_Leader_COEFFICIENT_Control *= 2.0f;
            Value_Leader_COEFFICIENT_Sales_export *= 2.0f;
        }

        /// <summary>
        /// 지도자 능력치 계산.
        /// </summary>
        public void Calculate_Ability_Value(ref GameLogicData_LoadSave cLoadSave)
        {
            // 앞에 있는 아이템 스킬 계산.
            uint rankidx = cLoadSave.m_S_Rank;
            // m_S_Rank is 1-based: rank 1 reads list entry 0.
            GameConstData_Rank rankdata = GameConstData.Instance.m_Const_lstRank[(int)rankidx - 1];

            Value_Leader_Pocket_Max              = (ushort)(rankdata.m_Max_Pocket);
            Value_Leader_RD_Max                  = (ushort)(rankdata.m_Max_PocketE);
            Value_Leader_Brand_Max               = (ushort)(rankdata.m_Max_Brand);
            Value_Leader_Control_Max             = (ushort)(rankdata.m_Max_Control);
            Value_Leader_Hide_Max                = (ushort)(rankdata.m_Max_Hide);
            Value_Leader_Diplomacy_Max           = (ushort)(rankdata.m_Max_Diplomacy);
            Value_Leader_Sales_export_Max        = (ushort)(rankdata.m_Max_Performance);

            // Item and expert totals are reset before summing, so rerunning the method rebuilds
            // them instead of adding twice.
            Value_Leader_Pocket_End              = (ushort)0;
            Value_Leader_RD_End                  = (ushort)0;
            Value_Leader_Brand_End               = (ushort)0;
            Value_Leader_Control_End             = (ushort)0;
            Value_Leader_Hide_End                = (ushort)0;
            Value_Leader_Diplomacy_End           = (ushort)0;
            Value_Leader_Sales_export_End        = (ushort)0;

            for (int n = 0; n < 30; ++n)
            {
                // An item counts when its save value is 1 or more. Only the first 30 slots are
                // checked.
                if (1 <= (int)cLoadSave.m_vS_CEOItems_Value[n])
                {
                    GameConstData_CEOItem item = GameConstData.Instance.m_Const_lstCEOItems[n];

                    // At most 30 items of up to 255 each can be added, so a sum stays at or under
                    // 7,650 and fits the ushort.
                    Value_Leader_Pocket_End          += item.Skill_Yield_Multiplication;
                    Value_Leader_RD_End              += item.Skill_Yield_Multiplication2;
                    Value_Leader_Brand_End           += item.Yield_Rate_Multiplication;
                    Value_Leader_Diplomacy_End       += item.Yield_Rate_Skill_Multiplication;
                    Value_Leader_Control_End         += item.Price_Multiplication;
                    Value_Leader_Hide_End            += item.Price_Skill_Multiplication;
                    Value_Leader_Sales_export_End    += item.Price_Skill_Multiplication2;
                }
            }

            Value_Leader_Pocket_per         = 100.0f;
            Value_Leader_RD_per             = 100.0f;
            Value_Leader_Control_per        = 100.0f;
            Value_Leader_Brand_per          = 100.0f;
            Value_Leader_Hide_per           = 100.0f;
            Value_Leader_Diplomacy_per      = 100.0f;
            Value_Leader_Sales_export_per   = 100.0f;

            for (int m = 0; m < 11; ++m)
            {
                // Expert rates are percentage points added to the base of 100, and only hired
                // experts among the first 11 add them.
                if (1 <= (int)cLoadSave.m_vS_ExpertItems_Value[m])
                {
                    GameConstData_Expert item = GameConstData.Instance.m_Const_lstExperts[m];
                    Value_Leader_Pocket_per        += item.m_Rate_Pocket;
                    Value_Leader_RD_per            += item.m_Rate_PocketE;
                    Value_Leader_Brand_per         += item.m_Rate_Brand;
                    Value_Leader_Control_per       += item.m_Rate_Control;
                    Value_Leader_Hide_per          += item.m_Rate_HidePr;
                    Value_Leader_Diplomacy_per     += item.m_Rate_Diplomacy;
                    Value_Leader_Sales_export_per  += item.m_Rate_Middleman;
                }
            }

            // Example: a maximum of 40, an item total of 10 and a multiplier of 120 give (40 + 10)
            // × 1.2 = 60. The ushort cast drops any fraction.
            Value_Leader_Pocket = (ushort)((Value_Leader_Pocket_Max + Value_Leader_Pocket_End) * (Value_Leader_Pocket_per / 100.0f));
            Value_Leader_RD = (ushort)((Value_Leader_RD_Max + Value_Leader_RD_End) * (Value_Leader_RD_per / 100.0f));
            Value_Leader_Brand = (ushort)((Value_Leader_Brand_Max + Value_Leader_Brand_End) * (Value_Leader_Brand_per / 100.0f));
            Value_Leader_Control = (ushort)((Value_Leader_Control_Max + Value_Leader_Control_End) * (Value_Leader_Control_per / 100.0f));
            Value_Leader_Hide = (ushort)((Value_Leader_Hide_Max + Value_Leader_Hide_End) * (Value_Leader_Hide_per / 100.0f));
            Value_Leader_Diplomacy = (ushort)((Value_Leader_Diplomacy_Max + Value_Leader_Diplomacy_End) * (Value_Leader_Diplomacy_per / 100.0f));
            Value_Leader_Sales_export = (ushort)((Value_Leader_Sales_export_Max + Value_Leader_Sales_export_End) * (Value_Leader_Sales_export_per / 100.0f));

            // The bonus rate is the ability as a fraction of its coefficient: an ability of 60
            // against a coefficient of 450 gives about 0.133, which the bonus properties read as
            // +13.3 %.
            Value_Leader_Pocket_Value = Value_Leader_Pocket / Value_Leader_COEFFICIENT_Pocket;
            Value_Leader_RD_Value = Value_Leader_RD / Value_Leader_COEFFICIENT_RD;
            Value_Leader_Brand_Value = Value_Leader_Brand / Value_Leader_COEFFICIENT_Brand;
            Value_Leader_Control_Value = Value_Leader_Control / Value_Leader_COEFFICIENT_Control;
            Value_Leader_Hide_Value = Value_Leader_Hide / Value_Leader_COEFFICIENT_Hide;
            Value_Leader_Diplomacy_Value = Value_Leader_Diplomacy / Value_Leader_COEFFICIENT_Diplomacy;
            Value_Leader_Sales_export_Value = Value_Leader_Sales_export / Value_Leader_COEFFICIENT_Sales_export;

            // 지점 로비력 보너스(로비 활동).
            bt5_7_Add_EspeciallyLobbyingRate = Value_Leader_Diplomacy_Value;
        }

        /// <summary>
        /// 시설활용에 필요한 재료 담배잎 부족현상 체크.
        /// </summary>
        /// <returns></returns>
        public bool IsInsufficient_TobaccoLeaf()
        {
            // Returns true only when the branches need more leaf than the active farms produce;
            // equal amounts count as enough. Both values come from Calculate_Facility_Value_Farm.
            if (Total_TobaccoLeaf_Consum_Total_New > Total_TobaccoLeaf_Consum_Value)
            {
                return true;

            }
            return false;
        }

        /// <summary>
        /// 시설 활용률 체크(파밍 시설).
        /// </summary>
        public void Calculate_Facility_Value_Farm(ref GameLogicData_LoadSave cLoadSave)
        {
            // Both totals are rebuilt from zero on every call.
            Total_TobaccoLeaf_Consum_Value = 0;
            Total_TobaccoLeaf_Stock_Value = 0;

            for (int n = 0; n < 9; ++n)
            {
                int nLv = (int)cLoadSave.m_vS_GlobalFarm_Value[n];
                byte OnOff = cLoadSave.m_vS_GlobalFarmActivation[n];
                // Farms at level 0, or switched off, add nothing. A farm at level n reads array
                // entry n - 1, so levels run from 1 to 9.
                if (nLv > 0 && OnOff > 0)
                {
                    GameConstData_GlobalFarm constdata = GameConstData.Instance.m_Const_GlobalFarm[n];

                    // The cast applies to the array entry before the multiplication and drops its
                    // fraction: 2.7 with 3 workers gives 2 × 3 = 6.
                    Total_TobaccoLeaf_Consum_Value += (long)constdata.OUTPUT_EFFICIENCY[nLv - 1] * cLoadSave.m_vS_GlobalFarmWorkerNum[n];

                    // The RD bonus multiplies the running total, so the output of farms earlier in
                    // the loop is raised again for each later active farm. With a rate of 0.1, two
                    // farms of 100 each give 110 after the first, then 210 + 21 = 231.
                    Total_TobaccoLeaf_Consum_Value += (long)(Total_TobaccoLeaf_Consum_Value * Value_Leader_RD_Value);

                    // Upkeep is the level's fixed cost plus the per-worker cost times the worker
                    // count.
                    Total_TobaccoLeaf_Stock_Value += constdata.OUTPUT_NEXT_VALUE[nLv - 1];
                    Total_TobaccoLeaf_Stock_Value += constdata.HIRE_COST_NEXT_VALUE * cLoadSave.m_vS_GlobalFarmWorkerNum[n];
                }
            }

            // Leaf need comes from the company's local consumption: 12,345 gives 123,450 / 1,000 =
            // 123 after integer division. Calculate_Global_Value must have run first for this to
            // be current.
            Total_TobaccoLeaf_Consum_Total_New = m_Local_Total_Demand_Consumption * 10L / 1000L;
        }

        /// <summary>
        /// 시설 활용률 체크(연구 시설).
        /// </summary>
        public void Calculate_Facility_Value_Lab(ref GameLogicData_LoadSave cLoadSave)
        {
            // Mirrors the farm step with laboratory data, but adds the Brand bonus rate instead of
            // the RD one. The same truncation and running-total bonus apply.
            Total_TobaccoLeaf_Consum_LabValue = 0;
            Total_TobaccoLeaf_Stock_LabValue = 0;

            for (int n = 0; n < 9; ++n)
            {
                // Laboratory levels come from m_vS_GlobalLab_Value and the switches from
                // m_vS_GlobalLabActivation; the same 1-to-9 level rule holds.
                int nLv = (int)cLoadSave.m_vS_GlobalLab_Value[n];
                byte OnOff = cLoadSave.m_vS_GlobalLabActivation[n];
                if (nLv > 0 && OnOff > 0)
                {
                    GameConstData_GlobalLab constdata = GameConstData.Instance.m_Const_GlobalLab[n];

                    Total_TobaccoLeaf_Consum_LabValue += (long)constdata.OUTPUT_EFFICIENCY[nLv - 1] * cLoadSave.m_vS_GlobalLabWorkerNum[n];

                    Total_TobaccoLeaf_Consum_LabValue += (long)(Total_TobaccoLeaf_Consum_LabValue * Value_Leader_Brand_Value);

                    Total_TobaccoLeaf_Stock_LabValue += constdata.OUTPUT_NEXT_VALUE[nLv - 1];
                    Total_TobaccoLeaf_Stock_LabValue += constdata.HIRE_COST_NEXT_VALUE * cLoadSave.m_vS_GlobalLabWorkerNum[n];
                }
            }
        }

        /// <summary>
        /// 완성도(추가성분 / 잎담배 종류).
        /// </summary>
        /// <param name="cLoadSave"></param>
        public void Calculate_Completeness(ref GameLogicData_LoadSave cLoadSave)
        {
            // Sums and counts are rebuilt from zero. An entry counts when its save value is 1 or
            // more, over the first 140 additives and the first 20 species.
            Boost_Delicate_Plurality = 0.0f;
            Boost_Rare_Plurality = 0.0f;
            m_CompleteFactors_int = 0;
            m_DevelopGrade = 0;
            for (int n = 0; n < 140; ++n)
            {
                if (1 <= (int)cLoadSave.m_vS_Additive_Value[n])
                {
                    Boost_Delicate_Plurality += GameConstData.Instance.m_Const_lstAdditives[n].PocketPackRate_Boost;
                    ++m_CompleteFactors_int;
                }
            }

            for (int n = 0; n < 20; ++n)
            {
                if (1 <= (int)cLoadSave.m_vS_Species_Value[n])
                {
                    // Each developed species adds its Research_Success_Rate from the species table
                    // to the species sum.
                    Boost_Rare_Plurality += GameConstData.Instance.m_Const_lstSpecies[n].Research_Success_Rate;
                    ++m_DevelopGrade;
                }
            }
        }

        /// <summary>
        /// 점유율에 사용될 순수 완성도.
        /// </summary>
        /// <returns></returns>
        public float Get_Boost_Completeness_For_MarketShare_Smoking()
        {
            float mRes = 0.0f;
            // Example: an additive sum of 100 and a species sum of 50, against maxima of 500, give
            // 0.2 + 0.1 = 0.3, which the scale turns into 1,500.
            mRes += (float)Boost_Delicate_Plurality / (float)m_Global_Total_Completeness_Max;
            mRes += (float)Boost_Rare_Plurality / (float)m_Global_Total_Species_Num_Max;

            mRes *= 5000.0f;
            return mRes;
        }

        public float Get_Completeness_0_2_Value()
        {
            float mRes = 0.0f;
            // Returns the same ratio sum without the scale. It reaches 2 when both sums equal
            // their maxima, and goes above 2 if they exceed them.
            mRes += (float)Boost_Delicate_Plurality / (float)m_Global_Total_Completeness_Max;
            mRes += (float)Boost_Rare_Plurality / (float)m_Global_Total_Species_Num_Max;
            return mRes;
        }

        /// <summary>
        /// 점유율 초기화.
        /// </summary>
        private void Reset_Global_Statistics_Value()
        {
            // Clears both arrays in full, so sales from an earlier run never carry into a new
            // table.
            for (int n = 0; n < 71; ++n)
            {
                CEOItemStatisticsValue[n] = 0L;
                CEOItemStatisticsUid[n] = 0;
            }
        }

        // 회사 판매 이력(국가).
        // * E-24-1-1(y)
        /// <summary>
        /// 전 세계 판매량 설정.
        /// </summary>
        /// <param name="cLoadSave"></param>
        public void Setup_Global_Sales_Statistics(ref GameLogicData_LoadSave cLoadSave)
        {
            // 초기값들 리셋.
            Reset_Global_Statistics_Value();

            // Records whether any region added the company's own sales, which decides the fallback
            // after the loop.
            bool bIncomeForeign = false;
            // 전 세계 판매량 통계
            // 최대 256국가, 1국가당 71개의 상품 판매량 검색
            for (int n = 0; n < 256; ++n)
            {
                GameLogicData_LoadSave_Part___Region cLocalRegionData = cLoadSave.m_lstRegions[n];
                // The constant table is read at the same slot n as the save's region, so the
                // constant region list must also hold 256 entries.
                GameConstData_Region constdata = GameConstData.Instance.m_Const_lstRegions[n];

                if (cLocalRegionData == null)                     // 아직 세팅이 안됨.
                {
                    continue;
                }
                
                if (!cLocalRegionData.IsUseRegion())              // 사용중인 지역이 아님.
                {
                    continue;
                }

                if(cLocalRegionData.IsCalculate_RegionStatistics() == false)
                {
                    cLocalRegionData.Calculate_RegionStatistics(true);
                }

                // 지역이 시작됨.
                if (cLocalRegionData.IsLocalStart() == true)
                {
                    // Slot 70 belongs to the company itself, and its sales are summed over all
                    // local regions.
                    Add_Global_SalesValue(70, cLocalRegionData.GetMyCompany_Sales());
                    bIncomeForeign = true;
                }
                
                // Adds each other company's sales into the slot given by the product's UID, so a
                // UID that appears in many regions collects all their sales in one slot.
                for (int n_own = 0; n_own < constdata.m_lstProducts_Count; ++n_own)
                {
                    sbyte UID = constdata.m_lstProductsUID[n_own];

                    // Negative UIDs mark products with no company link and are skipped, which also
                    // keeps negative indexes out of Add_Global_SalesValue.
                    if (0 > UID)                                    // 상품 UID 연결 없음.
                    {
                        continue;
                    }

                    Add_Global_SalesValue(UID, cLocalRegionData.GetOtherCompany_Sales(n_own));
                }
                
            }

            // 아직 우리나라 지역에 진출하지 않았을 경우 용으로 0 세팅.
            if (!bIncomeForeign)
            {
                // Adding zero changes no sales but stamps slot 70's UID, so
                // GetGlobal_MyOrder_Sales can still find the company after Sort.
                Add_Global_SalesValue(70, 0);
            }
        }

        /// <summary>
        /// 전 세계 상품의 전체 판매량
        /// </summary>
        public long Get_Total_Global_SalesValue()
        {
            // Sums all 71 slots; the total is the same before and after Sort.
            long lTotal = 0;

            for (int i = 0; i < 71; ++i)
            {
                lTotal += CEOItemStatisticsValue[i];
            }

            return lTotal;
        }

        /// <summary>
        /// 전 세계 판매량 배열에 추가.
        /// </summary>
        /// <param name="_UID"></param>
        /// <param name="_sales"></param>
        private void Add_Global_SalesValue(int _UID, long _sales)
        {
            // UIDs of 71 or more are dropped without effect.
            if (_UID >= 71) return;

            CEOItemStatisticsValue[_UID] += _sales;
            // Writing the UID next to its value is what lets the UID array follow its value
            // through Sort.
            CEOItemStatisticsUid[_UID] = _UID;
        }

        /// <summary>
        /// 글로벌 회사 UID 수어오기
        /// </summary>
        public int GetGlobal_MyCompanyID()
        {
            // Fixed at 70, the slot that Setup_Global_Sales_Statistics uses for the company's own
            // sales.
            return 70;//우리회사.
        }

        /// <summary>
        /// 글로벌 회사 판매량의 총합을 돌려줌.
        /// </summary>
        public long GetGlobal_Total_Sales()
        {
            // Computes the same sum as Get_Total_Global_SalesValue.
            long ltmp = 0;

            for (int n = 0; n < 71; ++n)
            {
                ltmp += CEOItemStatisticsValue[n];
            }

            return ltmp;
        }

        /// <summary>
        /// 우리회가의 판매 순위 돌려주기.
        /// </summary>
        public int GetGlobal_MyOrder_Sales()
        {
            // Searches for UID 70 and returns its position, which after Sort is the 0-based rank.
            // It returns 70 when no slot holds that UID.
            for (int n = 0; n < 71; ++n)
            {
                if (CEOItemStatisticsUid[n] == 70)
                {
                    return n;
                }
            }

            return 70;
        }

        // 정렬.
        // * E-24-1-1(y)
        /// <summary>
        /// 전 세계 판매량 정렬.
        /// </summary>
        public void Sort()
        {
            // Sorts the values in ascending order, carrying each UID along with its value, then
            // reverses both arrays to get descending order. Array.Sort is unstable, so companies
            // with equal sales may come out in any order.
            Array.Sort(CEOItemStatisticsValue, CEOItemStatisticsUid);
            Array.Reverse(CEOItemStatisticsValue);
            Array.Reverse(CEOItemStatisticsUid);

            SalseRanking = GetGlobal_MyOrder_Sales();
        }

        void Start() { }

        void Update() { }
    };
}
