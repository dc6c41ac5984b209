/*
 * Drives the panel for nine global farms (indices 0–8), where the player buys a farm, upgrades it
 * up to level 9, hires workers, switches production on or off and reads maintenance and leaf
 * output. SetFarm is the hub. It stores the focused index in the shared GameLogicData_LoadSave
 * object and runs each Refresh_UI_* method, which read per-farm state from that object and
 * per-farm tables from GameConstData. Button handlers change that state, spend currency through
 * GameOnOffManager and then re-run only the refreshes they affect. Update changes one of the eight
 * worker figures every half second and shows a speech line every five seconds, and each SetFarm
 * may roll a tappable diamond bonus. m_GameLogicData must be fetched by OnGameInit or Tab_Enable
 * before any other method runs.
 */
using UnityEngine;
using System;
using System.Text;

//////////////////////////////////////////////////////////////
//수정 날짜 : 2017-09-13
//작성 날짜 : 2017-09-13
//버전 : v1.200
namespace GameLogic
{
	/// <summary>
	/// Inspector-wired NGUI controller: every public GameObject field is assigned in the scene and
	/// read through components such as UILabel, UISprite, UISpriteAnimation and TweenColor. The
	/// m_GAMELOGIC object supplies GameLogicData_LoadSave, GameLogicData and GameOnOffManager
	/// through GetComponent.
	/// </summary>
	public class Window_Global_Farm_Management : MonoBehaviour {

		///////////////////////////////////////////////////////////
		//Public
		///////////////////////////////////////////////////////////
		public GameObject m_GAMELOGIC;

		///////////////////////////////////////////////////////////
		//Bottom Status
		public GameObject m_Tab_FarmManagement;
		/// <summary>
		/// Its UILabel colour and TweenColor show the leaf supply state, and its localized caption
		/// is rewritten on every production recalculation.
		/// </summary>
		public GameObject m_Tab_FarmManagement_Label;
		/// <summary>
		/// Tab badge toggled by SetTab_New; Check_New shows it while any farm still has an
		/// unconfirmed new notice.
		/// </summary>
		public GameObject m_Tab_New;
		
		/// <summary>
		/// Shared save data holding the per-farm level, worker count, activation and new-notice
		/// arrays plus the focused index. It stays null until OnGameInit or Tab_Enable fetches it,
		/// and every refresh and handler dereferences it.
		/// </summary>
		GameLogicData_LoadSave m_GameLogicData = null;
		
		///////////////////////////////////////////////////////////
		//Bottom Menu
		public GameObject m_Content_Root;

		/// <summary>
		/// Loaded lazily by Tab_Enable and dropped by Tab_Disable, so the facility atlas is only
		/// referenced while the tab is shown. A null value also tells Tab_Enable to redo the atlas
		/// and animation setup.
		/// </summary>
		UIAtlas m_InGame_Facility_Atlas = null;
		
		///////////////////////////////////////////////////////////
		//Content
		public GameObject m_FarmRoot;
		
		/// <summary>
		/// Next arrow; Refresh_UI_PrevNext shows it only when the following farm is not
		/// NotHave_NotSee.
		/// </summary>
		public GameObject m_Next;
		public GameObject m_Next_Icon;
		public GameObject m_Next_Label;

		/// <summary>
		/// Prev arrow; Refresh_UI_PrevNext hides it only on farm 0.
		/// </summary>
		public GameObject m_Prev;
		public GameObject m_Prev_Icon;
		public GameObject m_Prev_Label;
		
		/// <summary>
		/// Buy button group, shown only while the focused farm's value is 0.
		/// Refresh_UI_BuyUpgradeLv fills in its cost icon, its price and its affordability colour.
		/// </summary>
		public GameObject m_Buy;
		public GameObject m_Buy_Icon;
		public GameObject m_Buy_Label;
		public GameObject m_Buy_Money_Label;

		/// <summary>
		/// Hidden once in Awake.
		/// </summary>
		public GameObject m_Lock;
		/// <summary>
		/// Background sprite. Tab_Enable assigns its atlas and Tab_Disable clears it, and its
		/// sprite name comes from the focused farm's table entry.
		/// </summary>
		public GameObject m_Farm_BG;

		/// <summary>
		/// Left and right speech bubbles. Update_Conversation shows one at a time, and Awake and
		/// SetFarm blank both.
		/// </summary>
		public GameObject m_Farm_Conversation_L_Label;
		public GameObject m_Farm_Conversation_R_Label;

		public GameObject m_Farm_Lv_Label;		//Lv
		public GameObject m_Farm_Title_Label;
	
		/// <summary>
		/// Localized worker-type caption, keyed per farm in Refresh_UI_TitleDescWorkerName.
		/// </summary>
		public GameObject m_Farm_Workers_Label;
		/// <summary>
		/// Shows "hired/capacity", for example "5/8", from Refresh_UI_WorkerHire.
		/// </summary>
		public GameObject m_Farm_Workers_Value_Label;

		/// <summary>
		/// The eight worker figures. The number that are active shows the hired-to-capacity ratio
		/// in eighths, each one cycles animation frames by name prefix, and one can glow through
		/// its TweenColor while it carries the diamond bonus.
		/// </summary>
		public GameObject m_Farm_Sprite_1;
		public GameObject m_Farm_Sprite_2;
		public GameObject m_Farm_Sprite_3;
		public GameObject m_Farm_Sprite_4;
		public GameObject m_Farm_Sprite_5;
		public GameObject m_Farm_Sprite_6;
		public GameObject m_Farm_Sprite_7;
		public GameObject m_Farm_Sprite_8;
		
		/// <summary>
		/// Refresh_UI_Activation shows Open while production is disabled and Shutdown while it is
		/// enabled, and hides both before the farm is bought.
		/// </summary>
		public GameObject m_Farm_Operation_Open;
		public GameObject m_Farm_Operation_Shutdown;

		/// <summary>
		/// Single-hire button, priced in game money at the farm's m_nReward_Value_Hire.
		/// </summary>
		public GameObject m_Farm_Worker_Buy;
		public GameObject m_Farm_Worker_Buy_Icon;
		public GameObject m_Farm_Worker_Buy_Label;
		public GameObject m_Farm_Worker_Buy_Money_Label;
		/// <summary>
		/// Hire-as-many-as-affordable button; it shares visibility and cost colouring with the
		/// single-hire button.
		/// </summary>
		public GameObject m_Farm_Worker_Buy_MAX;
		
		/// <summary>
		/// Upgrade button group, priced from the cost tables at the current level.
		/// </summary>
		public GameObject m_Farm_Upgrade;
		public GameObject m_Farm_Upgrade_Icon;
		public GameObject m_Farm_Upgrade_Label;
		public GameObject m_Farm_Upgrade_Money_Label;
		/// <summary>
		/// Marker that replaces the upgrade button once the farm reaches level 9.
		/// </summary>
		public GameObject m_Farm_Upgrade_Accomplished;

		/// <summary>
		/// Per-farm new badge, shown while that farm's notice is Not_Confirm.
		/// </summary>
		public GameObject m_New;
		public GameObject m_Desc_Info_Label;

		public GameObject m_Maintenance_Label;		//유지비	 - 30,000$
		/// <summary>
		/// Receives the maintenance total as a thousands-grouped number followed by " $".
		/// </summary>
		public GameObject m_Maintenance_Value_Label;
		public GameObject m_Output_Label;			//생산량	 - 90t + 70t (80%)
		/// <summary>
		/// Receives the base leaf output plus the coloured bonus part and its percentage.
		/// </summary>
		public GameObject m_Output_Value_Label;



		///////////////////////////////////////////////////////////
		//Private
		///////////////////////////////////////////////////////////
		string m_strText_Spin;
		/// <summary>
		/// Holds the first-frame sprite name (the prefix plus "0") built in Update_Worker.
		/// m_strText_Spin, declared beside it, is a scratch string reused for localization keys,
		/// resolved texts and sprite prefixes, so its content is only valid right after it is set.
		/// </summary>
		string m_strText;
		
		/// <summary>
		/// Which worker figure (1–8) carries the diamond bonus. 0 means none, so no
		/// OnPress_Worker_N handler matches.
		/// </summary>
		int m_iFreeDiamondEventLot;
		/// <summary>
		/// Diamonds credited when the bonus figure is tapped.
		/// </summary>
		int m_iFreeDiamondEventValue;
		/// <summary>
		/// Shared builder. Callers set Length to 0 before each use so no text from a previous label
		/// carries over.
		/// </summary>
		StringBuilder m_sbStringBuilder = new StringBuilder ();
	
		/// <summary>
		/// True while a bonus may be showing. It starts true, so the first Reset_FreeDiamondEvent
		/// clears all eight tweens and colours, and later resets skip that work until
		/// Spawn_FreeDiamondEvent sets it again.
		/// </summary>
		bool m_bEventfree = true;
		
		/// <summary>
		/// Speaker of the last line shown; Update_Conversation toggles it between left and right.
		/// </summary>
		eGameFacilityConversation_Target m_GameFacility_Target;
		
		/// <summary>
		/// Seconds since the last worker look change, compared with 0.5 in Update.
		/// </summary>
		float m_fWorkStateAfter_AccTime;
		/// <summary>
		/// Seconds since the last speech line, compared with 5.0 in Update.
		/// </summary>
		float m_fConversationAfter_AccTime;
		/// <summary>
		/// Index of the next conversation line for the focused farm. It wraps to 0 at the farm's
		/// line count and SetFarm resets it.
		/// </summary>
		int m_iConversationCount;
		
