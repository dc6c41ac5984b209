/*
 * Simulates one region's tobacco market for the player's company and saves and loads that region's
 * state. Set_LoadSave_Ref must run first, because it binds the owning GameLogicData_LoadSave and
 * the region's constant tables that almost every method reads. Setup_ConstData seeds a newly
 * unlocked region from its constants. Each day, OneDay_Run refreshes the statistics without
 * ranking, raises the market power and the smoking rate (m_CigProfitMagin_1DayValue), adds the
 * day's per-product sales to the lifetime counters and the weekly history, and returns the day's
 * profit. Calculate_RegionStatistics with ranking fills the 11-slot sort arrays in descending
 * order, and the properties at the end expose the same fields under the names the UI reads.
 */
using System;
using UnityEngine;

namespace GameLogic
{
    //  ???? ?? ???????. GameLogicData_LoadSave??? ??? ?? ?? ???.
    public class GameLogicData_LoadSave_Part___Region
    {
        /// <summary>
        /// The three constants multiply the population's daily share (m_Population / 365) to give
        /// one person's daily pay in each department. For a population of 3,650,000 that share is
        /// 10,000, so the work-office pay is 20,000.
        /// </summary>
        public const float CONST_0_AD_USE_TURN = 2f;
        public const float CONST_2_PROMOTION_PER_PERSON = 10f;
        public const float CONST_3_TRAINING_PER_PERSON = 120f;

        /// <summary>
        /// Owner of this region, set by Set_LoadSave_Ref. It supplies the random offset used on
        /// staff counts, ticket days, the game date and the global sold totals.
        /// </summary>
        private GameLogicData_LoadSave          m_LoadSave;
        private GameConstData_Region            m_ConstData_Region;
        /// <summary>
        /// The first entry of m_Const_Calculate_Total. It supplies the lobbying bonus rate, the
        /// marketing boost, the completeness value and the tobacco-leaf shortage check.
        /// </summary>
        private GameConstData_Calculate_Total   m_ConstData_GameData;

        public int      m_RegionIndex;
        public byte     m_Index_RegionTaken_GovernmentSkillUpdate;
        public byte     m_Index_RegionTaken_GovernmentRunningValue;
        public byte     m_Index_RegionTaken_GovernmentSelectedStrategy;
        public bool     m_Unlocked;
        public bool     m_useLocalStart;
        public ushort   m_Religion_Value;
        public byte     m_SmokingRate;
        public byte     m_MaxElection_Value;
        public byte     m_CurrElection_Value;
        public long     m_m_CorruptionIndex;
        public byte     m_TaxTarif_SustainTerm;
        /// <summary>
        /// Smoking rate as a percentage. It starts at the midpoint of the region's StartTaxRate and
        /// EndTaxRate, grows with lobbying in OneDay_Run up to a cap of 100, and scales daily
        /// consumption in Calculate_RegionStatistics.
        /// </summary>
        public double   m_CigProfitMagin_1DayValue;
        public ulong    m_CigarettesConsumption_Base_Per_Person;
        public uint     m_Population;
        /// <summary>
        /// Money earned per cigarette. It converts sold volumes into sales money here and in
        /// GetSales_From_SoldProduct.
        /// </summary>
        public float    m_CigaretteIndex;
        /// <summary>
        /// Sales tax as a percentage of m_MyCompany_Sales, applied by GetMyCompany_Sales_Tax.
        /// </summary>
        public float    m_TaxTarif;
        public byte     m_Increased_SalesTax_Revenue_WhenSmoking;
        public byte     m_RegionGainedRatio;
        public byte     m_DepartmentLevel;
        public eNewNotify m_FristPatientNotify_Val;
        public eNewNotify m_Notify_Credit_Recom;
        public eNewNotify m_SecondaryPatientNotify_Val;
        public long     m_WorkOfficePowerValue;
        public int      m_MarketingPowerValue;
        public int      m_LobbyingPowerValue;
        /// <summary>
        /// The three stored staff counts hold the real count plus the offset from
        /// GetRandomValue_For_GameCheat. Read them through the *_UIValue getters, which subtract
        /// that offset.
        /// </summary>
        private int     m_Department_WO_People;
        private int     m_Department_MA_People;
        private int     m_Department_LO_People;
        public long     m_Last_OneDay_Profit;
        public byte     m_CompanyNum;
        /// <summary>
        /// The player's accumulated market power. It is weighed against the competitors' powers to
        /// get the share, and OneDay_Run caps it at 5e18.
        /// </summary>
        public long     m_MarketShare_Value;
        public byte     m_OtherCompanyNum;
        private bool    m_IsCalculate_RegionStatistics;
        /// <summary>
        /// The share after the work-office capacity cut in Calculate_RegionStatistics.
        /// m_MyCompanyNow_MarketShare keeps the share from before that cut, and OneDay_Run's
        /// penalty tiers use that one.
        /// </summary>
        private float   m_MyCompany_MarketShare;
        private float   m_MyCompanyNow_MarketShare;
        private long    m_MyCompany_Sales;
        /// <summary>
        /// Cigarettes my company is asked for per day: the region's total need times my share
        /// before the capacity cut.
        /// </summary>
        private long    m_CigaretteNeedPerDay;
        private long    m_CigaretteTotalNeedPerDay;
        private long    m_CigaretteSalesMoney_PerDay;

        /// <summary>
        /// Weekly history, 12 entries. Index 0 is the newest, and Add_12Turn_Week_Data shifts older
        /// entries toward index 11.
        /// </summary>
        public ulong[]  m_12Turn_Week_Cigarette = new ulong[ 12 ];
        public float[]  m_12Turn_Week_Power = new float[ 12 ];
        public float[]  m_12Turn_Week_CigProfitMagin = new float[ 12 ];

        /// <summary>
        /// Per-product-slot arrays, sized 20. Loops run up to GameConst.GCONST_9_ProductMaxNum, and
        /// Load and Save handle only the first m_CompanyNum slots.
        /// </summary>
        public eHaveStatus[] m_TodayProductState = new eHaveStatus[ 20 ];
        public eNewNotify[]  m_Notify_TodayProductState = new eNewNotify[ 20 ];
        /// <summary>
        /// Lifetime sold counts are kept in two parts. Update_LocalSoldProductValue moves whole
        /// millions into the _x100 array and leaves the remainder here; m_MoneyEarned and
        /// m_MoneyEarned_x100 work the same way.
        /// </summary>
        public long[]   m_LifeTime_SoldOutCigarettes = new long[ 20 ];
        public long[]   m_LifeTime_SoldOutCigarettes_x100 = new long[ 20 ];
        public long[]   m_MoneyEarned = new long[ 20 ];
        public long[]   m_MoneyEarned_x100 = new long[ 20 ];
        public ushort[] m_iCnt_WO_AE = new ushort[ 20 ];
        public byte[]   m_iCnt_MA_AE = new byte[ 20 ];
        public byte[]   m_iCnt_LO_AE = new byte[ 20 ];
        public long[]   m_TodaySoldOutCigarettes = new long[ 20 ];

        /// <summary>
        /// Each competitor's market power, copied from the region constants by
        /// Setup_MarketPower_OtherCompnay. It is added into the total power when shares are
        /// computed.
        /// </summary>
        public long[]   m_OtherCompany_MarketPower = new long[ 10 ];
        private float[] m_OtherCompany_MarketShare_Rate = new float[ 10 ];
        private long[]  m_OtherCompany_Total_MoneyEarned = new long[ 10 ];

        /// <summary>
        /// Ranking arrays with 11 slots. Competitors fill slots 0 to 9 and the player fills slot
        /// GCONST_8_OtherCompanyNum, which the rank lookups treat as index 10. After Sort they are
        /// ordered by sold volume, largest first.
        /// </summary>
        public long[]   m_SortValue_SoldOutProduct = new long[ 11 ];
        public int[]    m_SortIndex_SoldOutProduct = new int[ 11 ];
        public int      m_MyOrder_SoldProduct = -1;


        private void Start()               
        {
            
        }


        // ????? ?? ?? ??.
        private void Update()               
        {
            
        }


