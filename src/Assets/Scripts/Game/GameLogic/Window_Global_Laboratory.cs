/*
 * Coordinates the laboratory's three sub-windows on this GameObject: management, additives and
 * species. It forwards init and load calls to them, switches the additives and species item
 * cameras off while a fade runs, merges their new checks into one icon and rechecks locks when
 * opened. It also records whether the current touch landed on UI, and passes presses and clicks on
 * to the world UI event handler.
 */
using UnityEngine;

namespace GameLogic
{
    public class Window_Global_Laboratory : MonoBehaviour
    {
        public GameObject m_GAMELOGIC;
        public GameObject m_UI_Event_Handler;

        public GameObject m_Panel_Global_Lab_New_Icon;

        /// <summary>
        /// Set by the UI press and click handlers, cleared in LateUpdate, read through
        /// GetClickedUIArea.
        /// </summary>
        private bool m_isClickedOnUIObject = false;

        public void OnStart_Fade(int switchTo)
        {
            GetComponent<Window_Global_Laboratory_Additives>().SetOnOff_ItemCamera(false);
            GetComponent<Window_Global_Laboratory_Species>().SetOnOff_ItemCamera(false);
        }

        public void OnFinish_Fade()
        {
            GetComponent<Window_Global_Laboratory_Additives>().SetOnOff_ItemCamera(true);
            GetComponent<Window_Global_Laboratory_Species>().SetOnOff_ItemCamera(true);
        }

        /// <summary>
        /// All three checks run with no early exit; the icon shows if any of them reports something
        /// new.
        /// </summary>
        public void Check_New()
        {
            bool bSwitch = false;
            if (GetComponent<Window_Global_Laboratory_Management>().Check_New())
            {
                bSwitch = true;
            }
            if (GetComponent<Window_Global_Laboratory_Additives>().Check_New())
            {
                bSwitch = true;
            }
            if (GetComponent<Window_Global_Laboratory_Species>().Check_New())
            {
                bSwitch = true;
            }

            m_Panel_Global_Lab_New_Icon.SetActive(bSwitch);
        }


        private void OnDisable()
        {
        }

        /// <summary>
        /// Rechecks the additives and species locks each time the window opens, once data is ready.
        /// </summary>
        private void OnEnable()
        {
            if (false == m_GAMELOGIC.GetComponent<GameLogicData>().IsReady()) { return; }

            GetComponent<Window_Global_Laboratory_Additives>().Check_Lock();
            GetComponent<Window_Global_Laboratory_Species>().Check_Lock();
        }

        public bool GetClickedUIArea()
        {
            return m_isClickedOnUIObject;
        }
        public void OnPress_UIArea(GameObject button)
        {
            m_isClickedOnUIObject = true;
            m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnPress_UIArea(button);
        }
        public void OnClick_UIArea(GameObject button)
        {
            m_isClickedOnUIObject = true;
            m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnClick_UIArea(button);
        }
        public void OnClick_CLOSE(UnityEngine.GameObject button)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().On_Window_Global_Lab_Click_CLOSE(button);
        }

        public GameObject m_Additives_BG;
        public GameObject m_Additives_Camera;
        public GameObject m_Species_BG;
        public GameObject m_Species_Camera;
        public void OnPress_Additives_UIArea(GameObject button)
        {
            m_Additives_BG.SetActive(true);
            m_Additives_Camera.SetActive(true);
            m_Additives_Camera.GetComponent<Camera>().enabled = true;
        }
        public void OnPress_Species_UIArea(GameObject button)
        {
            m_Species_BG.SetActive(true);
            m_Species_Camera.SetActive(true);
            m_Species_Camera.GetComponent<Camera>().enabled = true;
        }

        public void OnGameInit()
        {
            GetComponent<Window_Global_Laboratory_Management>().OnGameInit();
            GetComponent<Window_Global_Laboratory_Additives>().OnGameInit();
            GetComponent<Window_Global_Laboratory_Species>().OnGameInit();
        }
        public void OnGameLoaded()
        {
            GetComponent<Window_Global_Laboratory_Management>().OnGameLoaded();
            GetComponent<Window_Global_Laboratory_Additives>().OnGameLoaded();
            GetComponent<Window_Global_Laboratory_Species>().OnGameLoaded();
        }

        void Start()
        {
        }

        void Update()
        {
        }

        /// <summary>
        /// Clears the flag only when no finger is down, so it stays set for the whole touch. With
        /// mouse input touchCount is 0, so it clears in the frame it was set.
        /// </summary>
        private void LateUpdate()
        {
            if (m_isClickedOnUIObject && 0 == Input.touchCount)
            {
                m_isClickedOnUIObject = false;
            }
        }
    }
}
