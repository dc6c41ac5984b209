/*
 * Controls the task board panel, including its new/complete indicator icons, the region flag
 * sprite, the localised task text and the reward button. The board is shown and hidden by
 * ShowHideControl_Panel_Task on m_Move, while panel open/close state goes through
 * GameOnOffManager. Button and background events are forwarded to InGame_TaskManager on
 * m_GameLogic, which is a separate field from m_GAMELOGIC. The UI-area flag follows the same
 * press-until-release rule as the status panel.
 */
using UnityEngine;


namespace GameLogic
{
    public class Panel_Task : MonoBehaviour 
	{
        public GameObject				m_UI_Event_Handler;
        public GameObject               m_GAMELOGIC;
        /// <summary>
        /// Cached in Awake from m_GAMELOGIC; the show, hide and reward handlers depend on it.
        /// </summary>
        private GameOnOffManager        m_GameOnOffManager;
		
        public GameObject               m_Root;

        public GameObject               m_Move;

        public GameObject               m_ShowButton_NewTask_Icon;
        public GameObject               m_ShowButton_CompleteTask_Icon;

        public GameObject               m_Task;
        public GameObject               m_Task_BG;
        public GameObject               m_Task_icon_Completed_Mark;
        public GameObject               m_Task_icon_Completed_Receive_Reward_Mark;
        public GameObject               m_Task_icon_TaskType;
        public GameObject               m_Task_icon_Region;
        public GameObject               m_Task_Content_Label;

        public GameObject               m_Task_Get_Btn;

        
        private bool                    m_isClicked_UIArea      = false;

        /// <summary>
        /// Distinct from m_GAMELOGIC, and InGame_TaskManager is looked up on it at every use rather
        /// than cached.
        /// </summary>
        public GameObject               m_GameLogic;

        #region Function_Inherit_MonoBehaviour

        public void SetVisible_ShowButton_NewTask_Icon( bool tGameObject )
        {
            m_ShowButton_NewTask_Icon.SetActive( tGameObject );            
        }
        public void SetVisible_ShowButton_CompleteTask_Icon( bool tGameObject )
        {
            m_ShowButton_CompleteTask_Icon.SetActive( tGameObject );
        }

        /// <summary>
        /// Reports the background's own active flag, so a board whose parent is inactive still
        /// counts as shown.
        /// </summary>
        public bool IsShow()
        {
            return m_Task_BG.activeSelf;
        }
        public void Open_Taskboard()
        {
            m_Move.GetComponent<ShowHideControl_Panel_Task>().Do_Show();
        }
        public void Close_TaskBoard()
        {
            m_Move.GetComponent<ShowHideControl_Panel_Task>().Do_Hide();
        }


        public void SetVisible_Task_Complete( bool tFlag )
        {
            m_Task_icon_Completed_Mark.SetActive( tFlag );
        }
        public void SetVisible_Task_Complete_Receive_Reward( bool tFlag )
        {
            m_Task_icon_Completed_Receive_Reward_Mark.SetActive( tFlag );
        }

        /// <summary>
        /// m_FlagData_arry is passed by ref to the lookup, and a result of 0 hides the region icon.
        /// Otherwise the sprite name is taken from element 0 of that array after the call.
        /// </summary>
        public void SetTask_RegionFlag( int tRegionFlag_ID )
		{			
            int     tFlagInfo   = RegionDataSingleton.GetFlagInfo_From_RegionID( ref RegionDataSingleton.m_FlagData_arry, tRegionFlag_ID );

            if( 0 == tFlagInfo )
            {                
                m_Task_icon_Region.SetActive( false );
                return;
            }

            m_Task_icon_Region.SetActive( true );


            m_Task_icon_Region.GetComponent<UISprite>().spriteName                  = RegionDataSingleton.m_FlagData_arry[0];
		}

        public void Hide_Task_Content()
        {
            m_Task_Content_Label.SetActive( false );            
        }

		/// <summary>
		/// Stores the key on the localisation component and localises immediately; the ref string
		/// is only read.
		/// </summary>
		public void SetTask_Content( ref string tTaskContent )
		{
            m_Task_Content_Label.SetActive( true );

            
            Custom_UILocalize       script  = m_Task_Content_Label.GetComponent< Custom_UILocalize >();
            script.key              = tTaskContent;
            
            ChangeText_Task();
		}
        /// <summary>
        /// An empty key skips Localize, so the label keeps whatever text it had.
        /// </summary>
        private void ChangeText_Task()
        {
            Custom_UILocalize       script  = m_Task_Content_Label.GetComponent< Custom_UILocalize >();

            if( script.key.Length > 0 )
            {
                script.Localize();
            }
        }
        /// <summary>
        /// Re-runs localisation of the stored key, so the text follows a language change.
        /// </summary>
        public void OnLocalize()
        {
            ChangeText_Task();
        }
        public void SetVisible_Task_Get_Reward_Btn( bool tFlag )
        {
            m_Task_Get_Btn.SetActive( tFlag );
        }

		public bool GetClickedUIArea()
		{
			return m_isClicked_UIArea;
    	}
        public void OnPress_UIArea( GameObject tGameObject )
        {
            m_isClicked_UIArea                                                      = true;
            m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnPress_UIArea( tGameObject );        
        }
        public void OnClick_UIArea( GameObject tGameObject )
		{
            m_isClicked_UIArea                                                      = true;
			m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnClick_UIArea( tGameObject );
        }

        public void OnPress_BG( GameObject tGameObject )
        {
            m_GameLogic.GetComponent<InGame_TaskManager>().OnPress_Task_Panel();
        }

        /// <summary>
        /// Hides the move target at once, then runs the normal hide path with a null sender.
        /// </summary>
        public void OnDblClick_BG( GameObject tGameObject )
        {
            m_Move.GetComponent<ShowHideControl_Panel_Task>().HideTarget();
            OnClick_Hide_Btn( null );
        }

        public void OnGameInit()
        {
        }
        public void OnGameLoaded()
        {
        }
        
        void Awake()
		{
            m_GameOnOffManager      = m_GAMELOGIC.GetComponent<GameOnOffManager>();
		}

        void Start ()
		{
		}
        void Update ()
		{
		}

		/// <summary>
		/// Clears the flag once no touches remain, or at the first LateUpdate when input comes from
		/// a mouse.
		/// </summary>
		void LateUpdate()
		{
			if( true == m_isClicked_UIArea && Input.touchCount == 0 )
			{
				m_isClicked_UIArea				                    = false;
			}
		}
        
        /// <summary>
        /// Opens the panel state first, then notifies the task manager.
        /// </summary>
        public void OnClick_Show_Btn( GameObject tGameObject )
        {
            m_GameOnOffManager.Open_Panel_Task();

            m_GameLogic.GetComponent<InGame_TaskManager>().OnClick_Task_Show_Btn();
        }
        
        public void OnClick_Hide_Btn( GameObject tGameObject )
        {
            m_GameOnOffManager.Close_Panel_Task();


            m_GameLogic.GetComponent<InGame_TaskManager>().OnClick_Task_Hide_Btn();
        }

        /// <summary>
        /// Closes the panel state, lets the task manager grant the reward, and then animates the
        /// board out.
        /// </summary>
        public void OnClick_Reward_Btn( GameObject tGameObject )
        {
            m_GameOnOffManager.Close_Panel_Task();

            m_GameLogic.GetComponent<InGame_TaskManager>().OnClick_Task_Reward_Btn();
            
            Close_TaskBoard();
        }
        #endregion
    }
}