        // GameLogicData_LoadSave ??? ???? ?? ?? ? ??.
        public void Set_LoadSave_Ref( GameLogicData_LoadSave rf
                                    , int _index )
        {
            // This must run before any other method, because the others read m_LoadSave and
            // m_RegionIndex.
            m_LoadSave = rf;

            m_RegionIndex = _index;
            // Caches the constant rows for this region. Many methods still index
            // GameConstData.s_Instance directly by m_RegionIndex.
            m_ConstData_Region = GameConstData.s_Instance.m_Const_lstRegions [ m_RegionIndex ];
            m_ConstData_GameData = GameConstData.s_Instance.m_Const_Calculate_Total [ 0 ];
        }

        // ??? 
        public bool IsUseRegion()               
        {
            return m_Unlocked;
        }

        public void SetUseRegion( bool _value )               
        {
            m_Unlocked = _value;
        }


        // ?? ?????? ???? ???... ??? ?? ? ??.. 
        public bool IsLocalStart()
        {
            return m_useLocalStart;
        }

        //-------------------------------------------------------------------
        private void Add_12Turn_Week_Data( ulong _cigarette, float _power
                        , float _margin )
        {
            // Walks down from index 10 to 0 so that each entry is copied one slot older before it
            // is overwritten. The old index 11 is lost, and index 0 is then free for the new
            // values.
            for( int i = (12 - 2); i >= 0; i-- )
            {
                m_12Turn_Week_Cigarette[ i + 1 ] = m_12Turn_Week_Cigarette[ i ];
                m_12Turn_Week_Power[ i + 1 ] = m_12Turn_Week_Power[ i ];
                m_12Turn_Week_CigProfitMagin[ i + 1 ] = m_12Turn_Week_CigProfitMagin[ i ];
            }
            m_12Turn_Week_Cigarette[ 0 ] = _cigarette;
            m_12Turn_Week_Power[ 0 ] = _power;
            m_12Turn_Week_CigProfitMagin[ 0 ] = _margin;
        }


        //---------------------------------------------------------------
        // ???? ??.
        private void Calculate_Power()
        {

            // Power is the staff count (without the offset) times the per-person power of that
            // department at the current m_DepartmentLevel. Calculate_RegionStatistics recomputes
            // m_WorkOfficePowerValue the same way.
            m_WorkOfficePowerValue = Get_Department_WO_People_UIValue()
                                        * GameConstData.s_Instance.m_Const_lstRegions[ m_RegionIndex ].Get_Const_WO_Power_Per_Person( m_DepartmentLevel );
            m_MarketingPowerValue = Get_Department_MA_People_UIValue()
                                        * GameConstData.s_Instance.m_Const_lstRegions[ m_RegionIndex ].Get_Const_MA_Power_Per_Person( m_DepartmentLevel );
            m_LobbyingPowerValue = Get_Department_LO_People_UIValue()
                                        * GameConstData.s_Instance.m_Const_lstRegions[ m_RegionIndex ].Get_Const_LO_Power_Per_Person( m_DepartmentLevel );

            
            // ?? ??? ??? -> 10% ?? ?????.
            if( m_ConstData_GameData.bt5_7_Add_EspeciallyLobbyingRate > 0)
            {
                // The bonus is truncated to int. With lobbying power 1,000 and a rate of 0.1, the
                // bonus is 100 and the result is 1,100.
                int iLobby_BonusValue = (int)(m_LobbyingPowerValue * m_ConstData_GameData.bt5_7_Add_EspeciallyLobbyingRate);
                m_LobbyingPowerValue += iLobby_BonusValue;
            }
        }
        
        
        // ?? ????? ??? ??? ????? UI???.
        public int Get_Department_WO_People_UIValue()
        {
            // The offset is subtracted here, so callers and Save see the real staff count.
            return m_Department_WO_People - m_LoadSave.GetRandomValue_For_GameCheat();
        }


        // ?? ?????? ??? ?? ???.
        public void AddSub_Department_WO_People( int _value )
        {
            // Adds directly to the stored value, so the offset stays in place. A negative argument
            // removes staff.
            m_Department_WO_People += _value;
        }


        // MA ?? ????? ???.
        public int Get_Department_MA_People_UIValue()
        {
            return m_Department_MA_People - m_LoadSave.GetRandomValue_For_GameCheat();
        }


        // MA ?? ?????? ??? ?? ???.
        public void AddSub_Department_MA_People( int _value )
        {
            m_Department_MA_People += _value;
        }
        
        
        // LO ?? ????? ???.
        public int Get_Department_LO_People_UIValue()
        {
            return m_Department_LO_People - m_LoadSave.GetRandomValue_For_GameCheat();
        }


        // LO ?? ?????? ??? ?? ???.
        public void AddSub_Department_LO_People( int _value )
        {
            m_Department_LO_People += _value;
        }

        
        // ?? ?? ????? ???? ???.
        public int Get_Total_PersonNum()
        {
            // Sum of the three department counts after the offset is removed.
            return Get_Department_WO_People_UIValue()
                    + Get_Department_MA_People_UIValue()
                    + Get_Department_LO_People_UIValue();
        }

        //------------------------------------------------------------------
        // ? ??? ????? ???
        public int Get_WO_OnePerson_Payment_Day()
        {
            // Float division, then truncation toward zero. A population of 3,650,000 gives
            // 3,650,000 / 365 × 2 = 20,000 per work-office person.
            return (int)( (float)m_Population 
                                / 365f
                                * CONST_0_AD_USE_TURN );
        }


        // ? ??? ??? ?? ????? ???
        public int Get_MA_OnePerson_Payment_Day()
        {
            // With the same population this gives 10,000 × 10 = 100,000 per marketing person.
            return (int)( (float)m_Population 
                                / 365f
                                * CONST_2_PROMOTION_PER_PERSON );
        }

        // ? ??? ??? ??? ????? ???
        public int Get_LO_OnePerson_Payment_Day()
        {
            // With the same population this gives 10,000 × 120 = 1,200,000 per lobbying person.
            return (int)( (float)m_Population 
                                / 365f
                                * CONST_3_TRAINING_PER_PERSON );
        }


        // ?? ??? ??? ????? ???.
        public int Get_ALL_WO_Payment_Day()
        {
            // Per-person daily pay times the staff count without the offset. The MA and LO totals
            // below follow the same pattern.
            return Get_WO_OnePerson_Payment_Day() * Get_Department_WO_People_UIValue();
        }
        

        // ?? ??? ??? ???? ???.
        public int Get_ALL_MA_Payment_Day()
        {
            return Get_MA_OnePerson_Payment_Day() * Get_Department_MA_People_UIValue();
        }


        // ?? ??? ??? ???? ????? ???.
        public int Get_ALL_LO_Payment_Day()
        {
            return Get_LO_OnePerson_Payment_Day() * Get_Department_LO_People_UIValue();
        }


        // ?? ?? ????? ??? ????? ???.
        public int Get_Total_Payment_Day()
        {
            // Total daily payroll of all three departments. Get_Profit_Per_Day subtracts it.
            int _total = 0;
            _total += Get_ALL_WO_Payment_Day();
            _total += Get_ALL_MA_Payment_Day();
            _total += Get_ALL_LO_Payment_Day();

            return _total;
        }
        
        // ??? ?? ???
        public long Get_Profit_Per_Day()
        {
            // Profit is sales minus sales tax minus payroll, all from the last
            // Calculate_RegionStatistics run.
            long _sales = GetMyCompany_Sales();
            _sales -= GetMyCompany_Sales_Tax();
            _sales -= Get_Total_Payment_Day();
        
            // The modifiers apply only to a positive result; a loss is returned unchanged.
            // Example: sales 1,000, tax 100, payroll 300 gives 600. An active ticket adds half,
            // giving 900, and a tobacco-leaf shortage then divides by 3, giving 300.
            if( _sales > 0 )
            {
                // ?????? ?????.
                if( 0 < m_LoadSave.Get_TicketEffect_OverProfit_Days() )
                {
                    _sales += _sales / 2;
                }

                // 3 ?? ??? ????.
                if( m_ConstData_GameData.IsInsufficient_TobaccoLeaf() == true )
                {
                    _sales /= 3;
                }
            }
            return _sales;
        }


