/*
 * Relays a window's open and close events to the game's on/off manager and its clicks and presses
 * to the UI event handler. It also keeps a flag showing that a UI area was hit during the current
 * touch, which stays set until LateUpdate sees no touches.
 */
using System;
using UnityEngine;

namespace GameLogic
{
    public class X_Window_Logic : MonoBehaviour
    {
        public GameObject m_UI_Event_Handler;
        public GameObject m_GAMELOGIC;

        /// <summary>
        /// Read through GetClickedUIArea; set by a press or click and cleared in LateUpdate.
        /// </summary>
        private Boolean m_bClickedUIArea;

        void OnDisable()
        {
            if (m_GAMELOGIC)
            {
                GameOnOffManager cProcessOnOff = m_GAMELOGIC.GetComponent<GameOnOffManager>();
                cProcessOnOff.X_Y_Z_Window_IS_CLOSED();
            }
        }

        void OnEnable()
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().X_Window_IS_Open();
        }

        public Boolean GetClickedUIArea()
        {
            return m_bClickedUIArea;
        }

        public void OnPress_UIArea(GameObject obj)
        {
            m_bClickedUIArea = true;

            m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnPress_UIArea(obj);
        }

        public void OnClick_UIArea(GameObject obj)
        {
            m_bClickedUIArea = true;

            m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnClick_UIArea(obj);
        }

        public void OnClick_CompanyInfo_CLOSE(GameObject obj)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().On_X_Window_Company_Info_Click_CLOSE(obj);
        }

        public void OnClick_ProductSales_CLOSE(GameObject obj)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().On_X_Window_Product_Sales_Info_Click_CLOSE(obj);
        }

        public void OnClick_ProductSetup_CLOSE(GameObject obj)
        {
            ;
        }

        // Use this for initialization
        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
        }

        // Update is called once per frame
        void LateUpdate()
        {
            // Cleared only once every touch has lifted, so the flag covers the rest of the touch
            // that hit the UI.
            if (true == m_bClickedUIArea)
            {
                if (Input.touchCount == 0)
                {
                    m_bClickedUIArea = false;
                }
            }
        }
    }

}
