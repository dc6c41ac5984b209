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
    }
}