        //-------------------------------------------------------------
        // ? 1?? ???
        public long OneDay_Run( bool _isStage = false )               
        {
            // ?? ?????? ??? ???? 2018-07-30 11:06 ?? 
            if (_isStage == true)
            {
                // Stage mode multiplies consumption, population and price index by the region's
                // rates on every call, so the growth compounds day by day.
                double xChangeConsume = GameConstData.s_Instance.m_Const_lstRegions[m_RegionIndex].m_ConsumeRate;
                double xChangeIndex = GameConstData.s_Instance.m_Const_lstRegions[m_RegionIndex].m_IndexRate;

                // Rates below 1 are raised to 1, so stage mode never shrinks these values.
                if (xChangeConsume < 1)
                {
                    xChangeConsume = 1;
                }

                if (xChangeIndex < 1)
                {
                    xChangeIndex = 1;
                }

                m_CigarettesConsumption_Base_Per_Person = (ulong)(m_CigarettesConsumption_Base_Per_Person * xChangeConsume);			// ???? ???
                m_Population  = (uint)(m_Population  * xChangeIndex);									// ?? ??(1~0.8)
                // The price index gets an extra factor of 1.2, so even a rate of 1 raises it by
                // 20% per stage day.
                m_CigaretteIndex = (float)(m_CigaretteIndex * (xChangeIndex * 1.2));						// ?? ???(????? ?? ??? 20% ????)
            }
            
            //----------------------------------------------------
            Calculate_RegionStatistics( false );


            //----------------------------------------------------
            // ???? ??? ?????
            float _visProductsTotalPower = Get_MyCompany_All_Visible_Products_Total_PowerAmpRate();
            
            // ?? ?????? ??????, ?? ??? ??? ???? 1?? ????? CHECK.
            int haveProductNum = Get_MyCompany_HaveProductNum();

            // Fractional boost added on top of the marketing power here and on top of the lobbying
            // gain below.
            float _marketing_boost = m_ConstData_GameData.Get_Boost_Completeness_For_MarketShare_Smoking();


            // 2023-01-02
            float _tobacco_completeness_1_2 = m_ConstData_GameData.Get_Completeness_0_2_Value();


            // ?? ??? ???? ????? ???? ?? 0 ???? ??? ????? 0 ???? ?????.
            if (0f < _visProductsTotalPower)
            {
                // ???? ??.
                long _resultP = m_MarketingPowerValue;

                // ???? ???? ????...
                _resultP += (long)((double)m_MarketingPowerValue * _marketing_boost);

                // ???? ??? ????? ??? ??? ?? 
                //  =  ?????? X ?????? ???? - ??? ?????.
                long _power_Addvalue = (long)((double)_resultP * (double)(_visProductsTotalPower / 100f));
                // The marketing power is boosted, then raised by the summed amplification
                // percentage of held products. Marketing 1,000 with a boost of 0.5 gives 1,500,
                // and a 20% amplification adds 300, for 1,800.
                long _power_Total = _resultP + _power_Addvalue;

                double rateSell = 0;
                // The penalty is chosen by the tens digit of the uncut share. Shares under 50% and
                // exactly 100% match no case, so nothing is removed. A share of 73% is case 7: all
                // of the gain is removed unless the completeness exceeds 0.8, in which case 70% is
                // removed.
                switch ((int)(m_MyCompanyNow_MarketShare / 10f))
                {
                    case 5:
                        rateSell = 100;
                        if (_tobacco_completeness_1_2 > 0.2f)
                        {
                            rateSell = 50;
                        }
                        break;
                    case 6:
                        rateSell = 100;
                        if (_tobacco_completeness_1_2 > 0.2f)
                        {
                            rateSell = 50;
                        }
                        break;
                    case 7:
                        rateSell = 100;
                        if (_tobacco_completeness_1_2 > 0.8f)
                        {
                            rateSell = 70;
                        }
                        break;
                    case 8:
                        rateSell = 100;
                        if (_tobacco_completeness_1_2 > 1.4f)
                        {
                            rateSell = 80;
                        }
                        break;
                    case 9:
                        // At 90% or more, the gain is removed entirely only when no products are
                        // held and m_CompanyNum is 2 or more. Every other combination removes
                        // nothing.
                        if (haveProductNum >= m_CompanyNum / 2 || m_CompanyNum == 1)
                        {
                            rateSell = 0;
                        }
                        else
                        {
                            rateSell = 100;
                            if (haveProductNum >= 1)
                            {
                                rateSell = 0;
                            }
                        }
                        break;
                }

                // rateSell is a percentage of the gain to remove. With 1,800 and rateSell 50, 900
                // is added to the market power.
                _power_Total -= (long)(_power_Total * (rateSell / 100));


                //------------------------------------------
                // ?????? ?? ?????
                m_MarketShare_Value += _power_Total;
                // Caps the accumulated power so that later sums of powers in
                // Calculate_RegionStatistics stay within range.
                if( m_MarketShare_Value > 5000000000000000000L )
                {
                    m_MarketShare_Value = 5000000000000000000L;
                }
            }

            // ???? ?? ???? 0 ?? ?????
            if( 0 < m_LobbyingPowerValue )
            {
                // ???? ??
                double _resutM = ( ( m_LobbyingPowerValue * ( 100 - GameConstData.s_Instance.m_Const_lstRegions[ m_RegionIndex ].s1_RequestTaxRate ) ) / 1000000d );

                // ???? ???? ????...
                _resutM += _resutM * _marketing_boost;


                // ???? ???? ??? ?? ???? ??? ?? ?? ?
                _resutM /= 1000;


                // The gain to the smoking rate is lobbying × (100 − s1_RequestTaxRate) /
                // 1,000,000, boosted, then divided by 1,000. Lobbying 2,000,000 with a request
                // rate of 0 and a boost of 0.5 gives 200, then 300, then 0.3 percentage points.
                double _addMagin = 0;
                // Same tier scheme as the market-share penalty, keyed on the tens digit of the
                // current smoking rate, with different completeness thresholds (0.4, 1, 1.8).
                switch ((int)(m_CigProfitMagin_1DayValue / 10d))
                {
                    case 5:
                        _addMagin = 100;
                        if (_tobacco_completeness_1_2 > 0.4f)
                        {
                            _addMagin = 50;
                        }
                        break;
                    case 6:
                        _addMagin = 100;
                        if (_tobacco_completeness_1_2 > 0.4f)
                        {
                            _addMagin = 50;
                        }
                        break;
                    case 7:
                        _addMagin = 100;
                        if (_tobacco_completeness_1_2 > 1f)
                        {
                            _addMagin = 70;
                        }
                        break;
                    case 8:
                        _addMagin = 100;
                        if (_tobacco_completeness_1_2 > 1.8f)
                        {
                            _addMagin = 80;
                        }
                        break;
                    case 9:
                        if (haveProductNum >= m_CompanyNum / 2 || m_CompanyNum == 1)
                        {
                            _addMagin = 0;
                        }
                        else
                        {
                            _addMagin = 100;
                            if (haveProductNum >= 1)
                            {
                                _addMagin = 0;
                            }
                        }
                        break;
                }

                _resutM -= _resutM * (_addMagin / 100);


                //---------------------------
                m_CigProfitMagin_1DayValue += _resutM;
                // The smoking rate is a percentage, so it stops at 100.
                if( 100 < m_CigProfitMagin_1DayValue )
                {
                    m_CigProfitMagin_1DayValue = 100;
                }
            }
            
            // ?? ????? ???
            ulong _totalSoldOut = 0;


            // ?? ??? 2 ????? ?????? ????? ???????. ?? ?? ???? ??? ???? ????? CHECK.
            for( int qq = 0; qq < GameConst.GCONST_9_ProductMaxNum; qq++ )                           // ???? 20? ??
            {
                // ???? ??? ???? ?????.
                _totalSoldOut += (ulong) m_TodaySoldOutCigarettes[ qq ];
                // Today's counts come from the statistics refresh above and are added to the
                // lifetime remainder counter.
                m_LifeTime_SoldOutCigarettes[ qq ] += m_TodaySoldOutCigarettes[ qq ];

                // ???? ??? 100?? ???? ??? ????.
                Update_LocalSoldProductValue();


                // ?? ?????? ???? ???? ??????? ????.
                m_MoneyEarned[ qq ] += (long)( m_TodaySoldOutCigarettes[ qq ] * m_CigaretteIndex );        // ????? ?? ??

                // ???? 1?? 100?? ???? ?? ????.
                Update_LocalSaleValue();
            }

            // Adds this region's daily volume to the owner's global counters.
            m_LoadSave.m_S_Global_TotalSoldProduct_Value += _totalSoldOut;
            m_LoadSave.Update_TotalSoldProductValue();

            // ???? ?????? ???.
            m_LoadSave.m_vS_Latest_GlobalStatistics_SoldProduct[ 0 ] += _totalSoldOut;
            

            //------------------
            // 12??? ??? ????.
            if( m_LoadSave.m_CurrentGameTime.Day % 7 == 1 )
            {
                _totalSoldOut *= 7;
                Add_12Turn_Week_Data( _totalSoldOut
                                    , m_MyCompany_MarketShare
                                    , (float)m_CigProfitMagin_1DayValue );
            }


            // ?? ???? CHECK.
            m_Last_OneDay_Profit = Get_Profit_Per_Day();


            return m_Last_OneDay_Profit;
        }

        
        // ???? ?????? ?? ?? ?? ???.
        public void AddProductLine( int _prodIndex )
        {
            // Marks the slot as held even when the distribution rate below is zero.
            m_TodayProductState[ _prodIndex ] = eHaveStatus.Have;

            // ???? ??? ???? ????? ???
            float _margin = GameConstData.s_Instance.m_Const_lstRegions[ m_RegionIndex ].m_DistributionRequestRate[ _prodIndex ];
            // A rate of zero means holding this product adds no market power.
            if( 0 == _margin )
            {
                return;
            }


            // ???? ???? ????. ??? ???... 
            // ?? ?? ???? ??? ????....
            // ???? ???.
            long _otherCompnayProductTotal = 0;
            for( int idex = 0; idex < GameConst.GCONST_8_OtherCompanyNum; idex++ )
            {
                _otherCompnayProductTotal += m_OtherCompany_MarketPower[ idex ];
            }

            // ???? ???? ?????? 
            long _resultValue = (long)( _otherCompnayProductTotal * ( _margin / 100 ) );

            
            // ???? ?????? ??? ????.
            m_MarketShare_Value += _resultValue;
        }
        

