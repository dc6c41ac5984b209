/*
 * Holds one product's fixed values and the list of regions that supply it, plus builders for its
 * localization keys and sprite name. The region loader calls Add_Region once for each region that
 * lists the product, and Get_RegionNum counts the filled front of that list. m_Region_Cnt is a
 * separate stored number; it is the one the loader's share bonus reads, and Add_Region does not
 * change it. The properties at the end rename the same fields.
 */
namespace GameLogic
{
    using System;
    using UnityEngine;

    // 제품 초기화.
    public class GameConstData_Product
    {
        public byte m_TableOrder;           // 표기될 순서. 
        public eGameProductCategory m_Category; // 카테고리.
        public byte m_Region_Cnt;
        public eGameCostType m_Cost_type;
        public long m_Cost_coin;

        public float m_StatusValue;
        public UInt16 m_PowerValue;
        public float m_PowerPro_WidthValue;
        public Int32 m_Power_DeltaValue;

        /// <summary>
        /// Filled from the front, with 0 marking a free slot, so the filled entries form a prefix.
        /// </summary>
        public byte[] m_SupplyRegions = new byte[256]; // 제품이 속한 지역 정보.

        public GameConstData_Product() { }

        public string GetLocalizationKey_Name(int _Number)
        {
            return string.Format("Product_{0}", _Number);
        }

        public string GetLocalizationKey_Desc(int _Number)
        {
            return string.Format("Product_{0}_desc", _Number);
        }

        public string GetLocalizationKey_Name_EN(int _Number)
        {
            return string.Format("Product_{0}_en", _Number);
        }

        public string GetSpriteName(int _Number)
        {
            // Zero-pads to four digits, so 12 gives 0012.
            return string.Format("{0:D4}", _Number);
        }

        public void Add_Region( int _Regionindex )
        {
            // Writes the region into the first free slot. Because 0 means free, a region index of
            // 0 leaves the slot looking empty. When all 256 slots are used, the region is not
            // recorded. The index is cast to a byte.
            for (int iLoop = 0; iLoop < 256; ++iLoop)
            {
                if (0 == m_SupplyRegions[iLoop])
                {
                    m_SupplyRegions[iLoop] = (byte)_Regionindex;
                    break;
                }
            }
        }

        public int Get_RegionNum()
        {
            int SupplyRegionNum = 0;
            // Counts slots up to the first 0, so [4, 9, 0, ...] gives 2.
            for (int iLoop = 0; iLoop < 256; ++iLoop)
            {
                if (0 == m_SupplyRegions[iLoop])
                {
                    break; // 배열 선형 보장.
                }
                SupplyRegionNum++;
            }
            return SupplyRegionNum;
        }

        // 로더와 소비처에서 쓰는 이름.
        public eGameProductCategory category { get { return m_Category; } set { m_Category = value; } }
        public byte region { get { return m_Region_Cnt; } set { m_Region_Cnt = value; } }
        public eGameCostType costType { get { return m_Cost_type; } set { m_Cost_type = value; } }
        public eGameCostType m_CostType { get { return m_Cost_type; } }
        public long price { get { return m_Cost_coin; } set { m_Cost_coin = value; } }
        public long m_BaseCost { get { return m_Cost_coin; } }
        public float minTime { get { return m_StatusValue; } set { m_StatusValue = value; } }
        public float m_TaxRate { get { return m_StatusValue; } }
        public ushort minStat { get { return m_PowerValue; } set { m_PowerValue = value; } }
        public int s0_PowerValue { get { return m_PowerValue; } }
        public int m_uiProductPower { get { return m_PowerValue; } }
        public float multi { get { return m_PowerPro_WidthValue; } set { m_PowerPro_WidthValue = value; } }
        public float m_powerAmpRate { get { return m_PowerPro_WidthValue; } }
        public float m_fProductRippleEffectPercent { get { return m_PowerPro_WidthValue; } }
        public int faceIndex { get { return m_Power_DeltaValue; } set { m_Power_DeltaValue = value; } }
        public int m_RankLimit { get { return m_Power_DeltaValue; } }
        public int m_NeedRank { get { return m_Power_DeltaValue; } }
        public int vPLPCondition { get { return m_Power_DeltaValue; } }
        public int m_ProductStep_Value { get { return m_Power_DeltaValue; } }
        public int mLv { get { return m_Power_DeltaValue; } }
        /// <summary>
        /// A plain field, unlike its neighbours; m_AtlasID and m_AtlasIndex both read it.
        /// </summary>
        public int producingGroup;
        public int m_AtlasID { get { return producingGroup; } }
        public int m_AtlasIndex { get { return producingGroup; } }
        public byte[] relationIndex { get { return m_SupplyRegions; } }
        public byte[] m_vRegionNo { get { return m_SupplyRegions; } }
    }
}