		//************************
		public void Set_Status_Insufficient( )
		{
			// Red text plus an enabled TweenColor make the tab caption pulse while leaf supply is
			// short; Set_Status_Enough restores black and stops the tween.
			m_Tab_FarmManagement_Label.GetComponent<UILabel> ().color = Color.red;
			m_Tab_FarmManagement_Label.GetComponent<TweenColor> ().enabled = true;
		}
		
		//************************
		public void Set_Status_Enough( )
		{
			m_Tab_FarmManagement_Label.GetComponent<UILabel> ().color = Color.black;
			m_Tab_FarmManagement_Label.GetComponent<TweenColor> ().enabled = false;
		}

		//************************
		public void Refresh_UI_Management_Total_Production_Consumption( )
		{
			// Recomputes the farm totals into the first calculation entry from the save data,
			// passed by ref. The insufficiency test below reads that result, so this call has to
			// come first.
			GameConstData.Instance.m_Const_Calculate_Total [0].Calculate_Facility_Value_Farm( ref m_GameLogicData );
			
			//[본사재배지 관리중]
			m_Tab_FarmManagement_Label.GetComponent<Custom_UILocalize> ().GetLocalizeString (ref m_strText_Spin);
			m_Tab_FarmManagement_Label.GetComponent<UILabel> ().text = m_strText_Spin;
			
			// Leaf shortage chooses the warning look for the tab caption; otherwise the normal
			// look is restored.
			if ( GameConstData.Instance.m_Const_Calculate_Total [0].IsInsufficient_TobaccoLeaf () == true )
				Set_Status_Insufficient ();
			else
				Set_Status_Enough ();
		}

		//************************
		public void SetTab_New( bool p_bActive )
		{
			m_Tab_New.SetActive ( p_bActive );
		}
		
		//************************
		public void Tab_Enable( ) {

			// Runs the setup on the first enable and again after any Tab_Disable. It loads the
			// atlas from Resources, attaches it to the background and restarts the eight
			// animations. If the load fails, the method returns before the data object is fetched
			// or the farm view is built.
			if( null == m_InGame_Facility_Atlas )
			{
				m_InGame_Facility_Atlas = Resources.Load("Atlas/UI_InGame_Facility_Atlas", typeof(UIAtlas)) as UIAtlas;
				if( null == m_InGame_Facility_Atlas ) return;

				m_Farm_BG.GetComponent<UISprite> ().atlas = m_InGame_Facility_Atlas;
				
				m_Farm_Sprite_1.GetComponent<UISpriteAnimation> ().enabled = true;
				m_Farm_Sprite_2.GetComponent<UISpriteAnimation> ().enabled = true;
				m_Farm_Sprite_3.GetComponent<UISpriteAnimation> ().enabled = true;
				m_Farm_Sprite_4.GetComponent<UISpriteAnimation> ().enabled = true;
				m_Farm_Sprite_5.GetComponent<UISpriteAnimation> ().enabled = true;
				m_Farm_Sprite_6.GetComponent<UISpriteAnimation> ().enabled = true;
				m_Farm_Sprite_7.GetComponent<UISpriteAnimation> ().enabled = true;
				m_Farm_Sprite_8.GetComponent<UISpriteAnimation> ().enabled = true;
			}

			// Lazy fetch, so the tab works even if OnGameInit has not run yet.
			if( null == m_GameLogicData )
			{
				m_GameLogicData = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			}

			// Reopens the tab on the farm that was focused last.
			SetFarm ( m_GameLogicData.m_nCurrent_FocusIndex_GlobalFarm );
		}
		
		//************************
		public void Tab_Disable( ) {

			// Detaches the atlas from the background and stops every figure's animation. The field
			// is then nulled, so the next Tab_Enable reloads the atlas and re-enables the
			// animations.
			m_Farm_BG.GetComponent<UISprite> ().atlas = null;

			m_Farm_Sprite_1.GetComponent<UISpriteAnimation> ().enabled = false;
			m_Farm_Sprite_2.GetComponent<UISpriteAnimation> ().enabled = false;
			m_Farm_Sprite_3.GetComponent<UISpriteAnimation> ().enabled = false;
			m_Farm_Sprite_4.GetComponent<UISpriteAnimation> ().enabled = false;
			m_Farm_Sprite_5.GetComponent<UISpriteAnimation> ().enabled = false;
			m_Farm_Sprite_6.GetComponent<UISpriteAnimation> ().enabled = false;
			m_Farm_Sprite_7.GetComponent<UISpriteAnimation> ().enabled = false;
			m_Farm_Sprite_8.GetComponent<UISpriteAnimation> ().enabled = false;
			

			m_InGame_Facility_Atlas = null;
			GameCommonStruct.Manage_Memory();
		}

		//************************
		public void AddNewFarm( int p_nIndex )
		{
			// Only indices 0 through 8 are accepted; anything else is ignored silently.
			if( 0 > p_nIndex ) return;
			if( 9 <= p_nIndex ) return;

			SetFarm ( p_nIndex );
		}
		
		//************************
		public void Set_ShowFarm( )
		{
			// Marks the focused farm's notice as seen without touching the badge or the tab flag.
			int iCurrent = m_GameLogicData.m_nCurrent_FocusIndex_GlobalFarm ;
			m_GameLogicData.m_vS_GlobalFarm_NewNotify [ iCurrent ] = eNewNotify.Confirm;
		}

		//************************
		private void Refresh_UI_TitleDescWorkerName( int p_iFocusIndex )
		{
			int iGlobalFarmValue = (int)m_GameLogicData.m_vS_GlobalFarm_Value [ p_iFocusIndex ];
			if (0 >= iGlobalFarmValue)
				iGlobalFarmValue = 1;

			// Each label first gets its localization key from the farm table. The key is then
			// resolved in place through m_strText_Spin and written as the label text, so the
			// component's key matches the shown text.
			m_strText_Spin = GameConstData.Instance.m_Const_GlobalFarm [ p_iFocusIndex ].GetLocalizationKey_Title( p_iFocusIndex );
			m_Farm_Title_Label.GetComponent<Custom_UILocalize>().key = m_strText_Spin;
			m_Farm_Title_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_strText_Spin);
			m_Farm_Title_Label.GetComponent<UILabel>().text = m_strText_Spin;
			
			m_strText_Spin = GameConstData.Instance.m_Const_GlobalFarm [ p_iFocusIndex ].GetLocalizationKey_Desc( p_iFocusIndex );
			m_Desc_Info_Label.GetComponent<Custom_UILocalize>().key = m_strText_Spin;
			m_Desc_Info_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_strText_Spin);
			m_Desc_Info_Label.GetComponent<UILabel>().text = m_strText_Spin;