        //------------------------------------------------------
        // ???? ????? ??? ???? ??? ???.
        public void Update_LocalSoldProductValue()
        {
            for( int i = 0; i < GameConst.GCONST_9_ProductMaxNum; i++ )
            {
                // Values of exactly 1,000,000 or less stay in the remainder, so the remainder can
                // reach one million before it rolls over.
                if( m_LifeTime_SoldOutCigarettes[ i ] <= 1000000L )
                {
                    continue;
                } 
                // ????? 100?? ???? ?? ?
                long _value = m_LifeTime_SoldOutCigarettes[ i ] / 1000000L;

                m_LifeTime_SoldOutCigarettes_x100[ i ] += _value;

                m_LifeTime_SoldOutCigarettes[ i ] -= _value * 1000000L;
            }
        }


        // ????? ??? 100?? ???? ?? ??? ????? ??? ???.
        public void Update_LocalSaleValue()
        {
            for( int i = 0; i < GameConst.GCONST_9_ProductMaxNum; i++ )
            {
                // Same roll-over as for sold counts, applied to earned money.
                if( m_MoneyEarned[ i ] <= 1000000L )
                {
                    continue;
                }

                // ?????? 100?? ???? ?? ?
                long _value = m_MoneyEarned[ i ] / 1000000L;

                m_MoneyEarned_x100[ i ] += _value;

                m_MoneyEarned[ i ] -= _value * 1000000L;
            }
        }

        //------------------------------------------------
        // ??? ???? ?? ??? ???.
        public int Get_MyCompany_All_Visible_Products_Total_Power()
        {
            int _power = 0;
            
            // ??? ????? ?? 
            for( int ii = 0; ii < m_CompanyNum; ii++ )
            {
                // Only slots below m_CompanyNum whose state is Have or higher count, and slots
                // mapped to master index -1 are skipped.
                if( eHaveStatus.Have <= m_TodayProductState[ ii ] )
                {
                    GameConstData_Region _regionConst = GameConstData.s_Instance.m_Const_lstRegions[ m_RegionIndex ];

                    short _prodIndex = _regionConst.m_TakenFrom_ProductIndexMaterPool[ ii ];
                    if( -1 == _prodIndex )
                    {
                        continue;
                    }

                    // Sums the master product's s0_PowerValue for every held slot.
                    _power += GameConstData.s_Instance.m_Const_lstProducts[ _prodIndex ].s0_PowerValue;
                }
           }

            return _power;
        }


        // ??? ???? ????? ??? ???.
        public float Get_MyCompany_All_Visible_Products_Total_PowerAmpRate()
        {
            float _powerRate = 0f;
            
            // ??? ????? ?? 
            for( int ii = 0; ii < m_CompanyNum; ii++ )
            {
                if( eHaveStatus.Have <= m_TodayProductState[ ii ] )
                {
                    GameConstData_Region _regionConst = GameConstData.s_Instance.m_Const_lstRegions[ m_RegionIndex ];

                    short _prodIndex = _regionConst.m_TakenFrom_ProductIndexMaterPool[ ii ];
                    if( -1 == _prodIndex )
                    {
                        continue;
                    }

                    // Sums the amplification percentages. OneDay_Run divides the sum by 100 and
                    // applies it to the boosted marketing power.
                    _powerRate += GameConstData.s_Instance.m_Const_lstProducts[ _prodIndex ].m_powerAmpRate;
                }
           }

            return _powerRate;
        }

        // ??? ?????? ??? ???? 0 ?? ????? true ? ???? true
        public int Get_MyCompany_HaveProductNum()
        {
            // Counts held slots below m_CompanyNum without any product lookup. OneDay_Run compares
            // this count with m_CompanyNum / 2 in the 90% tier.
            int _HaveProductNum = 0;

            // ??? ????? ?? 
            for (int ii = 0; ii < m_CompanyNum; ii++)
            {
                if (eHaveStatus.Have <= m_TodayProductState[ii])
                {
                    _HaveProductNum++;
                }
            }
            return _HaveProductNum;
        }

        //-----------------------------------------------
        // Global ??????? Setup?
        public void Setup_MarketPower_OtherCompnay()
        {
            GameConstData_Region _regionConst = GameConstData.s_Instance.m_Const_lstRegions [ m_RegionIndex ];
        
            for( int ii = 0; ii < 10; ii++ )
            {
                // Copies all 10 competitor powers from the region constants, replacing anything
                // loaded or accumulated.
                m_OtherCompany_MarketPower[ ii ] = _regionConst.m_OtherCompany_MarketPower[ ii ];
                if( m_OtherCompany_MarketPower[ ii ] > long.MaxValue )
                {
                    m_OtherCompany_MarketPower[ ii ] = long.MaxValue;
                }
            }
        }


        
        #region ////////////////////// ??????? ?&?. ???????? ??/???? ????? ??? ????? ??? ????... ??.////////////////////
        public bool IsCalculate_RegionStatistics()
        {
            // Becomes true only after a run with ranking, so it tells whether the ranking arrays
            // were filled.
            return m_IsCalculate_RegionStatistics;
        }

        public float GetMyCompany_MarketShare()
        {
            return m_MyCompany_MarketShare;
        }

        public long GetMyCompany_Sales()
        {
            return m_MyCompany_Sales;
        }

        public long GetMyCompany_Sales_Tax()
        {
            long _value = m_MyCompany_Sales;
            // Sales times the tax percentage, truncated. 1,000,000 at 8.5 gives 85,000.
            _value = (long)( (double)_value * (double)(m_TaxTarif/100) );
            return _value;
        }


        public int GetMyCompany_SalesRank()
        {
            // Returns the sorted position of slot 10, where 0 is the best seller. If slot 10 is
            // absent the result is also 0.
            for( int i = 0; i < m_SortIndex_SoldOutProduct.Length; i++ )
            {
                if( m_SortIndex_SoldOutProduct[ i ] == 10 )
                {
                    return i;
                }
            }

            return 0;
        }


        // ?? ?? ??? ???? ??? ?????? ???.
        public long GetMyCompnay_NeedProductValue_Per_Day()
        {
            return m_CigaretteNeedPerDay;
        }

