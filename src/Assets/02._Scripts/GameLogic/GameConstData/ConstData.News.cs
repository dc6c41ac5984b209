/*
 * Holds one fixed news entry: a condition type, three condition values and three byte indices. The
 * properties below give the same six storage slots further names. Settable and read-only aliases
 * share one field, so setting probValue also changes m_CompareType and m_dwConditionValueA.
 */
namespace GameLogic
{
    using UnityEngine;

    // 뉴스 - 고정데이타.
    public class GameConstData_News
    {
        public eGameConditionCheckType m_NewsCheckType; // 이벤트 분기.
        public long m_dwConditionValueA;
        public long m_dwConditionValueB;
        public long m_dwConditionValueC;

        public byte m_PlayerOwnCondition_CompanyIndex; // 매우중요. 진영 변경시, 단절됨.
        public byte m_PlayerOwnCondition_HateCompanyIndexA; // 적대 보유상태.
        public byte m_PlayerOwnCondition_HateCompanyIndexB; // 적대 보유상태.

        // 로더와 소비처에서 쓰는 이름.
        public eGameConditionCheckType checkType { get { return m_NewsCheckType; } set { m_NewsCheckType = value; } }
        /// <summary>
        /// Read-only names for the same slot as checkType.
        /// </summary>
        public eGameConditionCheckType m_TargetValueType { get { return m_NewsCheckType; } }
        public long probValue { get { return m_dwConditionValueA; } set { m_dwConditionValueA = value; } }
        public long m_CompareType { get { return m_dwConditionValueA; } }
        public long randValue { get { return m_dwConditionValueB; } set { m_dwConditionValueB = value; } }
        public long m_TargetValue { get { return m_dwConditionValueB; } }
        public long selectCount { get { return m_dwConditionValueC; } set { m_dwConditionValueC = value; } }
        public long m_n_Count { get { return m_dwConditionValueC; } }
        public byte span { get { return m_PlayerOwnCondition_CompanyIndex; } set { m_PlayerOwnCondition_CompanyIndex = value; } }
        /// <summary>
        /// The byte slots are widened to int here, so these values stay in 0 to 255.
        /// </summary>
        public int m_RegionID { get { return m_PlayerOwnCondition_CompanyIndex; } }
        public byte valueN { get { return m_PlayerOwnCondition_HateCompanyIndexA; } set { m_PlayerOwnCondition_HateCompanyIndexA = value; } }
        public int m_EmoticonType { get { return m_PlayerOwnCondition_HateCompanyIndexA; } }
        public byte picturlIndex { get { return m_PlayerOwnCondition_HateCompanyIndexB; } set { m_PlayerOwnCondition_HateCompanyIndexB = value; } }
        public int m_NewsFaceType { get { return m_PlayerOwnCondition_HateCompanyIndexB; } }
    }
}
