/*
 * Holds one global laboratory's constants in the same layout as the farm data: nine-entry
 * per-level arrays, hiring and activation values, and property aliases over them for the loader
 * and for consumers. The array aliases hand out the stored arrays, except m_MaxWorkerNum, which
 * returns a new int copy on each call. Calculate_Facility_Value_Lab reads OUTPUT_EFFICIENCY and
 * OUTPUT_NEXT_VALUE at level minus one and multiplies HIRE_COST_NEXT_VALUE by the worker count.
 */
using UnityEngine;
using GameLogic;

namespace GameLogic
{
    /// <summary>
    /// 글로벌 연구 시설 데이터.
    /// </summary>
    public class GameConstData_GlobalLab
    {
        public eGameCostType[] UPCOST_TYPE = new eGameCostType[9];      // 업그레이드 가격 종류.
        public long[] UPCOST_VALUE = new long[9];                       // 업그레이드 가격.
        public float[] UPCOST_SUC_RATE = new float[9];                  // 실패 확률.
        public ushort[] OUTPUT_VALUE = new ushort[9];                   // 생산량.
        public long[] OUTPUT_NEXT_VALUE = new long[9];                  // 다음 단계 생산량.
        /// <summary>
        /// This is the output per worker at each level. The lab calculation casts the entry to long
        /// before multiplying, so 1.9 with four workers yields 4, not 7.6.
        /// </summary>
        public float[] OUTPUT_EFFICIENCY = new float[9];              // 추가 성분 개발 효과.
        public int WorkGroudVisualIdx = 0;                              // 근무자 시각화 Idx.
        public long HIRE_COST_VALUE = 0;                                // 직원 고용 가격.
        public long HIRE_COST_NEXT_VALUE = 0;                           // 활성화하는데 필요한 돈.
        public byte HIRE_COST_TYPE;                                     // 활성화하는데 필요한 비용 타입.
        /// <summary>
        /// As with farms, sprites count from one and keys from zero: index 2 gives Lab_03_BG and
        /// UI_WI_LAB_Item_02_LabTitle.
        /// </summary>
        public string GetSpriteName_BG(int _Idx) { return string.Format("Lab_{0:D2}_BG", _Idx + 1); }                   // 스프라이트 명칭.
        public string GetSpriteName_Worker(int _Idx) { return string.Format("Lab_{0:D2}_Worker", _Idx + 1); }                               // 스프라이드 명칭.
        public string GetLocalizationKey_Title(int _Idx) { return string.Format("UI_WI_LAB_Item_{0:D2}_LabTitle", _Idx); }                  // string키.
        public string GetLocalizationKey_Desc(int _Idx) { return string.Format("UI_WI_LAB_Item_{0:D2}_LabDesc", _Idx); }                     // string키.
        public string GetLocalizationKey_WorkerName(int _Idx) { return string.Format("UI_WI_LAB_Item_{0:D2}_String_Worker", _Idx); }                         // string키.
        public string GetLocalizationKey_Converstion(int _nIdx, int _iCnt) { return string.Format("UI_WI_LAB_Item_{0:D2}_String_WorkerConversation_{1:D2}", _nIdx, _iCnt); } // string키.

        // 로더와 소비처에서 쓰는 이름.
        public byte region { get { return HIRE_COST_TYPE; } set { HIRE_COST_TYPE = value; } }
        /// <summary>
        /// Widens the byte to int; it reads the same field that the settable region alias writes.
        /// </summary>
        public int m_OpenRank { get { return HIRE_COST_TYPE; } }
        public long[] cond_ReqHumino { get { return OUTPUT_NEXT_VALUE; } }
        public long[] m_Maintenance { get { return OUTPUT_NEXT_VALUE; } }
        public long minTime { get { return HIRE_COST_VALUE; } set { HIRE_COST_VALUE = value; } }
        public long m_WorkerCost { get { return HIRE_COST_VALUE; } }
        public long maxTime { get { return HIRE_COST_NEXT_VALUE; } set { HIRE_COST_NEXT_VALUE = value; } }
        public long m_WorkerMaintenance { get { return HIRE_COST_NEXT_VALUE; } }
        public int MAXLevel { get { return WorkGroudVisualIdx; } set { WorkGroudVisualIdx = value; } }
        public int m_ConversationNum { get { return WorkGroudVisualIdx; } }
        public ushort[] maxStatus { get { return OUTPUT_VALUE; } }
        /// <summary>
        /// Returns a fresh copy on every call, so writes to it do not reach OUTPUT_VALUE.
        /// </summary>
        public int[] m_MaxWorkerNum { get { return System.Array.ConvertAll(OUTPUT_VALUE, x => (int)x); } }
        public eGameCostType[] CostType { get { return UPCOST_TYPE; } }
        public eGameCostType[] m_CostType { get { return UPCOST_TYPE; } }
        public long[] CostValue { get { return UPCOST_VALUE; } }
        public long[] m_Cost { get { return UPCOST_VALUE; } }
        public float[] incPoint { get { return OUTPUT_EFFICIENCY; } }
        public float[] m_Output { get { return OUTPUT_EFFICIENCY; } }
    };
}
