/*
 * When shown, reads the rank from GameLogicData_LoadSave on m_GAMELOGIC and writes it into the
 * rank label with NGUI colour tags: green for exactly 50, white otherwise.
 */
using UnityEngine;

namespace GameLogic
{
    public class Y_MessageBox_RankUp : MonoBehaviour
    {
        public GameObject m_GAMELOGIC;
        public GameObject m_Title_Label;
        public GameObject m_Desc_Label;
        public GameObject m_RankValue_Label;

        void OnDisable()
        {
        }

        void OnEnable()
        {
            GameLogicData_LoadSave data = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

            uint rank = data.m_S_Rank;
            if ( rank == 50u )
            {
                // The "n0" format prints the whole number with group separators and no decimals;
                // the [-] tag closes the colour.
                m_RankValue_Label.GetComponent<UILabel>().text = string.Format("[00ff00]{0:n0}[-]", rank);
            }
            else
            {
                m_RankValue_Label.GetComponent<UILabel>().text = string.Format("[ffffff]{0:n0}[-]", rank);
            }
        }

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }
    }
}
