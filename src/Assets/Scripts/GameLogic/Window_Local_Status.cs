/*
 * Coordinates a three-tab local status window (information, branch, product) whose per-tab logic
 * lives in sibling components on the same GameObject, and forwards fade, new-mark, lock, init and
 * load events to all three. Choosing a tab or sub-tab switches highlight colors and content
 * objects, and choosing any main tab resets the information tab to its first sub-tab. UI presses
 * and clicks set a flag, which LateUpdate clears once no touches remain, and are passed on to the
 * world UI event handler. On enable, once game data is ready, the header flag and colored region
 * name are rebuilt for the focused region.
 */
using UnityEngine;
using System.Text;

namespace GameLogic
{
	public class Window_Local_Status : MonoBehaviour
	{
		public GameObject 				m_UI_Event_Handler;
		public GameObject				m_GAMELOGIC;
		/// <summary>
		/// Scratch string that holds, in turn, the localization key read from the region name list,
		/// the localized name and the company label, each appended to sb.
		/// </summary>
		private string 					sRegionBranchName;
		public GameObject				m_Panel_Local_Status_New_Icon;
		// all
		private bool					bClickedUIArea;
		public GameObject 				m_Tab_Information_Highlight;
		public GameObject				m_Tab_Branch_Highlight;
		public GameObject				m_Tab_Product_Highlight;
		public GameObject 				m_Content_Information;
		public GameObject				m_Content_Branch;
		public GameObject				m_Content_Product;
		// Information
		public GameObject				m_SubTab_Information__Summary_Highlight;
		public GameObject				m_SubTab_Information__Statistics_Highlight;
		public GameObject				m_SubTab_Information__Ranking_Highlight;
		public GameObject 				m_SubContent_Information_Summary;
		public GameObject				m_SubContent_Information_Statistics;
		public GameObject				m_SubContent_Information_Ranking;
		/// <summary>
		/// Last main tab passed to SetTabIndex, stored even when the value matches no case; starts
		/// at 0.
		/// </summary>
		private int						iTabIndex = 0;
		public GameObject				m_Ranking_BG;
		public GameObject				m_Ranking_Camera;
		public GameObject 				m_Branch_BG;
		public GameObject				m_Branch_Camera;
		public GameObject 				m_Product_BG;
		public GameObject				m_Product_Camera;
		// top
		public GameObject				m_Flags;
		public GameObject				m_RegionBranchName;
		/// <summary>
		/// Reused by SetRegion, which empties it by setting Length to 0 before building each label.
		/// </summary>
		StringBuilder					sb = new StringBuilder( );  

		/// <summary>
		/// Sends the same on/off state to the item camera of each tab component, so all three
		/// change together.
		/// </summary>
		public void SetOnOff_Internal_Camera( bool isOnOff )
		{
			GetComponent< Window_Local_Status_Information >( ).SetOnOff_ItemCamera( isOnOff );
			GetComponent< Window_Local_Status_Branch >( ).SetOnOff_ItemCamera( isOnOff );
			GetComponent< Window_Local_Status_Product >( ).SetOnOff_ItemCamera( isOnOff );
		}

		/// <summary>
		/// Item cameras stay off from fade start until OnFinish_Fade turns them back on; the depth
		/// argument is not read here.
		/// </summary>
		public void OnStart_Fade( int depth )
		{
			SetOnOff_Internal_Camera( false );
		}
		
		public void OnFinish_Fade( )
		{
			SetOnOff_Internal_Camera( true );
		}
	
		/// <summary>
		/// Each tab's Check_New is called in its own if, so all three run even after one returns
		/// true; the new icon shows if any of them reports new items.
		/// </summary>
		public void Check_New( )
		{
			bool bIsNEW = false;
			if( GetComponent< Window_Local_Status_Information >( ).Check_New( ) )
			{
				bIsNEW = true;
			}
			if( GetComponent< Window_Local_Status_Branch >( ).Check_New( ) )
			{
				bIsNEW = true;
			}
			if( GetComponent< Window_Local_Status_Product >( ).Check_New( ) )
			{
				bIsNEW = true;
			}
			m_Panel_Local_Status_New_Icon.SetActive( bIsNEW );
		}
		
		/// <summary>
		/// Lets each tab component update its own lock state; OnEnable calls this after setting the
		/// region.
		/// </summary>
		public void Check_Lock( )
		{
			// Information summary
			GetComponent< Window_Local_Status_Information >( ).Check_Lock( );
			GetComponent< Window_Local_Status_Branch >( ).Check_Lock( );  
			GetComponent< Window_Local_Status_Product >( ).Check_Lock( );
		}
		
