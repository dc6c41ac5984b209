/*
 * Drives the main control panel of the game's NGUI interface. It forwards UI presses to the world
 * event handler and opens game windows through GameOnOffManager. It also locks and unlocks buttons
 * by tutorial state and rank, and fills the local-region and global summary labels from
 * GameLogicData_LoadSave and GameConstData. Refresh_UI is the central update: it applies locks,
 * asks windows to refresh their new markers, then rebuilds label text with one reused
 * StringBuilder. A statistics overlay recolours all 256 entries of the HudSetup colour table by
 * one of four measures, each normalised against its largest value, and shows it through
 * WorldSetup. Update polls Unity Ads on a timer to offer a reward button that grants diamonds and
 * lowers a Zoltar day count.
 */
using UnityEngine;
using System;
using System.Text;


namespace GameLogic
{
    /// <summary>
    /// MonoBehaviour whose GameObject references are assigned in the Unity inspector. The private
    /// component caches are filled in Awake or on first use, so m_GAMELOGIC, m_WorldHud and
    /// m_GameWorld must be set before the first statistics mode change.
    /// </summary>
    public class Panel_MainControl : MonoBehaviour
    {
        //  Processor
        public GameObject m_UI_Event_Handler                        = null;
        /// <summary>
        /// Object holding GameLogicData_LoadSave, GameOnOffManager and InGame_Tutorial. Most
        /// handlers fetch these components from it on each call, while myLogicData keeps the save
        /// data component from Awake onward.
        /// </summary>
        public GameObject m_GAMELOGIC                               = null;
        private GameLogicData_LoadSave myLogicData                                = null;

        /// <summary>
        /// myHud is fetched lazily in Change_VisualStatisticsMode, which writes its
        /// m_FullAreaColor_For_Statistics table at indexes 0 to 255.
        /// </summary>
        public GameObject m_WorldHud                                = null;
        private HudSetup myHud                                   = null;

        /// <summary>
        /// myWorld, fetched lazily from m_GameWorld, is used only to show or hide the world HUD
        /// when the statistics mode changes.
        /// </summary>
        public GameObject m_GameWorld                               = null;
        private WorldSetup myWorld                                = null;

        /// <summary>
        /// Window objects asked to refresh their new markers in Check_New; the local status window
        /// is asked only while a region is focused.
        /// </summary>
        public GameObject m_Window_Global_Farm                      = null;
        public GameObject m_Window_Global_Lab                       = null;
        public GameObject m_Window_Global_Inventory                 = null;
        public GameObject m_Window_Global_Status                    = null;
        public GameObject m_Window_Local_Status                     = null;

        /// <summary>
        /// Set by the UI press and click handlers and cleared in LateUpdate at the first frame end
        /// with no touches. GetClickedUIArea therefore reports true for as long as a touch that
        /// began on the UI is held.
        /// </summary>
        private Boolean bClickedUIArea                       = false;

        //  VisualStatistics
        private eGameVisualStatisticsMode myVisualStatisticsMode        = eGameVisualStatisticsMode.None;


        //---------------------------------------------------------------------------------------------
        //      Panel_MainControl
        //---------------------------------------------------------------------------------------------
        public GameObject m_Root                                    = null;
        /// <summary>
        /// Carries ShowHideControl_Panel_MainControl, to which the board show, open and close
        /// methods delegate.
        /// </summary>
        public GameObject m_Move                                    = null;
        public GameObject m_Global                                  = null;
        public GameObject m_Global_Region_Btn                       = null;
        public GameObject m_Global_Region_Lock                      = null;
        public GameObject m_Global_Region_New                       = null;
        /// <summary>
        /// Written by Refresh_UI with the global summary text, and also by Set_Text_GlobalRegion.
        /// </summary>
        public GameObject m_Global_Region_Summary_label             = null;

        public GameObject m_Global_Chart_Btn                        = null;
        public GameObject m_Global_Chart_Lock                       = null;

        public GameObject m_Global_Cultivation_Btn                  = null;
        public GameObject m_Global_Cultivation_Lock                 = null;
        public GameObject m_Global_Cultivation_New                  = null;
        public GameObject m_Global_Cultivation_Insufficient_Warning = null;

        public GameObject m_Global_Research_Btn                     = null;
        public GameObject m_Global_Research_Lock                    = null;
        public GameObject m_Global_Research_New                     = null;

        public GameObject m_Global_Inventory_Btn                    = null;
        public GameObject m_Global_Inventory_Lock                   = null;
        public GameObject m_Global_Inventory_New                    = null;

        /// <summary>
        /// Ten chart bars mapped one to one to indexes 0 to 9 in SetGlobalChartValue.
        /// </summary>
        public GameObject m_Global_Chart0                           = null;
        public GameObject m_Global_Chart1                           = null;
        public GameObject m_Global_Chart2                           = null;
        public GameObject m_Global_Chart3                           = null;
        public GameObject m_Global_Chart4                           = null;
        public GameObject m_Global_Chart5                           = null;
        public GameObject m_Global_Chart6                           = null;
        public GameObject m_Global_Chart7                           = null;
        public GameObject m_Global_Chart8                           = null;
        public GameObject m_Global_Chart9                           = null;

        /// <summary>
        /// Statistics overlay panel; its active flag decides whether
        /// ToggleVisible_GlobalVisualStatistics opens or closes it.
        /// </summary>
        public GameObject m_Global_VisualStatistics                 = null;
        public GameObject m_Global_VisualStatistics_Label           = null;
        public GameObject m_Global_VisualStatistics_Type_SR         = null;
        public GameObject m_Global_VisualStatistics_Type_MS         = null;
        public GameObject m_Global_VisualStatistics_Type_PR         = null;
        /// <summary>
        /// Reset_VisualStatistics reads the active flag of these lock icons to decide whether the
        /// PR and ER buttons are dimmed and unclickable.
        /// </summary>
        public GameObject m_Global_VisualStatistics_Type_PR_Lock    = null;
        public GameObject m_Global_VisualStatistics_Type_ER         = null;
        public GameObject m_Global_VisualStatistics_Type_ER_Lock    = null;

        /// <summary>
        /// m_Local and m_Global are shown alternately by Refresh_UI, depending on whether a region
        /// is focused.
        /// </summary>
        public GameObject m_Local                                   = null;
        public GameObject m_Local_Close_Btn                         = null;
        public GameObject m_Local_Factory_Btn                       = null;
        public GameObject m_Local_Factory_Lock                      = null;
        public GameObject m_Local_Factory_New                       = null;
        public GameObject m_Local_Marketing_Btn                     = null;
        public GameObject m_Local_Marketing_Lock                    = null;
        public GameObject m_Local_Marketing_New                     = null;
        public GameObject m_Local_Region                            = null;
        public GameObject m_Local_Region_Lock                       = null;
        public GameObject m_Local_Region_New                        = null;
        public GameObject m_Local_Region_Summary_label              = null;
        /// <summary>
        /// Refresh_UI keeps exactly one of these two icons active: the existing-branch icon for a
        /// local-start region, the advance-branch icon otherwise.
        /// </summary>
        public GameObject m_Local_AdvanceBranch_Icon                = null;
        public GameObject m_Local_ExistBranch_Icon                  = null;
        /// <summary>
        /// IsShow_MainControlBoard reads an active m_ShowBtn as the board being hidden.
        /// </summary>
        public GameObject m_ShowBtn                                 = null;
        //  String buffers
        private String sString                                      = null;


