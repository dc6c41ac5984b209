/*
 * Holds one achievement row: an index, an image name, a condition type, three reference numbers
 * and an ID string. The property aliases below give loaders settable names and consumers read-only
 * names, each over one of these same fields.
 */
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

        // 로더와 소비처에서 쓰는 이름.
        public int unique_id { get { return m_nIdx; } set { m_nIdx = value; } }
        public string name { get { return m_ImageName; } set { m_ImageName = value; } }
        public eGameConditionCheckType checkType { get { return m_Type; } set { m_Type = value; } }
        public eGameConditionCheckType m_TargetValueType { get { return m_Type; } }
        public long checkValue { get { return Reference_a; } set { Reference_a = value; } }
        /// <summary>
        /// Returns Reference_a, the same field that checkValue sets.
        /// </summary>
        public long m_CompareType { get { return Reference_a; } }
        public long checkValue2 { get { return Reference_c_a; } set { Reference_c_a = value; } }
        public long m_TargetValue { get { return Reference_c_a; } }
        public long checkValue3 { get { return Reference_c_b; } set { Reference_c_b = value; } }
        public long m_n_Count { get { return Reference_c_b; } }
    };
}
