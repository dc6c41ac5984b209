/*
 * Coordinates a status window whose Statistics, Ranking and ProductAll parts are sibling
 * components on the same GameObject. It forwards game-init, game-loaded and new-content checks to
 * them, switches their item cameras around fades, and passes UI presses and clicks on to a
 * separate UI event handler. Clicked_UI records that the current touch landed on the UI, and
 * GetClickedUIArea exposes it. LateUpdate clears it only after every finger has lifted.
 */
using UnityEngine;

namespace GameLogic
{
    public class Window_Global_Status : MonoBehaviour
    {
        public GameObject m_UI_Event_Handler;
        public GameObject m_GAMELOGIC;
        public GameObject m_Panel_Global_Status_New_Icon;

        /// <summary>
        /// Set by both UI-area handlers and cleared in LateUpdate only when Input.touchCount is 0,
        /// so it stays true for as long as the touch that hit the UI is held.
        /// </summary>
        bool Clicked_UI;

        //For Others
        public GameObject m_Ranking_BG;
        public GameObject m_Ranking_Camera;
        public GameObject m_ProductAll_BG;
        public GameObject m_ProductAll_Camera;

        /// <summary>
        /// Switches the Ranking and ProductAll item cameras together; Statistics has no camera
        /// toggled here.
        /// </summary>
        public void SetOnOff_Internal_Camera(bool OnOff)
        {
            //For Others
            this.GetComponent<Window_Global_Status_Ranking>().SetOnOff_ItemCamera(OnOff);
            this.GetComponent<Window_Global_Status_ProductAll>().SetOnOff_ItemCamera(OnOff);
        }

        /// <summary>
        /// The fade value is ignored; the item cameras stay off from the start of the fade until
        /// OnFinish_Fade turns them back on.
        /// </summary>
        public void OnStart_Fade(int value)
        {
            SetOnOff_Internal_Camera(false);
        }

        public void OnFinish_Fade()
        {
            SetOnOff_Internal_Camera(true);
        }

        /// <summary>
        /// Each of the three checks is called even after an earlier one reports true, and the panel
        /// icon is shown if any of them does.
        /// </summary>
        public void Check_New()
        {
            bool New = false;
            if (this.GetComponent<Window_Global_Status_Statistics>().Check_New())
            {
                New = true;
            }
            if (this.GetComponent<Window_Global_Status_Ranking>().Check_New())
            {
                New = true;
            }
            if (this.GetComponent<Window_Global_Status_ProductAll>().Check_New())
            {
                New = true;
            }

            m_Panel_Global_Status_New_Icon.SetActive(New);
        }

        void OnDisable()
        {
        }

        void OnEnable()
        {
            if (m_GAMELOGIC.GetComponent<GameLogicData>().IsReady() == false)
            {
                return;
            }
        }

        public bool GetClickedUIArea()
        {
            return Clicked_UI;
        }

        public void OnPress_UIArea(GameObject go)
        {
            Clicked_UI = true;
            m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnPress_UIArea(go);
        }

        public void OnClick_UIArea(GameObject go)
        {
            Clicked_UI = true;
            m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnClick_UIArea(go);
        }

        public void OnClick_CLOSE(GameObject go)
        {
            // Clears the ProductAll focus before GameOnOffManager handles the close.
            this.GetComponent<Window_Global_Status_ProductAll>().Reset_FocusItem();
            m_GAMELOGIC.GetComponent<GameOnOffManager>().On_Window_Global_Status_Click_CLOSE(go);
        }

        public void OnPress_Ranking_UIArea(GameObject go)
        {
            // Activating the GameObject alone does not turn the camera on, so the Camera component
            // is also enabled explicitly.
            m_Ranking_BG.SetActive(true);
            m_Ranking_Camera.SetActive(true);
            m_Ranking_Camera.GetComponent<Camera>().enabled = true;
        }

        public void OnPress_ProductAll_UIArea(GameObject go)
        {
            m_ProductAll_BG.SetActive(true);
            m_ProductAll_Camera.SetActive(true);
            m_ProductAll_Camera.GetComponent<Camera>().enabled = true;
        }

        /// <summary>
        /// Forwards to the three parts in a fixed order: Statistics, Ranking, ProductAll.
        /// </summary>
        public void OnGameInit()
        {
            this.GetComponent<Window_Global_Status_Statistics>().OnGameInit();
            this.GetComponent<Window_Global_Status_Ranking>().OnGameInit();
            this.GetComponent<Window_Global_Status_ProductAll>().OnGameInit();
        }

        public void OnGameLoaded()
        {
            this.GetComponent<Window_Global_Status_Statistics>().OnGameLoaded();
            this.GetComponent<Window_Global_Status_Ranking>().OnGameLoaded();
            this.GetComponent<Window_Global_Status_ProductAll>().OnGameLoaded();
        }

        #region MonoBehaviour

        // Use this for initialization
        void Start()
        {

        }

        // Update is called once per frame
        void Update()
        {

        }

        void LateUpdate()
        {
            // Clearing is deferred to LateUpdate, after all Update calls, so code running this
            // frame can still read the flag set by the UI press.
            if (Clicked_UI == true && Input.touchCount == 0)
            {
                Clicked_UI = false;
            }
        }
        #endregion
    }
}