        //---------------------------------------------------------------------------------------------
        // Color
        //---------------------------------------------------------------------------------------------
        private Color teColorTemp0  = new Color(0.00f, 0.00f, 0.00f, 0.00f);
        /// <summary>
        /// Dark grey at 80% alpha, given in MS and ER modes to each region that is unused or not
        /// local-start, so those regions are dimmed rather than hidden.
        /// </summary>
        private Color teColorTemp1  = new Color(0.10f, 0.10f, 0.10f, 0.80f);


        //++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++
//  AD
//++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++
        public GameObject m_AD_Btn                                  = null;
        /// <summary>
        /// Reward labels set in Init_AD to "+25" and "-5". Refresh_AD_ZoltarDay later rewrites the
        /// Zoltar label with the amount that can actually be deducted.
        /// </summary>
        public GameObject m_AD_Diamond_Label                        = null;
        public GameObject m_AD_Zoltar_Label                         = null;


        //---------------------------------------------------------------------------------------------
        // StringBuilder
        //---------------------------------------------------------------------------------------------
        private StringBuilder sb            = new StringBuilder();
        /// <summary>
        /// Seconds accumulated toward the 60-second ad check. Starting at 55 makes the first check
        /// happen about 5 seconds after start, and the counter is reset to 0 only when the ad
        /// button is shown.
        /// </summary>
        private Single fDeltaStack0         =  55.0f;


        //---------------------------------------------------------------------------------------------
        //      Report
        //---------------------------------------------------------------------------------------------
        public Boolean GetClickedUIArea()
        {
            // True from the frame a UI press or click arrives until LateUpdate sees no touches, so
            // callers can ignore world input for a touch that started on the panel.
            return bClickedUIArea;
        }


        //---------------------------------------------------------------------------------------------
        //      Clicked UI Area
        //---------------------------------------------------------------------------------------------
        public void OnPress_UIArea( GameObject GO_ )
        {
            // The flag is raised before forwarding, so it is already true while the event handler
            // reacts to the press.
            bClickedUIArea                  = true;

            m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnPress_UIArea( GO_ );
        }
        public void OnClick_UIArea( GameObject GO_ )
        {
            bClickedUIArea                  = true;

            m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnClick_UIArea( GO_ );
        }
        /// <summary>
        /// Statistics button handler using the same toggle as Clicked_Statistics_Close: it opens a
        /// closed overlay and closes and resets an open one.
        /// </summary>
        public void Clicked_Statistics( GameObject GO_ )
        {
            ToggleVisible_GlobalVisualStatistics();
        }


        //---------------------------------------------------------------------------------------------
        //      Main Control Board
        //---------------------------------------------------------------------------------------------
        public Boolean IsShow_MainControlBoard()
        {
            // An active show button is read as the board being hidden, so the result is the
            // inverse of that button's active flag.
            if( true == m_ShowBtn.active )
            {
                return false;
            }
    
            return true;
        }
        public void Show_MainControlBoard()
        {
            // ShowUpTarget, Do_Show and Do_Hide all go to the same component on m_Move; this class
            // keeps no show state of its own.
            m_Move.GetComponent<ShowHideControl_Panel_MainControl>().ShowUpTarget();
        }
        public void Open_MainControlBoard()
        {
            m_Move.GetComponent<ShowHideControl_Panel_MainControl>().Do_Show();
        }
        public void Close_MainControlBoard()
        {
            m_Move.GetComponent<ShowHideControl_Panel_MainControl>().Do_Hide();
        }


        //---------------------------------------------------------------------------------------------
        //      Global
        //---------------------------------------------------------------------------------------------
        public void Set_Lock_GlobalRegion( Boolean bActive_ )
        {
            // Locking shows the lock icon and disables the BoxCollider, so NGUI no longer delivers
            // clicks to the button; unlocking reverses both.
            m_Global_Region_Lock.SetActive( bActive_ );
            if( true == bActive_ )
            {
                m_Global_Region_Btn.GetComponent<UIWidget>().color              = GameCommonStruct.s_teUI_Backup_Color;
            }
            else
            {
                m_Global_Region_Btn.GetComponent<UIWidget>().color              = GameCommonStruct.s_teUI_Backup_Color;
            }

            m_Global_Region_Btn.GetComponent<BoxCollider>().enabled             = !bActive_;
        }
        public void Set_New_GlobalRegion( Boolean bActive_ )
        {
            m_Global_Region_New.SetActive( bActive_ );
        }
        /// <summary>
        /// The string is passed by ref but only read; the label takes the given text as is.
        /// </summary>
        public void Set_Text_GlobalRegion(ref String sTextStr_)
        {
            UILabel oLabel = m_Global_Region_Summary_label.GetComponent<UILabel>();
            oLabel.text = sTextStr_;
        }
        public void Set_Lock_GlobalChart( Boolean bActive_ )
        {
            // Follows the same pattern as Set_Lock_GlobalRegion, as do the cultivation, research
            // and inventory setters below: lock icon on and collider off while bActive_ is true.
            m_Global_Chart_Lock.SetActive( bActive_ );
            if( true == bActive_ )
            {
                m_Global_Chart_Btn.GetComponent<UIWidget>().color               = GameCommonStruct.s_teUI_Backup_Color;
            }
            else
            {
                m_Global_Chart_Btn.GetComponent<UIWidget>().color               = GameCommonStruct.s_teUI_Backup_Color;
            }

            m_Global_Chart_Btn.GetComponent<BoxCollider>().enabled              = !bActive_;
        }
        public void Set_Lock_GlobalCultivation( Boolean bActive_ )
        {
            m_Global_Cultivation_Lock.SetActive( bActive_ );
            if( true == bActive_ )
            {
                m_Global_Cultivation_Btn.GetComponent<UIWidget>().color         = GameCommonStruct.s_teUI_Backup_Color;
            }
            else
            {
                m_Global_Cultivation_Btn.GetComponent<UIWidget>().color         = GameCommonStruct.s_teUI_Backup_Color;
            }

            m_Global_Cultivation_Btn.GetComponent<BoxCollider>().enabled        = !bActive_;
        }
        public void Set_New_GlobalCultivation( Boolean bActive_ )
        {
            m_Global_Cultivation_New.SetActive( bActive_ );
        }
        public void Set_Lock_GlobalResearch( Boolean bActive_ )
        {
            m_Global_Research_Lock.SetActive( bActive_ );
            if( true == bActive_ )
            {
                m_Global_Research_Btn.GetComponent<UIWidget>().color            = GameCommonStruct.s_teUI_Backup_Color;
            }
            else
            {
                m_Global_Research_Btn.GetComponent<UIWidget>().color            = GameCommonStruct.s_teUI_Backup_Color;
            }

            m_Global_Research_Btn.GetComponent<BoxCollider>().enabled           = !bActive_;
        }
        public void Set_New_GlobalResearch( Boolean bActive_ )
        {
            m_Global_Research_New.SetActive( bActive_ );
        }
        public void Set_Lock_GlobalInventory( Boolean bActive_ )
        {
            m_Global_Inventory_Lock.SetActive( bActive_ );
            if( true == bActive_ )
            {
                m_Global_Inventory_Btn.GetComponent<UIWidget>().color           = GameCommonStruct.s_teUI_Backup_Color;
            }
            else
            {
                m_Global_Inventory_Btn.GetComponent<UIWidget>().color           = GameCommonStruct.s_teUI_Backup_Color;
            }

            m_Global_Inventory_Btn.GetComponent<BoxCollider>().enabled          = !bActive_;
        }
        public void Set_New_GlobalInventory( Boolean bActive_ )
        {
            m_Global_Inventory_New.SetActive( bActive_ );
        }