		void OnDisable()
		{
		}
		
		/// <summary>
		/// Does nothing until GameLogicData reports ready. A focus region of 0 or below skips
		/// SetRegion and leaves the header as it was, but locks are checked either way.
		/// </summary>
		void OnEnable( )
		{
			if ( !( m_GAMELOGIC.GetComponent< GameLogicData >( ).IsReady( ) ) )
				return;

			GameLogicData_LoadSave DataLoadSave = m_GAMELOGIC.GetComponent< GameLogicData_LoadSave >( );
			if( 0 < DataLoadSave.m_S_CurrentFocus_Region )
			{
				SetRegion( DataLoadSave.m_S_CurrentFocus_Region );
			}
			Check_Lock( );
		}

		/// <summary>
		/// Only the branch tab refreshes in the background, and only while its content object is
		/// active; false is passed through to its Refresh_UI.
		/// </summary>
		public void Background_Refresh_UI( )
		{
			if( m_Content_Branch.active )
			{
				GetComponent< Window_Local_Status_Branch >( ).Refresh_UI( false );
			}
		}
		
		public bool GetClickedUIArea( )
		{
			return bClickedUIArea;
		}
		
		/// <summary>
		/// Sets the flag before forwarding, so code polling GetClickedUIArea can tell that the
		/// press landed on this window.
		/// </summary>
		public void OnPress_UIArea( GameObject obj )
		{
			bClickedUIArea = true;
      
			if ( StaticDataSingleton.IsSoundPlay && obj != null )
			{
			}
			
			m_UI_Event_Handler.GetComponent< GameWorld_UIEventHandler >( ).OnPress_UIArea( obj );
		}

		/// <summary>
		/// Same steps as OnPress_UIArea, but forwards the click event.
		/// </summary>
		public void OnClick_UIArea( GameObject obj )
		{
			bClickedUIArea = true;
      
			if ( StaticDataSingleton.IsSoundPlay && obj != null )
			{
			}
			
			m_UI_Event_Handler.GetComponent< GameWorld_UIEventHandler >( ).OnClick_UIArea( obj );
		}
		
		/// <summary>
		/// Clears the product tab's focused item before the window closes. In tutorial status the
		/// close is reported as a tutorial trigger; otherwise the world map focus lock is set to
		/// 105 if a second status check reports tutorial, and to 0 if not.
		/// </summary>
		public void OnClick_CLOSE( GameObject obj )
		{
			GetComponent< Window_Local_Status_Product >( ).Reset_FocusItem( );
			m_GAMELOGIC.GetComponent< GameOnOffManager >( ).On_Window_Local_Status_Click_CLOSE( obj );
			if( m_GAMELOGIC.GetComponent< GameLogicData_LoadSave >( ).IsTutorialStatus( ) )
			{
				m_GAMELOGIC.GetComponent< InGame_Tutorial >( ).OnTutorial_Trigger( eTutorial_Trigger.Do_Close_LocalStatus, 0 );
			}
			else
			{
				GameLogicData_LoadSave DataLoadSave = m_GAMELOGIC.GetComponent< GameLogicData_LoadSave >( );
				if( DataLoadSave.IsTutorialStatus( ) )
				{
					m_GAMELOGIC.GetComponent< InGame_Tutorial >( ).SetFocusLockRegion_WorldMap( 105 );
				}
				else
				{
					// Lock해제
					m_GAMELOGIC.GetComponent< InGame_Tutorial >( ).SetFocusLockRegion_WorldMap( 0 );
				}
			}
		}

		public int GetCurrrentTabIndex( )
		{
			return iTabIndex;
		}

