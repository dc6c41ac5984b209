/*
 * Builds the fixed region table from the region_info text resource, one row per region, and links
 * each region with the products and competitors that row lists. Init_Const_Regions drives the
 * work. For each row it points TargetRegion at the list entry for the row's region id. It then
 * calls Set_Info, Set_Product, Set_OtherCompany and Set_OtherCompany_Share in that order, and each
 * of them writes through TargetRegion. Set_Product also raises each product's share by a bonus
 * taken from that product's data and records the region in the product. Set_OtherCompany records
 * in each competitor the slot it holds in this region. Finally the region derives its starting
 * market powers and per-person values from the fields just written.
 */
namespace GameLogic
{
    using UnityEngine;
    using System;
    using System.Collections.Generic;

    // 시, 도, 지역을 초기화 하는 곳.
    public class GameConstData_Initialize_Region : MonoBehaviour
    {
        /// <summary>
        /// The region that every Set_ method writes into. It refers to an element of the region
        /// list, so assignments change that list entry directly. It is null until Set_TargetRegion
        /// runs, so that call must come first for each row.
        /// </summary>
        GameConstData_Region TargetRegion; // 목표를 가리킴.
        public GameConstData_Initialize_Region() { }
        
        /// <summary>
        /// Selects the entry at _dwIndex as the target for the following Set_ calls. The loader
        /// passes the region id read from the row, not the row number, so the list must already
        /// hold an entry at that position or the indexer throws.
        /// </summary>
        public void Set_TargetRegion( int _dwIndex, ref List<GameConstData_Region> lstData )
        {
            TargetRegion = lstData[_dwIndex];
        }
        // 임시 지역 정보.
        public void Set_Info(int _dwIndex, sbyte _timeZone, byte _dividePer, byte _work, byte _other, byte _product, byte _a, byte _b,
            uint _personal, uint _Women, uint _rich, uint _issueAreaValue, uint _issueAreaWomanValue, uint _issueAreaRichValue, uint _issueAreaOriginalValue, 
            uint _womonMaxPer, uint _richMaxPer, eGameLocalType_Region _localType, float _localConstNewsPower, 
            float _womonConstNewsPower, uint _massMediaMaxPer, float _clubbingConstNewsPower, float _centerConstNewsPowerA, byte _addPartyPer,
            long _addParty, float _basicVigorValue, float _clubConstNewsPower, float _bigMarketConstNewsPower, float _bigMarketConstNewsPower_Per, 
            double _UpgradeRate, uint _UpgradeValue, double _bigMarketConstNewsPower_addPower, int _campMax)
        {
            // Copies one row of region constants into the target region. Most parameters land in
            // the field of similar name, but not all of them: _massMediaMaxPer goes to
            // m_dwMassMediaMaxCount, _bigMarketConstNewsPower_Per is scaled into
            // m_dwMassMediaMaxPer, _clubbingConstNewsPower becomes m_NeedBasicNewsPower, and
            // _centerConstNewsPowerA becomes m_Power_Big.
            TargetRegion.m_dwTimeZone = _timeZone;  // 시간대
            // This must follow the time zone assignment, because it computes the opposite zone
            // from m_dwTimeZone. For example, zone 9 gives 15 and zone -5 gives 5.
            TargetRegion.Init_GameTimeCnt();    // 반대 시간대 게산.
            TargetRegion.m_dwDividePer = _dividePer; // 세포분열의 인구 보유량.
            TargetRegion.m_SectorRatio_Work = _work;    // 취업비율. 먹고 살기.
            TargetRegion.m_SectorRatio_Others = _other;    // 직군 비율. >> (직장인 : 취업자 중에서.)
            TargetRegion.m_SectorRatio_Product = _product; // 직군비율.  >> (직장인 : 취업자 중에서.)
            TargetRegion.m_SectorRatio_a = _a;
            TargetRegion.m_SectorRatio_b = _b;
            TargetRegion.m_dwPopulation = _personal;
            TargetRegion.m_dwPopulation_Women = _Women;
            TargetRegion.m_dwPopulation_Rich = _rich;
            TargetRegion.m_dwIssueAreaValue = _issueAreaValue;
            TargetRegion.m_dwIssueAreaValue_Huam = _issueAreaWomanValue;
            TargetRegion.m_dwIssueAreaValue_RIch = _issueAreaRichValue;
            TargetRegion.m_dwIssueAreaValue_Original = _issueAreaOriginalValue;
            TargetRegion.m_dwPopulation_MaxRatio_Woman = _womonMaxPer;
            TargetRegion.m_dwPopulation_MaxRatio_Rich = _richMaxPer;
            // The enum is stored as its byte value.
            TargetRegion.m_LocalType = (byte)_localType;
            // All three cost tiers use Money. Tier 0 takes the row's base cost as given, and its
            // needed local value comes from _basicVigorValue.
            TargetRegion.m_CostInfo_Cost_type[0] = eGameCostType.Money;
            TargetRegion.m_CostInfo_Cost_Value[0] = _addParty;
            TargetRegion.m_Cost_NeedLocalValue[0] = _basicVigorValue;
            TargetRegion.m_CostInfo_Cost_type[1] = eGameCostType.Money;
            // Tier 1 costs ten times tier 0, so 500 becomes 5000. The check below only changes
            // anything when the base is negative: -3 * 10 = -30 falls below -3, so the tier is
            // raised back to -3.
            TargetRegion.m_CostInfo_Cost_Value[1] = TargetRegion.m_CostInfo_Cost_Value[0] * 10;
            if (TargetRegion.m_CostInfo_Cost_Value[0] > TargetRegion.m_CostInfo_Cost_Value[1])
            {
                TargetRegion.m_CostInfo_Cost_Value[1] = TargetRegion.m_CostInfo_Cost_Value[0];
            }
            // The needed local value for tier 1 comes from _clubConstNewsPower and the one for
            // tier 2 from _bigMarketConstNewsPower, not from the tier 0 value.
            TargetRegion.m_Cost_NeedLocalValue[1] = _clubConstNewsPower;
            TargetRegion.m_CostInfo_Cost_type[2] = eGameCostType.Money;
            // Tier 2 costs thirty times tier 0, so 500 becomes 15000. It has the same floor at the
            // tier 0 value.
            TargetRegion.m_CostInfo_Cost_Value[2] = TargetRegion.m_CostInfo_Cost_Value[0] * 30;
            if (TargetRegion.m_CostInfo_Cost_Value[0] > TargetRegion.m_CostInfo_Cost_Value[2])
            {
                TargetRegion.m_CostInfo_Cost_Value[2] = TargetRegion.m_CostInfo_Cost_Value[0];
            }
            TargetRegion.m_Cost_NeedLocalValue[2] = _bigMarketConstNewsPower;
            // Scales the fraction by one million into an integer, so 0.25 becomes 250000.
            // Init_StartMarketSharePowerValue later multiplies this by
            // m_dwMassMediaUpgradeNeedValue.
            TargetRegion.m_dwMassMediaMaxPer = (ulong)(_bigMarketConstNewsPower_Per * 1000000f);
            TargetRegion.m_dwMassMediaUpgradeRate = _UpgradeRate;
            TargetRegion.m_dwMassMediaUpgradeNeedValue = _UpgradeValue;
            TargetRegion.m_dwMassMediaExpansionRate = _bigMarketConstNewsPower_addPower;
            TargetRegion.m_Power_Local = _localConstNewsPower;
            TargetRegion.m_Power_Womon = _womonConstNewsPower;
            TargetRegion.m_dwMassMediaMaxCount = _massMediaMaxPer;
            TargetRegion.m_Power_Big = _centerConstNewsPowerA;
            TargetRegion.m_dwCamPower = _campMax;
            TargetRegion.m_dwAddPartyPer = _addPartyPer;
            TargetRegion.m_NeedBasicNewsPower = _clubbingConstNewsPower;
        }