        public void Clicked_Global_Region( GameObject GO_ )
        {
            // Every global button opens its window through GameOnOffManager with the same trailing
            // arguments 0, true, true; only the window type differs.
            m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Window( eUIWindowType.Global_Status, 0, true, true );
        }
        public void Clicked_Global_Farm( GameObject GO_ )
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Window( eUIWindowType.Global_Farm, 0, true, true );
        }
        public void Clicked_Global_Lab( GameObject GO_ )
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Window( eUIWindowType.Global_Lab, 0, true, true );
        }
        public void Clicked_Global_Inventory( GameObject GO_ )
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Window( eUIWindowType.Global_Inventory, 0, true, true );
        }


        //---------------------------------------------------------------------------------------------
        //      Local
        //---------------------------------------------------------------------------------------------
        public void Clicked_Local_Exit( GameObject GO_ )
        {
            GameLogicData_LoadSave oLogicData    = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

            // A focus of 0 means no region is selected, so Refresh_UI then shows the global panel
            // instead of the local one.
            oLogicData.m_S_CurrentFocus_Region         = 0;

            // The world map selection is cleared before Refresh_UI, so the panel and the map agree
            // on the empty focus.
            m_GAMELOGIC.GetComponent<GameOnOffManager>().NoSelect_Region_WorldMap();
            Refresh_UI();
        }
        public void Clicked_Local_Region( GameObject GO_ )
        {
            GameLogicData_LoadSave oLogicData    = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            // The local status window opens only with a focused region, while the tutorial trigger
            // below fires either way as long as the tutorial is running.
            if( 0 < oLogicData.m_S_CurrentFocus_Region )
            {
                m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Window( eUIWindowType.Local_Status, 0, true, true );
            }
            if( true == oLogicData.IsTutorialStatus() )
            {
                m_GAMELOGIC.GetComponent<InGame_Tutorial>().OnTutorial_Trigger( eTutorial_Trigger.Do_Click_Local_Panel, 0 );
            }
        }
        public void Clicked_Statistics_SmokingRate( GameObject GO_ )
        {
            // Reset first restores every type button colour and the SelectMode caption, then this
            // mode's caption and highlight are applied over it. Clicking the active mode again
            // redoes the highlight, but Change_VisualStatisticsMode returns early and the map
            // colours are not rebuilt.
            Reset_VisualStatistics();

            sString                             = UI_Common_String.SmokingRate;
            m_Global_VisualStatistics_Label.GetComponent<UILabel>().text    = sString;
            m_Global_VisualStatistics_Type_SR.GetComponent<UIWidget>().color        = GameCommonStruct.s_teUI_Backup_Color_2;
            Change_VisualStatisticsMode( eGameVisualStatisticsMode.SR );
        }
        public void Clicked_Statistics_MarketShare( GameObject GO_ )
        {
            Reset_VisualStatistics();

            sString                             = UI_Common_String.MarketShare;
            m_Global_VisualStatistics_Label.GetComponent<UILabel>().text    = sString;
            m_Global_VisualStatistics_Type_MS.GetComponent<UIWidget>().color        = GameCommonStruct.s_teUI_Backup_Color_2;
            Change_VisualStatisticsMode( eGameVisualStatisticsMode.MS );
        }
        public void Clicked_Statistics_PriceRate( GameObject GO_ )
        {
            Reset_VisualStatistics();

            sString                             = UI_Common_String.PriceRate;
            m_Global_VisualStatistics_Label.GetComponent<UILabel>().text    = sString;
            m_Global_VisualStatistics_Type_PR.GetComponent<UIWidget>().color        = GameCommonStruct.s_teUI_Backup_Color_2;
            Change_VisualStatisticsMode( eGameVisualStatisticsMode.PR );
        }
        public void Clicked_Statistics_EarningRate( GameObject GO_ )
        {
            Reset_VisualStatistics();

            sString                             = UI_Common_String.EarningRate;
            m_Global_VisualStatistics_Label.GetComponent<UILabel>().text    = sString;
            m_Global_VisualStatistics_Type_ER.GetComponent<UIWidget>().color        = GameCommonStruct.s_teUI_Backup_Color_2;
            Change_VisualStatisticsMode( eGameVisualStatisticsMode.ER );
        }
        private void Change_VisualStatisticsMode( eGameVisualStatisticsMode eMode_ )
        {
            // Components are fetched on first use and kept; the save data reference is normally
            // already set by Awake.
            if( null == myLogicData )       myLogicData          = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            if( null == myHud )             myHud                = m_WorldHud.GetComponent<HudSetup>();
            if( null == myWorld )         myWorld              = m_GameWorld.GetComponent<WorldSetup>();

            
	        // myVisualStatisticsMode starts at None and repeating the current mode does nothing,
	        // so the Change(None) from Start, or from a second close, leaves the world HUD
	        // untouched.
	        if( myVisualStatisticsMode == eMode_ )
            {
                return;
            }
            
            myVisualStatisticsMode              = eMode_;
            switch( myVisualStatisticsMode )
            {
                // None hides the overlay panel and the world HUD but leaves the HUD colour table
                // as it was last filled.
                case eGameVisualStatisticsMode.None:
                    m_Global_VisualStatistics.SetActive( false );
                    myWorld.SetVisibleHud( false );
                    break;
                // Smoking rate: a first pass finds the largest population weight among used
                // regions, and a second pass scales each used region against it.
                case eGameVisualStatisticsMode.SR:
                    {
                        Single fMaxValue                        = 0.0f;
                        // Every loop here covers a fixed 256 entries, so m_lstRegions and the HUD
                        // colour table must each hold at least 256 items.
                        for( Int32 i = 0; i < 256; ++i )
                        {
                            if( myLogicData.m_lstRegions[i].IsUseRegion() == true )
                            {
                                if( myLogicData.m_lstRegions[i].m_Population_Weight > fMaxValue )
                                {
                                    fMaxValue       = (Single)myLogicData.m_lstRegions[i].m_Population_Weight;
                                }
                            }
                        }

                        Single fRate                            = 0.0f;
                        for( Int32 i = 0; i < 256; ++i )
                        {
                            if( myLogicData.m_lstRegions[i].IsUseRegion() == true )
                            {
                                // Worked example: a max weight of 80 and a region at 20 give rate
                                // 0.25 and colour (1, 0.75, 0.75, 1). The largest region gets pure
                                // red, and smaller values fade toward white.
                                fRate                           = (Single)( myLogicData.m_lstRegions[i].m_Population_Weight / fMaxValue );
                                myHud.m_FullAreaColor_For_Statistics[i].a       = 1.0f;
                                myHud.m_FullAreaColor_For_Statistics[i].r   = 1.0f;
                                myHud.m_FullAreaColor_For_Statistics[i].g   = (1.0f - fRate);
                                myHud.m_FullAreaColor_For_Statistics[i].b   = (1.0f - fRate);
                            }
                            else
                            {
                                // Unused regions get the transparent colour, so they draw nothing.
                                myHud.m_FullAreaColor_For_Statistics[i]         = teColorTemp0;
                            }
                        }

                        // Input axes are reset before and after the HUD is recoloured and shown,
                        // as in every mode below, so any input held at this point reads as
                        // released for the rest of the frame.
                        Input.ResetInputAxes();
                        myHud.TestFullAreaColor();

                        myWorld.SetVisibleHud( true );
                        Input.ResetInputAxes();
                    }
                    break;
                // Market share: only regions that are both used and local-start count, both for
                // the maximum and for the colouring, and the scale runs from white to pure blue.
                case eGameVisualStatisticsMode.MS:
                    {
                        Single fMaxValue                        = 0.0f;
                        for( Int32 i = 0; i < 256; ++i )
                        {
                            if( myLogicData.m_lstRegions[i].IsUseRegion() == true &&
                                myLogicData.m_lstRegions[i].IsLocalStart() == true )
                            {
                                if( myLogicData.m_lstRegions[i].GetMyCompany_MarketShare() > fMaxValue )
                                {
                                    fMaxValue       = myLogicData.m_lstRegions[i].GetMyCompany_MarketShare();
                                }
                            }
                        }

                        Single fRate                            = 0.0f;
                        for( Int32 i = 0; i < 256; ++i )
                        {
                            if( myLogicData.m_lstRegions[i].IsUseRegion() == true &&
                                myLogicData.m_lstRegions[i].IsLocalStart() == true )
                            {
                                // Example: shares 40 and 10 with a max of 40 give rates 1 and
                                // 0.25, which yield colours (0, 0, 1) and (0.75, 0.75, 1).
                                fRate                           = (Single)( myLogicData.m_lstRegions[i].GetMyCompany_MarketShare() / fMaxValue );
                                myHud.m_FullAreaColor_For_Statistics[i].a       = 1.0f;
                                myHud.m_FullAreaColor_For_Statistics[i].r   = (1.0f - fRate);
                                myHud.m_FullAreaColor_For_Statistics[i].g   = (1.0f - fRate);
                                myHud.m_FullAreaColor_For_Statistics[i].b   = 1.0f;
                            }
                            else
                            {
                                // Regions without a branch are dimmed with the dark translucent
                                // colour instead of being hidden.
                                myHud.m_FullAreaColor_For_Statistics[i]         = teColorTemp1;
                            }
                        }

                        Input.ResetInputAxes();
                        myHud.TestFullAreaColor();

                        myWorld.SetVisibleHud( true );
                        Input.ResetInputAxes();
                    }
                    break;
                // Price rate: used regions are scaled by m_fPriceIndex from white to yellow, since
                // only blue drops with the rate; unused regions are transparent.
                case eGameVisualStatisticsMode.PR:
                    {
                        Single fMaxValue                        = 0.0f;
                        for( Int32 i = 0; i < 256; ++i )
                        {
                            if( myLogicData.m_lstRegions[i].IsUseRegion() == true )
                            {
                                if( myLogicData.m_lstRegions[i].m_fPriceIndex > fMaxValue )
                                {
                                    fMaxValue       = myLogicData.m_lstRegions[i].m_fPriceIndex;
                                }
                            }
                        }

                        Single fRate                            = 0.0f;
                        for( Int32 i = 0; i < 256; ++i )
                        {
                            if( myLogicData.m_lstRegions[i].IsUseRegion() == true )
                            {
                                // Example: a price index of 1.2 with a max of 1.5 gives rate 0.8
                                // and colour (1, 1, 0.2).
                                fRate                           = (Single)( myLogicData.m_lstRegions[i].m_fPriceIndex / fMaxValue );
                                myHud.m_FullAreaColor_For_Statistics[i].a       = 1.0f;
                                myHud.m_FullAreaColor_For_Statistics[i].r   = 1.0f;
                                myHud.m_FullAreaColor_For_Statistics[i].g   = 1.0f;
                                myHud.m_FullAreaColor_For_Statistics[i].b   = (1.0f - fRate);
                            }
                            else
                            {
                                myHud.m_FullAreaColor_For_Statistics[i]         = teColorTemp0;
                            }
                        }

                        Input.ResetInputAxes();
                        myHud.TestFullAreaColor();

                        myWorld.SetVisibleHud( true );
                        Input.ResetInputAxes();
                    }
                    break;
                // Earning rate works on Int64 profit with an integer maximum. As in MS, only used,
                // local-start regions count, and the scale runs from white to green.
                case eGameVisualStatisticsMode.ER:
                    {
                        // The maximum starts at 0, so only a positive profit can raise it.
                        Int64 iMaxValue                         = 0;
                        for( Int32 i = 0; i < 256; ++i )
                        {
                            if( myLogicData.m_lstRegions[i].IsUseRegion() == true &&
                                myLogicData.m_lstRegions[i].IsLocalStart() == true )
                            {
                                if( myLogicData.m_lstRegions[i].m_iCaptured_EarnProfit > iMaxValue )
                                {
                                    iMaxValue       = myLogicData.m_lstRegions[i].m_iCaptured_EarnProfit;
                                }
                            }
                        }

                        Single fRate                            = 0.0f;
                        for( Int32 i = 0; i < 256; ++i )
                        {
                            if( myLogicData.m_lstRegions[i].IsUseRegion() == true &&
                                myLogicData.m_lstRegions[i].IsLocalStart() == true )
                            {
                                // Both operands are widened to Double before dividing, so the
                                // fraction is kept rather than truncated: a profit of 300 against
                                // a max of 1200 gives 0.25 and colour (0.75, 1, 0.75).
                                fRate                           = (Single)( (Double)myLogicData.m_lstRegions[i].m_iCaptured_EarnProfit / (Double)iMaxValue );
                                myHud.m_FullAreaColor_For_Statistics[i].a       = 1.0f;
                                myHud.m_FullAreaColor_For_Statistics[i].r   = (1.0f - fRate);
                                myHud.m_FullAreaColor_For_Statistics[i].g   = 1.0f;
                                myHud.m_FullAreaColor_For_Statistics[i].b   = (1.0f - fRate);
                            }
                            else
                            {
                                myHud.m_FullAreaColor_For_Statistics[i]         = teColorTemp1;
                            }
                        }

                        Input.ResetInputAxes();
                        myHud.TestFullAreaColor();

                        myWorld.SetVisibleHud( true );
                        Input.ResetInputAxes();
                    }
                    break;
            }
            
        }
        public void Clicked_Statistics_Close( GameObject GO_ )
        {
            // The close button shares the toggle; since the panel is open whenever it is pressed,
            // this path resets the buttons and switches the mode to None.
            ToggleVisible_GlobalVisualStatistics();
        }
        /// <summary>
        /// Restores the type button colours and the caption without changing the mode. SR and MS
        /// always get the normal colour, while PR and ER follow their lock icons: dimmed with
        /// colliders off when locked, normal with colliders on otherwise.
        /// </summary>
        private void Reset_VisualStatistics()
        {
            m_Global_VisualStatistics_Type_SR.GetComponent<UIWidget>().color            = GameCommonStruct.s_teUI_Backup_Color;
            m_Global_VisualStatistics_Type_MS.GetComponent<UIWidget>().color            = GameCommonStruct.s_teUI_Backup_Color;
            if( true == m_Global_VisualStatistics_Type_PR_Lock.active )
            {
                m_Global_VisualStatistics_Type_PR.GetComponent<UIWidget>().color    = GameCommonStruct.s_teUI_Backup_Color_3;
                m_Global_VisualStatistics_Type_PR.GetComponent<BoxCollider>().enabled           = false;
            }
            else
            {
                m_Global_VisualStatistics_Type_PR.GetComponent<UIWidget>().color    = GameCommonStruct.s_teUI_Backup_Color;
                m_Global_VisualStatistics_Type_PR.GetComponent<BoxCollider>().enabled           = true;
            }
            if( true == m_Global_VisualStatistics_Type_ER_Lock.active )
            {
                m_Global_VisualStatistics_Type_ER.GetComponent<UIWidget>().color    = GameCommonStruct.s_teUI_Backup_Color_3;
                m_Global_VisualStatistics_Type_ER.GetComponent<BoxCollider>().enabled           = false;
            }
            else
            {
                m_Global_VisualStatistics_Type_ER.GetComponent<UIWidget>().color    = GameCommonStruct.s_teUI_Backup_Color;
                m_Global_VisualStatistics_Type_ER.GetComponent<BoxCollider>().enabled           = true;
            }

            sString                             = UI_Common_String.SelectMode;
            m_Global_VisualStatistics_Label.GetComponent<UILabel>().text    = sString;
        }


        public void ToggleVisible_GlobalVisualStatistics()
        {
            // Opening only activates the panel and leaves the map untinted until a type is picked.
            // Closing also resets the buttons and drops the mode to None, which hides the world
            // HUD.
            if( false == m_Global_VisualStatistics.active )
            {
                m_Global_VisualStatistics.SetActive( true );
            }
            else
            {
                m_Global_VisualStatistics.SetActive( false );
                Reset_VisualStatistics();
                Change_VisualStatisticsMode( eGameVisualStatisticsMode.None );
            }
        }
        public void SetVisible_GlobalVisualStatistics( Boolean bVisible_ )
        {
            // Hiding follows the same reset-and-None path as a close from the toggle, while
            // showing only activates the panel.
            m_Global_VisualStatistics.SetActive( bVisible_ );

            if( false == bVisible_ )
            {
                Reset_VisualStatistics();
                Change_VisualStatisticsMode( eGameVisualStatisticsMode.None );
            }
        }
        /// <summary>
        /// Called by Check_Lock by rank. True shows the PR and ER buttons, hides their locks and
        /// makes them clickable; false hides the buttons, shows the locks and dims the buttons with
        /// the third backup colour.
        /// </summary>
        public void SetVisible_GlobalVisualStatistics_AdvancedMode( Boolean bVisible_ )
        {
            m_Global_VisualStatistics_Type_PR.SetActive( bVisible_ );
            m_Global_VisualStatistics_Type_ER.SetActive( bVisible_ );

            // The lock icons are set opposite to the buttons, and Reset_VisualStatistics later
            // reads them to keep PR and ER dimmed.
            m_Global_VisualStatistics_Type_PR_Lock.SetActive( !bVisible_ );
            m_Global_VisualStatistics_Type_ER_Lock.SetActive( !bVisible_ );
            if( true == bVisible_ )
            {
                m_Global_VisualStatistics_Type_PR.GetComponent<UIWidget>().color    = GameCommonStruct.s_teUI_Backup_Color;
                m_Global_VisualStatistics_Type_ER.GetComponent<UIWidget>().color    = GameCommonStruct.s_teUI_Backup_Color;
            }
            else
            {
                m_Global_VisualStatistics_Type_PR.GetComponent<UIWidget>().color    = GameCommonStruct.s_teUI_Backup_Color_3;
                m_Global_VisualStatistics_Type_ER.GetComponent<UIWidget>().color    = GameCommonStruct.s_teUI_Backup_Color_3;
            }
            m_Global_VisualStatistics_Type_PR.GetComponent<BoxCollider>().enabled   = bVisible_;
            m_Global_VisualStatistics_Type_ER.GetComponent<BoxCollider>().enabled   = bVisible_;
        }

        public void SetGlobalChartValue( Int32 iIndex_, Single fValue_ )
        {
            // fValue_ is a percentage turned into a 0-to-1 bar size, so 37.5 gives 0.375; any
            // index outside 0 to 9 is ignored.
            switch( iIndex_ )
            {
                case 0: m_Global_Chart0.GetComponent<UIScrollBar>().barSize      = (fValue_ / 100.0f);  break;
                case 1: m_Global_Chart1.GetComponent<UIScrollBar>().barSize      = (fValue_ / 100.0f);  break;
                case 2: m_Global_Chart2.GetComponent<UIScrollBar>().barSize      = (fValue_ / 100.0f);  break;
                case 3: m_Global_Chart3.GetComponent<UIScrollBar>().barSize      = (fValue_ / 100.0f);  break;
                case 4: m_Global_Chart4.GetComponent<UIScrollBar>().barSize      = (fValue_ / 100.0f);  break;
                case 5: m_Global_Chart5.GetComponent<UIScrollBar>().barSize      = (fValue_ / 100.0f);  break;
                case 6: m_Global_Chart6.GetComponent<UIScrollBar>().barSize      = (fValue_ / 100.0f);  break;
                case 7: m_Global_Chart7.GetComponent<UIScrollBar>().barSize      = (fValue_ / 100.0f);  break;
                case 8: m_Global_Chart8.GetComponent<UIScrollBar>().barSize      = (fValue_ / 100.0f);  break;
                case 9: m_Global_Chart9.GetComponent<UIScrollBar>().barSize      = (fValue_ / 100.0f);  break;

                default: return;
            }
        }

        public void Refresh_GlobalChartValue()
        {
            GameLogicData_LoadSave oLogicData        = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            // Copies the first ten entries of the latest global market share array into the
            // matching chart bars, from index 9 down to 0.
            for( Int32 i = 9; i >= 0; --i )
            {
                SetGlobalChartValue( i, oLogicData.m_vS_Latest_GlobalStatistics_MarketShare[i] );
            }
        }


        //---------------------------------------------------------------------------------------------
        //      Local
        //---------------------------------------------------------------------------------------------
        public void Set_Lock_LocalRegion( Boolean bActive_ )
        {
            // Unlike the global lock setters, the local ones change colour with the lock: the
            // third backup colour when locked and the normal one when unlocked.
            m_Local_Region_Lock.SetActive( bActive_ );
            if( true == bActive_ )
            {
                m_Local_Region.GetComponent<UIWidget>().color                   = GameCommonStruct.s_teUI_Backup_Color_3;
            }
            else
            {
                m_Local_Region.GetComponent<UIWidget>().color                   = GameCommonStruct.s_teUI_Backup_Color;
            }
            m_Local_Region.GetComponent<BoxCollider>().enabled                  = !bActive_;
        }
        /// <summary>
        /// Only reads the ref string, as Set_Text_GlobalRegion does.
        /// </summary>
        public void Set_Text_LocalRegion(ref String sTextStr_)
        {
            UILabel oLabel = m_Local_Region_Summary_label.GetComponent<UILabel>();
            oLabel.text = sTextStr_;
        }

        public void Set_Lock_LocalFactory( Boolean bActive_ )
        {
            m_Local_Factory_Lock.SetActive( bActive_ );
            if( true == bActive_ )
            {
                m_Local_Factory_Btn.GetComponent<UIWidget>().color              = GameCommonStruct.s_teUI_Backup_Color_3;
            }
            else
            {
                m_Local_Factory_Btn.GetComponent<UIWidget>().color              = GameCommonStruct.s_teUI_Backup_Color;
            }

            m_Local_Factory_Btn.GetComponent<BoxCollider>().enabled             = !bActive_;
        }
        public void Set_New_LocalFactory( Boolean bActive_ )
        {
            m_Local_Factory_New.SetActive( bActive_ );
        }
        public void Set_Lock_LocalMarketing( Boolean bActive_ )
        {
            m_Local_Marketing_Lock.SetActive( bActive_ );
            if( true == bActive_ )
            {
                m_Local_Marketing_Btn.GetComponent<UIWidget>().color            = GameCommonStruct.s_teUI_Backup_Color_3;
            }
            else
            {
                m_Local_Marketing_Btn.GetComponent<UIWidget>().color            = GameCommonStruct.s_teUI_Backup_Color;
            }

            m_Local_Marketing_Btn.GetComponent<BoxCollider>().enabled           = !bActive_;
        }
        public void Set_New_LocalMarketing( Boolean bActive_ )
        {
            m_Local_Marketing_New.SetActive( bActive_ );
        }
        /// <summary>
        /// Hands the flag string array and the index straight to the region sprite control; nothing
        /// here reads the array.
        /// </summary>
        public void SetLocalRegionFlag(ref String[] sFlag_, Int32 iIndex_)
        {
            m_Local_Region.GetComponent<GameRegionSprite_Control>().SetFlag(iIndex_, ref sFlag_);
        }


        //---------------------------------------------------------------------------------------------
        public void Check_Lock()
        {
            // During the tutorial, every global button is locked and the local region is unlocked,
            // and the advanced statistics buttons keep whatever state they had.
            GameLogicData_LoadSave oLogicData    = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            if( true == oLogicData.IsTutorialStatus() )
            {
                Set_Lock_GlobalRegion( true );
                Set_Lock_GlobalChart( true );
                Set_Lock_GlobalCultivation( true );
                Set_Lock_GlobalResearch( true );
                Set_Lock_GlobalInventory( true );

                Set_Lock_LocalRegion( false );
            }
            else
            {
                // Outside the tutorial, a rank below 1 locks all five global buttons and the local
                // region, and rank 5 or above unlocks PR and ER statistics. Example: rank 3
                // unlocks every button but keeps PR and ER locked.
                if( 1 > oLogicData.m_S_Rank)
                {
                    Set_Lock_GlobalRegion( true );
                }
                else
                {
                    Set_Lock_GlobalRegion( false );
                }

                if( 1 > oLogicData.m_S_Rank)
                {
                    Set_Lock_GlobalChart( true );
                }
                else
                {
                    Set_Lock_GlobalChart( false );
                }

                if( 1 > oLogicData.m_S_Rank)
                {
                    Set_Lock_GlobalCultivation( true );
                }
                else
                {
                    Set_Lock_GlobalCultivation( false );
                }

                if( 1 > oLogicData.m_S_Rank)
                {
                    Set_Lock_GlobalResearch( true );
                }
                else
                {
                    Set_Lock_GlobalResearch( false );
                }

                if( 1 > oLogicData.m_S_Rank)
                {
                    Set_Lock_GlobalInventory( true );
                }
                else
                {
                    Set_Lock_GlobalInventory( false );
                }

                if( 5 > oLogicData.m_S_Rank)
                {
                    SetVisible_GlobalVisualStatistics_AdvancedMode( false );
                }
                else
                {
                    SetVisible_GlobalVisualStatistics_AdvancedMode( true );
                }


                if( 1 > oLogicData.m_S_Rank)
                {
                    Set_Lock_LocalRegion( true );
                }
                else
                {
                    Set_Lock_LocalRegion( false );
                }
            }
        }
        private void Check_New()
        {
            // Each global window updates its own new marker; this method only triggers them.
            m_Window_Global_Farm.GetComponent<Window_Global_Farm>().Check_New();
            m_Window_Global_Lab.GetComponent<Window_Global_Laboratory>().Check_New();
            m_Window_Global_Inventory.GetComponent<Window_Global_Inventory>().Check_New();
            m_Window_Global_Status.GetComponent<Window_Global_Status>().Check_New();

            GameLogicData_LoadSave oLogicData    = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            // The local status window is checked only while a region is focused, which matches
            // when it can be opened.
            if( 0 < oLogicData.m_S_CurrentFocus_Region )
            {
                m_Window_Local_Status.GetComponent<Window_Local_Status>().Check_New();
            }
        }

        
        //---------------------------------------------------------------------------------------------
        public void Refresh_UI()
        {
            // Locks and new markers are refreshed before any text, so the rest of this method
            // works on buttons already in their final state.
            Check_Lock();
            Check_New();

            // Clears the shared builder. It is cleared again before the global section, so local
            // text never leaks into the global summary.
            sb.Length   = 0;
            
            GameLogicData_LoadSave oLogicData    = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

            if( 0 < oLogicData.m_S_CurrentFocus_Region )
            {
                // Entering the local view resets the statistics type buttons and caption, but the
                // current overlay mode is not changed here.
                Reset_VisualStatistics();

                m_Local.SetActive( true );
                m_Global.SetActive( false );

                //
                // Update Label
                //
                Int32 iLocalStart                       = RegionDataSingleton.GetFlagInfo_From_RegionID( ref RegionDataSingleton.m_oStringKey, oLogicData.m_S_CurrentFocus_Region);
                // GetFlagInfo_From_RegionID fills RegionDataSingleton.m_oStringKey by ref for the
                // focused region and returns a flag value. That key array and value set the region
                // sprite, and key 0 becomes the localisation key below.
                m_Local_Region.GetComponent<GameRegionSprite_Control>().SetFlag( iLocalStart, ref RegionDataSingleton.m_oStringKey );
                // A flag value above 1 selects the key with a "_B" suffix, so a key K becomes
                // "K_B"; otherwise the key is used as is.
                if( 1 < iLocalStart )
                {
                    sString                             = String.Format( "{0}_B", RegionDataSingleton.m_oStringKey[ 0 ] );
                    m_Local_Region_Summary_label.GetComponent<Custom_UILocalize>().key  = sString;
                    // The key is set on the localiser first, then GetLocalizeString overwrites
                    // sString by ref with the localised text, which is appended as the first line.
                    m_Local_Region_Summary_label.GetComponent<Custom_UILocalize>().GetLocalizeString( ref sString );
                    sb.Append( sString );
                    sb.Append( "\n" );
                }
                else
                {
                    sString                             = String.Format( "{0}", RegionDataSingleton.m_oStringKey[ 0 ] );
                    m_Local_Region_Summary_label.GetComponent<Custom_UILocalize>().key  = sString;
                    m_Local_Region_Summary_label.GetComponent<Custom_UILocalize>().GetLocalizeString( ref sString );
                    sb.Append( sString );
                    sb.Append( "\n" );
                }

                // The region list is indexed directly by the focus id, which is known to be above
                // 0 on this path.
                GameLogicData_LoadSave_Part___Region oGameDataLocal = oLogicData.m_lstRegions[oLogicData.m_S_CurrentFocus_Region];
                // A local-start region gets a three-line status block with the existing-branch
                // icon; any other region gets the advance-branch prompt and icon instead.
                if( true == oGameDataLocal.IsLocalStart() )
                {
                    sString = UI_Common_String.Local_MarketShare;
                    sb.Append( sString );
                    // The f8 format gives eight decimals and the next line's f4 gives four, so 0.5
                    // shows as " 0.50000000 %" here and " 0.5000 %" there.
                    sString = String.Format( " {0:f8} %", oGameDataLocal.m_Population_Weight );
                    sb.Append( sString );
                    sb.Append( "\n" );

                    sString = UI_Common_String.Local_Profit;
                    sb.Append( sString );
                    sString = String.Format( " {0:f4} %", oGameDataLocal.GetMyCompany_MarketShare() );
                    sb.Append( sString );
                    sb.Append( "\n" );

                    Int32 m_Total_Payment_ForArticle_Day            = oGameDataLocal.Get_Total_Payment_Day();
                    Int64 iMyCompanySales                           = oGameDataLocal.GetMyCompany_Sales();          //리전에서 나의 판매량

                    long lProfit                                    = oGameDataLocal.Get_Profit_Per_Day();
                    sString = UI_Common_String.Local_EarnProfit;
                    sb.Append( sString );
                    // The bracketed hex codes are NGUI colour tags closed by [-]: a profit above 0
                    // is green, and 0 or less is red. The n0 format adds group separators with no
                    // decimals, so 12345 shows as 12,345 in a culture using commas.
                    if( 0 < lProfit )
                    {
                        sb.Append( String.Format( " [00ff00]{0:n0} $[-]", lProfit ) );
                    }
                    else
                    {
                        sb.Append( String.Format( " [ff0000]{0:n0} $[-]", lProfit ) );
                    }

                    m_Local_Region_Summary_label.GetComponent<UILabel>().text = sb.ToString();

                    m_Local_AdvanceBranch_Icon.SetActive( false );
                    m_Local_ExistBranch_Icon.SetActive( true );
                }
                else
                {
                    //  지점 진출하기
                    sString                             = UI_Common_String.Local_AdvanceBranch;
                    // The prompt is wrapped in a black NGUI colour tag and placed after the region
                    // name line.
                    sb.Append( String.Format( " [000000]{0}[-]", sString ) );
                    m_Local_Region_Summary_label.GetComponent<UILabel>().text = sb.ToString();

                    m_Local_AdvanceBranch_Icon.SetActive( true );
                    m_Local_ExistBranch_Icon.SetActive( false );
                }
            }
            else
            {
                // With no focus, the local panel is hidden and the global one shown; the global
                // summary below is rebuilt in both cases.
                m_Local.SetActive( false );
                m_Global.SetActive( true );
            }


            //---------------------------------------------------------------------------------------------
            //
            //  Global Chart Binding...
            //
            //---------------------------------------------------------------------------------------------
            sb.Length                   = 0;
            // Every global figure comes from the first entry of m_Const_Calculate_Total: the
            // smoker count with group separators, then two percentages with two decimals.
            GameConstData_Calculate_Total    oCalculate  = GameConstData.m_oConst_Data.m_Const_Calculate_Total[0];
            
            sString     = UI_Common_String.Global_SmokingRate_Title;
            sb.Append( sString );
            sb.Append( String.Format( "{0:n0}", oCalculate.m_iTotalSmokerCount ) );
            sb.Append( "\n" );

            sString     = UI_Common_String.Global_AverageMarketShare_Title;
            sb.Append( sString );
            sb.Append( String.Format( "{0:f2} %", GameConstData.m_oConst_Data.m_Const_Calculate_Total[0].m_MySaleRateInAllRegions ) );
            sb.Append( "\n" );

            sString     = UI_Common_String.Global_Company_Sales;
            sb.Append( sString );
            sb.Append( String.Format( "{0:f2} %", oCalculate.m_fPriceChangeRate ) );

            m_Global_Region_Summary_label.GetComponent<UILabel>().text = sb.ToString();


            // The chart bars are refreshed last, on every Refresh_UI call.
            Refresh_GlobalChartValue();
        }

        /// <summary>
        /// Recomputes farm facility values on the first total-calculation entry, passing the cached
        /// save data by ref. The tobacco-leaf warning is then shown only if that entry reports a
        /// shortage.
        /// </summary>
        public void Check_Farm_Production_Insufficient_TobaccoLeaf()
        {
            //  Calculate Status
            GameConstData.m_oConst_Data.m_Const_Calculate_Total[0].Calculate_Facility_Value_Farm( ref myLogicData );
            if( true == GameConstData.m_oConst_Data.m_Const_Calculate_Total[0].IsInsufficient_TobaccoLeaf() )
            {
                m_Global_Cultivation_Insufficient_Warning.SetActive( true );
            }
            else
            {
                m_Global_Cultivation_Insufficient_Warning.SetActive( false );
            }
        }


        //---------------------------------------------------------------------------------------------
        //
        //  Game Event Handler
        //
        //---------------------------------------------------------------------------------------------
        public void OnGameInit()
        {
        }
        public void OnGameLoaded()
        {
            // After a load, the whole panel is rebuilt, then the Zoltar label is capped by the
            // loaded day count.
            Refresh_UI();
            Refresh_AD_ZoltarDay();
        }
        

        //---------------------------------------------------------------------------------------------
        void Awake()
        {
            // The save data is cached here because Update and the ad handlers use myLogicData
            // without fetching it.
            if( null == myLogicData )       myLogicData          = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
        }
        void Start()
        {
            // Hiding the statistics panel resets its buttons; since the mode is already None, the
            // world HUD is not touched.
            SetVisible_GlobalVisualStatistics( false );
            m_Global_Cultivation_Insufficient_Warning.SetActive( false );

            // Ads are initialised after the panel is set up, and the ad button stays hidden until
            // the timed check in Update finds an ad ready.
            Init_AD();
        }

        //---------------------------------------------------------------------------------------------
        void Update()
        {
            // The ad check runs every frame but acts only once its timer has passed 60 seconds.
            Update_Check_POSSIBLE_AD();
        }
        //---------------------------------------------------------------------------------------------
        void LateUpdate()
        {
            if( true == bClickedUIArea )
            {
                // With no touches, as with mouse-only input, touchCount is 0 and the flag clears
                // at the end of the same frame in which it was set.
                if( 0 == Input.touchCount )
                {
                    bClickedUIArea  = false;
                }
            }
        }