		/// <summary>
		/// Resets the information sub-tab to summary first, then turns every tab highlight off so
		/// only the chosen one is lit. Example: index 1 lights the branch tab and shows only branch
		/// content; an index outside 0 to 2 leaves all highlights off and the content objects
		/// unchanged.
		/// </summary>
		public void SetTabIndex( int iSetTabIndex )
		{			
			iTabIndex = iSetTabIndex;
			SetSubTabIndex( 0 );
			// tab highlight off
			m_Tab_Information_Highlight.GetComponent< UIWidget >( ).color = GameCommonStruct.s_Color_Highlight_Off;
			m_Tab_Branch_Highlight.GetComponent< UIWidget >( ).color = GameCommonStruct.s_Color_Highlight_Off;
			m_Tab_Product_Highlight.GetComponent< UIWidget >( ).color = GameCommonStruct.s_Color_Highlight_Off;

			switch( iSetTabIndex )
			{
			case 0:
				// tab highlight
				m_Tab_Information_Highlight.GetComponent< UIWidget >( ).color = GameCommonStruct.s_Color_Highlight_On;
				// content
				m_Content_Information.SetActive( true );
				m_Content_Branch.SetActive( false );
				m_Content_Product.SetActive( false );
				break;
				
			case 1:
				// tab highlight
				m_Tab_Branch_Highlight.GetComponent< UIWidget >( ).color = GameCommonStruct.s_Color_Highlight_On;
				// content
				m_Content_Information.SetActive( false );
				m_Content_Branch.SetActive( true );
				m_Content_Product.SetActive( false );
				break;
				
			case 2:
				// tab highlight
				m_Tab_Product_Highlight.GetComponent< UIWidget >( ).color = GameCommonStruct.s_Color_Highlight_On;
				// content
				m_Content_Information.SetActive( false );
				m_Content_Branch.SetActive( false );
				m_Content_Product.SetActive( true );
				break;
			default:
				break;
			}			
		}
		
		public void OnClick_Tab1( GameObject obj )
		{
			SetTabIndex( 0 );
		}
		
		public void OnClick_Tab2( GameObject obj )
		{
			SetTabIndex( 1 );
		}

		/// <summary>
		/// After switching to the product tab, tells the tutorial that the product tab was opened
		/// if tutorial status is on.
		/// </summary>
		public void OnClick_Tab3( GameObject obj )
		{
			SetTabIndex( 2 );
			if( m_GAMELOGIC.GetComponent< GameLogicData_LoadSave >( ).IsTutorialStatus( ) )
			{
				m_GAMELOGIC.GetComponent< InGame_Tutorial >( ).OnTutorial_Trigger( eTutorial_Trigger.Do_Tab_LocalProduct, 0 );
			}
		}

		/// <summary>
		/// Because summary content is shown before the switch, an index outside 0 to 2 leaves
		/// summary visible with no sub-tab highlighted.
		/// </summary>
		public void SetSubTabIndex( int iSetSubTabIndex )
		{
			// tab highlight off
			m_SubTab_Information__Summary_Highlight.GetComponent< UIWidget >( ).color = GameCommonStruct.s_Color_Highlight_Off;
			m_SubTab_Information__Statistics_Highlight.GetComponent< UIWidget >( ).color = GameCommonStruct.s_Color_Highlight_Off;
			m_SubTab_Information__Ranking_Highlight.GetComponent< UIWidget >( ).color = GameCommonStruct.s_Color_Highlight_Off;

			// content reset
			m_SubContent_Information_Summary.SetActive( true );
			m_SubContent_Information_Statistics.SetActive( false );
			m_SubContent_Information_Ranking.SetActive( false );

			switch( iSetSubTabIndex )
			{
			case 0:
				// tab highlight
				m_SubTab_Information__Summary_Highlight.GetComponent< UIWidget >( ).color = GameCommonStruct.s_Color_Highlight_On;
				// content
				m_SubContent_Information_Summary.SetActive( true );
				m_SubContent_Information_Statistics.SetActive( false );
				m_SubContent_Information_Ranking.SetActive( false );
				break;
				
			case 1:
				// tab highlight
				m_SubTab_Information__Statistics_Highlight.GetComponent< UIWidget >( ).color = GameCommonStruct.s_Color_Highlight_On;
				// content
				m_SubContent_Information_Summary.SetActive( false );
				m_SubContent_Information_Statistics.SetActive( true );
				m_SubContent_Information_Ranking.SetActive( false );
				break;
				
			case 2:
				// tab highlight
				m_SubTab_Information__Ranking_Highlight.GetComponent< UIWidget >( ).color = GameCommonStruct.s_Color_Highlight_On;
				// content
				m_SubContent_Information_Summary.SetActive( false );
				m_SubContent_Information_Statistics.SetActive( false );
				m_SubContent_Information_Ranking.SetActive( true );
				break;
			default:
				break;
			}			
		}
		
		public void OnClick_SubTab1( GameObject obj )
		{
			SetSubTabIndex( 0 );
		}
		
