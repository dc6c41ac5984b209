/*
 * Holds one rank's fixed values: a 64-bit threshold, seven byte settings, four float rates and six
 * further numbers. It has no logic. The properties give each field a loader name with a setter and
 * consumer names that only read, so every alias of a field sees the same value. The read-only
 * aliases widen bytes to int and floats to double, and ValueToSpend_Inc narrows a long to int.
 */
namespace GameLogic
{
    using System;


    using UnityEngine;

    // 지위 정보.
    public class GameConstData_Rank
    {
        /// <summary>
        /// Read under three names: experience, m_nGrade and m_InUse_NeedPackage.
        /// </summary>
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

        // 로더와 소비처에서 쓰는 이름.
        public UInt64 experience { get { return m_RankUp_c; } set { m_RankUp_c = value; } }
        public UInt64 m_nGrade { get { return m_RankUp_c; } }
        public UInt64 m_InUse_NeedPackage { get { return m_RankUp_c; } }
        public byte companyTitle { get { return m_Type_a; } set { m_Type_a = value; } }
        public byte achievement { get { return m_Type_b; } set { m_Type_b = value; } }
        public byte resource { get { return m_Type_c; } set { m_Type_c = value; } }
        public byte stupid { get { return m_Type_d; } set { m_Type_d = value; } }
        public byte atti { get { return m_Type_e; } set { m_Type_e = value; } }
        public byte widget_rp { get { return m_Type_f; } set { m_Type_f = value; } }
        public byte widget_go { get { return m_Type_g; } set { m_Type_g = value; } }
        /// <summary>
        /// The m_Max_ aliases return the seven byte settings as int, so they range from 0 to 255.
        /// </summary>
        public int m_Max_Pocket { get { return m_Type_a; } }
        public int m_Max_PocketE { get { return m_Type_b; } }
        public int m_Max_Brand { get { return m_Type_c; } }
        public int m_Max_Diplomacy { get { return m_Type_d; } }
        public int m_Max_Control { get { return m_Type_e; } }
        public int m_Max_Hide { get { return m_Type_f; } }
        public int m_Max_Performance { get { return m_Type_g; } }
        public float spsFarm { get { return m_JobTypeRate_Work; } set { m_JobTypeRate_Work = value; } }
        public float spsLab { get { return m_JobTypeRate_work2; } set { m_JobTypeRate_work2 = value; } }
        public float ceoComm { get { return m_JobTypeRate_Over; } set { m_JobTypeRate_Over = value; } }
        public float ceoCom { get { return m_JobTypeRate_Pocketmoney; } set { m_JobTypeRate_Pocketmoney = value; } }
        /// <summary>
        /// These widen the float rates to double, which can show digits left by float rounding;
        /// 0.1f reads back as about 0.100000001.
        /// </summary>
        public double dMoneyValue { get { return m_JobTypeRate_Work; } }
        public double dCompanyValue { get { return m_JobTypeRate_work2; } }
        public double dNationalMoneyValue { get { return m_JobTypeRate_Over; } }
        public double dMarketshareValue { get { return m_JobTypeRate_Pocketmoney; } }
        public long power { get { return m_JobTypeRate_OverTimeA; } set { m_JobTypeRate_OverTimeA = value; } }
        public long ValueToSpend { get { return m_JobTypeRate_OverTimeA; } }
        public long nextPower { get { return m_JobTypeRate_OverTimeB; } set { m_JobTypeRate_OverTimeB = value; } }
        /// <summary>
        /// Casts the long to int, so values beyond the int range lose their high bits.
        /// </summary>
        public int ValueToSpend_Inc { get { return (int)m_JobTypeRate_OverTimeB; } }
        public float addLab { get { return m_JobTypeRate_OverCostRatio; } set { m_JobTypeRate_OverCostRatio = value; } }
        public float fChance0 { get { return m_JobTypeRate_OverCostRatio; } }
        public long addCost { get { return m_JobTypeRate_night; } set { m_JobTypeRate_night = value; } }
        public long BonusMin { get { return m_JobTypeRate_night; } }
        public long addSalary { get { return m_JobTypeRate_Rest; } set { m_JobTypeRate_Rest = value; } }
        public long ResearchMin { get { return m_JobTypeRate_Rest; } }
        public long addTech { get { return m_JobTypeRate_NightOverCostRatio; } set { m_JobTypeRate_NightOverCostRatio = value; } }
        public long DiamondLow { get { return m_JobTypeRate_NightOverCostRatio; } }
    }
}
