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
    }
}