		public void OnClick_SubTab2( GameObject obj )
		{
			SetSubTabIndex( 1 );
		}
		
		public void OnClick_SubTab3( GameObject obj )
		{
			SetSubTabIndex( 2 );
		}

		// Ranking popup Camera on
		public void OnPress_Ranking_UIArea( GameObject obj )
		{
			// Switches on the camera object and also its Camera component, so the popup renders
			// even if the component had been disabled.
			m_Ranking_BG.SetActive( true );
			m_Ranking_Camera.SetActive( true );
			m_Ranking_Camera.GetComponent< Camera >( ).enabled = true;
		}
		
		public void OnPress_Branch_UIArea( GameObject obj )
		{
			m_Branch_BG.SetActive( true );
			m_Branch_Camera.SetActive( true );
			m_Branch_Camera.GetComponent< Camera >( ).enabled = true;
		}
		
		public void OnPress_Product_UIArea( GameObject obj )
		{
			m_Product_BG.SetActive( true );
			m_Product_Camera.SetActive( true );
			m_Product_Camera.GetComponent< Camera >( ).enabled = true;
		}
		
		/// <summary>
		/// Init and load calls reach the information, branch and product components in that order.
		/// </summary>
		public void OnGameInit( )
		{
			GetComponent< Window_Local_Status_Information >( ).OnGameInit( );
			GetComponent< Window_Local_Status_Branch >( ).OnGameInit( );
			GetComponent< Window_Local_Status_Product >( ).OnGameInit( );
		}
		
		public void OnGameLoaded( )
		{
			GetComponent< Window_Local_Status_Information >( ).OnGameLoaded( );
			GetComponent< Window_Local_Status_Branch >( ).OnGameLoaded( );
			GetComponent< Window_Local_Status_Product >( ).OnGameLoaded( );
		}
		
		// Use this for initialization
		void Start( )
		{
		}

		// Update is called once per frame
		void Update( )
		{
		}
		
		/// <summary>
		/// LateUpdate runs after every Update of the frame, so those handlers can still read the
		/// flag. It is cleared only when Input.touchCount is 0; with mouse input that count stays
		/// 0, so the flag lasts only until the end of the frame in which it was set.
		/// </summary>
		void LateUpdate()
		{
			if ( bClickedUIArea )
			{
				if ( Input.touchCount == 0 )
				{
					if ( StaticDataSingleton.IsSoundPlay )
					{
					}
					
					bClickedUIArea = false;
				}	
			}
		}

		public void SetRegion( int iRegion )
		{
			// A flag info of 0 or below returns before either the flag or the label changes.
			int iFlagInfo = RegionDataSingleton.GetFlagInfo_From_RegionID( ref RegionDataSingleton.lstStrRegionName, iRegion );
			if( 0 >= iFlagInfo )
			{
				return;
			}
			
			m_Flags.GetComponent< GameFlagSprite_Control >( ).SetFlag( iFlagInfo, ref RegionDataSingleton.lstStrRegionName );
			GameLogicData_LoadSave DataLoadSave = m_GAMELOGIC.GetComponent< GameLogicData_LoadSave >( );
			// Builds an NGUI color-tagged label: the region name in white when the region has
			// local start and in grey otherwise, then the company name in grey. Example for a
			// started region: "[FFFFFF]" + name + "[-] [A0A0A0]" + company + "[-]", where [-] ends
			// the previous color.
			sb.Length = 0;
			if( DataLoadSave.m_lstRegions[ iRegion ].IsLocalStart( ) )
			{
				sb.Append( "[FFFFFF]" );
			}
			else
			{
				sb.Append( "[A0A0A0]" );
			}
			// Takes the first entry of the list that GetFlagInfo_From_RegionID received by ref,
			// sets it as the localize key, then replaces the string with its localized text.
			sRegionBranchName = RegionDataSingleton.lstStrRegionName[ 0 ];
			m_RegionBranchName.GetComponent< Custom_UILocalize >( ).key = sRegionBranchName;
			m_RegionBranchName.GetComponent< Custom_UILocalize >( ).GetLocalizeString( ref sRegionBranchName );
			sb.Append( sRegionBranchName );
			sb.Append( "[-] [A0A0A0]" );
			sRegionBranchName = UI_Common_String.Company;
			sb.Append( sRegionBranchName );
			sb.Append( "[-]" );
			m_RegionBranchName.GetComponent< UILabel >( ).text = sb.ToString( );
		}
	}
}
