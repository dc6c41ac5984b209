/*
 * Drives the top-left status HUD. It shows money, extra money, day profit, research and diamond
 * counts, the profit-up ticket days and the Zoltar travel count, and it spawns floating text for
 * each gain or loss. OnGameInit must run before any Refresh_* or Open_CashStore call, because it
 * fetches m_GameData_Runtime from m_GAMELOGIC and those methods read it without a null check.
 * Insufficient_Cost records which currency ran short and starts blinking tweens. Open_CashStore
 * later uses that record to pick the store tab, and it stops the blinking through
 * Insufficient_Confirm. Every label formatter shares one StringBuilder and empties it by setting
 * Length to 0 before appending.
 */
using UnityEngine;
using System.Text;


namespace GameLogic
{
	public class Panel_Status : MonoBehaviour
	{
        public GameObject					m_UI_Event_Handler;
        public GameObject					m_GAMELOGIC;

        public GameObject                   m_Root;

        public GameObject                   m_Money_Label;
        public GameObject                   m_Money_Profit_Label;
        public GameObject                   m_ExtraMoney_Label;
        public GameObject                   m_ProfitUp_Ticket_Effect_Sprite;
        public GameObject                   m_ProfitUp_Ticket_Effect_Label;
        public GameObject                   m_ProfitUp_Ticket_Effect_LeftDay_Label;
		public GameObject                   m_Research_Sprite;
		public GameObject                   m_Research_Label;
		public GameObject                   m_Diamond_Sprite;
        public GameObject                   m_Diamond_Label;

        public GameObject                   m_Zoltar_Day_Sprite;
        public GameObject                   m_Zoltar_Day_Label;


        /// <summary>
        /// Floating-text colours, copied from GameCommonStruct when the component is created and
        /// passed to HUDText.Add by the matching Set_Hud_* method.
        /// </summary>
        private UnityEngine.Color           m_Color_Diamond_Plus        = GameCommonStruct.m_Color_Diamond;
        private UnityEngine.Color           m_Color_Money_Plus          = GameCommonStruct.m_Color_Plus;

        private UnityEngine.Color           m_Color_ExtraMoney_Plus     = GameCommonStruct.m_Color_Plus;
        private UnityEngine.Color           m_Color_ExtraMoney_Minus    = GameCommonStruct.m_Color_Minus;

        private UnityEngine.Color           m_Color_Research_Plus       = GameCommonStruct.m_Color_Research;

        /// <summary>
        /// SetUIValue_Money recomputes m_Color_Money on every call, and m_Color_Money_Last holds
        /// the colour last written to the widget, so the widget colour is assigned only when the
        /// sign of the money value flips.
        /// </summary>
        private UnityEngine.Color           m_Color_Money;
        private UnityEngine.Color           m_Color_Money_Last;

        private UnityEngine.Color           m_Color_Day_Profit_Last;

     
        public GameObject 					m_BG;         
        
        public GameObject                   m_HudText_Diamond           = null;
        public GameObject                   m_HudText_Money             = null;
        public GameObject                   m_HudText_Research          = null;

        /// <summary>
        /// Holds the prefix chosen by the most recent Set_Hud_* call that had a special pay type,
        /// and each such call overwrites it.
        /// </summary>
        private string                      m_SpecialPayString;
        /// <summary>
        /// Display duration passed as the last argument of every HUDText.Add call made by this
        /// panel.
        /// </summary>
        public float                        m_fHud_ShowTime             = 2f;

        public GameObject                   m_StoreIcon;
        public GameObject                   m_CountIcon;
        /// <summary>
        /// Written by Insufficient_Cost and read by Open_CashStore to choose the store tab; the
        /// constructor defaults it to Diamond, so before any shortfall the store opens on tab 2.
        /// </summary>
        public eGameCostType                m_LastInsufficientCostType;

        
        private GameLogicData_LoadSave      m_GameData_Runtime;
        /// <summary>
        /// Set on any press or click routed through this panel and cleared in LateUpdate once no
        /// touches remain, so GetClickedUIArea lets other code tell that input landed on the HUD.
        /// </summary>
        private bool                        m_isClicked_UIArea          = false;

        private StringBuilder               m_StringBuilder_for_LabelText   = new StringBuilder();

        public Panel_Status()
        {
            m_LastInsufficientCostType  = eGameCostType.Diamond;
        }