        /// <summary>
        /// Stores up to twenty product ids for the target region, with -1 marking an empty slot,
        /// together with each product's share. Init_ProductCnt is stored exactly as passed; the
        /// loader derives it from the number of entries in the row. Every real id first has its
        /// share raised by GetAutoCalculate_Product_UP_MarketShareRate. The region is then appended
        /// to that product's supply list. An id beyond the product list makes the list indexer
        /// throw.
        /// </summary>
        public void Set_Product(int acceptIndex, ref List<GameConstData_Product> _Const_lstProducts, byte Init_ProductCnt,
            Int16 Product_A = -1, Int16 Product_B = -1, Int16 Product_C = -1, Int16 Product_D = -1, Int16 Product_E = -1, Int16 Product_F = -1,
            Int16 Product_G = -1, Int16 Product_H = -1, Int16 Product_I = -1, Int16 Product_J = -1, Int16 Product_K = -1, Int16 Product_L = -1,
            Int16 Product_M = -1, Int16 Product_N = -1, Int16 Product_O = -1, Int16 Product_P = -1, Int16 Product_Q = -1, Int16 Product_R = -1,
            Int16 Product_S = -1, Int16 Product_T = -1,

            float _MarketSharePower_A = 0, float _MarketSharePower_B = 0, float _MarketSharePower_C = 0, float _MarketSharePower_D = 0,
            float _MarketSharePower_E = 0, float _MarketSharePower_F = 0, float _MarketSharePower_G = 0, float _MarketSharePower_H = 0,
            float _MarketSharePower_I = 0, float _MarketSharePower_J = 0, float _MarketSharePower_K = 0, float _MarketSharePower_L = 0,
            float _MarketSharePower_M = 0, float _MarketSharePower_N = 0, float _MarketSharePower_O = 0, float _MarketSharePower_P = 0,
            float _MarketSharePower_Q = 0, float _MarketSharePower_R = 0, float _MarketSharePower_S = 0, float _MarketSharePower_T = 0)
        {
            // 1. 향후 데이타 계산을 위해, 대입한다.
            TargetRegion.m_ProductCnt = Init_ProductCnt;
            // Slots follow the argument order A to T, and the share array below uses the same
            // order, so each id and its share are matched by position.
            TargetRegion.m_ProductArray[0] = Product_A;
            TargetRegion.m_ProductArray[1] = Product_B;
            TargetRegion.m_ProductArray[2] = Product_C;
            TargetRegion.m_ProductArray[3] = Product_D;
            TargetRegion.m_ProductArray[4] = Product_E;
            TargetRegion.m_ProductArray[5] = Product_F;
            TargetRegion.m_ProductArray[6] = Product_G;
            TargetRegion.m_ProductArray[7] = Product_H;
            TargetRegion.m_ProductArray[8] = Product_I;
            TargetRegion.m_ProductArray[9] = Product_J;
            TargetRegion.m_ProductArray[10] = Product_K;
            TargetRegion.m_ProductArray[11] = Product_L;
            TargetRegion.m_ProductArray[12] = Product_M;
            TargetRegion.m_ProductArray[13] = Product_N;
            TargetRegion.m_ProductArray[14] = Product_O;
            TargetRegion.m_ProductArray[15] = Product_P;
            TargetRegion.m_ProductArray[16] = Product_Q;
            TargetRegion.m_ProductArray[17] = Product_R;
            TargetRegion.m_ProductArray[18] = Product_S;
            TargetRegion.m_ProductArray[19] = Product_T;

            // 2. 공급 범위 보유 세력값 대입하기.
            float extra_MarketSharePowerValue = 0;
            // 1.
            if (Product_A != -1)
            {
                // Example: a Money product with m_Region_Cnt 12 adds 0.2, so a listed share of 1.5
                // is stored as 1.7. A product with no id keeps its listed share unchanged.
                extra_MarketSharePowerValue = GetAutoCalculate_Product_UP_MarketShareRate(ref _Const_lstProducts, Product_A);
                _MarketSharePower_A = _MarketSharePower_A + extra_MarketSharePowerValue;
            }
            if (Product_B != -1)
            {
                extra_MarketSharePowerValue = GetAutoCalculate_Product_UP_MarketShareRate(ref _Const_lstProducts, Product_B);
                _MarketSharePower_B = _MarketSharePower_B + extra_MarketSharePowerValue;
            }
            if (Product_C != -1)
            {
                extra_MarketSharePowerValue = GetAutoCalculate_Product_UP_MarketShareRate(ref _Const_lstProducts, Product_C);
                _MarketSharePower_C = _MarketSharePower_C + extra_MarketSharePowerValue;
            }
            if (Product_D != -1)
            {
                extra_MarketSharePowerValue = GetAutoCalculate_Product_UP_MarketShareRate(ref _Const_lstProducts, Product_D);
                _MarketSharePower_D = _MarketSharePower_D + extra_MarketSharePowerValue;
            }

            if (Product_E != -1)
            {
                extra_MarketSharePowerValue = GetAutoCalculate_Product_UP_MarketShareRate(ref _Const_lstProducts, Product_E);
                _MarketSharePower_E = _MarketSharePower_E + extra_MarketSharePowerValue;
            }
            if (Product_F != -1)
            {
                extra_MarketSharePowerValue = GetAutoCalculate_Product_UP_MarketShareRate(ref _Const_lstProducts, Product_F);
                _MarketSharePower_F = _MarketSharePower_F + extra_MarketSharePowerValue;
            }
            if (Product_G != -1)
            {
                extra_MarketSharePowerValue = GetAutoCalculate_Product_UP_MarketShareRate(ref _Const_lstProducts, Product_G);
                _MarketSharePower_G = _MarketSharePower_G + extra_MarketSharePowerValue;
            }
            if (Product_H != -1)
            {
                extra_MarketSharePowerValue = GetAutoCalculate_Product_UP_MarketShareRate(ref _Const_lstProducts, Product_H);
                _MarketSharePower_H = _MarketSharePower_H + extra_MarketSharePowerValue;
            }

            if (Product_I != -1)
            {
                extra_MarketSharePowerValue = GetAutoCalculate_Product_UP_MarketShareRate(ref _Const_lstProducts, Product_I);
                _MarketSharePower_I = _MarketSharePower_I + extra_MarketSharePowerValue;
            }
            if (Product_J != -1)
            {
                extra_MarketSharePowerValue = GetAutoCalculate_Product_UP_MarketShareRate(ref _Const_lstProducts, Product_J);
                _MarketSharePower_J = _MarketSharePower_J + extra_MarketSharePowerValue;
            }
            if (Product_K != -1)
            {
                extra_MarketSharePowerValue = GetAutoCalculate_Product_UP_MarketShareRate(ref _Const_lstProducts, Product_K);
                _MarketSharePower_K = _MarketSharePower_K + extra_MarketSharePowerValue;
            }
            if (Product_L != -1)
            {
                extra_MarketSharePowerValue = GetAutoCalculate_Product_UP_MarketShareRate(ref _Const_lstProducts, Product_L);
                _MarketSharePower_L = _MarketSharePower_L + extra_MarketSharePowerValue;
            }

            if (Product_M != -1)
            {
                extra_MarketSharePowerValue = GetAutoCalculate_Product_UP_MarketShareRate(ref _Const_lstProducts, Product_M);
                _MarketSharePower_M = _MarketSharePower_M + extra_MarketSharePowerValue;
            }
            if (Product_N != -1)
            {
                extra_MarketSharePowerValue = GetAutoCalculate_Product_UP_MarketShareRate(ref _Const_lstProducts, Product_N);
                _MarketSharePower_N = _MarketSharePower_N + extra_MarketSharePowerValue;
            }
            if (Product_O != -1)
            {
                extra_MarketSharePowerValue = GetAutoCalculate_Product_UP_MarketShareRate(ref _Const_lstProducts, Product_O);
                _MarketSharePower_O = _MarketSharePower_O + extra_MarketSharePowerValue;
            }
            if (Product_P != -1)
            {
                extra_MarketSharePowerValue = GetAutoCalculate_Product_UP_MarketShareRate(ref _Const_lstProducts, Product_P);
                _MarketSharePower_P = _MarketSharePower_P + extra_MarketSharePowerValue;
            }

            if (Product_Q != -1)
            {
                extra_MarketSharePowerValue = GetAutoCalculate_Product_UP_MarketShareRate(ref _Const_lstProducts, Product_Q);
                _MarketSharePower_Q = _MarketSharePower_Q + extra_MarketSharePowerValue;
            }
            if (Product_R != -1)
            {
                extra_MarketSharePowerValue = GetAutoCalculate_Product_UP_MarketShareRate(ref _Const_lstProducts, Product_R);
                _MarketSharePower_R = _MarketSharePower_R + extra_MarketSharePowerValue;
            }
            if (Product_S != -1)
            {
                extra_MarketSharePowerValue = GetAutoCalculate_Product_UP_MarketShareRate(ref _Const_lstProducts, Product_S);
                _MarketSharePower_S = _MarketSharePower_S + extra_MarketSharePowerValue;
            }
            if (Product_T != -1)
            {
                extra_MarketSharePowerValue = GetAutoCalculate_Product_UP_MarketShareRate(ref _Const_lstProducts, Product_T);
                _MarketSharePower_T = _MarketSharePower_T + extra_MarketSharePowerValue;
            }

            // 3. 대입하기.
            TargetRegion.m_ProductPercentArray[0] = _MarketSharePower_A;
            TargetRegion.m_ProductPercentArray[1] = _MarketSharePower_B;
            TargetRegion.m_ProductPercentArray[2] = _MarketSharePower_C;
            TargetRegion.m_ProductPercentArray[3] = _MarketSharePower_D;
            TargetRegion.m_ProductPercentArray[4] = _MarketSharePower_E;
            TargetRegion.m_ProductPercentArray[5] = _MarketSharePower_F;
            TargetRegion.m_ProductPercentArray[6] = _MarketSharePower_G;
            TargetRegion.m_ProductPercentArray[7] = _MarketSharePower_H;
            TargetRegion.m_ProductPercentArray[8] = _MarketSharePower_I;
            TargetRegion.m_ProductPercentArray[9] = _MarketSharePower_J;
            TargetRegion.m_ProductPercentArray[10] = _MarketSharePower_K;
            TargetRegion.m_ProductPercentArray[11] = _MarketSharePower_L;
            TargetRegion.m_ProductPercentArray[12] = _MarketSharePower_M;
            TargetRegion.m_ProductPercentArray[13] = _MarketSharePower_N;
            TargetRegion.m_ProductPercentArray[14] = _MarketSharePower_O;
            TargetRegion.m_ProductPercentArray[15] = _MarketSharePower_P;
            TargetRegion.m_ProductPercentArray[16] = _MarketSharePower_Q;
            TargetRegion.m_ProductPercentArray[17] = _MarketSharePower_R;
            TargetRegion.m_ProductPercentArray[18] = _MarketSharePower_S;
            TargetRegion.m_ProductPercentArray[19] = _MarketSharePower_T;

            // 4. 제품에 지역 추가한다.
            if (Product_A != -1)
            {
                // Appends acceptIndex to the first free slot of this product's supply list. If the
                // same product is listed twice in one row, the region is added twice.
                _Const_lstProducts[Product_A].Add_Region(acceptIndex);
            }
            if (Product_B != -1)
            {
                _Const_lstProducts[Product_B].Add_Region(acceptIndex);
            }
            if (Product_C != -1)
            {
                _Const_lstProducts[Product_C].Add_Region(acceptIndex);
            }
            if (Product_D != -1)
            {
                _Const_lstProducts[Product_D].Add_Region(acceptIndex);
            }

            if (Product_E != -1)
            {
                _Const_lstProducts[Product_E].Add_Region(acceptIndex);
            }
            if (Product_F != -1)
            {
                _Const_lstProducts[Product_F].Add_Region(acceptIndex);
            }
            if (Product_G != -1)
            {
                _Const_lstProducts[Product_G].Add_Region(acceptIndex);
            }
            if (Product_H != -1)
            {
                _Const_lstProducts[Product_H].Add_Region(acceptIndex);
            }

            if (Product_I != -1)
            {
                _Const_lstProducts[Product_I].Add_Region(acceptIndex);
            }
            if (Product_J != -1)
            {
                _Const_lstProducts[Product_J].Add_Region(acceptIndex);
            }
            if (Product_K != -1)
            {
                _Const_lstProducts[Product_K].Add_Region(acceptIndex);
            }
            if (Product_L != -1)
            {
                _Const_lstProducts[Product_L].Add_Region(acceptIndex);
            }

            if (Product_M != -1)
            {
                _Const_lstProducts[Product_M].Add_Region(acceptIndex);
            }
            if (Product_N != -1)
            {
                _Const_lstProducts[Product_N].Add_Region(acceptIndex);
            }
            if (Product_O != -1)
            {
                _Const_lstProducts[Product_O].Add_Region(acceptIndex);
            }
            if (Product_P != -1)
            {
                _Const_lstProducts[Product_P].Add_Region(acceptIndex);
            }

            if (Product_Q != -1)
            {
                _Const_lstProducts[Product_Q].Add_Region(acceptIndex);
            }
            if (Product_R != -1)
            {
                _Const_lstProducts[Product_R].Add_Region(acceptIndex);
            }
            if (Product_S != -1)
            {
                _Const_lstProducts[Product_S].Add_Region(acceptIndex);
            }
            if (Product_T != -1)
            {
                _Const_lstProducts[Product_T].Add_Region(acceptIndex);
            }
        }

