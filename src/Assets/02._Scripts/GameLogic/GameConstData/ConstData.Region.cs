/*
 * Holds one region's fixed data and derives starting values from it. The region loader fills the
 * public fields and calls Init_GameTimeCnt right after setting the time zone. Once all fields are
 * written, it calls Init_StartMarketSharePowerValue and Init_OutputPower_Value_Per_Person, which
 * fill the market power array and three private values. The Get_Const_ methods read those values
 * or pick a population figure by type. Product lookups go through the shared product list in
 * GameConstData.Instance. Most array properties at the end return the live arrays; m_Products and
 * m_RegionTaken_CompanyID build new int arrays on each read.
 */
namespace GameLogic
{
    using System;

    
    using UnityEngine;

    // 지역 정보 목록.
    public class GameConstData_Region
    {
        public sbyte m_dwTimeZone; // 시간대.
        /// <summary>
        /// Set only by Init_GameTimeCnt.
        /// </summary>
        public sbyte m_dwSubZone; // 반대편 시간대.

        public byte m_dwDividePer; // 세포분열의 인구 보유량.

        public byte m_SectorRatio_Work; // 취업
        public byte m_SectorRatio_Others; // 다른 정주 산업군.
        public byte m_SectorRatio_Product; // 제품산업 종사
        public byte m_SectorRatio_a;
        public byte m_SectorRatio_b;

        public ulong m_dwMassMediaMaxPer;
        public double m_dwMassMediaUpgradeRate; // 업그레이드 비율 증가분.
        public uint m_dwMassMediaUpgradeNeedValue; // 업그레이드에 필요한 자원 소모값.
        public double m_dwMassMediaExpansionRate; // 방송력의 배수 증가분.
        public int m_dwCamPower;
        public float m_Power_Local;
        public float m_Power_Womon;
        public uint m_dwMassMediaMaxCount;
        public float m_NeedBasicNewsPower; // 해당 지역의 방송을 갖기 위한 필요 정보력 기준치 값.
        public byte m_LocalType;
        public byte m_dwAddPartyPer;
        public float m_Power_Big;
        public byte m_ProductCnt; // 상품 보유 갯수.
        public byte m_OhtherCompanyCnt; // 회사 갯수 0~10
        public long m_RightCastMarketValue;
        /// <summary>
        /// The three private values below are set only by Init_OutputPower_Value_Per_Person and are
        /// read through the Get_Const_ methods.
        /// </summary>
        private uint m_dwCountryValuePersonal; // 1차 계산에 의한 기본 신뢰도 값.
        private uint m_dwIssueAreaBuffValue;
        private uint m_dwCategoryLine;

        public uint m_dwPopulation; // 해당 도시의 인구.
        public uint m_dwPopulation_Women; // 해당 도시의 여성 인구.
        public uint m_dwPopulation_Rich; // 해당 도시의 부유층.

        public uint m_dwIssueAreaValue; // 발신력.
        public uint m_dwIssueAreaValue_Huam; // 여성발신력.
        public uint m_dwIssueAreaValue_RIch; // 부유층 발신력.
        public uint m_dwIssueAreaValue_Original; // 오리지널 발신력.
        public uint m_dwPopulation_MaxRatio_Woman; // 대화채널 용, - 여성 집단 평균 인구수.
        public uint m_dwPopulation_MaxRatio_Rich; // 세미나 채널 용, - 경제 활동 집단 평균 인구수.

        /// <summary>
        /// Three cost tiers, indexed 0 to 2. The loader derives tiers 1 and 2 from tier 0.
        /// </summary>
        public eGameCostType[] m_CostInfo_Cost_type = new eGameCostType[3]; // 뉴스 필요 자원. 0~2.    
        public long[] m_CostInfo_Cost_Value = new long[3]; // 뉴스 필요 자원. 0~2.
        public float[] m_Cost_NeedLocalValue = new float[3]; // 필요 지역 발신력.  0~2.

