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
            return string.Format("{0:D4}", _Number);
        }

        public void Add_Region( int _Regionindex )
        {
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
    }
}
