/*
 * Holds one row of additive constants as plain fields, plus property aliases that read or write
 * those same fields under other names. Nothing is stored twice: every alias goes straight to one
 * of the seven fields, so a value set through a loader name is at once what a consumer name
 * returns. The localization-key methods build keys from the index passed in, without padding.
 */
using System;
using UnityEngine;
using GameLogic;


namespace GameLogic
{
    public class GameConstData_Additive
    {
        public eGameAdditiveCategory Category;                                                  // 식품첨가물 분류
        public eGameAdditiveType Type;                                                          // 구분
        public byte PocketPackRate;                                                             // 품목 확률 보정 값
        /// <summary>
        /// GameConstData_Calculate_Total.Calculate_Completeness adds this value once for each
        /// developed additive, so it sets how much one additive counts toward completeness.
        /// </summary>
        public float PocketPackRate_Boost           = 0;
        public eGameCostType PriceType;                                                         // 개발 단가 종류
        public long Cost                            = 0;                                        // 개발 단가
        public float Research_Success_Rate;                                                     // 연구 성공 확률
        /// <summary>
        /// Example: index 7 gives Additive_7, and the two methods below give Additive_7_desc and
        /// Additive_7_en.
        /// </summary>
        public string GetLocalizationKey_Name(int iIdx) { return string.Format("Additive_{0}", iIdx); }                       // string키
        public string GetLocalizationKey_Desc(int iIdx) { return string.Format("Additive_{0}_desc", iIdx); }                       // string키
        public string GetLocalizationKey_Name_EN(int iIdx) { return string.Format("Additive_{0}_en", iIdx); }                       // string키

        void Start() { }
        void Update() { }

        // 로더와 소비처에서 쓰는 이름.
        public eGameAdditiveCategory category { get { return Category; } set { Category = value; } }
        public eGameAdditiveCategory m_vCategory { get { return Category; } }
        public eGameAdditiveType type { get { return Type; } set { Type = value; } }
        public eGameAdditiveType m_vType { get { return Type; } }
        public eGameAdditiveType m_AdditiveType { get { return Type; } }
        public byte relatedProductIndex { get { return PocketPackRate; } set { PocketPackRate = value; } }
        /// <summary>
        /// Widens the byte to int, so the value still lies between 0 and 255.
        /// </summary>
        public int m_vMinRank { get { return PocketPackRate; } }
        public float ratio { get { return Research_Success_Rate; } set { Research_Success_Rate = value; } }
        public float m_vRatio_Buy { get { return Research_Success_Rate; } }
        public eGameCostType costType { get { return PriceType; } set { PriceType = value; } }
        public eGameCostType m_vCostType { get { return PriceType; } }
        public long paramValuePrice { get { return Cost; } set { Cost = value; } }
        public long m_vCostValue { get { return Cost; } }
        public float paramValueTime { get { return PocketPackRate_Boost; } set { PocketPackRate_Boost = value; } }
        public float m_vPoint { get { return PocketPackRate_Boost; } }
    };
}