        // ?????? ??????
        public float GetOtherCompany_MarketShare( int _rank )
        {
            // Indexes by competitor slot, not by sorted position.
            return m_OtherCompany_MarketShare_Rate[ _rank ];
        }
        
        public long GetOtherCompany_Sales( int _index )
        {
            return m_OtherCompany_Total_MoneyEarned[ _index ];
        }
        
        public int GetOtherCompany_SalesRank( int _index )
        {
            // Returns the sorted position of the given competitor slot. An absent slot also gives
            // 0, the same as first place.
            for( int i = 0; i < m_SortIndex_SoldOutProduct.Length; i++ )
            {
                if( _index == m_SortIndex_SoldOutProduct[ i ] )
                {
                    return i;
                }
            }

            return 0;
        }



        // 12? ??? ???? ???.
        public long Get_TotalConsume_Per_Day()
        {
            return m_CigaretteTotalNeedPerDay;
        }

        public long Get_TotalSales_Per_Day()
        {
            return m_CigaretteSalesMoney_PerDay;
        }
        #endregion ///////////////////////////////////////


        //------------------
        // ??? ?? ?? ?? CHECK.
        public void Calculate_RegionStatistics( bool _calculateRanking = true )       
        {
            // A locked region keeps its previous statistics, and the ranking flag is not set.
            if( m_Unlocked == false )
            {
                return;
            }

            //-----------------------------------
            // ??? ???? ?? ?????.
            Calculate_Power();

            //-----------------------------------
            // ??? ??? ??? ?????
            ulong _totalPower = (ulong)m_MarketShare_Value;
            for( int i = 0; i < GameConst.GCONST_8_OtherCompanyNum; i++ )
            {
                _totalPower += (ulong)m_OtherCompany_MarketPower[ i ];
            }
            
            // ???? ?? ?? % ???.
            m_MyCompany_MarketShare = (float)( (double)100 * ( m_MarketShare_Value / (double)_totalPower ) );
            m_MyCompanyNow_MarketShare = m_MyCompany_MarketShare;

            // ???? ??? ???? ?? ???.
            for( int i = 0; i < GameConst.GCONST_8_OtherCompanyNum; i++ )
            {
                // Each competitor's share of the same total, so all shares sum to 100% before the
                // capacity cut.
                m_OtherCompany_MarketShare_Rate[ i ] = 
                    (float)( 100d * m_OtherCompany_MarketPower[ i ] / (double)_totalPower );
            }



            //--------------------------------------
            // ???? ??.
            uint _consumeValue = GameConstData.s_Instance.m_Const_lstRegions[ m_RegionIndex ].m_i_IndexPopulationConsume;
            // The region's yearly population consumption is spread over days and over product
            // slots.
            double _comsumePerTurn = _consumeValue 
                                        / 365d
                                        / GameConst.GCONST_9_ProductMaxNum;


            //----------------------------------
            
            // 10?? ???? ????? ??? ???.
            double _myCompSalesLocalValue = _comsumePerTurn
                                        * ( m_CigarettesConsumption_Base_Per_Person
                                            * ( m_CigProfitMagin_1DayValue / 100d )
                                        );
            double _allCompanySalesValue = _myCompSalesLocalValue * m_CigaretteIndex;

            m_CigaretteTotalNeedPerDay = (long)_myCompSalesLocalValue; // ??? ?????.. ???? ?? ?????? ??
            m_CigaretteSalesMoney_PerDay = (long)_allCompanySalesValue; //? ???.


            // ???? ?????? ???? need per turn total value ???? ????.
            m_CigaretteNeedPerDay = (long)( _myCompSalesLocalValue 
                                            * ( m_MyCompany_MarketShare / 100f )
                                            );



            // ???? ????????? ???? ?????.
            m_WorkOfficePowerValue = GameConstData.s_Instance.m_Const_lstRegions[ m_RegionIndex ].Get_Const_WO_Power_Per_Person( m_DepartmentLevel )
                                    * Get_Department_WO_People_UIValue();

            // When demand for my company exceeds the work-office capacity, the share shrinks to
            // the fraction that can be served. Share 40%, need 10,000 and capacity 5,000 give 20%.
            if( m_CigaretteNeedPerDay > m_WorkOfficePowerValue )
            {
                // ??? ???? ?????...
                float _rateM = (float)( m_MyCompany_MarketShare
                                        * ( (double)m_WorkOfficePowerValue / ((double)m_CigaretteNeedPerDay) ) );
                float _marginM = m_MyCompany_MarketShare - _rateM;

                m_MyCompany_MarketShare = _rateM;


                ulong _allMarket = 0;
                for( int i = 0; i < GameConst.GCONST_8_OtherCompanyNum; i++ )
                {
                    _allMarket += (ulong)m_OtherCompany_MarketPower[ i ];
                }

                // The lost points are given to competitors in proportion to their power. With 20
                // points lost and powers of 300 and 100, they gain 15 and 5.
                for( int i = 0; i < GameConst.GCONST_8_OtherCompanyNum; i++ )
                {
                    m_OtherCompany_MarketShare_Rate[ i ] 
                        += (float)( _marginM
                                                    * 
                                                        ( (double)m_OtherCompany_MarketPower[ i ] 
                                                        / (double)_allMarket ) );
                }
            }



            //--------------------------------------
            // ?????? ???? ???? ???? ?? ????? ?????.
            long _myCompanyVolume = (long)(_myCompSalesLocalValue * ( m_MyCompany_MarketShare / 100f ));
            int powerTotal = 0;
            for (int pp = 0; pp < GameConst.GCONST_9_ProductMaxNum; pp++)
            {
                if (eHaveStatus.Have <= m_TodayProductState[pp])
                {
                    powerTotal += GameConstData.s_Instance.m_Const_lstRegions[m_RegionIndex].Get_Product_Power(pp);
                }
            }
        
            for( int i = 0; i < GameConst.GCONST_9_ProductMaxNum; i++ )
            {
                //------------------------
                if( eHaveStatus.Have <= m_TodayProductState[ i ] )
                {
                    m_TodaySoldOutCigarettes[ i ] 
                        = (long)( _myCompanyVolume
                                    * ( (double)GameConstData.s_Instance.m_Const_lstRegions[ m_RegionIndex ].Get_Product_Power(i)
                                    / (double)powerTotal  ) );
                }
                //------------------------
                else
                {
                    m_TodaySoldOutCigarettes[ i ] = 0;
                }
            }


            // ?? ??? ?? ??? ?????.
            m_MyCompany_Sales = (long)( _allCompanySalesValue * ( m_MyCompany_MarketShare / 100f ) );


            // Every slot is reset to -1, my volume goes into slot GCONST_8_OtherCompanyNum, and
            // each of the m_OtherCompanyNum competitors gets its revenue and volume. Unfilled
            // slots keep -1 and sort to the end.
            if( _calculateRanking == true )
            {
                // ??????? ???? ?????? ???? ?????. ?????.
                Reset_SoldProductStatisticsList();
    
                // ?????? ×?
                Update_SoldProductStatisticsList( GameConst.GCONST_8_OtherCompanyNum, _myCompanyVolume );

                // ???????? ???.
                for( int i = 0; i < m_OtherCompanyNum; i++ )
                {
                    m_OtherCompany_Total_MoneyEarned[ i ] = (long)( _allCompanySalesValue * ( m_OtherCompany_MarketShare_Rate[ i ] / 100f ) );
                    
                    long _soldproductvalue = (long)( _myCompSalesLocalValue * ( m_OtherCompany_MarketShare_Rate[ i ] / 100f ));

                    Update_SoldProductStatisticsList( i, _soldproductvalue );
                }


                // ???? ??? ???? ???? ?? ??? ?? ???.
                Sort();
            }
            
            
            if( _calculateRanking == true )
            {
                m_IsCalculate_RegionStatistics = true;
            }
        }

        //------------------------------------------------
        // ????? ??????? ???? ID?? ?????.
        public int GetCompanyID_From_IndexInList( int _index )
        {
            // ??? ???.
            if( _index >= GameConst.GCONST_8_OtherCompanyNum )
            {
                // Any index at or beyond the competitor count maps to the player's global company
                // ID.
                return GameConstData.s_Instance.m_Const_Calculate_Total[ 0 ].GetGlobal_MyCompanyID();
            }


            return GameConstData.s_Instance.m_Const_lstRegions[ m_RegionIndex ].m_RegionTaken_CompanyID[ _index ];
        }

