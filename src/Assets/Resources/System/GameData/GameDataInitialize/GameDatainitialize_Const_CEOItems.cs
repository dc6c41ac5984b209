/*
 * Holds one CEO item's constants as public fields and exposes them under two more sets of names:
 * settable properties for the loader and read-only properties for the CEO item window. Every
 * property reads or writes one of these same fields, so the three names for a value always agree.
 * GameConstData_Calculate_Total adds the seven byte fields from Skill_Yield_Multiplication to
 * Price_Skill_Multiplication2 into the seven leader abilities. It does this over every item when
 * it sizes its coefficients, and again over only the owned items when it computes the abilities.
 */
using UnityEngine;
using GameLogic;

namespace GameLogic
{
    public class GameConstData_CEOItem
    {
        public byte PocketPackRate;                                                             // 品目確率補正値.
        public eGameCostType PriceType;                                                         // コスト種類.
        public long Cost                            = 0;                                        // コスト単価.
        public float Research_Success_Rate;                                                     // 研究の成功確率.
        public eGameCEOItemCategory Category;                                                   // CEOアイテムの分類.
        /// <summary>
        /// Skill_Yield_Multiplication feeds the Pocket ability total and
        /// Skill_Yield_Multiplication2 the RD total. Each owned item adds a byte, from 0 to 255, to
        /// the matching ushort sum.
        /// </summary>
        public byte Skill_Yield_Multiplication;                                                 // 収穫量増加倍率_スキル.
        public byte Skill_Yield_Multiplication2     = 0;                                        // 収穫量増加倍率_スキル
        /// <summary>
        /// In the ability sums, Yield_Rate_Multiplication feeds Brand,
        /// Yield_Rate_Skill_Multiplication feeds Diplomacy, Price_Multiplication feeds Control,
        /// Price_Skill_Multiplication feeds Hide, and Price_Skill_Multiplication2 feeds
        /// Sales_export.
        /// </summary>
        public byte Yield_Rate_Multiplication;                                                  // 収量確率増加倍率.
        public byte Yield_Rate_Skill_Multiplication;                                            // 収量確率増加倍率_スキル.
        public byte Price_Multiplication;                                                       // 価格倍率.
        public byte Price_Skill_Multiplication;                                                 // 価格増加倍率_スキル.
        public byte Price_Skill_Multiplication2;
        public int Ceo_Skill_Pts                    = 0;                                        // 必要スキルポイント.
        /// <summary>
        /// {0:D2} pads the index to at least two digits: 3 gives ITEM_CEOITEM_03, while 123 stays
        /// ITEM_CEOITEM_123. The title and description keys pad the same way.
        /// </summary>
        public string GetSpriteName(int _Idx) { return string.Format("ITEM_CEOITEM_{0:D2}", _Idx); }
        public string GetLocalizationKey_Title(int _Idx) { return string.Format("UI_WI_INVENTORY_CEOITEM_{0:D2}_Title", _Idx); }
        public string GetLocalizationKey_Desc(int _Idx) { return string.Format("UI_WI_INVENTORY_CEOITEM_{0:D2}_Desc", _Idx); }

        // 로더에서 쓰는 이름.
        public eGameCEOItemCategory ceoItemCategory { get { return Category; } set { Category = value; } }
        public byte region { get { return PocketPackRate; } set { PocketPackRate = value; } }
        public eGameCostType costType { get { return PriceType; } set { PriceType = value; } }
        public long price { get { return Cost; } set { Cost = value; } }
        public float deltaTime { get { return Research_Success_Rate; } set { Research_Success_Rate = value; } }
        public byte deltaMonth { get { return Skill_Yield_Multiplication; } set { Skill_Yield_Multiplication = value; } }
        public byte randomMonthMinLimit { get { return Skill_Yield_Multiplication2; } set { Skill_Yield_Multiplication2 = value; } }
        public byte randomMonthMaxLimit { get { return Yield_Rate_Multiplication; } set { Yield_Rate_Multiplication = value; } }
        public byte newsEventType1 { get { return Yield_Rate_Skill_Multiplication; } set { Yield_Rate_Skill_Multiplication = value; } }
        public byte priceUpRate { get { return Price_Multiplication; } set { Price_Multiplication = value; } }
        public byte productionDownRate { get { return Price_Skill_Multiplication; } set { Price_Skill_Multiplication = value; } }
        public byte noMoneyRate { get { return Price_Skill_Multiplication2; } set { Price_Skill_Multiplication2 = value; } }
        public int faceIndex { get { return Ceo_Skill_Pts; } set { Ceo_Skill_Pts = value; } }

        // CEO 아이템 창에서 읽는 이름 (전문가 창과 같은 자리의 값).
        public eGameCEOItemCategory up { get { return Category; } }
        public byte ࢅ { get { return PocketPackRate; } }                                        // 보이기 시작하는 랭크.
        public eGameCostType ࢯ { get { return PriceType; } }
        public long un { get { return Cost; } }
        public float uo { get { return Research_Success_Rate; } }                               // 졸타 성공 확률(%).
        public int ut { get { return Ceo_Skill_Pts; } }                                         // 졸타 휴가 일수.
        public byte ࢩ { get { return Yield_Rate_Multiplication; } }                             // 카리스마.
        public byte uq { get { return Price_Multiplication; } }                                 // 농장 관리.
        public byte ࡩ { get { return Skill_Yield_Multiplication2; } }                           // 연구소 관리.
        public byte ur { get { return Skill_Yield_Multiplication; } }                           // 자산 관리.
        public byte ࣃ { get { return Price_Skill_Multiplication; } }                            // 정보 수집.
        public byte ࡾ { get { return Yield_Rate_Skill_Multiplication; } }                       // 로비 활동.
        public byte us { get { return Price_Skill_Multiplication2; } }                          // 행운.
    };
}