        /// <summary>
        /// A negative value selects the red channel set and zero or above selects the white one,
        /// for example -5 gives r=255, g=0, b=0. The counter component then animates the label
        /// towards the new number.
        /// </summary>
        public void SetUIValue_Money( long tValue_new )
        {
            if( 0 > tValue_new )
            {
                m_Color_Money.r         = (float)255;
                m_Color_Money.g         = (float)0;
                m_Color_Money.b         = (float)0;
            }
            else
            {
                m_Color_Money.r         = (float)255;
                m_Color_Money.g         = (float)255;
                m_Color_Money.b         = (float)255;
            }


            if( m_Color_Money_Last != m_Color_Money )
            {
                m_Color_Money_Last      = m_Color_Money;
                m_Money_Label.GetComponent<UIWidget>().color    = m_Color_Money_Last;
            }


            m_Money_Label.GetComponent<SmoothNumberCounting_For_UILabel>().SetNumber( tValue_new );
        }
		/// <summary>
		/// Zero hides the extra-money label completely, and any other value, positive or negative,
		/// shows it and animates it to the new number.
		/// </summary>
		public void SetUIValue_ExtraMoney( long tValue_new )
		{
            if( tValue_new == 0 )
            {
                m_ExtraMoney_Label.SetActive( false );
            }
            else
            {
                m_ExtraMoney_Label.SetActive( true );
                m_ExtraMoney_Label.GetComponent<SmoothNumberCounting_For_UILabel>().SetNumber( tValue_new );
            }
	    }

        public void SetUIValue_DayProfit( long tValue_new )
        {
            if( m_Color_Money_Last != m_Color_Money )
            {
                m_Color_Day_Profit_Last = m_Color_Money;
            }
            
            // The day profit number is handed to the smooth counter component for animation.
            m_Money_Profit_Label.GetComponent<SmoothNumberCounting_For_UILabel>().SetNumber( tValue_new );
        }

        private void SetVisible_ProfitUp_Ticket( bool tFlag )
        {
            m_ProfitUp_Ticket_Effect_Sprite.SetActive(          tFlag );
            m_ProfitUp_Ticket_Effect_Label.SetActive(           tFlag );
            m_ProfitUp_Ticket_Effect_LeftDay_Label.SetActive(   tFlag );
        }

        /// <summary>
        /// Wraps the day count in parentheses using the current culture's digit grouping, so 1234
        /// becomes "(1,234)" under comma grouping. The day-label text is set even when the ticket
        /// widgets are hidden.
        /// </summary>
        private void SetProfitUp_Ticket_LeftDay( int tLeftDays )
        {
            m_StringBuilder_for_LabelText.Length        = 0;
            m_StringBuilder_for_LabelText.Append( string.Format( "({0:n0})", tLeftDays ) );

            m_ProfitUp_Ticket_Effect_LeftDay_Label.GetComponent<UILabel>().text         = m_StringBuilder_for_LabelText.ToString();
        }

        private void SetVisible_ZoltarDay( bool tFlag )
        {
            m_Zoltar_Day_Sprite.SetActive(           tFlag );
            m_Zoltar_Day_Label.SetActive(            tFlag );
            
        }
        
        /// <summary>
        /// Uses the same "(n)" format as the ticket label, written to the Zoltar day label.
        /// </summary>
        private void SetZoltarDay_LeftDay( int tZoltarTravelCount )
        {
            m_StringBuilder_for_LabelText.Length        = 0;
            m_StringBuilder_for_LabelText.Append( string.Format( "({0:n0})", tZoltarTravelCount ) );
            
            m_Zoltar_Day_Label.GetComponent<UILabel>().text         = m_StringBuilder_for_LabelText.ToString();
        }

		public void SetVisible_Research( bool tFlag )
		{
			m_Research_Sprite.SetActive(        tFlag );
			m_Research_Label.SetActive(         tFlag );			
        }
        /// <summary>
        /// Values up to 1,000,000 inclusive are shown in full with grouping. Larger values are
        /// divided by 1000 and shown with one decimal plus " K", so 2,345,678 gives 2345.678 and
        /// displays "2345.7 K".
        /// </summary>
        public void SetUIValue_Research( long tValue_new )
        {
            m_StringBuilder_for_LabelText.Length    = 0;			
            if( tValue_new < 1000* 1000* 1 + 1 )
            {
                m_StringBuilder_for_LabelText.Append( string.Format( "{0:n0}", tValue_new ) );
            }
            else
            {
                float   tFloatValueTemp = (float)tValue_new / 1000.0f;
				m_StringBuilder_for_LabelText.Append( string.Format( "{0:F1} K", tFloatValueTemp ) );
            }
            m_Research_Label.GetComponent<UILabel>().text   = m_StringBuilder_for_LabelText.ToString();
        }