        // ??????? ???? ID?? ????? ???? ?????.
        public int GetIndexInList_From_CompanyID( uint _id )
        {
            // Linear search of the region's company IDs. It returns -1 when the ID is not found.
            for( int i = 0; i < GameConstData.s_Instance.m_Const_lstRegions[ m_RegionIndex ].m_RegionTaken_CompanyID.Length; i++ )
            {
                if( (int)_id == GameConstData.s_Instance.m_Const_lstRegions[ m_RegionIndex ].m_RegionTaken_CompanyID[ i ] )
                {
                    return i;
                }
            }

            return -1;
        }


        
        // ???? ???.
        private void Reset_SoldProductStatisticsList()
        {
            // The -1 values mark empty slots, so they fall to the bottom after the descending
            // sort.
            for( int i = 0; i < (GameConst.GCONST_8_OtherCompanyNum + 1); i++ )
            {
                m_SortValue_SoldOutProduct[ i ] = -1;
                m_SortIndex_SoldOutProduct[ i ] = -1;
            }
        }
        
        // ??? ???? ?????? ??? ??? ???? ??? ?????.
        public void Update_SoldProductStatisticsList( int      _index
                                                    , long     _prodValue )
        {
            // Indexes beyond the 11 slots are ignored without a change.
            if( _index >= (GameConst.GCONST_8_OtherCompanyNum + 1) )
            {
                return;
            }
                
            m_SortValue_SoldOutProduct[ _index ]  = _prodValue;
            m_SortIndex_SoldOutProduct[ _index ] = _index;
        }


        // ????? ?? ??? ?????.
        public int GetMyCompanyIndex_In_List()
        {
            return GameConst.GCONST_8_OtherCompanyNum;
        }

        // ???? ???? ?? ?????.
        public long GetTotal_SoldProduct()
        {
            long _total = 0;
            // Sums the value column, so it is meaningful only after a ranking run.
            for( int i = 0; i < (GameConst.GCONST_8_OtherCompanyNum + 1); i++ )
            {
                _total += m_SortValue_SoldOutProduct[ i ];
            }

            return _total;
        }


        // ???? ?????? ??? ?????.
        public long GetSales_From_SoldProduct( long _value )
        {
            // Converts a volume into money, truncated. 1,000 at an index of 2.5 gives 2,500.
            return (long)( _value * m_CigaretteIndex );
        }


        // ???? ????.
        public int GetMyOrder_SoldProduct()
        {
            for( int i = 0; i < (GameConst.GCONST_8_OtherCompanyNum + 1); i++ )
            {
                if( m_SortIndex_SoldOutProduct[ i ] == 10 )
                {
                    return i;
                }
            }

            // Returns 10 when slot 10 is absent, whereas GetMyCompany_SalesRank returns 0 in that
            // case.
            return 10;
        }


        // ??? ???? ??.
        public void Sort()
        {
            // Array.Sort with a keys array sorts the values ascending and moves the indexes along
            // with them. Reversing both gives descending order, and equal values may end up in any
            // order.
            Array.Sort( m_SortValue_SoldOutProduct
                        , m_SortIndex_SoldOutProduct );
            
            Array.Reverse( m_SortValue_SoldOutProduct );
            Array.Reverse( m_SortIndex_SoldOutProduct );


            m_MyOrder_SoldProduct = GetMyOrder_SoldProduct();
        }
        
        //---------------------------------
        // ?? ????? ????.
        public void Setup_ConstData()
        {
            // Only unlocked regions are seeded. A locked region keeps whatever values it had.
            if( IsUseRegion() == false )
            {
                return;
            }


            GameConstData_Region regionConst = GameConstData.s_Instance.m_Const_lstRegions[ m_RegionIndex ];

            // ?? ?????? ???? ????? ?????? ????.
            m_CigProfitMagin_1DayValue = ( regionConst.m_StartTaxRate + regionConst.m_EndTaxRate ) / 2f;
            m_CigarettesConsumption_Base_Per_Person = regionConst.m_i_StartCigarettesConsumption;
            m_Population = regionConst.m_i_StartPopulation;
            m_CigaretteIndex = regionConst.m_i_StartCigaretteIndex;
            m_TaxTarif = regionConst.m_StartTaxTarif;

            for( int i = 0; i < 12; i++ )
            {
                m_12Turn_Week_Cigarette[ i ] = 0;
                m_12Turn_Week_Power[ i ] = 0;
                // The margin history is filled with the starting rate, while the cigarette and
                // power histories start at zero.
                m_12Turn_Week_CigProfitMagin[ i ] = (float)m_CigProfitMagin_1DayValue;
            }
            m_Last_OneDay_Profit = 0;




            // ???? ?????? ????????? ?????.
            // ??? ??????? ???.
            m_CompanyNum = regionConst.m_CompanyNum;
            for( int i = 0; i < GameConst.GCONST_9_ProductMaxNum; i++ )
            {
                m_TodayProductState[ i ] = eHaveStatus.NotHave_NotSee;
                m_Notify_TodayProductState[ i ] = eNewNotify.Not_Confirm;
                m_LifeTime_SoldOutCigarettes[ i ] = 0;
                m_LifeTime_SoldOutCigarettes_x100[ i ] = 0;
                m_MoneyEarned[ i ] = 0;
                m_MoneyEarned_x100[ i ] = 0;
                m_iCnt_WO_AE[ i ] = 0;
                m_iCnt_MA_AE[ i ] = 0;
                m_iCnt_LO_AE[ i ] = 0;
                m_TodaySoldOutCigarettes[ i ] = 0;
            }


            // ???? ???.
            m_MarketShare_Value = 0;
            m_OtherCompanyNum = regionConst.m_OtherCompanyNum;
            m_MyCompany_MarketShare = 0;
            m_MyCompanyNow_MarketShare = 0;

            m_MyCompany_Sales = 0;

            // The same midpoint, truncated to a byte, so 25.5 becomes 25.
            m_RegionGainedRatio = (byte)(int)( ( regionConst.m_StartTaxRate + regionConst.m_EndTaxRate ) / 2f );
            // Competitor powers must be set before the statistics run below, because the shares
            // depend on them.
            Setup_MarketPower_OtherCompnay();

            Calculate_RegionStatistics( true );
        }


        // ????? ?????
        public void Init()
        {
            // Each stored count is set to the offset, so the UI values start at zero as long as
            // GetRandomValue_For_GameCheat returns the same offset to the getters.
            m_Department_WO_People = m_LoadSave.GetRandomValue_For_GameCheat();
            m_Department_MA_People = m_LoadSave.GetRandomValue_For_GameCheat();
            m_Department_LO_People = m_LoadSave.GetRandomValue_For_GameCheat();
        }

        
        //-------------------------------------------------------------



