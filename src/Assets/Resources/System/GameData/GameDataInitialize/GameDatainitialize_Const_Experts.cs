/*
 * Holds one expert's constants as public fields and exposes each one under a settable loader name
 * and a read-only consumer name, both over the same storage. The seven m_Rate_* fields are
 * percentage points. GameConstData_Calculate_Total starts each leader ability's multiplier at 100
 * and adds the matching rate of every hired expert. It also adds the rates of all experts when it
 * sizes its coefficients. The string methods turn an index into sprite and localization keys
 * padded to two digits.
 */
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

        /// <summary>
        /// This rate is added to the RD multiplier. An expert with 20 here lifts the ability by a
        /// fifth: a base of 50 becomes 50 × 1.2 = 60.
        /// </summary>
        public float m_Rate_PocketE = 0.0f;                           // 연구비

        public float m_Rate_Brand = 0.0f;                           // 명성

        /// <summary>
        /// Feeds the Diplomacy multiplier. The resulting bonus rate also becomes the branch
        /// lobbying bonus.
        /// </summary>
        public float m_Rate_Diplomacy = 0.0f;                         // 외교력

        public float m_Rate_HidePr = 0.0f;                            // 감추기.

        public float m_Rate_Control = 0.0f;                           // 통제력.

        /// <summary>
        /// Feeds the Sales_export multiplier. The wish-chance properties of
        /// GameConstData_Calculate_Total all return the bonus rate that results from it.
        /// </summary>
        public float m_Rate_Middleman = 0.0f;                         // 운영 실적 평가.

        public int m_Value_OpenExpert = 0;                                                           // 전문가 오픈 가격.

        public string GetSpriteName(int _Idx) { return string.Format("ITEM_Expert_Item_{0:D2}", _Idx); }
        /// <summary>
        /// Example: index 4 gives UI_WI_INVENTORY_EXPERT_04_Title, and the special-skill key pads
        /// the same way.
        /// </summary>
        public string GetLocalizationKey_Title(int _Idx) { return string.Format("UI_WI_INVENTORY_EXPERT_{0:D2}_Title", _Idx); }
        public string GetLocalizationKey_Desc(int _Idx) { return string.Format("UI_WI_INVENTORY_EXPERT_{0:D2}_Desc", _Idx); }
        public string GetLocalizationKey_SpecialSkill(int _nIdx) { return string.Format("UI_WI_INVENTORY_EXPERT_SPECIAL_ACTIVE_{0:D2}", _nIdx); }

        // 로더와 소비처에서 쓰는 이름.
        public byte unitType { get { return POCKETPACKRATE; } set { POCKETPACKRATE = value; } }
        /// <summary>
        /// Widens the byte to int without changing its value.
        /// </summary>
        public int m_RequireRank { get { return POCKETPACKRATE; } }
        public eGameCostType costType { get { return PRICETYPE; } set { PRICETYPE = value; } }
        public eGameCostType m_CostType { get { return PRICETYPE; } }
        public long price { get { return COST; } set { COST = value; } }
        public long m_CostValue { get { return COST; } }
        public float incWorkerLib { get { return m_Delta_Pocket; } set { m_Delta_Pocket = value; } }
        public float m_Odds_Get { get { return m_Delta_Pocket; } }
        public float incWorkerHigh { get { return m_Rate_Pocket; } set { m_Rate_Pocket = value; } }
        public float m_Benefit_Building { get { return m_Rate_Pocket; } }
        public float incWorkerUniv { get { return m_Rate_PocketE; } set { m_Rate_PocketE = value; } }
        public float m_Benefit_Harvest { get { return m_Rate_PocketE; } }
        public float incWorkerWhiteCollar { get { return m_Rate_Brand; } set { m_Rate_Brand = value; } }
        public float m_Benefit_Fee_School { get { return m_Rate_Brand; } }
        public float incMarketing { get { return m_Rate_Diplomacy; } set { m_Rate_Diplomacy = value; } }
        public float m_Benefit_Fee_AdmissionCharge { get { return m_Rate_Diplomacy; } }
        public float incCGO { get { return m_Rate_HidePr; } set { m_Rate_HidePr = value; } }
        public float m_Benefit_Fee_ProductSale { get { return m_Rate_HidePr; } }
        public float incMiddleManager { get { return m_Rate_Control; } set { m_Rate_Control = value; } }
        public float m_Benefit_Fee_Translation { get { return m_Rate_Control; } }
        public float incBlueCollar { get { return m_Rate_Middleman; } set { m_Rate_Middleman = value; } }
        public float m_Benefit_Fee_Auction { get { return m_Rate_Middleman; } }
        public int facelIndex { get { return m_Value_OpenExpert; } set { m_Value_OpenExpert = value; } }
        public int m_DevAccValue { get { return m_Value_OpenExpert; } }
    };
}