        /// <summary>
        /// Product ids per local slot, with -1 where a slot is empty.
        /// </summary>
        public short[] m_ProductArray = new short[20]; // 0~19
        public float[] m_ProductPercentArray = new float[20]; // 각 상품군의 비율. 0~19.
        /// <summary>
        /// Competitor ids per slot, with -1 where a slot is empty.
        /// </summary>
        public sbyte[] m_OhtherCompanyArray = new sbyte[10]; // 0~9

        // 지역 초기 기반 비율값.
        public float[] m_OhtherCompanyBasicShareRateArray = new float[10]; // 0~9
        /// <summary>
        /// Filled by Init_StartMarketSharePowerValue for the first m_OhtherCompanyCnt slots only.
        /// </summary>
        public long[] m_OhtherCompanyMarketSharePowerArray = new long[10]; // 0~9

        // 초기 설정 완료.
        public void Init_GameTimeCnt()
        {
            // Negative zones map to their absolute value and all others to 24 minus the zone: -5
            // gives 5, 9 gives 15 and 0 gives 24.
            if (0 > m_dwTimeZone)
            {
                m_dwSubZone = (sbyte)Mathf.Abs(m_dwTimeZone);
            }
            else
            {
                m_dwSubZone = (sbyte)(24 - m_dwTimeZone);
            }
        }
        // 제품여부.
        public int GetLocalProductIndex(int productIndex)
        {
            // Returns the local slot that holds productIndex, searching only the first
            // m_ProductCnt slots, or -1 if it is not there.
            for (int iLoop = 0; iLoop < m_ProductCnt; ++iLoop)
            {
                if (productIndex == m_ProductArray[iLoop])
                {
                    return iLoop;
                }
            }

            return -1;
        }

        public UInt16 Get_Product_Power(int index)
        {
            // index is a local slot, not a product id. The id stored in that slot selects the
            // entry in the shared product list.
            Int16 productId = m_ProductArray[index];
            return GameConstData.Instance.m_Const_lstProducts[productId].m_PowerValue;
        }

        public float Get_Product_ADD_MarketPower(int index)
        {
            Int16 productId = m_ProductArray[index];
            return GameConstData.Instance.m_Const_lstProducts[productId].m_PowerPro_WidthValue;
        }
        public int Get_Const_Other_CompanyID_Index(int companyindex)
        {
            // Scans at most ten slots and stops at the first -1. The match test comes first, so
            // asking for -1 returns the first empty slot.
            for (int iLoop = 0; iLoop < m_OhtherCompanyArray.Length; ++iLoop)
            {
                if (companyindex == m_OhtherCompanyArray[iLoop])
                {
                    return iLoop;
                }
                if (m_OhtherCompanyArray[iLoop] == -1)
                { break; }
            }

            return -1;
        }
        public void Init_StartMarketSharePowerValue()
        {
            // 일곱자리 * 3자리;
            m_RightCastMarketValue = (long)m_dwMassMediaMaxPer * m_dwMassMediaUpgradeNeedValue;
            for (int iLoop = 0; iLoop < m_OhtherCompanyCnt; ++iLoop)
            {
                // A competitor with base rate 0.4 gets 75,000,000 / 10,000,000 * 0.4 = 3. The
                // result is truncated toward zero, so 2.9 would become 2.
                m_OhtherCompanyMarketSharePowerArray[iLoop] = (long)(m_RightCastMarketValue / 10000000.0 * m_OhtherCompanyBasicShareRateArray[iLoop]);
            }
        }

