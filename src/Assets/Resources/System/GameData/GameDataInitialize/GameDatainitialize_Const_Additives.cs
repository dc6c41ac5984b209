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
        public float PocketPackRate_Boost           = 0;
        public eGameCostType PriceType;                                                         // 개발 단가 종류
        public long Cost                            = 0;                                        // 개발 단가
        public float Research_Success_Rate;                                                     // 연구 성공 확률
        public string GetLocalizationKey_Name(int iIdx) { return string.Format("Additive_{0}", iIdx); }                       // string키
        public string GetLocalizationKey_Desc(int iIdx) { return string.Format("Additive_{0}_desc", iIdx); }                       // string키
        public string GetLocalizationKey_Name_EN(int iIdx) { return string.Format("Additive_{0}_en", iIdx); }                       // string키

        void Start() { }
        void Update() { }
    };
}