        // 새로운 제품 시장 분할치 산출.
        private float GetAutoCalculate_Product_UP_MarketShareRate( ref List<GameConstData_Product> _Temp_lstProducts, Int16 index )
        {
            // Computes the extra share a product brings; a negative id gives 0. Money and Research
            // products give 0.1 for every full five regions in m_Region_Cnt, with the integer
            // division done first, so 4 regions give 0 and 12 give 0.2. Diamond products give one
            // point per full 200 of m_Cost_coin, capped at 9, so 1000 gives 5 and 5000 gives 9.
            // Any other cost type gives 0.
            if (0 > index) { return 0; }
            GameConstData_Product targetCal = _Temp_lstProducts[index];
            if (eGameCostType.Money == targetCal.m_Cost_type)
            {
                return targetCal.m_Region_Cnt / 5 * 0.1f;
            }
            else if (eGameCostType.Research == targetCal.m_Cost_type)
            {
                return targetCal.m_Region_Cnt / 5 * 0.1f;
            }
            else if ( eGameCostType.Diamond == targetCal.m_Cost_type)
            {
                long tempValue = targetCal.m_Cost_coin / 200;
                if (9 < tempValue) { tempValue = 9; } // 최대치 마진 제공.
                return tempValue;
            }
            return 0;
        }