        // ???? ????? ????
        public bool Load( ref ES2Reader _reader
                      , uint _currVersion_4DataSaveLoad )
        {
            // Fields are read in exactly the order Save writes them. Any change to one method must
            // be mirrored in the other.
            m_Index_RegionTaken_GovernmentSkillUpdate = _reader.Read<byte>();
            m_Index_RegionTaken_GovernmentRunningValue = _reader.Read<byte>();
            m_Index_RegionTaken_GovernmentSelectedStrategy = _reader.Read<byte>();
            m_Unlocked = _reader.Read<bool>();
            // A locked region's save data ends here, matching Save's early return.
            if( false == m_Unlocked )
            {
                return true;
            }    

            m_useLocalStart = _reader.Read<bool>();

            m_Religion_Value = _reader.Read<ushort>();
            m_SmokingRate = _reader.Read<byte>();
            m_MaxElection_Value = _reader.Read<byte>();
            m_CurrElection_Value = _reader.Read<byte>();
            m_m_CorruptionIndex = _reader.Read<long>();

            m_TaxTarif_SustainTerm = _reader.Read<byte>();
            m_CigProfitMagin_1DayValue = _reader.Read<double>();

            m_CigarettesConsumption_Base_Per_Person = _reader.Read<ulong>();
            m_Population = _reader.Read<uint>();
            m_CigaretteIndex = _reader.Read<float>();
            m_TaxTarif = _reader.Read<float>();
            m_Increased_SalesTax_Revenue_WhenSmoking = _reader.Read<byte>();
            m_RegionGainedRatio = _reader.Read<byte>();

            int iListByteCnt = _reader.Read<byte>();
            // More than 12 history entries cannot fit the arrays, so the load fails. Fewer entries
            // leave the newer-index slots unchanged.
            if( 12 < iListByteCnt )
            {
                return false;
            }

            for( int vcCnt = 0; vcCnt < iListByteCnt; vcCnt++ )
            {
                ulong thisValue = _reader.Read<ulong>();
                m_12Turn_Week_Cigarette[ vcCnt ] = thisValue;

                float thisValue2 = _reader.Read<float>();
                m_12Turn_Week_Power[ vcCnt ] = thisValue2;

                float thisValue3 = _reader.Read<float>();
                m_12Turn_Week_CigProfitMagin[ vcCnt ] = thisValue3;
            }
            m_DepartmentLevel = _reader.Read<byte>();


            byte lstByteCnt = 0;

            lstByteCnt = _reader.Read<byte>();
            m_FristPatientNotify_Val = (eNewNotify)lstByteCnt;
            lstByteCnt = _reader.Read<byte>();
            m_Notify_Credit_Recom = (eNewNotify)lstByteCnt;
            lstByteCnt = _reader.Read<byte>();
            m_SecondaryPatientNotify_Val = (eNewNotify)lstByteCnt;

            m_WorkOfficePowerValue = _reader.Read<long>();
            m_MarketingPowerValue = _reader.Read<int>();
            m_LobbyingPowerValue = _reader.Read<int>();

            // The saved values are real counts. The offset is added back here, because the getters
            // subtract it.
            m_Department_WO_People = _reader.Read<int>();
            m_Department_WO_People += m_LoadSave.GetRandomValue_For_GameCheat();
            m_Department_MA_People = _reader.Read<int>();
            m_Department_MA_People += m_LoadSave.GetRandomValue_For_GameCheat();
            m_Department_LO_People = _reader.Read<int>();
            m_Department_LO_People += m_LoadSave.GetRandomValue_For_GameCheat();

            m_Last_OneDay_Profit = _reader.Read<long>();

            m_CompanyNum = _reader.Read<byte>();
            // A count above the product slot limit fails the load before the loop could index past
            // the arrays.
            if( m_CompanyNum > GameConst.GCONST_9_ProductMaxNum )        // ??? 20??? ?????? ?????? 20?? ??
            {
                return false;
            }
                
            for( int i = 0; i < m_CompanyNum; i++ )         // ???? ???
            {
                sbyte byte1 = _reader.Read<sbyte>();
                m_TodayProductState[ i ] = (eHaveStatus)byte1;

                byte byte2 = _reader.Read<byte>();
                m_Notify_TodayProductState[ i ] = (eNewNotify)byte2;

                long longValue = _reader.Read<long>();
                m_LifeTime_SoldOutCigarettes[ i ] = longValue;

                long longValue2 = _reader.Read<long>();
                m_LifeTime_SoldOutCigarettes_x100[ i ] = longValue2;

                long longValue3 = _reader.Read<long>();
                m_MoneyEarned[ i ] = longValue3;

                long longValue4 = _reader.Read<long>();
                m_MoneyEarned_x100[ i ] = longValue4;

                ushort ushortValue = _reader.Read<ushort>();
                m_iCnt_WO_AE[ i ] = ushortValue;

                byte cByteValue = _reader.Read<byte>();
                m_iCnt_MA_AE[ i ] = cByteValue;

                byte cByteValue2 = _reader.Read<byte>();
                m_iCnt_LO_AE[ i ] = cByteValue2;

                long longValue5 = _reader.Read<long>();
                m_TodaySoldOutCigarettes[ i ] = longValue5;
            }


            m_MarketShare_Value = _reader.Read<long>();

            m_OtherCompanyNum = _reader.Read<byte>();
            // Same guard for the competitor count against the 10 power slots.
            if( m_OtherCompanyNum > GameConst.GCONST_8_OtherCompanyNum )
            {
                return false;
            }
                
            for( int i = 0; i < m_OtherCompanyNum; i++ )
            {
                long longValue = _reader.Read<long>();
                m_OtherCompany_MarketPower[ i ] = longValue;
            }

            m_MyCompany_MarketShare = _reader.Read<float>();
            // Both share fields get the saved value, since only the cut share is stored.
            m_MyCompanyNow_MarketShare = m_MyCompany_MarketShare;

            m_MyCompany_Sales = _reader.Read<long>();


            // ??????? ??? 0?? ???? ????.
            GameConstData_Region _regionConst = GameConstData.s_Instance.m_Const_lstRegions [ m_RegionIndex ];
            // After the per-slot data is read, the company count is replaced with the region's
            // constant value.
            m_CompanyNum = _regionConst.m_CompanyNum;

            return true;
        }


        // ???? ????? ?????
        public void Save( ref ES2Writer _writer )
        {
            _writer.Write( m_Index_RegionTaken_GovernmentSkillUpdate );
            _writer.Write( m_Index_RegionTaken_GovernmentRunningValue );
            _writer.Write( m_Index_RegionTaken_GovernmentSelectedStrategy );
            _writer.Write( m_Unlocked );
            // A locked region writes only the first four values.
            if( false == m_Unlocked )
            {
                return;
            }
                
            _writer.Write( m_useLocalStart );
            _writer.Write( m_Religion_Value );
            _writer.Write( m_SmokingRate );
            _writer.Write( m_MaxElection_Value );
            _writer.Write( m_CurrElection_Value );
            _writer.Write( m_m_CorruptionIndex );

            _writer.Write( m_TaxTarif_SustainTerm );
            _writer.Write( m_CigProfitMagin_1DayValue );

            _writer.Write( m_CigarettesConsumption_Base_Per_Person );
            _writer.Write( m_Population );
            _writer.Write( m_CigaretteIndex );
            _writer.Write( m_TaxTarif );
            _writer.Write( m_Increased_SalesTax_Revenue_WhenSmoking );
            _writer.Write( m_RegionGainedRatio );

            // Always writes all 12 history entries, which Load accepts as the maximum.
            byte iListByteCnt = 12;    // m_12Turn_Week_Cigarette.Length
            _writer.Write( iListByteCnt );
            for( int vcCnt = 0; vcCnt < iListByteCnt; vcCnt++ )
            {
                ulong thisValue = m_12Turn_Week_Cigarette[ vcCnt ];
                _writer.Write( thisValue );

                float thisValue2 = m_12Turn_Week_Power[ vcCnt ];
                _writer.Write( thisValue2 );

                float thisValue3 = m_12Turn_Week_CigProfitMagin[ vcCnt ];
                _writer.Write( thisValue3 );
            }
            _writer.Write( m_DepartmentLevel );


            byte lstChk1 = 0;
            lstChk1 = (byte)m_FristPatientNotify_Val;    
            _writer.Write( lstChk1 );

            lstChk1 = (byte)m_Notify_Credit_Recom;    
            _writer.Write( lstChk1 );

            lstChk1 = (byte)m_SecondaryPatientNotify_Val;    
            _writer.Write( lstChk1 );

            /////////////////////////////////////////////
            _writer.Write( m_WorkOfficePowerValue );

            _writer.Write( m_MarketingPowerValue );
            _writer.Write( m_LobbyingPowerValue );

            // Writes real staff counts without the offset, which Load adds back.
            int department_WO_People = 0;
            department_WO_People = Get_Department_WO_People_UIValue();
            _writer.Write( department_WO_People ); // UI Value

            department_WO_People = Get_Department_MA_People_UIValue();
            _writer.Write( department_WO_People ); // UI Value

            department_WO_People = Get_Department_LO_People_UIValue();
            _writer.Write( department_WO_People ); // UI Value

            _writer.Write( m_Last_OneDay_Profit );

            _writer.Write( m_CompanyNum );
            // Writes only the first m_CompanyNum slots. Load uses the saved count to know how many
            // to read.
            for( int i = 0; i < m_CompanyNum; i++ )
            {
                sbyte sbyteValue = (sbyte)m_TodayProductState[ i ];
                _writer.Write( sbyteValue );

                byte notifyByteValue = (byte)m_Notify_TodayProductState[ i ];
                _writer.Write( notifyByteValue );

                long longValue = m_LifeTime_SoldOutCigarettes[ i ];
                _writer.Write( longValue );

                long longValue2 = m_LifeTime_SoldOutCigarettes_x100[ i ];
                _writer.Write( longValue2 );

                long longValue3 = m_MoneyEarned[ i ];
                _writer.Write( longValue3 );

                long longValue4 = m_MoneyEarned_x100[ i ];
                _writer.Write( longValue4 );

                ushort ushortValue = m_iCnt_WO_AE[ i ];
                _writer.Write( ushortValue );

                byte cByteValue = m_iCnt_MA_AE[ i ];
                _writer.Write( cByteValue );

                byte cByteValue2 = m_iCnt_LO_AE[ i ];
                _writer.Write( cByteValue2 );

                long longValue5 = m_TodaySoldOutCigarettes[ i ];
                _writer.Write( longValue5 );
            }


            _writer.Write( m_MarketShare_Value );

            _writer.Write( m_OtherCompanyNum );
            for( int i = 0; i < m_OtherCompanyNum; i++ )
            {
                long longValue = m_OtherCompany_MarketPower[ i ];
                _writer.Write( longValue );
            }

            _writer.Write( m_MyCompany_MarketShare );

            _writer.Write( m_MyCompany_Sales );
        }

