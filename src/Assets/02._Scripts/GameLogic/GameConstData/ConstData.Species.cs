/*
 * Holds one species' fixed values, filled by the species loader, plus builders for its
 * localization keys and sprite name. The loader always sets the cost type to Research. The
 * properties below are read-only renames of the same fields, with the byte hit value widened to
 * int.
 */
namespace GameLogic
{
    using UnityEngine;
    
    public class GameConstData_Species
    {

        public byte m_dwHit; // 명중치.
        public float m_ColorContraction; // 보색 대비

        public eGameCostType m_Cost_type; // 합성 필요 자원.
        public long m_Cost_value; // 합성 필요 값.
        public float m_StaffSalary; // 합성 필요 자원 값.

        public int m_JobValue; // 직업의 선호도 항목

        public string GetLocalizationKey_Name(int _Number)
        {
            // Numbers are zero-padded to two digits, so 3 gives UI_WI_LAB_SPECIES_Item_03_Title.
            // The other builders use the same padding.
            return string.Format("UI_WI_LAB_SPECIES_Item_{0:D2}_Title", _Number);
        }
        public string GetLocalizationKey_Desc(int _Number)
        {
            return string.Format("UI_WI_LAB_SPECIES_Item_{0:D2}_Desc", _Number);
        }
        public string GetLocalizationKey_Name_EN(int _Number)
        {
            return string.Format("UI_WI_LAB_SPECIES_Item_{0:D2}_en", _Number);
        }
        public string GetSpriteName(int _Number)
        {
            return string.Format("ITEM_Species_Item_{0:D2}", _Number);
        }

        // 소비처에서 읽는 이름.
        public eGameCostType m_CostType { get { return m_Cost_type; } }
        public long m_SolvedTime { get { return m_Cost_value; } }
        public float m_DevelopAcq { get { return m_ColorContraction; } }
        public float m_DevelopDesignPoint { get { return m_StaffSalary; } }
        public float Research_Success_Rate { get { return m_StaffSalary; } }
        public int m_RequestRank { get { return m_dwHit; } }
        public int m_WishProb { get { return m_JobValue; } }
    }
}
