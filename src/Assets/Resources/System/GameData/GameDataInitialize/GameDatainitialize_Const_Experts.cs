using UnityEngine;
using GameLogic;

namespace GameLogic
{
    /// <summary>
    /// 리더 아이템 데이터.
    /// </summary>
    public class GameConstData_Expert
    {
        public byte POCKETPACKRATE;                                    // 품목 확률 보정 값.
        public eGameCostType PRICETYPE;                                // 가격 종류. 
        public long COST = 0;                                          // 가격 단가.

        public float m_Delta_Pocket;                                  // 주머니
        public float m_Rate_Pocket = 0.0f;                           // 주머니

        public float m_Rate_PocketE = 0.0f;                           // 연구비

        public float m_Rate_Brand = 0.0f;                           // 명성

        public float m_Rate_Diplomacy = 0.0f;                         // 외교력

        public float m_Rate_HidePr = 0.0f;                            // 감추기.

        public float m_Rate_Control = 0.0f;                           // 통제력.

        public float m_Rate_Middleman = 0.0f;                         // 운영 실적 평가.

        public int m_Value_OpenExpert = 0;                                                           // 전문가 오픈 가격.

        public string GetSpriteName(int _Idx) { return string.Format("ITEM_Expert_Item_{0:D2}", _Idx); }
        public string GetLocalizationKey_Title(int _Idx) { return string.Format("UI_WI_INVENTORY_EXPERT_{0:D2}_Title", _Idx); }
        public string GetLocalizationKey_Desc(int _Idx) { return string.Format("UI_WI_INVENTORY_EXPERT_{0:D2}_Desc", _Idx); }
        public string GetLocalizationKey_SpecialSkill(int _nIdx) { return string.Format("UI_WI_INVENTORY_EXPERT_SPECIAL_ACTIVE_{0:D2}", _nIdx); }
    };
}