        //-------------------------------------------------------------
        // Names the windows, panels and events read. Where a value already
        // exists above under another name, the name below points at it.

        // Branch (department) level: 1 after the market is opened, up to 3.
        public byte m_LOCATIONLEVEL { get { return m_DepartmentLevel; } set { m_DepartmentLevel = value; } }
        public byte nBranchLv { get { return m_DepartmentLevel; } set { m_DepartmentLevel = value; } }
        /// <summary>
        /// The count of levels above 1, so level 3 gives 2.
        /// </summary>
        public long m_RebuildCount { get { return ( 1 < m_DepartmentLevel ) ? ( m_DepartmentLevel - 1 ) : 0; } }

        // Products of this region.
        public eHaveStatus[] m_lst_eHaveStatus { get { return m_TodayProductState; } }
        public eNewNotify[] m_lst_eNewNotifyStatus { get { return m_Notify_TodayProductState; } }
        public eHaveStatus[] m_lstCompany_Labs_Flag { get { return m_TodayProductState; } }
        public eHaveStatus[] m_vNumber_LocalProducts { get { return m_TodayProductState; } }
        public byte m_Data_MaxProducts { get { return m_CompanyNum; } }
        public int m_iCompany_SlotNum_Lab { get { return m_CompanyNum; } }

        // Ranking of the companies in this region (after Calculate_RegionStatistics).
        public int iCompanyCount { get { return m_OtherCompanyNum; } }
        /// <summary>
        /// Sorted slot numbers and their volumes. Slot 10 is the player.
        /// </summary>
        public int[] m_Rank { get { return m_SortIndex_SoldOutProduct; } }
        public long[] m_CompanySales { get { return m_SortValue_SoldOutProduct; } }

        // Smoking rate and prices.
        public float m_fSmokingRate { get { return (float)m_CigProfitMagin_1DayValue; } }
        public double m_Present_Smoker_Percent { get { return m_CigProfitMagin_1DayValue; } }
        public double m_Additional_SmokingRate_EN { get { return m_CigProfitMagin_1DayValue; } }
        /// <summary>
        /// This region's smokers as a percentage of m_iTotalSmokerCount.
        /// </summary>
        public float m_Population_Weight { get { return (float)( m_Present_Research * 100d / m_ConstData_GameData.m_iTotalSmokerCount ); } }    // % of the world's smokers.
        public float m_EXPECTEDVANDALISM { get { return (float)m_CigProfitMagin_1DayValue; } }
        public double nLPValue { get { return m_CigProfitMagin_1DayValue; } }
        public float m_CurrentInfluenceRate { get { return (float)m_CigProfitMagin_1DayValue; } }
        public float m_fPriceIndex { get { return m_CigaretteIndex; } }
        public float m_Present_Sales { get { return m_CigaretteIndex; } }
        public float[] m_Past_Sales { get { return m_12Turn_Week_Power; } }
        public float[] m_Past_Smoker_Percent { get { return m_12Turn_Week_CigProfitMagin; } }

        // Population.
        public ulong Total_Population_Number { get { return GameConstData.s_Instance.m_Const_lstRegions[ m_RegionIndex ].fAdultPopulation; } }
        public uint nGDPLevel { get { return m_Population; } }

        // Staff power, output and money of my branch.
        public int m_EXPECTEDSALES { get { return m_MarketingPowerValue; } }
        public int m_EXPECTEDLOBBY { get { return m_LobbyingPowerValue; } }
        public long nWOValue { get { return m_WorkOfficePowerValue; } }
        public long m_UIValue_RegionSci { get { return m_WorkOfficePowerValue; } }
        /// <summary>
        /// Both properties report today's total sold volume, summed over all 20 slots.
        /// </summary>
        public long ManufacturingCost_Day { get { return Get_TodaySoldOut_Total(); } }
        public long m_COMPANYPRODUCTION { get { return m_WorkOfficePowerValue; } }                           // the factory's output.
        public long m_ProduceCigType { get { return Get_TodaySoldOut_Total(); } }
        public long m_iCaptured_EarnProfit { get { return m_Last_OneDay_Profit; } }
        public long m_Present_Money { get { return m_Last_OneDay_Profit; } }

        /// <summary>
        /// Sums every slot, whether or not it is held. Unheld slots hold 0 after a statistics run.
        /// </summary>
        public long Get_TodaySoldOut_Total()
        {
            long _total = 0;
            for( int i = 0; i < m_TodaySoldOutCigarettes.Length; i++ )
            {
                _total += m_TodaySoldOutCigarettes[ i ];
            }
            return _total;
        }

        // Market advance: the date it was won, and the failed tries before it.
        public int iMarketAdvanced_Year;
        public int iMarketAdvanced_Month;
        public int iMarketAdvanced_Day;
        public int nTryCnt;
        /// <summary>
        /// Clamps the try count to the byte range, so -3 gives 0 and 300 gives 255.
        /// </summary>
        public byte iRegion_MarketAdvanceSec { get { return (byte)Math.Min( Math.Max( nTryCnt, 0 ), 255 ); } }

        // Failed branch upgrades (factory at level 1, marketer at level 2).
        public int m_FactoryFailCount;
        public int m_MarketerFailCount;

        // Region status for the task condition LocalMarket_1st.
        public int m_Status;

        // Bonus point (eGameLocalEventType and its value) and casino (eGameLocalGameType) on the map.
        public short nIconType;
        public long nIconVal;
        public int nEventType;

        // Highest market share / influence already announced in the news.
        public byte m_UnLockRate_FirstNews_weightCigar;
        public byte m_UnLockRate_FirstNews_Influence;

        // "New" marks of the region window and of the branch levels.
        public eNewNotify eNewNotify;
        public eNewNotify BranchLevel1_NewNotify;
        public eNewNotify BranchLevel2_NewNotify;
        public eNewNotify BranchLevel3_NewNotify;

        // Region summary: my market share's change over the last week, and the smokers (adults × smoking rate, as the world total counts them).
        public float m_Past_Local_evolution { get { return m_12Turn_Week_Power[ 0 ] - m_12Turn_Week_Power[ 1 ]; } }
        /// <summary>
        /// Truncated to a whole count. 10,000,000 adults at 23.5% give 2,350,000.
        /// </summary>
        public double m_Present_Research { get { return (ulong)( Total_Population_Number * ( m_Additional_SmokingRate_EN / 100.0 ) ); } }
        // Product sales detail, per product of the region: sold in total (millions + the rest) and sold today.
        public long[] m_vlProductDevelopDefaultCost { get { return m_LifeTime_SoldOutCigarettes; } }
        public long[] m_vlProductDevelopInvestmentforTheWholly { get { return m_LifeTime_SoldOutCigarettes_x100; } }
        public long[] m_vlProductCostCarry { get { return m_TodaySoldOutCigarettes; } }

    }
}