		public void SetVisible_Diamond( bool tFlag )
		{
			m_Diamond_Sprite.SetActive(     tFlag );
			m_Diamond_Label.SetActive(      tFlag );			
        }
        /// <summary>
        /// Applies the same threshold and "K" formatting as SetUIValue_Research to the diamond
        /// label, for example 1,000,001 displays "1000.0 K".
        /// </summary>
        public void SetUIValue_Diamond( long tValue_new )
        {
            m_StringBuilder_for_LabelText.Length    = 0;			
            if( tValue_new < 1000* 1000* 1 + 1 )
            {
                m_StringBuilder_for_LabelText.Append( string.Format( "{0:n0}", tValue_new ) );
            }
            else
            {
                float   tFloatValueTemp = (float)tValue_new / 1000.0f;
				m_StringBuilder_for_LabelText.Append( string.Format( "{0:F1} K", tFloatValueTemp ) );
            }
            m_Diamond_Label.GetComponent<UILabel>().text    = m_StringBuilder_for_LabelText.ToString();
        }


		public bool GetClickedUIArea()
		{
			return m_isClicked_UIArea;
    	}


        /// <summary>
        /// Marks the flag before forwarding, so the flag is already set while
        /// GameWorld_UIEventHandler handles the press.
        /// </summary>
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

        /// <summary>
        /// Any click on the status panel opens the cash store through the same checks as
        /// Open_CashStore.
        /// </summary>
        public void Clicked_Panel_Status( GameObject tGameObject )
        {
            Open_CashStore();
        }


        /// <summary>
        /// During the tutorial this only plays the insufficient sound and opens nothing. It also
        /// returns if an X window is already visible, so two windows never stack. Money maps to tab
        /// 0, Research to 1 and Diamond to 2, and any other cost type leaves tab 0. The blinking is
        /// cleared before the window opens.
        /// </summary>
        public void Open_CashStore()
        {
            if( m_GameData_Runtime.IsTutorialStatus() )
            {
                m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect( eGameSoundEffectType.Open_Insufficient );
                return;
            }

            if( m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_X_Window() )
            {
                return;
            }
            int                 tTabOffset  = 0;
            switch( m_LastInsufficientCostType )
            {
                case eGameCostType.Money:       tTabOffset  = 0;    break;
                case eGameCostType.Research:    tTabOffset  = 1;    break;
                case eGameCostType.Diamond:     tTabOffset  = 2;    break;
            }

            Insufficient_Confirm();

            m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_X_Window( eUIWindowType_X.CashStore, tTabOffset, true, true );
        }



		/// <summary>
		/// Toggles only the three floating-text objects; the value labels and sprites keep their
		/// own visibility.
		/// </summary>
		public void SetVisible( bool tFlag )
		{
            m_HudText_Diamond.SetActive( tFlag );
            m_HudText_Money.SetActive( tFlag );
            m_HudText_Research.SetActive( tFlag );
		}