//++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++
//  AD
//++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++++
        private void Init_AD()
        {
            // Precaching is allowed first, then Unity Ads is initialised with the game id and test
            // mode off.
            UnityEngine.Advertisements.Advertisement.allowPrecache      = true;
            UnityEngine.Advertisements.Advertisement.Initialize( "YOUR_UNITY_ADS_GAME_ID", false );

            m_AD_Diamond_Label.GetComponent<UILabel>().text     = String.Format( "+{0}", 25L );
            m_AD_Zoltar_Label.GetComponent<UILabel>().text      = String.Format( "-{0}", 5 );

            // The button starts hidden, and only Update_Check_POSSIBLE_AD can show it.
            m_AD_Btn.SetActive( false );
        }
        private void Update_Check_POSSIBLE_AD()
        {
            // Checks run only once 60 seconds have built up. The counter restarts only when the
            // button is shown, so while no ad is ready or the rank condition fails, the check
            // repeats every frame.
            fDeltaStack0           += Time.deltaTime;
            if( 60.0f > fDeltaStack0 )
            {
                return;
            }

            // A ready ad shows the button outside the tutorial, or during it once rank is above 3,
            // and a missing ad hides the button. Example: during the tutorial at rank 3 with an ad
            // ready, the button keeps its state and the check repeats next frame.
            if( true == UnityEngine.Advertisements.Advertisement.isReady( null ) )
            {
                if( false == myLogicData.IsTutorialStatus() )
                {
                    m_AD_Btn.SetActive( true );
                    fDeltaStack0    = 0.0f;
                }
                else
                if( myLogicData.m_S_Rank > 3 )
                {
                    m_AD_Btn.SetActive( true );
                    fDeltaStack0    = 0.0f;
                }
            }
            else
            {
                m_AD_Btn.SetActive( false );
            }
        }
        public void Clicked_AD( GameObject GO_ )
        {
            // Guarded by the same readiness check: the button hides, 25 diamonds are granted and
            // the reward sound plays, all before the ad is shown.
            if( true == UnityEngine.Advertisements.Advertisement.isReady( null ) )
            {
                m_AD_Btn.SetActive( false );
                m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Diamond( 25L, eSpecialPayType.None );
                m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect( eGameSoundEffectType.Task_GetReward );

                // The Zoltar day deduction is capped at the current count: 10 days lose 5, 3 days
                // lose 3 and 0 days lose nothing.
                Int32   iResultZoltarAD    = 5;
                Int32   cZoltarCurrent     = myLogicData.Get_Zoltar_Travel_Count_Days();
                if( iResultZoltarAD > cZoltarCurrent )
                {
                    iResultZoltarAD        = cZoltarCurrent;
                }
                myLogicData.AddSub_Zoltar_Travel_Count_Days( ( -iResultZoltarAD ) );
                m_GAMELOGIC.GetComponent<GameOnOffManager>().Refresh_Panel_Status_ZoltarDay();

                // Show is called with no zone id and no options, after every reward has already
                // been applied.
                UnityEngine.Advertisements.Advertisement.Show( null, null );
            }
        }
        public void Refresh_AD_ZoltarDay()
        {
            // Uses the same cap as Clicked_AD, so the label shows the amount a click would
            // actually deduct: with 2 days left it reads "-2".
            Int32   iResultZoltarAD    = 5;
            Int32   cZoltarCurrent     = myLogicData.Get_Zoltar_Travel_Count_Days();
            if( iResultZoltarAD > cZoltarCurrent )
            {
                iResultZoltarAD        = cZoltarCurrent;
            }
            m_AD_Zoltar_Label.GetComponent<UILabel>().text = String.Format( "-{0}", iResultZoltarAD );
        }
    }
}
