/*
 * When shown, reads m_Spawn_WorldPoint_Sec from GameOnOffManager and writes it as h:mm:ss into the
 * time label. A value of exactly 10800 seconds adds UI_Common_String.m_Full and turns the label
 * red; any other value is shown in white.
 */
using UnityEngine;

namespace GameLogic
{
    public class Y_MessageBox_WelcomeBack : MonoBehaviour
    {
        public GameObject m_GAMELOGIC;
        public GameObject m_Title_Label;
        public GameObject m_Desc_Label;
        public GameObject m_WelcomeBackTime;

        void OnDisable()
        {
        }

        void OnEnable()
        {
            GameOnOffManager data = m_GAMELOGIC.GetComponent<GameOnOffManager>();

            int sec = data.m_Spawn_WorldPoint_Sec;

            bool bFull = false;
            // Only the exact value counts as full; larger values take the white branch.
            if (sec == 10800)
            {
                bFull = true;
            }

            // Worked example: 3725 gives h=1, a remainder of 125, m=2 and s=5, so the label reads
            // "1:02:05". The value 10800 reads "3:00:00".
            int h = sec / 3600;
            sec -= h * (3600);
            int m = sec / 60;
            sec -= m * (60);
            int s = sec;
            if (false == bFull)
            {
                m_WelcomeBackTime.GetComponent<UILabel>().text = string.Format("{0}:{1:D2}:{2:D2}", h, m, s);
                m_WelcomeBackTime.GetComponent<UILabel>().color = Color.white;
            }
            else
            {
                m_WelcomeBackTime.GetComponent<UILabel>().text = string.Format("{0}:{1:D2}:{2:D2} {3}", h, m, s, UI_Common_String.m_Full);
                m_WelcomeBackTime.GetComponent<UILabel>().color = Color.red;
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
