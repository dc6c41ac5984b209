/*
 * Loads the fixed task table from the task_info text resource into an existing task list.
 * Init_Const_Tasks reads rows 1 to 61, skipping row 0 as a header, and splits each row on commas.
 * It passes index, condition type, three condition values, reward cost type and reward value to
 * Set_Info, which overwrites the list entry at that index.
 */
namespace GameLogic
{
    using System;
    using System.Collections.Generic;


    using UnityEngine;

    // 과업정보
    public class GameConstData_Initialize_Task : MonoBehaviour
    {
        public GameConstData_Initialize_Task() { }
        
        public void Set_Info( ref List<GameConstData_Task> lstData, int _Index, 
            eGameConditionCheckType _conditionType, long _conditionA, long _conditionB, long _conditionC,
            eGameCostType _Cost_type, long _Cost_value )
        {
            // The entry must already exist; it is edited in place, not replaced.
            GameConstData_Task targetProduct = lstData[_Index];
            targetProduct.m_ConditionCheckType = _conditionType;
            targetProduct.m_ConditionValueA = _conditionA;
            targetProduct.m_ConditionValueB = _conditionB;
            targetProduct.m_ConditionValueC = _conditionC;
            targetProduct.m_Cost_type = _Cost_type;
            targetProduct.m_Cost_Value = _Cost_value;
        }

        public void Init_Const_Tasks( ref List<GameConstData_Task> _Const_lstTasks )
        {
            TextAsset ta = (TextAsset)Resources.Load("task_info");
            string[] lines = ta.text.Split('\r');

            // Enum fields arrive as integers and are cast without a range check, so an unknown
            // number becomes an enum value with no name.
            for (int bufferIndex = 1; bufferIndex < 62; ++bufferIndex)
            {
                string[] temp = lines[bufferIndex].Replace("\n", string.Empty).Split(',');
                Set_Info( ref _Const_lstTasks, Convert.ToInt32(temp[0]),
                    (eGameConditionCheckType)Convert.ToInt32(temp[1]),
                    Convert.ToInt64(temp[2]), Convert.ToInt64(temp[3]), Convert.ToInt64(temp[4]),
                    (eGameCostType)Convert.ToInt32(temp[5]), Convert.ToInt64(temp[6]));
            }
        }

        // Start is called before the first frame update
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}
