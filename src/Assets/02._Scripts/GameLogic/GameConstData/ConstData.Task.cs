/*
 * Holds one task's fixed condition and reward data, filled by the task loader's Set_Info. The
 * properties below are read-only renames that return the three condition values as condition
 * fields and the cost type and value as the reward.
 */
namespace GameLogic
{
    using UnityEngine;

    // 과업 - 고정데이타
    public class GameConstData_Task
    {
        public eGameConditionCheckType m_ConditionCheckType; // 이벤트 분기.

        public long m_ConditionValueA;
        public long m_ConditionValueB;
        public long m_ConditionValueC;

        public eGameCostType m_Cost_type;
        public long m_Cost_Value;

        // 소비처에서 읽는 이름.
        public eGameConditionCheckType m_ConditionCheck_Type { get { return m_ConditionCheckType; } }
        public long m_ConditionCheck_Value1 { get { return m_ConditionValueA; } }
        public long m_ConditionCheck_Value2 { get { return m_ConditionValueB; } }
        public long m_ConditionCheck_Condition { get { return m_ConditionValueC; } }
        public eGameCostType m_Reward_Type { get { return m_Cost_type; } }
        public long m_Reward_Value { get { return m_Cost_Value; } }
    }
}
