/*
 * Window component that reports opening and closing to GameOnOffManager and forwards its button
 * clicks to matching GameOnOffManager handlers. Presses and clicks on the window's UI area go to
 * GameWorld_UIEventHandler and set a flag that other code reads through GetClickedUIArea.
 * LateUpdate clears that flag once no touch remains. On Android and in the Windows editor, the
 * app-like icon is hidden on enable and faded in once more than a second has passed.
 */
using UnityEngine;

namespace GameLogic
{
    public class Y_Window_Logic : MonoBehaviour
    {
        public GameObject m_UI_Event_Handler;

        public GameObject m_GAMELOGIC;

        /// <summary>
        /// m_bShowAppLikeIcon arms the countdown, and m_fElapsedTime_ShowAppLike accumulates
        /// seconds until the icon appears.
        /// </summary>
        bool m_bShowAppLikeIcon;
        float m_fElapsedTime_ShowAppLike;

        public GameObject m_AppLike;

        /// <summary>
        /// Set when a press or click lands on this window's UI area, and held until LateUpdate sees
        /// zero touches.
        /// </summary>
        private bool m_bClickedUIArea;

        public GameObject m_LoveIt_Rate_Btn;

        public GameObject m_Kakao_Btn;

        void OnDisable()
        {
            // The Unity bool test skips the notification when the logic object is missing or
            // already destroyed.
            if (m_GAMELOGIC)
            {
                GameOnOffManager onOffManager = m_GAMELOGIC.GetComponent<GameOnOffManager>();

                onOffManager.X_Y_Z_Window_IS_CLOSED();
            }

            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor)
            {
                Hide_AppLike();
            }
        }

        void OnEnable()
        {
            GameOnOffManager onOffManager = m_GAMELOGIC.GetComponent<GameOnOffManager>();
            onOffManager.Y_Z_Window_IS_OPEN();

            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor)
            {
                // Hide_AppLike clears the flag, so the flag must be set after it or the countdown
                // never starts.
                Hide_AppLike();
                m_bShowAppLikeIcon = true;
            }
        }

        /// <summary>
        /// Restarting the tween replays the fade each time the icon is shown. Clearing the flag
        /// stops LateUpdate from counting, so the icon appears once per enable.
        /// </summary>
        void Show_AppLike()
        {
            m_AppLike.GetComponent<TweenAlpha>().ResetToBeginning();
            m_AppLike.GetComponent<TweenAlpha>().enabled = true;

            m_bShowAppLikeIcon = false;
            m_fElapsedTime_ShowAppLike = 0.0f;
            m_AppLike.SetActive(true);
        }

        void Hide_AppLike()
        {
            m_bShowAppLikeIcon = false;
            m_fElapsedTime_ShowAppLike = 0.0f;
            m_AppLike.SetActive(false);
        }

        // Use this for initialization
        void Start()
        {
            // The Kakao button is turned off for every system language except Korean.
            if (Application.systemLanguage != SystemLanguage.Korean)
            {
                m_Kakao_Btn.SetActive(false);
            }

            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor)
            {
                m_LoveIt_Rate_Btn.SetActive(true);
            }
            else
            {
                m_LoveIt_Rate_Btn.SetActive(false);
            }
        }

        // Update is called once per frame
        void Update()
        {

        }

        /// <summary>
        /// With no touches, as with plain mouse input, the flag clears at the first LateUpdate
        /// after it was set.
        /// </summary>
        void LateUpdate()
        {
            if (m_bClickedUIArea)
            {
                if (Input.touchCount == 0)
                {
                    m_bClickedUIArea = false;
                }
            }

            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor)
            {
                if (m_bShowAppLikeIcon)
                {
                    m_fElapsedTime_ShowAppLike += Time.deltaTime;

                    // Example: at 60 frames per second, the elapsed time passes one second on
                    // about the 61st frame after enable.
                    if (m_fElapsedTime_ShowAppLike > 1.0f)
                    {
                        Show_AppLike();
                    }
                }
            }
        }

        //MessageBox OnClick
        public void OnClick_OK(GameObject btn)
        {
            // Each OnClick_ method passes the button straight to the GameOnOffManager handler of
            // the same name.
            m_GAMELOGIC.GetComponent<GameOnOffManager>().On_Y_MessageBox_Click_OK(btn);
        }
        public void OnClick_CANCEL(GameObject btn)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().On_Y_MessageBox_Click_CANCEL(btn);
        }
        public void OnClick_CLOSE(GameObject btn)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().On_Y_MessageBox_Click_CLOSE(btn);
        }
        public void OnClick_CHECKBOX(GameObject btn)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().On_Y_MessageBox_Click_CHECKBOX(btn);
        }

        public void OnClick_NEXT(GameObject btn)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().On_Y_MessageBox_Click_NEXT(btn);
        }

        public void OnClick_STORE(GameObject btn)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().On_Y_MessageBox_Click_STORE(btn);
        }

        public void OnClick_RATE(GameObject btn)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().OnClick_RATE(btn);
        }

        public void OnClick_FACEBOOK(GameObject btn)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().OnClick_FACEBOOK(btn);
        }

        public void OnClick_TWITTER(GameObject btn)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().OnClick_TWITTER(btn);
        }

        public void OnClick_KAKAO(GameObject btn)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().OnClick_KAKAO(btn);
        }

        /// <summary>
        /// Lets other code ask whether the current touch began on this window's UI.
        /// </summary>
        public bool GetClickedUIArea()
        {
            return m_bClickedUIArea;
        }

        /// <summary>
        /// Sets the flag before forwarding so the handler's callees already see it set.
        /// </summary>
        public void OnPress_UIArea(GameObject obj)
        {
            m_bClickedUIArea = true;

            m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnPress_UIArea(obj);
        }
        public void OnClick_UIArea(GameObject btn)
        {
            m_bClickedUIArea = true;

            m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnClick_UIArea(btn);
        }
    }
}