        /// <summary>
        /// With a special pay type, the text is a prefix plus the signed value. Diamond has no
        /// Interest case, so Interest falls to m_PayBack. Without a pay type, positive values get
        /// "▲" and zero or negative values get "▽" with the magnitude, for example -300 gives
        /// "▽300" and 0 gives "▽0".
        /// </summary>
        public void Set_Hud_Diamond( long tValue_new, eSpecialPayType tPayType = eSpecialPayType.None )
        {
            m_StringBuilder_for_LabelText.Length    = 0;
            
            if( tPayType != eSpecialPayType.None )
            {
                switch( tPayType )
                {
                    case eSpecialPayType.Farm_Pay:      m_SpecialPayString  = "Farm: ";             break;
                    case eSpecialPayType.Lab_Pay:       m_SpecialPayString  = "Lab: ";              break;
                    default:                            m_SpecialPayString  = UI_Common_String.m_PayBack;  break;
                }

                m_StringBuilder_for_LabelText.Append( m_SpecialPayString );
                m_StringBuilder_for_LabelText.Append( string.Format( "{0:n0}", tValue_new ) );
            }
            else
            if( tValue_new > 0 )
            {
                m_StringBuilder_for_LabelText.Append( string.Format( "▲{0:n0}", tValue_new ) );
            }
            else
            {
                m_StringBuilder_for_LabelText.Append( string.Format( "▽{0:n0}", Mathf.Abs( tValue_new ) ) );
            }


            m_HudText_Diamond.GetComponent<HUDText>().Add( m_StringBuilder_for_LabelText.ToString(), m_Color_Diamond_Plus, m_fHud_ShowTime );
        }
        /// <summary>
        /// Follows the same rules as Set_Hud_Diamond, plus an Interest prefix "↑: ", and uses the
        /// money colour.
        /// </summary>
        public void Set_Hud_Money( long tValue_new, eSpecialPayType tPayType = eSpecialPayType.None )
        {
            m_StringBuilder_for_LabelText.Length    = 0;

            if( tPayType != eSpecialPayType.None )
            {
                switch( tPayType )
                {
                    case eSpecialPayType.Farm_Pay:      m_SpecialPayString  = "Farm: ";             break;
                    case eSpecialPayType.Lab_Pay:       m_SpecialPayString  = "Lab: ";              break;
                    case eSpecialPayType.Interest:      m_SpecialPayString  = "↑: ";                break;
                    default:                            m_SpecialPayString  = UI_Common_String.m_PayBack;  break;
                }

                m_StringBuilder_for_LabelText.Append( m_SpecialPayString );
                m_StringBuilder_for_LabelText.Append( string.Format( "{0:n0}", tValue_new ) );
            }
            else
            if( tValue_new > 0 )
            {
                m_StringBuilder_for_LabelText.Append( string.Format( "▲{0:n0}", tValue_new ) );
            }
            else
            {
                m_StringBuilder_for_LabelText.Append( string.Format( "▽{0:n0}", Mathf.Abs( tValue_new ) ) );
            }


            m_HudText_Money.GetComponent<HUDText>().Add( m_StringBuilder_for_LabelText.ToString(), m_Color_Money_Plus, m_fHud_ShowTime );
        }
        /// <summary>
        /// Follows the same rules as Set_Hud_Diamond, but uses the short prefixes "F: " and "L: "
        /// and the research colour.
        /// </summary>
        public void Set_Hud_Research( long tValue_new, eSpecialPayType tPayType = eSpecialPayType.None )
        {
            m_StringBuilder_for_LabelText.Length    = 0;
            
            if( tPayType != eSpecialPayType.None )
            {
                switch( tPayType )
                {
                    case eSpecialPayType.Farm_Pay:      m_SpecialPayString  = "F: ";             break;
                    case eSpecialPayType.Lab_Pay:       m_SpecialPayString  = "L: ";              break;
                    default:                            m_SpecialPayString  = UI_Common_String.m_PayBack;  break;
                }

                m_StringBuilder_for_LabelText.Append( m_SpecialPayString );
                m_StringBuilder_for_LabelText.Append( string.Format( "{0:n0}", tValue_new ) );
            }
            else
            if( tValue_new > 0 )
            {
                m_StringBuilder_for_LabelText.Append( string.Format( "▲{0:n0}", tValue_new ) );
            }
            else
            {
                m_StringBuilder_for_LabelText.Append( string.Format( "▽{0:n0}", Mathf.Abs( tValue_new ) ) );
            }


            m_HudText_Research.GetComponent<HUDText>().Add( m_StringBuilder_for_LabelText.ToString(), m_Color_Research_Plus, m_fHud_ShowTime );
        }



        /// <summary>
        /// Refreshes money before day profit, so the money colour has been recomputed by the time
        /// SetUIValue_DayProfit compares it.
        /// </summary>
        public void Refresh_UI()
        {
            Refresh_Diamond();
            Refresh_Money();
            Refresh_Research();
            Refresh_Day_Profit();
        }
        public void Refresh_Diamond()
        {
            SetUIValue_Diamond( m_GameData_Runtime.Get_Diamond_UIValue() );
        }
        public void Refresh_Money()
        {
            SetUIValue_Money( m_GameData_Runtime.Get_Money_UIValue() );
            SetUIValue_ExtraMoney( m_GameData_Runtime.Get_ExtraMoney_UIValue() );
        }
        public void Refresh_Research()
        {
            SetUIValue_Research( m_GameData_Runtime.Get_ResearchPower_UIValue() );
        }
        public void Refresh_Day_Profit()
        {
            SetUIValue_DayProfit( m_GameData_Runtime.Get_Day_Profit_UIValue() );
        }

