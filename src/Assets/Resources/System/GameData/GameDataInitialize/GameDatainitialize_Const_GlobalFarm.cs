using UnityEngine;
using GameLogic;

namespace GameLogic
{
    /// <summary>
    /// 글로벌 파밍 시설 데이터.
    /// </summary>
    public class GameConstData_GlobalFarm
    {
        public eGameCostType[] UPCOST_TYPE = new eGameCostType[9];      // 업그레이드 가격 종류.
        public long[] UPCOST_VALUE = new long[9];                       // 업그레이드 가격.
        public float[] UPCOST_SUC_RATE = new float[9];                  // 실패 확률.
        public ushort[] OUTPUT_VALUE = new ushort[9];                   // 생산량.
        public long[] OUTPUT_NEXT_VALUE = new long[9];                  // 다음 단계 생산량.
        public float[] OUTPUT_EFFICIENCY = new float[9];              // 담배잎 관리 유지 효과.
        public int WorkGroudVisualIdx = 0;                              // 근무자 시각화 Idx.
        public long HIRE_COST_VALUE = 0;                                // 직원 고용 가격.
        public long HIRE_COST_NEXT_VALUE = 0;                           // 활성화하는데 필요한 돈.
        public byte HIRE_COST_TYPE;                                     // 활성화하는데 필요한 비용 타입.
        public string GetSpriteName_BG(int _Idx) { return string.Format("Farm_{0:D2}_BG", _Idx + 1); }                  // 스프라이트 명칭.
        public string GetSpriteName_Worker(int _Idx) { return string.Format("Farm_{0:D2}_Worker", _Idx + 1); }                               // 스프라이드 명칭.
        public string GetLocalizationKey_Title(int _Idx) { return string.Format("UI_WI_FARM_Item_{0:D2}_FarmTitle", _Idx); }              // string키.
        public string GetLocalizationKey_Desc(int _Idx) { return string.Format("UI_WI_FARM_Item_{0:D2}_FarmDesc", _Idx); }                 // string키.
        public string GetLocalizationKey_WorkerName(int _Idx) { return string.Format("UI_WI_FARM_Item_{0:D2}_String_Worker", _Idx); }                     // string키.
        public string GetLocalizationKey_Converstion(int _nIdx, int _iCnt) { return string.Format("UI_WI_FARM_Item_{0:D2}_String_WorkerConversation_{1:D2}", _nIdx, _iCnt); } // string키.
    };
}
