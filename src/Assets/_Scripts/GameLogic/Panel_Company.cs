/*
 * Drives the company panel of the HUD. It shows rank, the experience bar, the in-game date, the
 * company name and a "new" badge from GameLogicData_LoadSave, opens the Company window on click,
 * and switches between normal, fast and test game speed. OnGameInit must run first, because it
 * caches the GameOnOffManager and GameLogicData_LoadSave components from m_GAMELOGIC that most
 * other methods use. OnGameLoaded then applies the saved speed and calls Refresh_UI. The press and
 * click handlers set m_PressUIArea so other code can tell a touch hit this panel.
 */
using UnityEngine;
using System.Security.Cryptography;


namespace GameLogic
{
	public class	Panel_Company	:	MonoBehaviour
	{
		public	GameObject		m_UI_Event_Handler			=    	null;

		public	GameObject		m_GAMELOGIC					=		null;
		
		public	GameObject		m_Root						=		null;

     	public	GameObject		m_BG						=		null;
		public	GameObject		m_Exp_ScrollBar				=		null;
		
		public	GameObject		m_Rank_Label				=		null;
		public	GameObject		m_Date_Label				=		null;
		public	GameObject		m_Company_Label_Default		=		null;
		public	GameObject		m_Company_Label				=		null;
		public	GameObject		m_New						=		null;

        /// <summary>
        /// Both cached fields are filled only in OnGameInit; before that they are null.
        /// </summary>
        private GameOnOffManager    m_GameOnOffManager      =       null;
        private GameLogicData_LoadSave m_GameLogicData_LoadSave =       null;

		public	GameObject		m_Window_Company			=		null;

        private string	m_strClickedButton_Name;
        /// <summary>
        /// This flag is set by the press and click handlers, read through GetClickedUIArea, and
        /// cleared in LateUpdate.
        /// </summary>
        private bool    m_PressUIArea	            =	false;

        //-----------------------------------------------------------
        //  Fast Time Mode
        public  GameObject      m_TestTimeMode_Btn          =   null;
        public  GameObject      m_FastTimeMode_Btn          =   null;
        public  GameObject      m_NormalTimeMode_Btn        =   null;
        //-----------------------------------------------------------
		//	Function
		//-----------------------------------------------------------
		private bool	GetVisible()
		{
			return	m_Root.activeInHierarchy;
		}

		private	void	SetVisible( bool visible )
		{
			m_Root.SetActive( visible );
		}

		private	void	SetRank()	
		{
            m_Rank_Label.GetComponent<Custom_UILocalize>().Localize();
        }

		private	void	SetExp( int iPercentage )
		{
            // Values outside 0..100 are ignored, and the bar keeps its previous value. For
            // example, 45 maps to a scrollValue of 0.45.
            if (0 > iPercentage || 100 < iPercentage)
            {
                return;
            }

            m_Exp_ScrollBar.GetComponent<UIScrollBar>().scrollValue = (float)iPercentage / 100.0f;
        }

		private	void	SetDate( ref System.DateTime m_CurrentGameTime )
		{
			// The yyyy-MM-dd pattern gives a four-digit year and a zero-padded month and day.
			m_Date_Label.GetComponent<UILabel>().text = m_CurrentGameTime.ToString("yyyy-MM-dd");
		}

        private void SetCompanyName()
        {
            // The label is activated before Localize runs. The rename flag then decides which of
            // the default and custom labels stays visible.
            m_Company_Label.SetActive(true);
            m_Company_Label.GetComponent<Custom_UILocalize>().Localize();

            if (false == m_GameLogicData_LoadSave.m_S_CompanyName_Changed)
            {
                m_Company_Label_Default.SetActive(true);
                m_Company_Label.SetActive(false);
            }
            else
            {
                m_Company_Label_Default.SetActive(false);
            }
        }

		//-----------------------------------------------------------	
		public	bool	GetVisible_New()
		{
			return	m_New.activeInHierarchy;
		}

		public	void	SetVisible_New( bool visible )
		{
			m_New.SetActive( visible );
		}