        /// <summary>
        /// The label text is always updated, but the three ticket widgets are shown only while more
        /// than zero days remain.
        /// </summary>
        public void Refresh_ProfitUp_Ticket()
        {
            short   tLeftDays   = m_GameData_Runtime.Get_TicketEffect_OverProfit_Days();

            SetProfitUp_Ticket_LeftDay( tLeftDays );

            if( 0 < tLeftDays )
            {
                SetVisible_ProfitUp_Ticket( true );
            }
            else
            {
                SetVisible_ProfitUp_Ticket( false );
            }
        }

        /// <summary>
        /// The count is written first and the sprite and label are shown only for a count above
        /// zero, so a count of 0 hides them.
        /// </summary>
        public void Refresh_ZoltarDay()
        {
            int     tZoltarTravelCount   = m_GameData_Runtime.Get_Zoltar_Travel_Count_Days();
            
            SetZoltarDay_LeftDay( tZoltarTravelCount );
            
            
            
            
            if( 0 < tZoltarTravelCount )
            {
                SetVisible_ZoltarDay( true );
            }
            else
            {
                SetVisible_ZoltarDay( false );
            }
        }

        public void SetVisible_StoreIcon( bool tGameObject )
        {
            m_StoreIcon.SetActive( tGameObject );
        }

        /// <summary>
        /// Records the shortfall type for the next Open_CashStore, then enables the alpha tweens on
        /// the store icon and background and restarts them from their start values.
        /// </summary>
        public void Insufficient_Cost( eGameCostType tCostType )
        {
            m_LastInsufficientCostType   = tCostType;


            m_StoreIcon.GetComponent<TweenAlpha>().enabled   = true;
            m_StoreIcon.GetComponent<TweenAlpha>().ResetToBeginning();


            m_BG.GetComponent<TweenAlpha>().enabled = true;
            m_BG.GetComponent<TweenAlpha>().ResetToBeginning();
        }

        /// <summary>
        /// Rewinds each tween before disabling it so the next Insufficient_Cost restarts cleanly.
        /// The icon colour is then forced to white, which also sets its alpha back to 1 in case the
        /// tween left it faded.
        /// </summary>
        private void Insufficient_Confirm()
        {
            m_StoreIcon.GetComponent<TweenAlpha>().ResetToBeginning();
            m_StoreIcon.GetComponent<TweenAlpha>().enabled   = false;

            m_StoreIcon.GetComponent<UIWidget>().color       = Color.white;


            m_BG.GetComponent<TweenAlpha>().ResetToBeginning();
            m_BG.GetComponent<TweenAlpha>().enabled = false;
        }

        /// <summary>
        /// A result of zero or above tints the icon green and a negative one tints it red. The icon
        /// is then activated and its fade tween is restarted from the beginning.
        /// </summary>
        public void Show_CountIcon( long tWinLose )
        {
            if( tWinLose >= 0 )
            {
                m_CountIcon.GetComponent<UISprite>().color      = Color.green;
            }
            else
            {
                m_CountIcon.GetComponent<UISprite>().color      = Color.red;
            }
            m_CountIcon.SetActive( true );
            m_CountIcon.GetComponent<TweenAlpha>().ResetToBeginning();
            m_CountIcon.GetComponent<TweenAlpha>().enabled   = true;

        }



        /// <summary>
        /// Hides the count icon and fetches the save/load data component only once, since later
        /// calls find the field already set.
        /// </summary>
        public void OnGameInit()
        {
            m_CountIcon.SetActive( false );


			if( null == m_GameData_Runtime )
			{
				m_GameData_Runtime	= m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			}
        }
        /// <summary>
        /// Relies on OnGameInit having filled m_GameData_Runtime. It refreshes every label and then
        /// clears any store-icon blinking.
        /// </summary>
        public void OnGameLoaded()
        {
            Refresh_ProfitUp_Ticket();
            Refresh_ZoltarDay();
            Refresh_UI();

            Insufficient_Confirm();
        }
        
        void Start ()
		{
		}
        void Update ()
		{
		}

		/// <summary>
		/// Without touches, as with mouse input, the flag is cleared at the first LateUpdate after
		/// it was set.
		/// </summary>
		void LateUpdate()
		{
			if( true == m_isClicked_UIArea && Input.touchCount == 0 )
			{
				m_isClicked_UIArea                  = false;
			}
		}
	}
}
