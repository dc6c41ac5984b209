using UnityEngine;

namespace GameLogic
{
    public class GameConstData_Achievement
    {
        public int m_nIdx;                      // 인덱스
        public string m_ImageName;              // 이미지 명칭
        public eGameConditionCheckType m_Type;  // 조건 체크 유형
        public long Reference_a;
        public long Reference_c_a;
        public long Reference_c_b;
        public string m_GooglePlayID;
    };
}
