/*
 * Loads the fixed species table from the species_info text resource into an existing list and,
 * when a template object is given, clones that template into a list panel. Init_Const_Species
 * reads twenty data rows and passes each one to Set_Info. Set_Info edits the list entry at the
 * row's index, so the list must already contain those entries.
 */
namespace GameLogic
{
    using System;
    using System.Collections.Generic;


    using UnityEngine;

    // 품종 도감
    public class GameConstData_Initialize_Species : MonoBehaviour
    {
        public GameConstData_Initialize_Species() { }

        // 품종 도감 01.
        public void Set_Info(ref List<GameConstData_Species> lstData, int iIndex, byte _Hit, float _ColorContraction,
            long _Cost_costvalue, float _asset, int _jobValue )
        {
            // The cost type is not read from the row; every species gets Research.
            GameConstData_Species targetProduct = lstData[iIndex];
            targetProduct.m_dwHit = _Hit; // 명중치.
            targetProduct.m_ColorContraction = _ColorContraction; // 보색 대비
            targetProduct.m_Cost_type = eGameCostType.Research;
            targetProduct.m_Cost_value = _Cost_costvalue;
            targetProduct.m_StaffSalary = _asset;
            targetProduct.m_JobValue = _jobValue;
        }

        // 제품 초기화.
        public void Init_Const_Species(ref List<GameConstData_Species> _Const_lstSpecies, ref GameObject _EquipFormSlotListPanel, ref GameObject _EquipInfo)
        {
            // Splits on carriage returns and strips line feeds. Row 0 is a header and rows 1 to 20
            // are read, each holding index, hit, color contrast, cost value, salary and job value.
            TextAsset ta = (TextAsset)Resources.Load("species_info");
            string[] lines = ta.text.Split('\r');

            // 초기 세팅을 수행한다.
            for (int bufferIndex = 1; bufferIndex < 21; ++bufferIndex)
            {
                string[] temp = lines[bufferIndex].Replace("\n", string.Empty).Split(',');
                Set_Info(ref _Const_lstSpecies, Convert.ToInt32(temp[0]),
                    (byte)Convert.ToInt32(temp[1]), Convert.ToSingle(temp[2]),
                    Convert.ToInt64(temp[3]), Convert.ToSingle(temp[4]),
                    Convert.ToInt32(temp[5])
                    );
            }

            // Without a template no UI is built. Otherwise nineteen clones are made, named Species
            // Item 01 to Species Item 19 through the two-digit format.
            if (null != _EquipInfo)
            {
                for (int iLoop = 1; iLoop < 20; ++iLoop)
                {
                    int Temp_number = iLoop;
                    GameObject tempEquipInfo = (GameObject)Instantiate(_EquipInfo, _EquipInfo.transform.position, Quaternion.identity);
                    tempEquipInfo.name = string.Format("Species Item {0:D2}", Temp_number);
                    // Parenting this way keeps the world position, so the local position is set
                    // afterwards to copy the template's local offset, and the scale is taken from
                    // the panel.
                    tempEquipInfo.transform.parent = _EquipFormSlotListPanel.transform;
                    tempEquipInfo.transform.localPosition = new Vector3(_EquipInfo.transform.localPosition.x, _EquipInfo.transform.localPosition.y, _EquipInfo.transform.localPosition.z);
                    tempEquipInfo.transform.localScale = _EquipFormSlotListPanel.transform.localScale;
                }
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