        /// <summary>
        /// For each competitor id that is not -1, tells that competitor which slot it holds in
        /// region acceptIndex; the slot is 0 to 9, set by argument position. It then stores all ten
        /// ids and the count on the target region. The positions matter because
        /// Set_OtherCompany_Share fills the share rates in the same order, and
        /// Init_StartMarketSharePowerValue reads only the first m_OhtherCompanyCnt of them.
        /// </summary>
        public void Set_OtherCompany(int acceptIndex, ref List<GameConstData_OtherCompany> _Temp_lstOtherCompanys, byte Init_OtherCompanyCnt,
             sbyte OtherCompanyID_A = -1, sbyte OtherCompanyID_B = -1, sbyte OtherCompanyID_C = -1, sbyte OtherCompanyID_D = -1, sbyte OtherCompanyID_E = -1, sbyte OtherCompanyID_F = -1,
            sbyte OtherCompanyID_G = -1, sbyte OtherCompanyID_H = -1, sbyte OtherCompanyID_I = -1, sbyte OtherCompanyID_J = -1)
        {
            if (OtherCompanyID_A != -1)
            {
                _Temp_lstOtherCompanys[OtherCompanyID_A].Set_RegionCompanyIndex(acceptIndex, 0);
            }
            if (OtherCompanyID_B != -1)
            {
                _Temp_lstOtherCompanys[OtherCompanyID_B].Set_RegionCompanyIndex(acceptIndex, 1);
            }
            if (OtherCompanyID_C != -1)
            {
                _Temp_lstOtherCompanys[OtherCompanyID_C].Set_RegionCompanyIndex(acceptIndex, 2);
            }
            if (OtherCompanyID_D != -1)
            {
                _Temp_lstOtherCompanys[OtherCompanyID_D].Set_RegionCompanyIndex(acceptIndex, 3);
            }

            if (OtherCompanyID_E != -1)
            {
                _Temp_lstOtherCompanys[OtherCompanyID_E].Set_RegionCompanyIndex(acceptIndex, 4);
            }
            if (OtherCompanyID_F != -1)
            {
                _Temp_lstOtherCompanys[OtherCompanyID_F].Set_RegionCompanyIndex(acceptIndex, 5);
            }
            if (OtherCompanyID_G != -1)
            {
                _Temp_lstOtherCompanys[OtherCompanyID_G].Set_RegionCompanyIndex(acceptIndex, 6);
            }
            if (OtherCompanyID_H != -1)
            {
                _Temp_lstOtherCompanys[OtherCompanyID_H].Set_RegionCompanyIndex(acceptIndex, 7);
            }

            if (OtherCompanyID_I != -1)
            {
                _Temp_lstOtherCompanys[OtherCompanyID_I].Set_RegionCompanyIndex(acceptIndex, 8);
            }
            if (OtherCompanyID_J != -1)
            {
                _Temp_lstOtherCompanys[OtherCompanyID_J].Set_RegionCompanyIndex(acceptIndex, 9);
            }

          
            // 5. 자신만의 특별한 정보들을 임시 저장한다.
            TargetRegion.m_OhtherCompanyCnt = Init_OtherCompanyCnt;
            // Ids are copied as given, including -1 for empty slots.
            // Get_Const_Other_CompanyID_Index stops its search at the first -1.
            TargetRegion.m_OhtherCompanyArray[0] = OtherCompanyID_A;
            TargetRegion.m_OhtherCompanyArray[1] = OtherCompanyID_B;
            TargetRegion.m_OhtherCompanyArray[2] = OtherCompanyID_C;
            TargetRegion.m_OhtherCompanyArray[3] = OtherCompanyID_D;
            TargetRegion.m_OhtherCompanyArray[4] = OtherCompanyID_E;
            TargetRegion.m_OhtherCompanyArray[5] = OtherCompanyID_F;
            TargetRegion.m_OhtherCompanyArray[6] = OtherCompanyID_G;
            TargetRegion.m_OhtherCompanyArray[7] = OtherCompanyID_H;
            TargetRegion.m_OhtherCompanyArray[8] = OtherCompanyID_I;
            TargetRegion.m_OhtherCompanyArray[9] = OtherCompanyID_J;

        }