			m_strText_Spin = GameConstData.Instance.m_Const_GlobalFarm [ p_iFocusIndex ].GetLocalizationKey_WorkerName( p_iFocusIndex );
			m_Farm_Workers_Label.GetComponent<Custom_UILocalize>().key = m_strText_Spin;
			m_Farm_Workers_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_strText_Spin);
			m_Farm_Workers_Label.GetComponent<UILabel>().text = m_strText_Spin;
		}

		//************************
		private void Refresh_UI_BGWorker_Sprite( int p_iFocusIndex )
		{
			// The background sprite name depends only on the farm index, not on its level.
			m_Farm_BG.GetComponent<UISprite> ().spriteName = GameConstData.Instance.m_Const_GlobalFarm [ p_iFocusIndex ].GetSpriteName_BG ( p_iFocusIndex );
				
			// All eight figures start on frame "_I_0" of the farm's worker sprite set.
			// Update_Worker later switches single figures to other prefixes.
			m_strText_Spin = GameConstData.Instance.m_Const_GlobalFarm [ p_iFocusIndex ].GetSpriteName_Worker ( p_iFocusIndex ) + "_I_0";
			m_Farm_Sprite_1.GetComponent<UISprite> ().spriteName = m_strText_Spin;
			m_Farm_Sprite_2.GetComponent<UISprite> ().spriteName = m_strText_Spin;
			m_Farm_Sprite_3.GetComponent<UISprite> ().spriteName = m_strText_Spin;
			m_Farm_Sprite_4.GetComponent<UISprite> ().spriteName = m_strText_Spin;
			m_Farm_Sprite_5.GetComponent<UISprite> ().spriteName = m_strText_Spin;
			m_Farm_Sprite_6.GetComponent<UISprite> ().spriteName = m_strText_Spin;
			m_Farm_Sprite_7.GetComponent<UISprite> ().spriteName = m_strText_Spin;
			m_Farm_Sprite_8.GetComponent<UISprite> ().spriteName = m_strText_Spin;

			// The animation prefix without the frame number lets UISpriteAnimation step through
			// the numbered frames.
			m_strText_Spin = GameConstData.Instance.m_Const_GlobalFarm [ p_iFocusIndex ].GetSpriteName_Worker ( p_iFocusIndex ) + "_I_";
			m_Farm_Sprite_1.GetComponent<UISpriteAnimation> ().namePrefix = m_strText_Spin;
			m_Farm_Sprite_2.GetComponent<UISpriteAnimation> ().namePrefix = m_strText_Spin;
			m_Farm_Sprite_3.GetComponent<UISpriteAnimation> ().namePrefix = m_strText_Spin;
			m_Farm_Sprite_4.GetComponent<UISpriteAnimation> ().namePrefix = m_strText_Spin;
			m_Farm_Sprite_5.GetComponent<UISpriteAnimation> ().namePrefix = m_strText_Spin;
			m_Farm_Sprite_6.GetComponent<UISpriteAnimation> ().namePrefix = m_strText_Spin;
			m_Farm_Sprite_7.GetComponent<UISpriteAnimation> ().namePrefix = m_strText_Spin;
			m_Farm_Sprite_8.GetComponent<UISpriteAnimation> ().namePrefix = m_strText_Spin;
		}

		//************************
		private void Refresh_UI_BuyUpgradeLv( int p_iFocusIndex )
		{
			// The stored value doubles as the level: 0 is treated as not bought and shown as Lv.1,
			// and 1–9 are shown as they are.
			int iGlobalFarmValue = (int)m_GameLogicData.m_vS_GlobalFarm_Value [ p_iFocusIndex ];
			if ( 0 < iGlobalFarmValue ) {
				m_Farm_Lv_Label.GetComponent<UILabel> ().text = string.Format ( "Lv.{0}", iGlobalFarmValue );
			} else {
				m_Farm_Lv_Label.GetComponent<UILabel> ().text = string.Format ( "Lv.1" );
			}

			//구매버튼이 눌려질 수 있는 조건이 되면 보인다.
			//해당단계를 구매할 수 있는 여건이 되면 강화버튼이 보인다.
			if ( 0 == iGlobalFarmValue ) {
				// Cost tables are indexed by the current level. Entry 0 is the purchase price and
				// entry L is the price to go from level L to L+1. For example, a level-3 farm
				// shows m_vS_Cost_Type[3] and m_vS_Reward_Value[3].
				GameCommonStruct.SetSprite_COSTTYPE ( GameConstData.Instance.m_Const_GlobalFarm[p_iFocusIndex].m_vS_Cost_Type[0], ref m_Buy_Icon );
				m_Buy_Money_Label.GetComponent<UILabel> ().text = string.Format("{0:n0}", GameConstData.Instance.m_Const_GlobalFarm[p_iFocusIndex].m_vS_Reward_Value [ 0 ] );
				m_Buy.SetActive(true);
				m_Farm_Upgrade.SetActive(false);

				//구매가능 하냐 안하냐 표시!!
				m_GameLogicData.SET_CostButtonColor( GameConstData.Instance.m_Const_GlobalFarm[p_iFocusIndex].m_vS_Cost_Type[0], GameConstData.Instance.m_Const_GlobalFarm[p_iFocusIndex].m_vS_Reward_Value [ 0 ], ref m_Buy );
			}
			else
			{
				// Once the farm is bought, the Buy group is always hidden.
				m_Buy.SetActive(false);

				// Level 9 is the cap, where the accomplished marker replaces the upgrade button.
				if ( 9 == iGlobalFarmValue ) {
					m_Farm_Upgrade_Accomplished.SetActive( true );
					m_Farm_Upgrade.SetActive(false);
				}
				else
				{
					GameCommonStruct.SetSprite_COSTTYPE ( GameConstData.Instance.m_Const_GlobalFarm[p_iFocusIndex].m_vS_Cost_Type[iGlobalFarmValue], ref m_Farm_Upgrade_Icon );
					// The builder is cleared, then the price is appended in thousands-grouped
					// form.
					m_sbStringBuilder.Length = 0;
					m_sbStringBuilder.Append( string.Format("{0:n0}", GameConstData.Instance.m_Const_GlobalFarm[p_iFocusIndex].m_vS_Reward_Value [ iGlobalFarmValue ] ) );

					// When the ChiefAcadministrator expert item is owned, a marker from
					// Get_SpecialSkill_Star is appended to the price. This matches the half-cost
					// payback that OnClick_Upgrade grants.
					if ( 1 <= (int)m_GameLogicData.m_vS_ExpertItems_Value [ (int)eExpertSkillType.ChiefAcadministrator] ) {
						GameCommonStruct.Get_SpecialSkill_Star ( (int)eExpertSkillType.ChiefAcadministrator, ref m_strText_Spin );
						m_sbStringBuilder.Append( m_strText_Spin );
					}

					m_Farm_Upgrade_Money_Label.GetComponent<UILabel> ().text = m_sbStringBuilder.ToString();
					m_Farm_Upgrade_Accomplished.SetActive( false );
					m_Farm_Upgrade.SetActive(true);
					//구매가능 하냐 안하냐 표시!!
					m_GameLogicData.SET_CostButtonColor( GameConstData.Instance.m_Const_GlobalFarm[p_iFocusIndex].m_vS_Cost_Type[iGlobalFarmValue], GameConstData.Instance.m_Const_GlobalFarm[p_iFocusIndex].m_vS_Reward_Value [ iGlobalFarmValue ], ref m_Farm_Upgrade );
				}
			}
		}

		//************************
		private void Refresh_UI_WorkerHire( int p_iFocusIndex )
		{
			// Capacity tables are indexed by level minus one, so an unbought farm (0) is clamped
			// to level 1 to read index 0.
			int iGlobalFarmValue = (int)m_GameLogicData.m_vS_GlobalFarm_Value [ p_iFocusIndex ];
			if (0 >= iGlobalFarmValue) iGlobalFarmValue = 1;

			//	고용 최대 인원이 안됐을 때만, 고용버튼이 보인다.
			if ( m_GameLogicData.m_vS_GlobalFarmWorkerNum[ p_iFocusIndex ] < GameConstData.Instance.m_Const_GlobalFarm[p_iFocusIndex].m_vS_GrowthWorkerNum [ iGlobalFarmValue - 1 ] ) {
				// Hiring is always paid in game money, at m_nReward_Value_Hire per worker.
				GameCommonStruct.SetSprite_COSTTYPE ( eGameCostType.Money, ref m_Farm_Worker_Buy_Icon );
				m_Farm_Worker_Buy_Money_Label.GetComponent<UILabel> ().text = string.Format("{0:n0}", GameConstData.Instance.m_Const_GlobalFarm[p_iFocusIndex].m_nReward_Value_Hire );
				m_Farm_Worker_Buy.SetActive(true);
				m_Farm_Worker_Buy_MAX.SetActive(true);

				//구매가능 하냐 안하냐 표시!!
				m_GameLogicData.SET_CostButtonColor( eGameCostType.Money, GameConstData.Instance.m_Const_GlobalFarm[p_iFocusIndex].m_nReward_Value_Hire, ref m_Farm_Worker_Buy );
				// Both hire buttons use the single-worker price for their affordability colour,
				// including the MAX button.
				m_GameLogicData.SET_CostButtonColor( eGameCostType.Money, GameConstData.Instance.m_Const_GlobalFarm[p_iFocusIndex].m_nReward_Value_Hire, ref m_Farm_Worker_Buy_MAX );
			}
			else
			{
				m_Farm_Worker_Buy.SetActive(false);
				m_Farm_Worker_Buy_MAX.SetActive(false);
			}


			// The count and capacity are re-read for the label and the figure bands below.
			int iwork = m_GameLogicData.m_vS_GlobalFarmWorkerNum[ p_iFocusIndex ];
			int imax = GameConstData.Instance.m_Const_GlobalFarm[p_iFocusIndex].m_vS_GrowthWorkerNum [ iGlobalFarmValue - 1 ];
			m_Farm_Workers_Value_Label.GetComponent<UILabel> ().text = string.Format( "{0}/{1}", iwork, imax );

			// This block decides the final button visibility: both buttons are shown again here
			// and hidden only when the count exactly equals capacity, whatever the check above
			// chose.
			m_Farm_Worker_Buy.SetActive(true);
			m_Farm_Worker_Buy_MAX.SetActive(true);
			// Bands in eighths of capacity, tested from the top, with each threshold truncated to
			// int. With imax 8 and 7 hired, (int)7.0 = 7 passes the 0.875 test and seven figures
			// show. With imax 20 and 13 hired, 17 and 15 fail and 12 passes, so five show.
			if ( iwork == imax ) {
				m_Farm_Worker_Buy.SetActive(false);
				m_Farm_Worker_Buy_MAX.SetActive(false);
				
				m_Farm_Sprite_1.SetActive(true);
				m_Farm_Sprite_2.SetActive(true);
				m_Farm_Sprite_3.SetActive(true);
				m_Farm_Sprite_4.SetActive(true);
				m_Farm_Sprite_5.SetActive(true);
				m_Farm_Sprite_6.SetActive(true);
				m_Farm_Sprite_7.SetActive(true);
				m_Farm_Sprite_8.SetActive(true);
			} else if ( iwork >= (int)(imax * 0.875f) ) {
				m_Farm_Sprite_1.SetActive(true);
				m_Farm_Sprite_2.SetActive(true);
				m_Farm_Sprite_3.SetActive(true);
				m_Farm_Sprite_4.SetActive(true);
				m_Farm_Sprite_5.SetActive(true);
				m_Farm_Sprite_6.SetActive(true);
				m_Farm_Sprite_7.SetActive(true);
				m_Farm_Sprite_8.SetActive(false);
			} else if ( iwork >= (int)(imax * 0.75f) ) {
				m_Farm_Sprite_1.SetActive(true);
				m_Farm_Sprite_2.SetActive(true);
				m_Farm_Sprite_3.SetActive(true);
				m_Farm_Sprite_4.SetActive(true);
				m_Farm_Sprite_5.SetActive(true);
				m_Farm_Sprite_6.SetActive(true);
				m_Farm_Sprite_7.SetActive(false);
				m_Farm_Sprite_8.SetActive(false);
			} else if ( iwork >= (int)(imax * 0.625f) ) {
				m_Farm_Sprite_1.SetActive(true);
				m_Farm_Sprite_2.SetActive(true);
				m_Farm_Sprite_3.SetActive(true);
				m_Farm_Sprite_4.SetActive(true);
				m_Farm_Sprite_5.SetActive(true);
				m_Farm_Sprite_6.SetActive(false);
				m_Farm_Sprite_7.SetActive(false);
				m_Farm_Sprite_8.SetActive(false);
			} else if ( iwork >= (int)(imax * 0.5f) ) {
				m_Farm_Sprite_1.SetActive(true);
				m_Farm_Sprite_2.SetActive(true);
				m_Farm_Sprite_3.SetActive(true);
				m_Farm_Sprite_4.SetActive(true);
				m_Farm_Sprite_5.SetActive(false);
				m_Farm_Sprite_6.SetActive(false);
				m_Farm_Sprite_7.SetActive(false);
				m_Farm_Sprite_8.SetActive(false);
			} else if ( iwork >= (int)(imax * 0.375f) ) {
				m_Farm_Sprite_1.SetActive(true);
				m_Farm_Sprite_2.SetActive(true);
				m_Farm_Sprite_3.SetActive(true);
				m_Farm_Sprite_4.SetActive(false);
				m_Farm_Sprite_5.SetActive(false);
				m_Farm_Sprite_6.SetActive(false);
				m_Farm_Sprite_7.SetActive(false);
				m_Farm_Sprite_8.SetActive(false);
			} else if ( iwork >= (int)(imax * 0.25f) ) {
				m_Farm_Sprite_1.SetActive(true);
				m_Farm_Sprite_2.SetActive(true);
				m_Farm_Sprite_3.SetActive(false);
				m_Farm_Sprite_4.SetActive(false);
				m_Farm_Sprite_5.SetActive(false);
				m_Farm_Sprite_6.SetActive(false);
				m_Farm_Sprite_7.SetActive(false);
				m_Farm_Sprite_8.SetActive(false);
			} else if ( iwork > 0 ) {
				// Any hire below a quarter of capacity still shows one figure; zero workers show
				// none.
				m_Farm_Sprite_1.SetActive(true);
				m_Farm_Sprite_2.SetActive(false);
				m_Farm_Sprite_3.SetActive(false);
				m_Farm_Sprite_4.SetActive(false);
				m_Farm_Sprite_5.SetActive(false);
				m_Farm_Sprite_6.SetActive(false);
				m_Farm_Sprite_7.SetActive(false);
				m_Farm_Sprite_8.SetActive(false);
			} else {
				m_Farm_Sprite_1.SetActive(false);
				m_Farm_Sprite_2.SetActive(false);
				m_Farm_Sprite_3.SetActive(false);
				m_Farm_Sprite_4.SetActive(false);
				m_Farm_Sprite_5.SetActive(false);
				m_Farm_Sprite_6.SetActive(false);
				m_Farm_Sprite_7.SetActive(false);
				m_Farm_Sprite_8.SetActive(false);
			}

			//농장 작동 안함 표시.
			if ( m_GameLogicData.m_vS_GlobalFarmActivation[ p_iFocusIndex ] == (int) eGlobalFarmProductionOutputActivation.Disable )
			{
				// A disabled farm shows no figures whatever its crew. Update_Conversation checks
				// the eighth figure, so this also silences the speech bubbles.
				m_Farm_Sprite_1.SetActive(false);
				m_Farm_Sprite_2.SetActive(false);
				m_Farm_Sprite_3.SetActive(false);
				m_Farm_Sprite_4.SetActive(false);
				m_Farm_Sprite_5.SetActive(false);
				m_Farm_Sprite_6.SetActive(false);
				m_Farm_Sprite_7.SetActive(false);
				m_Farm_Sprite_8.SetActive(false);
			}

		}

		//************************
		private void Refresh_UI_MaintenanceOutput( int p_iFocusIndex )
		{
			// 유지비
			int iMaintenanca_Total = 0;

			// 생산량
			int iOutput_Total = 0;

			// The base output without the bonus, kept apart so the label can show both parts.
			int iOutoput_Tobacco = 0;
			int iOutput_Tobacco_Percent = 0;

			// A disabled farm reports zero maintenance and zero output.
			if ( m_GameLogicData.m_vS_GlobalFarmActivation [ p_iFocusIndex ] == (int)eGlobalFarmProductionOutputActivation.Disable ) {
				iMaintenanca_Total = 0;
				iOutput_Total = 0;
			} else {
				// Clamped to level 1 so the level-minus-one table index stays at 0 or above.
				int iGlobalFarmValue = (int)m_GameLogicData.m_vS_GlobalFarm_Value [ p_iFocusIndex ];
				if (0 >= iGlobalFarmValue)
					iGlobalFarmValue = 1;

				// 유지비
				iMaintenanca_Total = (int)GameConstData.Instance.m_Const_GlobalFarm [ p_iFocusIndex ].m_vS_Maintenance_Cost [ iGlobalFarmValue - 1 ];
				// Maintenance is the level's base cost plus the per-worker cost times the crew,
				// truncated to int. For example, a base of 30,000, 500 per worker and 4 workers
				// give 32,000 $.
				iMaintenanca_Total += ( (int)( GameConstData.Instance.m_Const_GlobalFarm [ p_iFocusIndex ].m_nMaintenance_Cost_Worker * m_GameLogicData.m_vS_GlobalFarmWorkerNum[ p_iFocusIndex ] ) );

				// 생산량
				iOutput_Total = (int)GameConstData.Instance.m_Const_GlobalFarm [ p_iFocusIndex ].m_vS_Output_TobaccoLeaf [ iGlobalFarmValue - 1 ] * m_GameLogicData.m_vS_GlobalFarmWorkerNum[ p_iFocusIndex ];
				// Output is the level's leaf per worker times the crew. The bonus adds that total
				// times the shared bonus percent, truncated.
				iOutoput_Tobacco = iOutput_Total;
				iOutput_Tobacco_Percent = (int)( iOutput_Total * GameConstData.Instance.m_Const_Calculate_Total [ 0 ].m_fTobaccoLeaf_GetAdditionalBonus_Percent );

				// For example, 500 × 4 = 2,000 with a percent of 0.2 adds 400, for 2,400 in all.
				iOutput_Total += iOutput_Tobacco_Percent;
			}

			m_Maintenance_Value_Label.GetComponent<UILabel> ().text = string.Format ( "{0:n0} $", iMaintenanca_Total );

			// Values are divided by 1000 and printed with three decimals. Continuing the example,
			// the label reads "2.000 t  + 0.400 t (20.0%)".
			float total = iOutput_Total / 1000.0f;
			float tobaccoleaf = iOutoput_Tobacco / 1000.0f;
            float additional = iOutput_Tobacco_Percent / 1000.0f;

            m_sbStringBuilder.Length = 0;
			m_sbStringBuilder.Append( string.Format ( "{0:F3} t ", tobaccoleaf ) );
			// [00ff00]…[-] is NGUI colour markup that tints the bonus part, and the percentage is
			// the stored fraction times 100 with one decimal.
			m_sbStringBuilder.Append( string.Format ( " + {0:F3} t [00ff00]({1:F1}%)[-]", additional, GameConstData.Instance.m_Const_Calculate_Total [ 0 ].m_fTobaccoLeaf_GetAdditionalBonus_Percent * 100.0f) );
			m_Output_Value_Label.GetComponent<UILabel> ().text = m_sbStringBuilder.ToString();

		}

		//************************
		private void Refresh_UI_New( int p_iFocusIndex )
		{
			// The badge shows only for a notice still at Not_Confirm; SetFarm confirms the focused
			// farm's notice right after this refresh.
			if ( (int)m_GameLogicData.m_vS_GlobalFarm_NewNotify [ p_iFocusIndex ] == (int)eNewNotify.Not_Confirm )
				m_New.SetActive ( true );
			else 
				m_New.SetActive ( false );
		}

		//************************
		private void Refresh_UI_Activation( int p_iFocusIndex )
		{
			//	아직 구매 안되거나, 잠겨있을 때 모두 표시가 안된다.
			//	작동
			//	작 동 중 지
			if ( m_GameLogicData.m_vS_GlobalFarmActivation[ p_iFocusIndex ] == (int)eGlobalFarmProductionOutputActivation.Disable )
			{ 
				// A disabled farm offers Open; an enabled farm offers Shutdown.
				m_Farm_Operation_Open.SetActive( true );
				m_Farm_Operation_Shutdown.SetActive( false );
			} else {
				m_Farm_Operation_Open.SetActive( false );
				m_Farm_Operation_Shutdown.SetActive( true );
			}
			
			// An unbought farm hides both operation buttons, overriding the choice above.
			if ( 0 >= (int)m_GameLogicData.m_vS_GlobalFarm_Value[ p_iFocusIndex ] )
			{
				m_Farm_Operation_Open.SetActive( false );
				m_Farm_Operation_Shutdown.SetActive( false );
			}
		}

		//************************
		private void Refresh_UI_PrevNext( int p_iFocusIndex )
		{
			// The first farm has no Prev. Next appears only if farm 1 is at least visible, that is
			// not NotHave_NotSee.
			if ( 0 == p_iFocusIndex )
			{
				//결국 시작일 때.
				m_Prev.SetActive (false);
				if ( m_GameLogicData.m_vS_GlobalFarm_Value [ p_iFocusIndex + 1] != eHaveStatus.NotHave_NotSee )
					m_Next.SetActive (true);
				else
					m_Next.SetActive (false);

			}else if ( 8 == p_iFocusIndex )
			{
				//결국 끝일 때.
				m_Prev.SetActive (true);
				// The last farm (8) never shows Next, which also keeps index 9 from being read.
				m_Next.SetActive (false);
			}
			else
			{
				//중간일 때.
				m_Prev.SetActive (true);
				// Prev stays visible for every index above 0, and OnClick_Prev itself refuses
				// hidden neighbours.
				if ( m_GameLogicData.m_vS_GlobalFarm_Value [ p_iFocusIndex + 1] != eHaveStatus.NotHave_NotSee )
					m_Next.SetActive (true);
				else
					m_Next.SetActive (false);
			}
		}
	
		//************************
		private void Reset_FreeDiamondEvent()
		{
			// Skips the work when no bonus has been spawned since the last reset.
			if ( false == m_bEventfree ) return;
			m_bEventfree = false;

			// Lot 0 disarms every OnPress_Worker_N handler.
			m_iFreeDiamondEventLot = 0;
			m_iFreeDiamondEventValue = 0;
			
			// Each figure's tween is rewound and stopped and its colour forced back to white, so
			// no glow remains on any figure.
			m_Farm_Sprite_1.GetComponent<TweenColor>().ResetToBeginning();
			m_Farm_Sprite_1.GetComponent<TweenColor>().enabled = false;
			m_Farm_Sprite_1.GetComponent<UISprite> ().color = Color.white;

			m_Farm_Sprite_2.GetComponent<TweenColor>().ResetToBeginning();
			m_Farm_Sprite_2.GetComponent<TweenColor>().enabled = false;
			m_Farm_Sprite_2.GetComponent<UISprite> ().color = Color.white;

			m_Farm_Sprite_3.GetComponent<TweenColor>().ResetToBeginning();
			m_Farm_Sprite_3.GetComponent<TweenColor>().enabled = false;
			m_Farm_Sprite_3.GetComponent<UISprite> ().color = Color.white;

			m_Farm_Sprite_4.GetComponent<TweenColor>().ResetToBeginning();
			m_Farm_Sprite_4.GetComponent<TweenColor>().enabled = false;
			m_Farm_Sprite_4.GetComponent<UISprite> ().color = Color.white;

			m_Farm_Sprite_5.GetComponent<TweenColor>().ResetToBeginning();
			m_Farm_Sprite_5.GetComponent<TweenColor>().enabled = false;
			m_Farm_Sprite_5.GetComponent<UISprite> ().color = Color.white;

			m_Farm_Sprite_6.GetComponent<TweenColor>().ResetToBeginning();
			m_Farm_Sprite_6.GetComponent<TweenColor>().enabled = false;
			m_Farm_Sprite_6.GetComponent<UISprite> ().color = Color.white;

			m_Farm_Sprite_7.GetComponent<TweenColor>().ResetToBeginning();
			m_Farm_Sprite_7.GetComponent<TweenColor>().enabled = false;
			m_Farm_Sprite_7.GetComponent<UISprite> ().color = Color.white;

			m_Farm_Sprite_8.GetComponent<TweenColor>().ResetToBeginning();
			m_Farm_Sprite_8.GetComponent<TweenColor>().enabled = false;
			m_Farm_Sprite_8.GetComponent<UISprite> ().color = Color.white;
			
		}
		
		//************************
		private void Spawn_FreeDiamondEvent()
		{
			// Each SetFarm has a 1% chance: a float in [0, 100) below 1.
			float fPercent = UnityEngine.Random.Range(0.0f, 100.0f);
			if ( fPercent < 1.0f ) {
				m_bEventfree = true;

				// Integer Random.Range excludes its upper bound, so the lot is 1–7 and the reward
				// 1–4 diamonds.
				m_iFreeDiamondEventLot = UnityEngine.Random.Range(1, 8);
				m_iFreeDiamondEventValue = UnityEngine.Random.Range(1, 5);
				
				// Only the chosen figure's TweenColor is enabled, which marks the worker to tap.
				switch( m_iFreeDiamondEventLot )
				{
				case 1:
					m_Farm_Sprite_1.GetComponent<TweenColor>().enabled = true;
					break;
					
				case 2:
					m_Farm_Sprite_2.GetComponent<TweenColor>().enabled = true;
					break;
					
				case 3:
					m_Farm_Sprite_3.GetComponent<TweenColor>().enabled = true;
					break;
					
				case 4:
					m_Farm_Sprite_4.GetComponent<TweenColor>().enabled = true;
					break;
					
				case 5:
					m_Farm_Sprite_5.GetComponent<TweenColor>().enabled = true;
					break;
					
				case 6:
					m_Farm_Sprite_6.GetComponent<TweenColor>().enabled = true;
					break;
					
				case 7:
					m_Farm_Sprite_7.GetComponent<TweenColor>().enabled = true;
					break;
					
				case 8:
					m_Farm_Sprite_8.GetComponent<TweenColor>().enabled = true;
					break;
				}
				
			}
		}
		
		//************************
		private void Get_FreeDiamondEvent()
		{
			// Plays the pickup sound, credits the diamonds, saves through GameSaveFile(false) and
			// then disarms the bonus, so a second tap pays nothing.
			m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect( eGameSoundEffectType.World_Get_Diamond );
			
			m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Diamond ( m_iFreeDiamondEventValue, eSpecialPayType.None );
			m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile( false );
			
			Reset_FreeDiamondEvent();
		}

		//************************
		public void OnPress_Worker_1( GameObject Go ) {
			// Each press handler pays out only when its figure holds the bonus lot; handlers 1–8
			// differ only in the number they compare.
			if ( m_iFreeDiamondEventLot == 1 ) Get_FreeDiamondEvent();
		}

		//************************
		public void OnPress_Worker_2( GameObject Go ) {
			if ( m_iFreeDiamondEventLot == 2 ) Get_FreeDiamondEvent();
			
		}

		//************************
		public void OnPress_Worker_3( GameObject Go ) {
			if ( m_iFreeDiamondEventLot == 3 ) Get_FreeDiamondEvent();
			
		}

		//************************
		public void OnPress_Worker_4( GameObject Go ) {
			if ( m_iFreeDiamondEventLot == 4 ) Get_FreeDiamondEvent();
			
		}

		//************************
		public void OnPress_Worker_5( GameObject Go ) {
			if ( m_iFreeDiamondEventLot == 5 ) Get_FreeDiamondEvent();
			
		}

		//************************
		public void OnPress_Worker_6( GameObject Go ) {
			if ( m_iFreeDiamondEventLot == 6 ) Get_FreeDiamondEvent();
			
		}

		//************************
		public void OnPress_Worker_7( GameObject Go ) {
			if ( m_iFreeDiamondEventLot == 7 ) Get_FreeDiamondEvent();
			
		}

		//************************
		public void OnPress_Worker_8( GameObject Go ) {
			if ( m_iFreeDiamondEventLot == 8 ) Get_FreeDiamondEvent();
			
		}

		//************************
		//TOP 쪽 버튼
		public void SetFarm( int p_nFocusIndex )
		{
			// Reset runs before Spawn, so a bonus left on the previous farm is cleared before this
			// farm's roll.
			Reset_FreeDiamondEvent();
			Spawn_FreeDiamondEvent ();

			// The index is stored first because later code, including Update_Worker,
			// Update_Conversation and the click handlers, reads the farm from the save data.
			m_GameLogicData.m_nCurrent_FocusIndex_GlobalFarm = p_nFocusIndex;

			Refresh_UI_TitleDescWorkerName( p_nFocusIndex );
			Refresh_UI_BGWorker_Sprite( p_nFocusIndex );
			Refresh_UI_BuyUpgradeLv( p_nFocusIndex );
			Refresh_UI_WorkerHire( p_nFocusIndex );
			Refresh_UI_MaintenanceOutput( p_nFocusIndex );
			Refresh_UI_New ( p_nFocusIndex );
			Refresh_UI_Activation ( p_nFocusIndex );
			Refresh_UI_PrevNext( p_nFocusIndex );
			// Recomputes the totals and the tab warning after the per-farm view is rebuilt.
			Refresh_UI_Management_Total_Production_Consumption();
			
			// 한번 보면 N자를 사라지게 한다.
			m_GameLogicData.m_vS_GlobalFarm_NewNotify[ p_nFocusIndex ] = eNewNotify.Confirm;

			m_iConversationCount = 0;
			m_Farm_Conversation_L_Label.GetComponent<UILabel> ().text = string.Empty;
			m_Farm_Conversation_R_Label.GetComponent<UILabel> ().text = string.Empty;


			// Check_New runs after this farm's notice is confirmed, so the badge reflects only the
			// other farms, or farms unlocked in this same call.
			Check_New();
		}
		
		//************************
		private void Update_Worker()
		{
			// Uses whichever farm is focused now, so worker looks always match the shown farm.
			int iFocusIndex = m_GameLogicData.m_nCurrent_FocusIndex_GlobalFarm;
			bool bFlip = false;
			
			// Four looks with equal odds: the "_I_" or "_W_" animation prefix, each either keeping
			// the facing or flipping it.
			switch( UnityEngine.Random.Range(0,4) )
			{
			case 0:
				m_strText_Spin = GameConstData.Instance.m_Const_GlobalFarm [ iFocusIndex ].GetSpriteName_Worker ( iFocusIndex ) + "_I_";
				break;
			case 1:
				m_strText_Spin = GameConstData.Instance.m_Const_GlobalFarm [ iFocusIndex ].GetSpriteName_Worker ( iFocusIndex ) + "_I_";
				bFlip = true;
				break;
			case 2:
				m_strText_Spin = GameConstData.Instance.m_Const_GlobalFarm [ iFocusIndex ].GetSpriteName_Worker ( iFocusIndex ) + "_W_";
				break;
			case 3:
				m_strText_Spin = GameConstData.Instance.m_Const_GlobalFarm [ iFocusIndex ].GetSpriteName_Worker ( iFocusIndex ) + "_W_";
				bFlip = true;
				break;
			}

			// Frame 0 of the chosen prefix, so the switch starts the cycle cleanly.
			m_strText = m_strText_Spin + "0";

			// Applies the look to one of the eight figures at random, including hidden ones.
			switch( UnityEngine.Random.Range(0,8) )
			{
			case 0:
				m_Farm_Sprite_1.GetComponent<UISprite> ().spriteName = m_strText;
				m_Farm_Sprite_1.GetComponent<UISpriteAnimation>().namePrefix = m_strText_Spin;
				// Rotate adds −180° about Y to the current rotation, so each flip toggles the
				// facing rather than setting a fixed direction.
				if ( true == bFlip )
					m_Farm_Sprite_1.gameObject.transform.Rotate( Vector3.up * -180.0f );
				break;
			case 1:
				m_Farm_Sprite_2.GetComponent<UISprite> ().spriteName = m_strText;
				m_Farm_Sprite_2.GetComponent<UISpriteAnimation>().namePrefix = m_strText_Spin;
				if ( true == bFlip )
					m_Farm_Sprite_2.gameObject.transform.Rotate( Vector3.up * -180.0f );
				break;
			case 2:
				m_Farm_Sprite_3.GetComponent<UISprite> ().spriteName = m_strText;
				m_Farm_Sprite_3.GetComponent<UISpriteAnimation>().namePrefix = m_strText_Spin;
				if ( true == bFlip )
					m_Farm_Sprite_3.gameObject.transform.Rotate( Vector3.up * -180.0f );
				break;
			case 3:
				m_Farm_Sprite_4.GetComponent<UISprite> ().spriteName = m_strText;
				m_Farm_Sprite_4.GetComponent<UISpriteAnimation>().namePrefix = m_strText_Spin;
				if ( true == bFlip )
					m_Farm_Sprite_4.gameObject.transform.Rotate( Vector3.up * -180.0f );
				break;
			case 4:
				m_Farm_Sprite_5.GetComponent<UISprite> ().spriteName = m_strText;
				m_Farm_Sprite_5.GetComponent<UISpriteAnimation>().namePrefix = m_strText_Spin;
				if ( true == bFlip )
					m_Farm_Sprite_5.gameObject.transform.Rotate( Vector3.up * -180.0f );
				break;
			case 5:
				m_Farm_Sprite_6.GetComponent<UISprite> ().spriteName = m_strText;
				m_Farm_Sprite_6.GetComponent<UISpriteAnimation>().namePrefix = m_strText_Spin;
				if ( true == bFlip )
					m_Farm_Sprite_6.gameObject.transform.Rotate( Vector3.up * -180.0f );
				break;
			case 6:
				m_Farm_Sprite_7.GetComponent<UISprite> ().spriteName = m_strText;
				m_Farm_Sprite_7.GetComponent<UISpriteAnimation>().namePrefix = m_strText_Spin;
				if ( true == bFlip )
					m_Farm_Sprite_7.gameObject.transform.Rotate( Vector3.up * -180.0f );
				break;
			case 7:
				m_Farm_Sprite_8.GetComponent<UISprite> ().spriteName = m_strText;
				m_Farm_Sprite_8.GetComponent<UISpriteAnimation>().namePrefix = m_strText_Spin;
				if ( true == bFlip )
					m_Farm_Sprite_8.gameObject.transform.Rotate( Vector3.up * -180.0f );
				break;
			}
		}
		
		//************************
		private void Update_Conversation()
		{
			// Talk runs only while the eighth figure is active, which Refresh_UI_WorkerHire allows
			// only at full capacity on an enabled farm. Otherwise both bubbles are blanked.
			if ( m_Farm_Sprite_8.active == false ) {
				m_Farm_Conversation_L_Label.GetComponent<UILabel> ().text = string.Empty;
				m_Farm_Conversation_R_Label.GetComponent<UILabel> ().text = string.Empty;
				
				return;
			}
			
			int iFocusIndex = m_GameLogicData.m_nCurrent_FocusIndex_GlobalFarm;
			
			// Wraps the counter once it reaches the farm's conversation length, or if it is
			// negative, and clears the speaker so the next round picks one at random.
			if (m_iConversationCount >= GameConstData.Instance.m_Const_GlobalFarm [ iFocusIndex ].m_ALL_Conversatoin_Count || 0 > m_iConversationCount) {
				m_iConversationCount = 0;
				m_GameFacility_Target = eGameFacilityConversation_Target.None;
			}
			
			// The first line of a round goes to a random speaker (a coin toss); after that the
			// speakers alternate.
			if ( eGameFacilityConversation_Target.None == m_GameFacility_Target ) {
				int iRandom = UnityEngine.Random.Range(0,2);
				if ( iRandom == 0 )
					m_GameFacility_Target = eGameFacilityConversation_Target.Target_L;
				else
					m_GameFacility_Target = eGameFacilityConversation_Target.Target_R;
			}
			else
			{
				if ( eGameFacilityConversation_Target.Target_L == m_GameFacility_Target )
					m_GameFacility_Target = eGameFacilityConversation_Target.Target_R;
				else if ( eGameFacilityConversation_Target.Target_R == m_GameFacility_Target )
					m_GameFacility_Target = eGameFacilityConversation_Target.Target_L;
			}
			
			// The key is chosen by farm and line index and resolved in place. It is then shown on
			// the speaker's label while the other label is hidden.
			m_strText_Spin = GameConstData.Instance.m_Const_GlobalFarm [ iFocusIndex ].GetLocalizationKey_Converstion( iFocusIndex, m_iConversationCount );

			if ( m_GameFacility_Target == eGameFacilityConversation_Target.Target_L ) {
				m_Farm_Conversation_L_Label.GetComponent<Custom_UILocalize>().key = m_strText_Spin;
				m_Farm_Conversation_L_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_strText_Spin);
				m_Farm_Conversation_L_Label.GetComponent<UILabel> ().text = m_strText_Spin;

				m_Farm_Conversation_L_Label.SetActive(true);
				m_Farm_Conversation_R_Label.SetActive(false);
			}
			else 
			{
				m_Farm_Conversation_R_Label.GetComponent<Custom_UILocalize>().key = m_strText_Spin;
				m_Farm_Conversation_R_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_strText_Spin);
				m_Farm_Conversation_R_Label.GetComponent<UILabel> ().text = m_strText_Spin;
				
				m_Farm_Conversation_R_Label.SetActive(true);
				m_Farm_Conversation_L_Label.SetActive(false);
			}
			
			// Advances to the next line; the wrap check above handles the end of the list on the
			// next call.
			m_iConversationCount++;
		}
		
		

		//************************
		public void OnGameInit()
		{
			// Fetches the save-data component only once. The refreshes depend on it, so this must
			// run before OnGameLoaded.
			if( null == m_GameLogicData ) 
			{
				m_GameLogicData = 
					m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			}
		}
		
		//************************
		public void OnGameLoaded()
		{
			//마지막으로 구매한곳으로 시작한다.
			int iLastCurrentFarm = 0;
			// Keeps the highest index whose value is at least 1, that is bought, and falls back to
			// farm 0 when none is owned. For example, with farms 0 and 3 owned the panel starts on
			// farm 3.
			for (int i = 0; i < 9; ++i) {
				if ( 1 <= (int)m_GameLogicData.m_vS_GlobalFarm_Value [ i ] )
					iLastCurrentFarm = i;
			}

			SetFarm ( iLastCurrentFarm );
		}

		//************************
		public void OnClick_Prev( GameObject Go ) {
			// Stays put on farm 0, and also when the previous farm is still NotHave_NotSee.
			int nI = m_GameLogicData.m_nCurrent_FocusIndex_GlobalFarm;

			//최소갯수 넘어섰냐 체크.
			if ( 0 >= nI ) return;
			
			//이전꺼 나오는지 체크.
			eHaveStatus vS_h = m_GameLogicData.m_vS_GlobalFarm_Value [ nI - 1];
			if ( vS_h == eHaveStatus.NotHave_NotSee ) return;
			
			//Set
			nI--;
			SetFarm ( nI );
		}

		//************************
		public void OnClick_Next( GameObject Go ) {
			// Stays put on farm 8, the last index, and also when the next farm is still hidden.
			int iCurrent = m_GameLogicData.m_nCurrent_FocusIndex_GlobalFarm;
			
			//최대갯수 넘어섰냐 체크.
			if ( (iCurrent + 1) >= 9 ) return;
			
			//다음꺼 나오는지 체크.
			eHaveStatus eHavaChk = m_GameLogicData.m_vS_GlobalFarm_Value [ iCurrent + 1] ;
			if ( eHavaChk == eHaveStatus.NotHave_NotSee ) return;
			
			//Set
			iCurrent++;
			SetFarm ( iCurrent );
			
		}

		//************************
		//구매 / 강화
		public void OnClick_Buy( GameObject Go ) {

			//구매 들어 왔다면 이미 구매한 상태는 아닐 것이다.
			//구매 : eHaveStatus.NotHave
			int iFocusIndex = m_GameLogicData.m_nCurrent_FocusIndex_GlobalFarm;
			// Only a farm in NotHave state can be bought; hidden or already owned farms return
			// silently.
			eHaveStatus vS_h = m_GameLogicData.m_vS_GlobalFarm_Value [ iFocusIndex ];
			if ( vS_h != eHaveStatus.NotHave ) return;

			// The purchase uses entry 0 of the cost tables.
			eGameCostType Cost_Type = GameConstData.Instance.m_Const_GlobalFarm [ iFocusIndex ].m_vS_Cost_Type [ 0 ];
			long Cost_Value = GameConstData.Instance.m_Const_GlobalFarm [ iFocusIndex ].m_vS_Reward_Value[ 0 ];

			bool isBuySuccess = false;

			switch( Cost_Type )
			{
			case eGameCostType.Money:
				// Each currency branch compares the displayed balance with the cost and deducts
				// it. With the ChiefAcadministrator item it refunds half by integer division as
				// PayBack, so a cost of 10,001 returns 5,000. A short balance opens an OK message
				// box and leaves isBuySuccess false.
				if ( m_GameLogicData.Get_Money_UIValue() >= Cost_Value ) {
					m_GAMELOGIC.GetComponent<GameOnOffManager> ().Apply_Value_Money ( -Cost_Value, eSpecialPayType.None );
					isBuySuccess = true;

					if ( 1 <= (int)m_GameLogicData.m_vS_ExpertItems_Value [ (int)eExpertSkillType.ChiefAcadministrator ] ) {
						m_GAMELOGIC.GetComponent<GameOnOffManager> ().Apply_Value_Money ( Cost_Value / 2, eSpecialPayType.PayBack );
					}
				}
				else {
					m_GAMELOGIC.GetComponent<GameOnOffManager> ().SetOnOff_Y_MessageBox ( eUIMessageBox_Y.OK,
					                                                                     eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney, 
					                                                                     true,
					                                                                     eGameCostType.None, 
					                                                                     eGamePrizeType.None, 
					                                                                     0, 
					                                                                     0, 
					                                                                     0.0f );
				}
				break;
				
			case eGameCostType.Research:
				if ( m_GameLogicData.Get_ResearchPower_UIValue() >= Cost_Value ) {
					m_GAMELOGIC.GetComponent<GameOnOffManager> ().Apply_Value_Research ( -Cost_Value, eSpecialPayType.None );
					isBuySuccess = true;
					
					if ( 1 <= (int)m_GameLogicData.m_vS_ExpertItems_Value [ (int)eExpertSkillType.ChiefAcadministrator ] ) {
						m_GAMELOGIC.GetComponent<GameOnOffManager> ().Apply_Value_Research ( Cost_Value / 2, eSpecialPayType.PayBack );
					}
				}
				else {
					m_GAMELOGIC.GetComponent<GameOnOffManager> ().SetOnOff_Y_MessageBox ( eUIMessageBox_Y.OK,
					                                                                     eUIMessageBox_Y_TypeValue.OK_Insufficient_Research, 
					                                                                     true,
					                                                                     eGameCostType.None, 
					                                                                     eGamePrizeType.None, 
					                                                                     0, 
					                                                                     0, 
					                                                                     0.0f );
				}
				break;
				
			case eGameCostType.Diamond:
				if ( m_GameLogicData.Get_Diamond_UIValue() >= Cost_Value ) {
					m_GAMELOGIC.GetComponent<GameOnOffManager> ().Apply_Value_Diamond ( -Cost_Value, eSpecialPayType.None );
					isBuySuccess = true;
					
					if ( 1 <= (int)m_GameLogicData.m_vS_ExpertItems_Value [ (int)eExpertSkillType.ChiefAcadministrator ] ) {
						m_GAMELOGIC.GetComponent<GameOnOffManager> ().Apply_Value_Diamond ( Cost_Value / 2, eSpecialPayType.PayBack );
					}
				}
				else {
					m_GAMELOGIC.GetComponent<GameOnOffManager> ().SetOnOff_Y_MessageBox( eUIMessageBox_Y.OK, 
					                                                                eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, 
					                                                                true,
					                                                                eGameCostType.None, 
					                                                                eGamePrizeType.None, 
					                                                                0, 
					                                                                0, 
					                                                                0.0f );
				}
				break;
			}

			// A failed payment, or a cost type with no matching case, ends here without changing
			// the farm.
			if ( false == isBuySuccess ) return;
			
			// Setting Have and calling SetFarm rebuilds the whole view for the bought farm,
			// including a new bonus roll.
			m_GameLogicData.m_vS_GlobalFarm_Value[ iFocusIndex ] = eHaveStatus.Have;
			SetFarm ( iFocusIndex );
			Refresh_UI_Management_Total_Production_Consumption();
		}
		
		//************************
		//구매 / 강화
		public void OnClick_Upgrade( GameObject Go ) {
			
			//강화 들어 왔다면 이미 구매한 상태다. 그래서 최대 레벨이 아니어야한다.
			//최대 : eHaveStatus.Level9
			int iFocusIndex = m_GameLogicData.m_nCurrent_FocusIndex_GlobalFarm;
			eHaveStatus vS_h = m_GameLogicData.m_vS_GlobalFarm_Value [ iFocusIndex ];
			// Level9 is the cap; a farm at or above it cannot be upgraded.
			if ( vS_h >= eHaveStatus.Level9 ) return;
			// iUpgradeDesiredIndex − 1 equals the current level, the same cost index
			// Refresh_UI_BuyUpgradeLv displays.
			int iUpgradeDesiredIndex = (int)vS_h + 1;

			eGameCostType Cost_Type = GameConstData.Instance.m_Const_GlobalFarm [ iFocusIndex ].m_vS_Cost_Type [ iUpgradeDesiredIndex - 1 ];
			long Cost_Value = GameConstData.Instance.m_Const_GlobalFarm [ iFocusIndex ].m_vS_Reward_Value[ iUpgradeDesiredIndex - 1 ];
			
			bool isBuySuccess = false;
			
			switch( Cost_Type )
			{
			case eGameCostType.Money:
				// Same payment pattern as OnClick_Buy: deduct, then refund half on PayBack with
				// the expert item, or show the shortage box.
				if ( m_GameLogicData.Get_Money_UIValue() >= Cost_Value ) {
					m_GAMELOGIC.GetComponent<GameOnOffManager> ().Apply_Value_Money ( -Cost_Value, eSpecialPayType.None );
					isBuySuccess = true;
					
					if ( 1 <= (int)m_GameLogicData.m_vS_ExpertItems_Value [ (int)eExpertSkillType.ChiefAcadministrator ] ) {
						m_GAMELOGIC.GetComponent<GameOnOffManager> ().Apply_Value_Money ( Cost_Value / 2, eSpecialPayType.PayBack );
					}
				}
				else {
					m_GAMELOGIC.GetComponent<GameOnOffManager> ().SetOnOff_Y_MessageBox ( eUIMessageBox_Y.OK,
					                                                                     eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney, 
					                                                                     true,
					                                                                     eGameCostType.None, 
					                                                                     eGamePrizeType.None, 
					                                                                     0, 
					                                                                     0, 
					                                                                     0.0f );
				}
				break;
				
			case eGameCostType.Research:
				if ( m_GameLogicData.Get_ResearchPower_UIValue() >= Cost_Value ) {
					m_GAMELOGIC.GetComponent<GameOnOffManager> ().Apply_Value_Research ( -Cost_Value, eSpecialPayType.None );
					isBuySuccess = true;
					
					if ( 1 <= (int)m_GameLogicData.m_vS_ExpertItems_Value [ (int)eExpertSkillType.ChiefAcadministrator ] ) {
						m_GAMELOGIC.GetComponent<GameOnOffManager> ().Apply_Value_Research ( Cost_Value / 2, eSpecialPayType.PayBack );
					}
				}
				else {
					m_GAMELOGIC.GetComponent<GameOnOffManager> ().SetOnOff_Y_MessageBox ( eUIMessageBox_Y.OK,
					                                                                     eUIMessageBox_Y_TypeValue.OK_Insufficient_Research, 
					                                                                     true,
					                                                                     eGameCostType.None, 
					                                                                     eGamePrizeType.None, 
					                                                                     0, 
					                                                                     0, 
					                                                                     0.0f );
				}
				break;
				
			case eGameCostType.Diamond:
				if ( m_GameLogicData.Get_Diamond_UIValue() >= Cost_Value ) {
					m_GAMELOGIC.GetComponent<GameOnOffManager> ().Apply_Value_Diamond ( -Cost_Value, eSpecialPayType.None );
					isBuySuccess = true;
					
					if ( 1 <= (int)m_GameLogicData.m_vS_ExpertItems_Value [ (int)eExpertSkillType.ChiefAcadministrator ] ) {
						m_GAMELOGIC.GetComponent<GameOnOffManager> ().Apply_Value_Diamond ( Cost_Value / 2, eSpecialPayType.PayBack );
					}
				}
				else {
					m_GAMELOGIC.GetComponent<GameOnOffManager> ().SetOnOff_Y_MessageBox( eUIMessageBox_Y.OK, 
					                                                                eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, 
					                                                                true,
					                                                                eGameCostType.None, 
					                                                                eGamePrizeType.None, 
					                                                                0, 
					                                                                0, 
					                                                                0.0f );
				}
				break;
			}
			
			if ( false == isBuySuccess ) return;
			
			// The increment moves the farm to its next level. Only the affected panels are
			// refreshed, not SetFarm, so the bonus and the conversation are not re-rolled.
			m_GameLogicData.m_vS_GlobalFarm_Value[ iFocusIndex ]++;

			Refresh_UI_BuyUpgradeLv( iFocusIndex );
			Refresh_UI_TitleDescWorkerName( iFocusIndex );
			Refresh_UI_MaintenanceOutput ( iFocusIndex );

			// Capacity grows with level, so the hire buttons and figure bands are recomputed
			// against the new maximum.
			Refresh_UI_WorkerHire( iFocusIndex );
			Refresh_UI_Management_Total_Production_Consumption();
		}

		//************************
		public void OnClick_Shutdown( GameObject Go ) {
			
			int iFocusIndex = m_GameLogicData.m_nCurrent_FocusIndex_GlobalFarm;
			// Marks the farm disabled; the maintenance and output refresh then shows zeros.
			m_GameLogicData.m_vS_GlobalFarmActivation[ iFocusIndex ] = (int) eGlobalFarmProductionOutputActivation.Disable;
			Refresh_UI_MaintenanceOutput( iFocusIndex );
			Refresh_UI_Activation( iFocusIndex );
			
			Refresh_UI_Management_Total_Production_Consumption();

			// This refresh hides every figure for the disabled farm. Update_Conversation then sees
			// the eighth figure inactive and clears the bubbles.
			Refresh_UI_WorkerHire( iFocusIndex );

			Update_Conversation();
		}

		//************************
		public void OnClick_Open( GameObject Go ) {
			int iFocusIndex = m_GameLogicData.m_nCurrent_FocusIndex_GlobalFarm;
			// Re-enables production, so maintenance and output are charged and counted again.
			m_GameLogicData.m_vS_GlobalFarmActivation[ iFocusIndex ] = (int) eGlobalFarmProductionOutputActivation.Enable;
			Refresh_UI_MaintenanceOutput( iFocusIndex );
			Refresh_UI_Activation( iFocusIndex );
			
			Refresh_UI_Management_Total_Production_Consumption();

			Refresh_UI_WorkerHire( iFocusIndex );

			// With a full crew re-enabled, a speech line appears at once instead of waiting for
			// the five-second timer.
			Update_Conversation();
		}
		
		//************************
		public void OnClick_HireMax( GameObject Go ) {
			
			int iFocusIndex = m_GameLogicData.m_nCurrent_FocusIndex_GlobalFarm;

			//적어도 최소가 한명이상이다.
			eHaveStatus vS_h = m_GameLogicData.m_vS_GlobalFarm_Value [ iFocusIndex ];
			int iGlobalFarmValue = (int)vS_h;
			// Capacity comes from the table at level minus one.
			int imax = GameConstData.Instance.m_Const_GlobalFarm [ iFocusIndex ].m_vS_GrowthWorkerNum [ iGlobalFarmValue - 1 ];
			int iwork = m_GameLogicData.m_vS_GlobalFarmWorkerNum[ iFocusIndex ];
			// A full crew needs no hiring, so nothing is charged.
			if ( iwork >= imax ) return;

			int iDesiredWorkerNumber = imax - iwork;

			eGameCostType Cost_Type = eGameCostType.Money;
			long Cost_Value = GameConstData.Instance.m_Const_GlobalFarm [ iFocusIndex ].m_nReward_Value_Hire;

			long lMyMoney = m_GameLogicData.Get_Money_UIValue ();
			// The balance must cover at least one worker; otherwise the shortage box is shown.
			if ( Cost_Value > lMyMoney ) {
				m_GAMELOGIC.GetComponent<GameOnOffManager> ().SetOnOff_Y_MessageBox ( eUIMessageBox_Y.OK, 
				                                                                     eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney, 
				                                                                     true,
				                                                                     eGameCostType.None, 
				                                                                     eGamePrizeType.None, 
				                                                                     0, 
				                                                                     0, 
				                                                                     0.0f );
				return;
			}
			// Hires as many workers as the balance covers, capped at the free slots. For example,
			// with 1,000 money, a price of 300 and 5 free slots, it hires 3 for 900.
			long lBuyValue = (long)( lMyMoney / Cost_Value );
			if (lBuyValue > iDesiredWorkerNumber)
				lBuyValue = iDesiredWorkerNumber;

			long lTotalValue = Cost_Value * lBuyValue;

			// Charges the whole batch in one deduction, with no expert payback on hiring.
			m_GAMELOGIC.GetComponent<GameOnOffManager> ().Apply_Value_Money ( -lTotalValue, eSpecialPayType.None );
			m_GameLogicData.m_vS_GlobalFarmWorkerNum[ iFocusIndex ] += (ushort)lBuyValue;

			Refresh_UI_MaintenanceOutput ( iFocusIndex );
			Refresh_UI_WorkerHire( iFocusIndex );
			Refresh_UI_Management_Total_Production_Consumption();
		}
		//************************
		public void OnClick_Hire( GameObject Go ) {

			int iFocusIndex = m_GameLogicData.m_nCurrent_FocusIndex_GlobalFarm;

			//적어도 최소가 한명이상이다.
			eHaveStatus vS_h = m_GameLogicData.m_vS_GlobalFarm_Value [ iFocusIndex ];
			int iGlobalFarmValue = (int)vS_h;
			int imax = GameConstData.Instance.m_Const_GlobalFarm [ iFocusIndex ].m_vS_GrowthWorkerNum [ iGlobalFarmValue - 1 ];
			int iwork = m_GameLogicData.m_vS_GlobalFarmWorkerNum[ iFocusIndex ];
			// A full crew returns without charging.
			if ( iwork >= imax ) return;

			eGameCostType Cost_Type = eGameCostType.Money;
			long Cost_Value = GameConstData.Instance.m_Const_GlobalFarm [ iFocusIndex ].m_nReward_Value_Hire;

			long lMyMoney = m_GameLogicData.Get_Money_UIValue ();
			if ( Cost_Value > lMyMoney ) {
				m_GAMELOGIC.GetComponent<GameOnOffManager> ().SetOnOff_Y_MessageBox ( eUIMessageBox_Y.OK, 
				                                                                     eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney, 
				                                                                     true,
				                                                                     eGameCostType.None, 
				                                                                     eGamePrizeType.None, 
				                                                                     0, 
				                                                                     0, 
				                                                                     0.0f );
				return;
			}
			long lTotalValue = Cost_Value;

			// One worker at the single hire price, then the same three refreshes as
			// OnClick_HireMax.
			m_GAMELOGIC.GetComponent<GameOnOffManager> ().Apply_Value_Money ( -lTotalValue, eSpecialPayType.None );
			m_GameLogicData.m_vS_GlobalFarmWorkerNum[ iFocusIndex ]++;

			Refresh_UI_MaintenanceOutput ( iFocusIndex );
			Refresh_UI_WorkerHire( iFocusIndex );
			Refresh_UI_Management_Total_Production_Consumption();
		}

		//************************
		public void OnClick_Status( GameObject Go ) {
			eUIMessageBox_Y_TypeValue iTypeValue = eUIMessageBox_Y_TypeValue.None;
			// Leaf shortage picks the bad-status message and plays a warning sound; otherwise the
			// good-status message is shown.
			if ( GameConstData.Instance.m_Const_Calculate_Total [ 0 ].IsInsufficient_TobaccoLeaf () == true ) {
				iTypeValue = eUIMessageBox_Y_TypeValue.Global_Farm_OutputStatus_Bad;
				m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect ( eGameSoundEffectType.Warning_Insufficient_Leaf );
			}
			else {
				iTypeValue = eUIMessageBox_Y_TypeValue.Global_Farm_OutputStatus_Good;
			}

			m_GAMELOGIC.GetComponent<GameOnOffManager> ().SetOnOff_Y_MessageBox ( eUIMessageBox_Y.Global_Farm_OutputStatus, 
			                                                                      iTypeValue, 
			                                                                      true,
			                                                                      eGameCostType.None, 
			                                                                      eGamePrizeType.None, 
			                                                                      0, 
			                                                                      0, 
			                                                                      0.0f );
		}

		//************************
		public bool Check_New()
		{
			// Does nothing and returns false until GameLogicData reports ready.
			if ( m_GAMELOGIC.GetComponent<GameLogicData>().IsReady() == false ) return false;

			for (int i = 0; i < 9; ++i) {
				// Reveals every hidden farm whose unlock rank the player's rank has reached,
				// setting it to NotHave and flagging its notice as new.
				if ( m_GameLogicData.m_vS_GlobalFarm_Value [ i ] == eHaveStatus.NotHave_NotSee && m_GameLogicData.m_S_Rank >= GameConstData.Instance.m_Const_GlobalFarm[ i ].m_S_GlobalFirmUnlock ) {
					m_GameLogicData.m_vS_GlobalFarm_Value [ i ] = eHaveStatus.NotHave;
					m_GameLogicData.m_vS_GlobalFarm_NewNotify [ i ] = eNewNotify.Not_Confirm;
				}
			}
			
			bool bNewFlag = false;
			for (int i = 0; i < 9; ++i) {
				// The badge turns on if any farm passing this check still has an unconfirmed
				// notice; the loop stops at the first one found.
				if ( 0 <= (int)m_GameLogicData.m_vS_GlobalFarm_Value [ i ] ) {
					if ( (int)m_GameLogicData.m_vS_GlobalFarm_NewNotify [ i ] == (int) eNewNotify.Not_Confirm){
						bNewFlag = true;
						break;
					}
				}
			}
			SetTab_New( bNewFlag );
			
			return bNewFlag;
		}

		//************************
		void Awake()
		{
			// Blanks both bubbles before the first frame, so no placeholder text shows.
			m_Farm_Conversation_L_Label.GetComponent<UILabel> ().text = string.Empty;
			m_Farm_Conversation_R_Label.GetComponent<UILabel> ().text = string.Empty;
			
			
			m_Lock.SetActive(false);

		}
		// Use this for initialization
		void Start () {
			// Builds the tab right away only if its content root starts active.
			if ( true == m_Content_Root.active ) {
				Tab_Enable();
			}
		}
		
		//************************
		// Update is called once per frame
		void Update () {

			// Both timers accumulate every frame, including while the focused farm shows no
			// figures.
			m_fWorkStateAfter_AccTime += Time.deltaTime;
			m_fConversationAfter_AccTime += Time.deltaTime;
			
			// Fires when the accumulated time exceeds the interval. The timer then resets to zero,
			// dropping any overshoot.
			if ( m_fWorkStateAfter_AccTime > 0.5f ) {
				m_fWorkStateAfter_AccTime = 0.0f;
				Update_Worker();
			}

			// Conversation ticks every five seconds, and Update_Conversation decides whether
			// anything is shown.
			if ( m_fConversationAfter_AccTime > 5.0f ) {
				m_fConversationAfter_AccTime = 0.0f;
				Update_Conversation();
			}
		}
	}
}
