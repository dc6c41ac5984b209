namespace GameLogic
{
    using System;


    using UnityEngine;

    // 지위 정보.
    public class GameConstData_Rank
    {
        public UInt64 m_RankUp_c;

        public byte m_Type_a;       // 상관.
        public byte m_Type_b;       // 동급자.
        public byte m_Type_c;        // 슬럿배치에서 해당직군 우선 배치
        public byte m_Type_d;      // 슬럿배치에서 해당품종 우선 배치
        public byte m_Type_e;       // 일지용 출력 우선순위.
        public byte m_Type_f;       // 우측 상단 직군 프로필 출력 우선순위.   
        public byte m_Type_g;       // 우선 지급 충원 순서.
        public float m_JobTypeRate_Work;
        public float m_JobTypeRate_work2;
        public float m_JobTypeRate_Over;
        public float m_JobTypeRate_Pocketmoney;
        public long m_JobTypeRate_OverTimeA;
        public long m_JobTypeRate_OverTimeB;
        public float m_JobTypeRate_OverCostRatio;
        public long m_JobTypeRate_night;
        public long m_JobTypeRate_Rest;
        public long m_JobTypeRate_NightOverCostRatio;

        public GameConstData_Rank() { }
    }
}