        // 임시 지역 정보.
        public void Set_OtherCompany_Share( float _CompanyShare_A = 0, float _CompanyShare_B = 0, float _CompanyShare_C = 0, float _CompanyShare_D = 0,
            float _CompanyShare_E = 0, float _CompanyShare_F = 0, float _CompanyShare_G = 0, float _CompanyShare_H = 0,
            float _CompanyShare_I = 0, float _CompanyShare_J = 0)
        {
            // Stores the base share rate of each competitor slot, matched by position to the ids
            // set in Set_OtherCompany. A slot without a rate stays 0, which gives that slot a
            // starting market power of 0.
            TargetRegion.m_OhtherCompanyBasicShareRateArray[0] = _CompanyShare_A;
            TargetRegion.m_OhtherCompanyBasicShareRateArray[1] = _CompanyShare_B;
            TargetRegion.m_OhtherCompanyBasicShareRateArray[2] = _CompanyShare_C;
            TargetRegion.m_OhtherCompanyBasicShareRateArray[3] = _CompanyShare_D;
            TargetRegion.m_OhtherCompanyBasicShareRateArray[4] = _CompanyShare_E;
            TargetRegion.m_OhtherCompanyBasicShareRateArray[5] = _CompanyShare_F;
            TargetRegion.m_OhtherCompanyBasicShareRateArray[6] = _CompanyShare_G;
            TargetRegion.m_OhtherCompanyBasicShareRateArray[7] = _CompanyShare_H;
            TargetRegion.m_OhtherCompanyBasicShareRateArray[8] = _CompanyShare_I;
            TargetRegion.m_OhtherCompanyBasicShareRateArray[9] = _CompanyShare_J;
        }