        public void Init_OutputPower_Value_Per_Person()
        {
            // The work is done in float. Both values start as the need value divided by the news
            // power, then are divided by the need value / 1000, floored at 1 so that need values
            // below 1000 are not scaled up. Example: need 3000 and news power 2 give 1500, and
            // 1500 divided by 3 is 500. The personal value then becomes 5000 and the buff value 5.
            m_dwCountryValuePersonal = (uint)(m_dwMassMediaUpgradeNeedValue / m_NeedBasicNewsPower);
            m_dwIssueAreaBuffValue = (uint)(m_dwMassMediaUpgradeNeedValue / m_NeedBasicNewsPower);
            float tempServiceMin = m_dwMassMediaUpgradeNeedValue / 1000f;
            if (1 > tempServiceMin) { tempServiceMin = 1; }
            m_dwCountryValuePersonal = (uint)(m_dwCountryValuePersonal / tempServiceMin);
            m_dwCountryValuePersonal *= 10;
            m_dwIssueAreaBuffValue = (uint)(m_dwIssueAreaBuffValue / tempServiceMin);
            m_dwIssueAreaBuffValue /= 100;
            // A value above 100 leaves m_dwCategoryLine as it was before the call, which is 0 on a
            // fresh region, and the floor below raises that to 50. Otherwise 30 gives 70.
            if (100 >= m_dwAddPartyPer)
            {
                m_dwCategoryLine = 100u - m_dwAddPartyPer; // 최대치 100에서 내리는 방식으로 바꿔준다.
            }

            // All three values have a floor of 50, so the buff value of 5 in the example becomes
            // 50.
            if (50 > m_dwCountryValuePersonal) { m_dwCountryValuePersonal = 50; }
            if (50 > m_dwIssueAreaBuffValue) { m_dwIssueAreaBuffValue = 50; }
            if (50 > m_dwCategoryLine) { m_dwCategoryLine = 50; }
        }

        public long Get_Const_WO_Power_Per_Person(uint value)
        {
            // Scales the personal value by 1 + value, computed in double, so 5000 with value 2
            // gives 15000.
            return (long)(m_dwCountryValuePersonal * (1d + value));
        }

        public int Get_Const_MA_Power_Per_Person(uint value)
        {
            // The argument is not read; the LO variant below works the same way.
            return (int)m_dwIssueAreaBuffValue;
        }
        public int Get_Const_LO_Power_Per_Person(uint value)
        {
            return (int)m_dwCategoryLine;
        }

        public uint Get_Const_WO_MAX_Person(uint type)
        {
            // Types 1 to 3 pick m_dwPopulation, then the Women and then the Rich figure. Any other
            // type gives 0, as in the two methods below.
            switch (type)
            {
                case 1:
                    return m_dwPopulation;
                case 2:
                    return m_dwPopulation_Women;
                case 3:
                    return m_dwPopulation_Rich;
            }
            return 0;
        }
        public uint Get_Const_MA_MAX_Person(uint type)
        {
            switch (type)
            {
                case 1:
                    return m_dwIssueAreaValue;
                case 2:
                    return m_dwIssueAreaValue_Huam;
                case 3:
                    return m_dwIssueAreaValue_RIch;
            }
            return 0;
        }
        public uint Get_Const_LO_MAX_Person(uint type)
        {
            switch (type)
            {
                case 1:
                    return m_dwIssueAreaValue_Original;
                case 2:
                    return m_dwPopulation_MaxRatio_Woman;
                case 3:
                    return m_dwPopulation_MaxRatio_Rich;
            }
            return 0;
        }