        //-----------------------------------------------------------
		public	void	Refresh_Rank_Exp()
		{
            // The percentage is passed on as stored; SetExp drops it if it is out of range.
            int     iPercentage     =   m_GameLogicData_LoadSave.m_EXP_Percentage;

			SetRank();
            SetExp( iPercentage );
		}
		
		public	void	Refresh_Date()
		{
            SetDate( ref m_GameLogicData_LoadSave.m_CurrentGameTime );
		}

        public  void    Refresh_CompanyName()
        {
            SetCompanyName();
        }

		public	void	Refresh_CompanyAchievement()
		{
			// Scans the first 55 achievement slots. The first slot with a value of at least 1 and
			// a NewNotify of 0 turns on the badge and stops the scan. This method only ever shows
			// the badge and never hides it.
			for( int i = 0; i < 55; ++i )
			{
				if( 1 <= (int)m_GameLogicData_LoadSave.m_vS_Achievements_Value[ i ] &&
					0 == m_GameLogicData_LoadSave.m_vS_Achievements_NewNotify[ i ] )
				{
					SetVisible_New( true );
					break;
				}
			}
		}

		//-----------------------------------------------------------
		public	void	Refresh_UI()
		{
			// The Company window's lock and new states are checked before the panel's own labels
			// refresh.
			Check_Lock();
			Check_New();

			Refresh_Rank_Exp();
			Refresh_Date();
			Refresh_CompanyName();
			Refresh_CompanyAchievement();
		}

		private	void	Check_Lock()
		{
			m_Window_Company.GetComponent<Window_Company>().Check_Lock();
		}

		private	void	Check_New()
		{
			m_Window_Company.GetComponent<Window_Company>().Check_New();
		}
        //-----------------------------------------------------------
        public	bool	GetClickedUIArea()
		{
			return	m_PressUIArea;
		}

		public	void	OnPress_UIArea( GameObject ui_btn )
		{
			m_PressUIArea		=	true;

            // The press is recorded here, then forwarded to the GameWorld_UIEventHandler on
            // m_UI_Event_Handler.
            m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnPress_UIArea(ui_btn);
        }

		public	void	OnClick_UIArea( GameObject ui_btn )
		{
			m_PressUIArea		=	true;

            m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnClick_UIArea(ui_btn);
        }

		public	void	Clicked_Panel_Company( GameObject a_Value )
		{
            // During the tutorial, a click only plays the insufficient sound. Otherwise the
            // Company window opens, unless a regular or X window is already visible.
            if ( m_GameLogicData_LoadSave.IsTutorialStatus() )
            {
                m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Open_Insufficient);
            }
            else
            {
                if (m_GameOnOffManager.IsVisible_Window() || m_GameOnOffManager.IsVisible_X_Window())
                {
                    return;
                }

                // The setup-icon handler below does the same but passes 2 instead of 0 as the
                // second argument.
                m_GameOnOffManager.SetOnOff_Window(eUIWindowType.Company, 0, true, true);
            }           
		}