        /// <summary>
        /// Reads region_info from Resources and fills the region list, linking products and
        /// competitors along the way. Row 0 is skipped as a header and rows 1 to 113 are read, so
        /// the text must hold at least 114 lines. Each row has five sections separated by '|': the
        /// comma-separated region fields, then product ids, product shares, competitor ids and
        /// competitor shares.
        /// </summary>
        public void Init_Const_Regions(ref List<GameConstData_Region> _lstData, ref List<GameConstData_Product> _Temp_lstProducts, ref List<GameConstData_OtherCompany> _Temp_lstOtherCompanys )
        {
            TextAsset ta = (TextAsset)Resources.Load("region_info");
            // The text is split on carriage returns, so CRLF line endings are expected.
            string[] lines = ta.text.Split('\r');

            #region 임시저장소 데이타
            // Scratch buffers reused for every row. Their sizes match the twenty product slots and
            // ten competitor slots that the Set_ methods take.
            Int16[] temp_Product_Int = new Int16[20];
            float[] temp_MarketSharePower = new float[20];

            sbyte[] temp_OtherCompanyID_Int = new sbyte[10];
            float[] temp_CompanyShare = new float[10];
            #endregion 임시저장소 데이타

            // 지역정보까지는 계속 반복하면 된다.
            for (int bufferIndex = 1; bufferIndex < 114; ++bufferIndex)
            {
                // The split on '\r' leaves each line starting with the '\n' of its CRLF pair, so
                // that character is removed before the split on '|'.
                string[] temp = lines[bufferIndex].Replace("\n", string.Empty).Split('|');
                string[] parameter = temp[0].Split(',');

                // The first field is the region id. It selects the list entry, so rows may appear
                // in any order.
                int acceptIndex = Convert.ToInt32( parameter[0] );

                int tempNumber_A = bufferIndex - 1;
                // Records which region id sits at each row position. The id is cast to a byte, so
                // ids must fit in 0 to 255.
                GameCommonStruct.m_acceptIndexTable[tempNumber_A] = (byte)acceptIndex;
                #region 지역 설정
                Set_TargetRegion(acceptIndex, ref _lstData);
                // Region fields are taken by position from index 2 onward. Field 24 is parsed as a
                // float and then truncated to a byte, so 12.9 becomes 12. The uint fields are
                // parsed as int first.
                Set_Info(acceptIndex, (sbyte)Convert.ToInt32(parameter[2]), (byte)Convert.ToInt32(parameter[3]), (byte)Convert.ToInt32(parameter[4]), (byte)Convert.ToInt32(parameter[5]), 
                    (byte)Convert.ToInt32(parameter[6]), (byte)Convert.ToInt32(parameter[7]), (byte)Convert.ToInt32(parameter[8]),
                    (uint)Convert.ToInt32(parameter[9]), (uint)Convert.ToInt32(parameter[10]), (uint)Convert.ToInt32(parameter[11]), (uint)Convert.ToInt32(parameter[12]),
                    (uint)Convert.ToInt32(parameter[13]), (uint)Convert.ToInt32(parameter[14]), (uint)Convert.ToInt32(parameter[15]), (uint)Convert.ToInt32(parameter[16]),
                    (uint)Convert.ToInt32(parameter[17]), (eGameLocalType_Region)Convert.ToInt32(parameter[18]),
                    Convert.ToSingle(parameter[19]), Convert.ToSingle(parameter[20]), (uint)Convert.ToInt32(parameter[21]),
                    Convert.ToSingle(parameter[22]), Convert.ToSingle(parameter[23]), (byte)Convert.ToSingle(parameter[24]), Convert.ToInt64(parameter[25]),
                    Convert.ToSingle(parameter[26]), Convert.ToSingle(parameter[27]), Convert.ToSingle(parameter[28]), Convert.ToSingle(parameter[29]), 
                    Convert.ToDouble(parameter[30]), (uint)Convert.ToInt32(parameter[31]),
                    Convert.ToDouble(parameter[32]), Convert.ToInt32(parameter[33]) 
                    );
                #endregion 지역 설정

                #region 제품 구조 데이타를 불러오는 과정
                // Quotes are removed before splitting, so list sections may be written in quotes.
                string[] strTemp_Product_Int = temp[1].Replace("\"", string.Empty).Split(',');
                string[] strTemp_Product_Perc = temp[2].Replace("\"", string.Empty).Split(',');
                string[] strTemp_OtherCompanyID_Int = temp[3].Replace("\"", string.Empty).Split(',');
                string[] strTemp_OtherCompanyID_Perc = temp[4].Replace("\"", string.Empty).Split(',');

                // The buffers are reset before each row, so a row with fewer entries does not keep
                // ids or shares from the previous row. The value -1 is the empty marker that the
                // Set_ methods skip.
                for (int iLoop = 0; iLoop < 20; ++iLoop)
                {
                    temp_Product_Int[iLoop] = -1;
                }
                for (int iLoop = 0; iLoop < 20; ++iLoop)
                {
                    temp_MarketSharePower[iLoop] = 0;
                }

                for (int iLoop = 0; iLoop < 10; ++iLoop)
                {
                    temp_OtherCompanyID_Int[iLoop] = -1;
                }
                for (int iLoop = 0; iLoop < 10; ++iLoop)
                {
                    temp_CompanyShare[iLoop] = 0;
                }


                // The first and last pieces of each split section are skipped, so a section must
                // start and end with a comma. For example, ',3,7,' splits into four pieces and
                // yields ids 3 and 7. A row may list at most twenty products.
                for (int iLoop = 1; iLoop < strTemp_Product_Int.Length - 1; ++iLoop)
                {
                    temp_Product_Int[iLoop - 1] = (Int16)Convert.ToInt32(strTemp_Product_Int[iLoop]);
                }

                // Shares are matched to ids by position, so the share list must follow the same
                // order as the id list.
                for (int iLoop = 1; iLoop < strTemp_Product_Perc.Length - 1; ++iLoop)
                {
                    temp_MarketSharePower[iLoop - 1] = Convert.ToSingle(strTemp_Product_Perc[iLoop]);
                }

                // A row may list at most ten competitors, and their ids must fit in an sbyte.
                for (int iLoop = 1; iLoop < strTemp_OtherCompanyID_Int.Length - 1; ++iLoop)
                {
                    temp_OtherCompanyID_Int[iLoop - 1] = (sbyte)Convert.ToInt32(strTemp_OtherCompanyID_Int[iLoop]);
                }

                for (int iLoop = 1; iLoop < strTemp_OtherCompanyID_Perc.Length - 1; ++iLoop)
                {
                    temp_CompanyShare[iLoop - 1] = Convert.ToSingle(strTemp_OtherCompanyID_Perc[iLoop]);
                }

                // The product count is the piece count minus the two skipped ends, which is 2 for
                // ',3,7,'.
                Set_Product(acceptIndex, ref _Temp_lstProducts, (byte)(strTemp_Product_Int.Length - 2), temp_Product_Int[0], temp_Product_Int[1],
                    temp_Product_Int[2], temp_Product_Int[3], temp_Product_Int[4], temp_Product_Int[5],
                    temp_Product_Int[6], temp_Product_Int[7], temp_Product_Int[8], temp_Product_Int[9],
                    temp_Product_Int[10], temp_Product_Int[11], temp_Product_Int[12], temp_Product_Int[13],
                    temp_Product_Int[14], temp_Product_Int[15], temp_Product_Int[16], temp_Product_Int[17],
                    temp_Product_Int[18], temp_Product_Int[19],
                    temp_MarketSharePower[0], temp_MarketSharePower[1], temp_MarketSharePower[2], temp_MarketSharePower[3],
                    temp_MarketSharePower[4], temp_MarketSharePower[5], temp_MarketSharePower[6], temp_MarketSharePower[7],
                    temp_MarketSharePower[8], temp_MarketSharePower[9], temp_MarketSharePower[10], temp_MarketSharePower[11],
                    temp_MarketSharePower[12], temp_MarketSharePower[13], temp_MarketSharePower[14], temp_MarketSharePower[15],
                    temp_MarketSharePower[16], temp_MarketSharePower[17], temp_MarketSharePower[18], temp_MarketSharePower[19]);

                // Competitor ids must be set before their shares, because both use the same slot
                // positions.
                Set_OtherCompany(acceptIndex, ref _Temp_lstOtherCompanys, (byte)(strTemp_OtherCompanyID_Int.Length - 2),
                    temp_OtherCompanyID_Int[0], temp_OtherCompanyID_Int[1], temp_OtherCompanyID_Int[2], temp_OtherCompanyID_Int[3], temp_OtherCompanyID_Int[4],
                    temp_OtherCompanyID_Int[5], temp_OtherCompanyID_Int[6], temp_OtherCompanyID_Int[7], temp_OtherCompanyID_Int[8], temp_OtherCompanyID_Int[9]);
                Set_OtherCompany_Share(temp_CompanyShare[0], temp_CompanyShare[1], temp_CompanyShare[2], temp_CompanyShare[3],
                    temp_CompanyShare[4], temp_CompanyShare[5], temp_CompanyShare[6], temp_CompanyShare[7], temp_CompanyShare[8], temp_CompanyShare[9]);
                #endregion 제품 구조 데이타를 불러오는 과정

                #region 지역 설정 임시 로딩 후 처리 과정
                // These run last because they read the competitor count and shares, the media
                // values and the news power written by the calls above.
                TargetRegion.Init_StartMarketSharePowerValue(); // 자신이 가진 잠정 세력 값 구하기.
                TargetRegion.Init_OutputPower_Value_Per_Person(); // 지역 특성 별 잠재 기본 세력값 부여.
                #endregion 지역 설정 임시 로딩 후 처리 과정
            }
        }

        // Start is called before the first frame update
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}