        // 소비처에서 읽는 이름.
        public byte m_CompanyNum { get { return m_ProductCnt; } }
        public int nProductCnt { get { return m_ProductCnt; } }
        public int m_Product_Count { get { return m_ProductCnt; } }
        public short[] m_TakenFrom_ProductIndexMaterPool { get { return m_ProductArray; } }
        /// <summary>
        /// Array.ConvertAll builds a new array on each read, so writes to the result do not reach
        /// m_ProductArray. vProducts and m_Ary_Product_Index behave the same way.
        /// </summary>
        public int[] m_Products { get { return Array.ConvertAll(m_ProductArray, x => (int)x); } }
        public int[] vProducts { get { return m_Products; } }
        public int[] m_Ary_Product_Index { get { return m_Products; } }
        /// <summary>
        /// Returns the live array, like the other array aliases except the two converted ones.
        /// </summary>
        public float[] m_DistributionRequestRate { get { return m_ProductPercentArray; } }
        public byte m_OtherCompanyNum { get { return m_OhtherCompanyCnt; } }
        public int m_lstProducts_Count { get { return m_OhtherCompanyCnt; } }
        public int m_n_UseRateCount { get { return m_OhtherCompanyCnt; } }
        public sbyte[] m_lstProductsUID { get { return m_OhtherCompanyArray; } }
        /// <summary>
        /// This is also a fresh copy on each read, and m_lstUsed_m_lstOtherCompanies returns the
        /// same kind of copy.
        /// </summary>
        public int[] m_RegionTaken_CompanyID { get { return Array.ConvertAll(m_OhtherCompanyArray, x => (int)x); } }
        public int[] m_lstUsed_m_lstOtherCompanies { get { return m_RegionTaken_CompanyID; } }
        public long[] m_OtherCompany_MarketPower { get { return m_OhtherCompanyMarketSharePowerArray; } }
        public eGameCostType[] eMarketAdvanceCostType { get { return m_CostInfo_Cost_type; } }
        public eGameCostType[] m_COST_TYPE { get { return m_CostInfo_Cost_type; } }
        public long[] iMarketAdvanceCostValue { get { return m_CostInfo_Cost_Value; } }
        public long[] m_COST_VALUE { get { return m_CostInfo_Cost_Value; } }
        public float[] m_RegionEvolutionProb { get { return m_Cost_NeedLocalValue; } }
        public float[] m_STORYTELLINGIDEA { get { return m_Cost_NeedLocalValue; } }
        public uint fAdultPopulation { get { return m_dwMassMediaMaxCount; } }
        public uint m_i_StartPopulation { get { return m_dwMassMediaUpgradeNeedValue; } }
        public uint m_i_IndexPopulationConsume { get { return m_dwMassMediaMaxCount; } }
        public float fSmokingRate_min { get { return m_Power_Local; } }
        public float m_StartTaxRate { get { return m_Power_Local; } }
        public float fSmokingRate_max { get { return m_Power_Womon; } }
        public float m_EndTaxRate { get { return m_Power_Womon; } }
        public float fMoney_Tax { get { return m_NeedBasicNewsPower; } }
        public float m_StartTaxTarif { get { return m_NeedBasicNewsPower; } }
        public float m_i_StartCigaretteIndex { get { return m_Power_Big; } }
        public ulong m_i_StartCigarettesConsumption { get { return m_dwMassMediaMaxPer; } }
        public int s1_RequestTaxRate { get { return m_dwAddPartyPer; } }
        public double m_ConsumeRate { get { return m_dwMassMediaUpgradeRate; } }
        public double m_IndexRate { get { return m_dwMassMediaExpansionRate; } }
        public long fStart_Money { get { return m_CostInfo_Cost_Value[0]; } }               // the branch's cost.
        public uint fStart_Research { get { return m_dwMassMediaUpgradeNeedValue; } }       // income per person (no research is kept per region).
        public int m_fObservationTime { get { return m_dwCamPower; } }
        public byte m_FACTORYBGINDEX { get { return m_SectorRatio_Work; } }
        public byte m_MARKETERBGINDEX { get { return m_SectorRatio_Others; } }
        public byte m_LOBBYISTBGINDEX { get { return m_SectorRatio_Product; } }
        public byte m_FACTORYICONINDEX { get { return m_SectorRatio_a; } }
        public byte m_MARKETERICONINDEX { get { return m_SectorRatio_b; } }
        public byte m_LOBBYISTICONINDEX { get { return m_dwDividePer; } }
    }
}