		public	void	Clicked_Panel_SetupIcon( GameObject a_Value )
		{
            if (m_GameLogicData_LoadSave.IsTutorialStatus())
            {
                m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Open_Insufficient);
            }
            else
            {
                if (m_GameOnOffManager.IsVisible_Window() || m_GameOnOffManager.IsVisible_X_Window())
                {
                    return;
                }

                m_GameOnOffManager.SetOnOff_Window(eUIWindowType.Company, 2, true, true);
            }
		}
		//-----------------------------------------------------------
        public  void    Clicked_Panel_SetTestTimeMode(GameObject a_Value)
        {
        }

        public  void    Clicked_Panel_SetFastTimeMode(GameObject a_Value)
        {
            // Fast mode needs m_S_BuyDiamond_Bak to be nonzero. Otherwise a message box about
            // needing diamonds appears, but only if none is already showing, and the speed stays
            // unchanged.
            if ( 0 == m_GameLogicData_LoadSave.m_S_BuyDiamond_Bak )
            {
                if( false == m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox() )
                {
                    m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox( eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Need_Diamond_For_Use_FastTimeMode, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0.0f );
                    m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Insufficient_Cost(eGameCostType.Diamond);
                }
                
                return;
            }

            // 2 is the fast value that OnGameLoaded restores; 1 is normal, and any other value
            // selects test mode.
            m_GameLogicData_LoadSave.m_S_GameSpeed  =   2;

            m_GAMELOGIC.GetComponent<GameUpdater>().Set_FastTimeMode();
            // The button sprites swap, so the visible button is the one that switches back. The
            // test-mode TweenAlpha is stopped in both directions.
            m_FastTimeMode_Btn.GetComponent<UISprite>().enabled   =   false;
            m_NormalTimeMode_Btn.GetComponent<UISprite>().enabled=   true;
            m_TestTimeMode_Btn.GetComponent<TweenAlpha>().enabled =   false;

            m_NormalTimeMode_Btn.SetActive( true );
        }

        public  void    Clicked_Panel_SetNormalTimeMode(GameObject a_Value)
        {
            m_GameLogicData_LoadSave.m_S_GameSpeed  =   1;

            m_GAMELOGIC.GetComponent<GameUpdater>().Set_NormalTimeMode();
            m_FastTimeMode_Btn.GetComponent<UISprite>().enabled=   true;
            m_NormalTimeMode_Btn.GetComponent<UISprite>().enabled=   false;
            m_TestTimeMode_Btn.GetComponent<TweenAlpha>().enabled =   false;

            m_FastTimeMode_Btn.SetActive( true );
        }

        //-----------------------------------------------------------------------
        public  void    OnGameInit()
        {
            // Lookups happen only while a field is still null, so repeated calls keep the
            // components already cached.
            if( null == m_GameOnOffManager )
            {
                m_GameOnOffManager      =       m_GAMELOGIC.GetComponent<GameOnOffManager>();
            }

            if( null == m_GameLogicData_LoadSave )
            {
                m_GameLogicData_LoadSave =      m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            }

            // All three speed buttons start inactive; OnGameLoaded activates the one that matches
            // the saved speed.
            m_NormalTimeMode_Btn.SetActive( false );
            m_FastTimeMode_Btn.SetActive( false );
            m_TestTimeMode_Btn.SetActive( false );
        }
        public  void    OnGameLoaded()
        {
            // A saved speed of 1 restores normal mode and 2 restores fast mode. Any other value
            // selects test time mode, which shows the normal button and enables the test button's
            // TweenAlpha.
            if ( 1 == m_GameLogicData_LoadSave.m_S_GameSpeed )
            {
                m_FastTimeMode_Btn.SetActive( true );

                m_GAMELOGIC.GetComponent<GameUpdater>().Set_NormalTimeMode();
                m_FastTimeMode_Btn.GetComponent<UISprite>().enabled = true;
                m_NormalTimeMode_Btn.GetComponent<UISprite>().enabled = false;
            }
            else if ( 2 == m_GameLogicData_LoadSave.m_S_GameSpeed )
            {
                m_NormalTimeMode_Btn.SetActive( true );

                m_GAMELOGIC.GetComponent<GameUpdater>().Set_FastTimeMode();
                m_FastTimeMode_Btn.GetComponent<UISprite>().enabled = false;
                m_NormalTimeMode_Btn.GetComponent<UISprite>().enabled = true;
            }
            else
            {
                m_NormalTimeMode_Btn.SetActive( true );
                
                m_GAMELOGIC.GetComponent<GameUpdater>().Set_TestTimeMode();
                m_FastTimeMode_Btn.GetComponent<UISprite>().enabled = false;
                m_NormalTimeMode_Btn.GetComponent<UISprite>().enabled = true;
                m_TestTimeMode_Btn.GetComponent<TweenAlpha>().enabled = true;
            }

            // The refresh runs after the speed setup, so the panel shows the loaded data.
            Refresh_UI();
        }
		// Use this for initialization
		void Start()
		{

		}

		// Update is called once per frame
		void Update()
		{
			
		}

		void	LateUpdate()
		{
		    //-----------------------------------------------------------
            //  Press
            if (m_PressUIArea == true && 0 == Input.touchCount)
            {
                m_PressUIArea = false;
            }
            //-----------------------------------------------------------
        }
    }
}
