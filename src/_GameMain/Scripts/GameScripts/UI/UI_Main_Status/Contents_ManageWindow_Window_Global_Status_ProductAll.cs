/*
 * Lists the products of one category in up to 40 pooled slots, loads the five sprite atlases only
 * as the listed products need them, and shows a detail panel for the product in focus. OnGameInit
 * clones the template slot and Item_Init caches each slot's child widgets; Refresh_UI then refills
 * the slots and calls Check_Load_Atlas, which sets a lock that Update waits on before it turns the
 * item camera on. Two parallel arrays, m_Item_TableID and m_Item_AtlasID, tie each slot to a
 * product table index and an atlas ID. SetFocus_Item restores the old focused slot, highlights the
 * new one, confirms its new notice and rechecks the tab's new badge. Tab_Disable drops every atlas
 * reference and frees memory, and Tab_Enable refreshes the list again.
 */
using System;
using System.Text;
using UnityEngine;

/** @file
	Product_II - 在 Window_All 使用
*/

namespace GameLogic
{
	public class Window_Global_Status_ProductAll : MonoBehaviour
	{
		public GameObject	m_GAMELOGIC;
		public GameObject	m_Item_Camera;
		public GameObject	m_Scroll_Icon;
		public GameObject	m_Record_Num_Label;
		public GameObject	m_Title_Label;
		public GameObject	m_X_Window_Product_Sales_Detail;
		public GameObject	m_Tab, m_Tab_LockIcon, m_Tab_New;
		public GameObject	m_Tab_Highlight_Btn, m_Tab_SlicedSprite_Btn, m_Tab_Content;
		//	UI_Atlas 資源
		bool	m_waiting_Atlas_Load_Lock;
		/// <summary>
		/// Atlas IDs 0 to 4 map to A to E in every switch of this class; the detail window receives
		/// all five by ref.
		/// </summary>
		UIAtlas	m_A_Atlas, m_B_Atlas, m_C_Atlas, m_D_Atlas, m_E_Atlas;
		/// <summary>
		/// Each flag is set when at least one slot uses that atlas ID; Update reads them to decide
		/// whether every needed atlas is present.
		/// </summary>
		bool	m_waiting_A_Atlas, m_waiting_B_Atlas, m_waiting_C_Atlas, m_waiting_D_Atlas, m_waiting_E_Atlas;
		/// <summary>
		/// Set by Item_Init; Refresh_UI does nothing until it is true.
		/// </summary>
		bool	m_already_Initialzed;
		public	GameObject	m_ItemContainer;
		public	GameObject	m_Camera_Container;
		public	GameObject	m_Category_Change_Btn, m_Category_Change_Label, m_Category_Change_Lock_Icon;
		//	細項
		string	m_Locatization_String;
		public	GameObject	m_ProductItem_Info_Panel, m_Text_Label, m_Desc_Label;
		public	GameObject	m_New_Sprite, m_BG_Icon, m_Detail_Btn, m_Detail_Lock_Sprite, m_BG_Glow;
		StringBuilder		m_StringBulder = new StringBuilder();
		bool	m_waiting_Container_Reposition;
		int		m_waiting_Container_Reposition_Count;

		//----------------------------------------------------------------
		//	道具內容物件
		GameObject[]	m_Product_Item	= new GameObject[ 40 ];
		//	道具
		GameObject[]	m_Item_Sprite = new GameObject[ 40 ];	//	道具圖片
		GameObject[]	m_Item_New = new GameObject[ 40 ];		//	道具新獲得提示圖
		GameObject[]	m_Item_Level = new GameObject[ 40 ];	//	道具品質 Label

		//	Atlas ID 紀錄
		int[]	m_Item_AtlasID = new int[ 40 ];
		/// <summary>
		/// Product table index per slot, written by Refresh_UI and read by Check_Load_Atlas and
		/// SetFocus_Item. Hidden slots hold 0, so m_Item_AtlasID being -1 is what marks a slot as
		/// unused.
		/// </summary>
		int[]	m_Item_TableID = new int[ 40 ];

		//	物品分類
		eGameProductCategory	m_Category = eGameProductCategory.ProductCategory_BEGIN;

		//	品項焦點
		int		m_FocusItemIdx		= -1;
		int		m_FocusItemType		= -1;	//	-1 = 無選擇
		/// <summary>
		/// SetFocus_Item sets this and m_FocusItemType to the same table index; -1 means nothing is
		/// focused.
		/// </summary>
		int		m_FocusProductTID	= -1;

		//	品項容器
		public	GameObject	m_Product_Item_InstantObject;
		public	GameObject	m_Product_ItemTable_Offset;
		/// <summary>
		/// Base local position of m_Camera_Container; Container_Reposition only ever shifts a copy
		/// of it on x.
		/// </summary>
		Vector3		m_TablePosition				= new Vector3( 1152.294f, 9073.827f, 0.0f );
		Vector3		m_TablePosition_Temp		= new Vector3( 0.0f, 0.0f, 0.0f );
		/// <summary>
		/// Compared against the glow sprite's width to centre the table. Example: width 1471 gives
		/// x += (1471 - 1271) / 2 = 100; integer division makes 1472 give 100 too.
		/// </summary>
		int			m_TableWidth				= 1271;

		/// <summary>
		/// Turning on is refused while atlases are pending, and Update turns the camera on itself
		/// once they arrive; turning off always takes effect.
		/// </summary>
		public void SetOnOff_ItemCamera( bool TurnOn )
		{
			//	因為 Atlas 為 Delay 資源，要確認先 Load 出來，則延緩打開
			if ( true == m_waiting_Atlas_Load_Lock && true == TurnOn )
			{
				return;
			}

			m_Item_Camera.SetActive( TurnOn );
			m_Item_Camera.GetComponent<Camera>().enabled = TurnOn;
			m_ItemContainer.SetActive( TurnOn );
		}

		public void Reset_FocusItem()
		{
			m_FocusItemIdx		= -1;
			m_FocusItemType		= -1;
			m_FocusProductTID	= -1;
		}

		/// <summary>
		/// Clearing the lock keeps Update's atlas branch from turning the camera on after the
		/// atlases were released.
		/// </summary>
		void Test_Disable()
		{
			m_waiting_Atlas_Load_Lock = false;

			if ( null != m_Detail_Btn )
			{
				m_Detail_Btn.SetActive( false );	//  刷新狀態
			}
		}
		/// <summary>
		/// Nothing is refreshed until GameLogicData reports ready.
		/// </summary>
		void Test_Enable()
		{
			if ( false == m_GAMELOGIC.GetComponent<GameLogicData>().IsReady() ) return;

			Refresh_UI();
		}

		public void SetTab_New( bool hasNew_Flag )
		{
			m_Tab_New.SetActive( hasNew_Flag );
		}

		/// <summary>
		/// A true argument shows the lock icon and disables the tab's collider so it cannot be
		/// clicked; false undoes both.
		/// </summary>
		public void SetTab_Lock( bool Demask )
		{
			if ( Demask )
			{
				//	mask
				m_Tab_LockIcon.SetActive( true );
				m_Tab.GetComponent<BoxCollider>().enabled = false;
			}
			else
			{
				//	de-mask
				m_Tab_LockIcon.SetActive( false );
				m_Tab.GetComponent<BoxCollider>().enabled = true;
			}
		}

		/// <summary>
		/// Detaches the atlases from all slot sprites and the detail icon, works out which atlas
		/// IDs the slots now use, drops the rest, unloads unused assets, loads the needed atlases
		/// still missing, and then gives every used slot its atlas and sprite name.
		/// </summary>
		void Check_Load_Atlas()
		{
			// A non-null slot 0 sprite is taken as the sign that Item_Init has cached the slot
			// widgets.
			if ( null != m_Item_Sprite[0] )
			{
				//	先清空 Atlas 資源指標
				for ( int i=0; i<m_Item_Sprite.Length; i++ )
				{
					m_Item_Sprite[i].GetComponent<UISprite>().atlas		= null;
				}
			}
			if ( null != m_BG_Icon )
			{
				m_BG_Icon.GetComponent<UISprite>().atlas			= null;
			}

			//	反射
			m_waiting_A_Atlas	= false;
			m_waiting_B_Atlas	= false;
			m_waiting_C_Atlas	= false;
			m_waiting_D_Atlas	= false;
			m_waiting_E_Atlas	= false;
			// Entries of -1 match no case, so only slots filled by Refresh_UI mark an atlas as
			// needed.
			for ( int i=0; i<m_Item_AtlasID.Length; i++ )
			{
				//	MAX_ATLAS_NUM_ITEM
				switch( m_Item_AtlasID[i] )
				{
				case 0:	m_waiting_A_Atlas = true;	break;
				case 1:	m_waiting_B_Atlas = true;	break;
				case 2:	m_waiting_C_Atlas = true;	break;
				case 3:	m_waiting_D_Atlas = true;	break;
				case 4:	m_waiting_E_Atlas = true;	break;
				}
			}

			//	搭景
			if ( false == m_waiting_A_Atlas )	m_A_Atlas	= null;
			if ( false == m_waiting_B_Atlas )	m_B_Atlas	= null;
			if ( false == m_waiting_C_Atlas )	m_C_Atlas	= null;
			if ( false == m_waiting_D_Atlas )	m_D_Atlas	= null;
			if ( false == m_waiting_E_Atlas )	m_E_Atlas	= null;

			// This runs after the references above are cleared, so an atlas no longer used by any
			// slot can actually be released before others load.
			Resources.UnloadUnusedAssets();

			if ( m_waiting_A_Atlas && null == m_A_Atlas )	m_A_Atlas	= Resources.Load("Atlas/UI_InGame_Products_A_Atlas", typeof(UIAtlas) ) as UIAtlas;
			if ( m_waiting_B_Atlas && null == m_B_Atlas )	m_B_Atlas	= Resources.Load("Atlas/UI_InGame_Products_B_Atlas", typeof(UIAtlas) ) as UIAtlas;
			if ( m_waiting_C_Atlas && null == m_C_Atlas )	m_C_Atlas	= Resources.Load("Atlas/UI_InGame_Products_C_Atlas", typeof(UIAtlas) ) as UIAtlas;
			if ( m_waiting_D_Atlas && null == m_D_Atlas )	m_D_Atlas	= Resources.Load("Atlas/UI_InGame_Products_D_Atlas", typeof(UIAtlas) ) as UIAtlas;
			if ( m_waiting_E_Atlas && null == m_E_Atlas )	m_E_Atlas	= Resources.Load("Atlas/UI_InGame_Products_E_Atlas", typeof(UIAtlas) ) as UIAtlas;

			//	回填 Atlas 到容器
			for ( int i=0; i<40; i++ )
			{
				//	尚未開始配對
				if ( -1 == m_Item_AtlasID[i] )				continue;

				//	MAX_ATLAS_NUM_ITEM
				switch( m_Item_AtlasID[i] )
				{
				case 0:	m_Item_Sprite[i].GetComponent<UISprite>().atlas = m_A_Atlas;	break;
				case 1:	m_Item_Sprite[i].GetComponent<UISprite>().atlas = m_B_Atlas;	break;
				case 2:	m_Item_Sprite[i].GetComponent<UISprite>().atlas = m_C_Atlas;	break;
				case 3:	m_Item_Sprite[i].GetComponent<UISprite>().atlas = m_D_Atlas;	break;
				case 4:	m_Item_Sprite[i].GetComponent<UISprite>().atlas = m_E_Atlas;	break;
				}

				// The sprite name comes from the product table entry, keyed by the slot's table
				// index.
				int Item_TableID = m_Item_TableID[i];

				m_Item_Sprite[i].GetComponent<UISprite>().spriteName = GameConstData.m_Instance.m_Const_lstProducts[ Item_TableID ].GetSpriteName( Item_TableID );
			}

			// Update now holds the item camera closed until every atlas flagged above is non-null.
			m_waiting_Atlas_Load_Lock = true;
		}

		//	Tab
		public void Tab_Enable()
		{
			// A null slot 0 sprite means Item_Init has not run yet.
			if ( null == m_Item_Sprite[0] )	return;	// 尚未初始化;

			Test_Enable();
		}
		public void Tab_Disable()
		{
			// This runs only when some atlas is still held, so a second call in a row does
			// nothing.
			if ( null != m_A_Atlas || null != m_B_Atlas || null != m_C_Atlas || null != m_D_Atlas || null != m_E_Atlas )
			{
				//	先清空 Atlas 資源指標
				if ( null != m_Item_Sprite[0] )
				{
					for ( int i=0; i<m_Item_Sprite.Length; i++ )
					{
						m_Item_Sprite[i].GetComponent<UISprite>().atlas		= null;
					}
				}
				if ( null != m_BG_Icon )
				{
					m_BG_Icon.GetComponent<UISprite>().atlas			= null;
				}

				//	搭景
				m_A_Atlas	= null;
				m_B_Atlas	= null;
				m_C_Atlas	= null;
				m_D_Atlas	= null;
				m_E_Atlas	= null;

				//	道具容器
				Test_Disable();

				//	釋放記憶體
				GameCommonStruct.Manage_Memory();
			}
		}

		//----------------------------------------------------------------
		public void Item_Init()
		{
			// Set before the lookup so Refresh_UI can run even if some slots are missing.
			m_already_Initialzed = true;

			string	name;
			for ( int i=0; i<40; i++ )
			{
				m_Item_AtlasID[i] = -1;

				// Names run from "Products Item 00" to "Products Item 39", matching the clone
				// names in OnGameInit and the two-digit parse in the press handlers.
				name = string.Format("Products Item {0:D2}", i );
				Transform tChild = m_ItemContainer.transform.FindChild( name );

				if ( null != tChild )
				{
					m_Product_Item[ i ] = tChild.gameObject;
				}
			}

			for ( int i=0; i<40; i++ )
			{
				// A slot whose object was not found has no widgets cached.
				if ( null == m_Product_Item[ i ] )	continue;

				// Each slot's widgets are expected under Item/Contents.
				GameObject	Contents	= ( ( m_Product_Item[ i ].transform.FindChild( "Item" ) ).transform.FindChild("Contents") ).gameObject;
				m_Item_Sprite[i]	= ( Contents.transform.FindChild( "UISprite" ) ).gameObject;
				m_Item_New[i]		= ( Contents.transform.FindChild( "New" ) ).gameObject;
				m_Item_Level[i]		= ( Contents.transform.FindChild( "UILabel_Lv" ) ).gameObject;
			}
		}
		public void Item_Show( int idx )
		{
			m_Product_Item[idx].SetActive( true );
		}
		public void Item_Hide( int idx )
		{
			m_Product_Item[idx].SetActive( false );
		}
		/// <summary>
		/// Advances the category by one and wraps after the last value before End back to
		/// ProductCategory_BEGIN, then clears focus, relabels the button and refreshes. A null btn
		/// skips only the click feedback.
		/// </summary>
		public void OnSelectCategoryChange( GameObject btn )
		{
			//	抑制輸入
			if ( true == m_GAMELOGIC.GetComponent<GameOnOffManager>().IsEventStatus() )	return;

			if ( null != btn )
			{
				GetComponent<Window_Global_Status>().OnClick_UIArea( btn );
			}

			m_Category ++;

			if ( (int)eGameProductCategory.End <= (int)m_Category )
			{
				m_Category = eGameProductCategory.ProductCategory_BEGIN;
			}

			//	清除焦點		摂政王道具大分類変更時焦点がクリアされない。
			Reset_FocusItem();
			
			// The string first receives a string ID, which becomes the localize key and is then
			// replaced by the localized text shown in the label.
			GameCommonStruct.GetStringID_ProductCategory( m_Category, ref m_Locatization_String );
			m_Category_Change_Label.GetComponent<Custom_UILocalize>().key = m_Locatization_String;
			m_Category_Change_Label.GetComponent<Custom_UILocalize>().GetLocalizeString( ref m_Locatization_String );
			m_Category_Change_Label.GetComponent<UILabel>().text = m_Locatization_String;

			//	使用 Capsule 重新刷新所有資訊
			Refresh_UI();
		}
		public void SetLock_CatetoryChange_Btn( bool LockBtn )
		{
			if ( false == LockBtn )
			{
				//	解鎖
				m_Category_Change_Btn.GetComponent<UISprite>().spriteName = GameCommonStruct.SpriteString_Button_Push;
			}
			else
			{
				//	上鎖
				m_Category_Change_Btn.GetComponent<UISprite>().spriteName = GameCommonStruct.SpriteString_Button_Disable;
			}
			// Locking disables the collider, so the button cannot fire OnSelectCategoryChange.
			m_Category_Change_Btn.GetComponent<BoxCollider>().enabled = !LockBtn;
			m_Category_Change_Lock_Icon.SetActive( LockBtn );
		}
		/// <summary>
		/// Focuses the pressed slot, plays the button sound and hides the scroll icon.
		/// </summary>
		public void OnItem_Press_Product( GameObject caller )
		{
			//	抑制輸入
			if ( true == m_GAMELOGIC.GetComponent<GameOnOffManager>().IsEventStatus() )	return;

			GetComponent<Window_Global_Status>().OnPress_UIArea( caller );

			//	get item part idx
			m_Locatization_String = (caller.gameObject.name).Substring( "Products Item ".Length, 2 );
			int newFocusItemIdx = Int32.Parse( m_Locatization_String );
			//	設定焦點
			SetFocus_Item( newFocusItemIdx );

			//	Play Sound
			m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect( eGameSoundEffectType.Button );

			//	卷軸鎖定解除
			m_Scroll_Icon.SetActive( false );
		}
		/// <summary>
		/// Like a press, but it also records the product as last focused and opens the sales detail
		/// window, passing true and the five atlases by ref.
		/// </summary>
		public void OnItem_DoubleClick_Product( GameObject caller )
		{
			//	抑制輸入
			if ( true == m_GAMELOGIC.GetComponent<GameOnOffManager>().IsEventStatus() )	return;

			GetComponent<Window_Global_Status>().OnPress_UIArea( caller );

			//	get item part idx
			m_Locatization_String = (caller.gameObject.name).Substring( "Products Item ".Length, 2 );
			int newFocusItemIdx = Int32.Parse( m_Locatization_String );
			//	設定焦點
			SetFocus_Item( newFocusItemIdx );

			//	卷軸鎖定解除
			m_Scroll_Icon.SetActive( false );

			//	console - 最後焦點「道具」
			GameLogicData_LoadSave gamelogic_loaddata_script = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			gamelogic_loaddata_script.m_S_LastFocus_Product = m_FocusProductTID;

			//	查詢細項
			m_X_Window_Product_Sales_Detail.GetComponent<X_Window_Product_Sales_Detail>().Set_Atlas_Resource(GameConstData.m_Instance.m_Const_lstProducts[ m_FocusProductTID ].m_AtlasID, m_FocusProductTID, true, ref m_A_Atlas, ref m_B_Atlas, ref m_C_Atlas, ref m_D_Atlas, ref m_E_Atlas );

			//	指定開啟的畫面
			m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_X_Window( eUIWindowType_X.Product_Sales_Detail, 0, true, true );
		}
		/// <summary>
		/// Opens the detail window for the focused product, passing false, but only when the info
		/// panel is visible and a product is focused.
		/// </summary>
		public void OnItem_Click_ShowProductDetail(  GameObject caller   )
		{
			//	抑制輸入
			if ( true == m_GAMELOGIC.GetComponent<GameOnOffManager>().IsEventStatus() )	return;

			GetComponent<Window_Global_Status>().OnClick_UIArea( caller );

			//	抑制未選取時跳出的情境
			if ( false == m_ProductItem_Info_Panel.active )
			{
				return;
			}

			//	為最後選取
			if ( -1 == m_FocusProductTID )
			{
				return;
			}

			//	console - 最後焦點「道具」
			GameLogicData_LoadSave gamelogic_loaddata_script = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			gamelogic_loaddata_script.m_S_LastFocus_Product = m_FocusProductTID;

			//	查詢細項
			m_X_Window_Product_Sales_Detail.GetComponent<X_Window_Product_Sales_Detail>().Set_Atlas_Resource(GameConstData.m_Instance.m_Const_lstProducts[ m_FocusProductTID ].m_AtlasID, m_FocusProductTID, false, ref m_A_Atlas, ref m_B_Atlas, ref m_C_Atlas, ref m_D_Atlas, ref m_E_Atlas );

			//	指定開啟的畫面
			m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_X_Window( eUIWindowType_X.Product_Sales_Detail, 0, true, true );
		}
		/// <summary>
		/// m_FocusItemType holds the old product's table index, so the old slot's background is
		/// chosen by that product's value: 0 is drawn as disabled, anything else as push. Its new
		/// marker is hidden because that product's notice was confirmed when it was focused.
		/// </summary>
		void SetFocus_Item( int newItemIdx )
		{
			var gamelogic_loaddata_script = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

			//	老焦點恢復原狀
			if ( -1 != m_FocusItemType )
			{
				if ( 0 == (int)gamelogic_loaddata_script.m_vS_Product_Value[ m_FocusItemType ] )
				{
					m_Product_Item[m_FocusItemIdx].GetComponent<UISprite>().spriteName = GameCommonStruct.SpriteString_Button_Disable;
				}
				else
				{
					m_Product_Item[m_FocusItemIdx].GetComponent<UISprite>().spriteName = GameCommonStruct.SpriteString_Button_Push;
				}

				m_Item_New[ m_FocusItemIdx ].SetActive( false );
			}

			//	新焦點確定亮起
			m_FocusItemIdx = newItemIdx;

			//	console - 最後焦點「道具」
			gamelogic_loaddata_script.m_S_LastFocus_Product =		m_FocusItemType		=
																	m_FocusProductTID	= m_Item_TableID[ newItemIdx ];

			//  打開資訊列
			m_ProductItem_Info_Panel.SetActive( true );
			m_Text_Label.SetActive( true );
			m_Desc_Label.SetActive( true );
			m_New_Sprite.SetActive( true );
			m_BG_Icon.SetActive( true );
			m_Detail_Btn.SetActive( true );

			//	設定資訊
			m_Locatization_String = GameConstData.m_Instance.m_Const_lstProducts[ m_FocusProductTID ].GetLocalizationKey_Name( m_FocusProductTID );
			m_Text_Label.GetComponent<Custom_UILocalize>().key = m_Locatization_String;
			m_Text_Label.GetComponent<Custom_UILocalize>().GetLocalizeString( ref m_Locatization_String );
			m_Text_Label.GetComponent<UILabel>().text = m_Locatization_String;
			
			m_Locatization_String = GameConstData.m_Instance.m_Const_lstProducts[ m_FocusProductTID ].GetLocalizationKey_Desc( m_FocusProductTID );
			m_Desc_Label.GetComponent<Custom_UILocalize>().key = m_Locatization_String;
			m_Desc_Label.GetComponent<Custom_UILocalize>().GetLocalizeString( ref m_Locatization_String );
			m_Desc_Label.GetComponent<UILabel>().text = m_Locatization_String;

			//	設定背景色塊
			if ( 0 == (int)gamelogic_loaddata_script.m_vS_Product_Value[ m_FocusProductTID ] )
			{
				m_Product_Item[newItemIdx].GetComponent<UISprite>().spriteName = GameCommonStruct.SpriteString_Button_Highlight_NotHave;
			}
			else
			{
				m_Product_Item[newItemIdx].GetComponent<UISprite>().spriteName = GameCommonStruct.SpriteString_Button_Highlight;
			}

			//	新品提示清除
			if ( 0 == (int)gamelogic_loaddata_script.m_vS_Product_NewNotify[ m_FocusProductTID ] )
			{
				m_Item_New[ newItemIdx ].SetActive( true );
				m_New_Sprite.SetActive( true );
			}
			else
			{
				m_Item_New[ newItemIdx ].SetActive( false );
				m_New_Sprite.SetActive( false );
			}
			gamelogic_loaddata_script.m_vS_Product_NewNotify[ m_FocusProductTID ] = eNewNotify.Confirm;

			if ( -1 != m_FocusProductTID )
			{
				// The detail icon gets the atlas matching the product's atlas ID, which
				// Check_Load_Atlas loaded only if some visible slot uses it.
				switch( GameConstData.m_Instance.m_Const_lstProducts[ m_FocusProductTID ].m_AtlasID )
				{
				case 0:	m_BG_Icon.GetComponent<UISprite>().atlas = m_A_Atlas;	break;
				case 1:	m_BG_Icon.GetComponent<UISprite>().atlas = m_B_Atlas;	break;
				case 2:	m_BG_Icon.GetComponent<UISprite>().atlas = m_C_Atlas;	break;
				case 3:	m_BG_Icon.GetComponent<UISprite>().atlas = m_D_Atlas;	break;
				case 4:	m_BG_Icon.GetComponent<UISprite>().atlas = m_E_Atlas;	break;
				}

				m_BG_Icon.GetComponent<UISprite>().spriteName =	GameConstData.m_Instance.m_Const_lstProducts[ m_FocusProductTID ].GetSpriteName( m_FocusProductTID );
			}

			// Check_New may also reveal rank-unlocked products and update the tab badge.
			Check_New();
		}
		void Container_Reposition()
		{
			// Resets the table layout before the camera container is moved.
			m_ItemContainer.GetComponent<ItemTable_ResetPosition>().ResetPosition();

			//	調節中心性
			m_TablePosition_Temp = m_TablePosition;
			int	m_BG_Width =	m_BG_Glow.GetComponent<UISprite>().width;
			if ( m_BG_Width > m_TableWidth )
			{
				m_TablePosition_Temp.x	+=	( m_BG_Width - m_TableWidth ) / 2;
			}
			m_Camera_Container.transform.localPosition = m_TablePosition_Temp;	//	自動置中
		}
		void Container_Reposition_Pending()
		{
			m_waiting_Container_Reposition = true;
			m_waiting_Container_Reposition_Count = 0;
		}
		void Update_Container_Reposition()
		{
			if ( true == m_waiting_Container_Reposition )
			{
				if ( m_waiting_Container_Reposition_Count ++ > 1 )
				{
					m_waiting_Container_Reposition = false;
					m_waiting_Container_Reposition_Count = 0;

					Container_Reposition();
				}
			}
		}

		//
		void Refresh_UI()
		{
			// Item_Init must have cached the slots first.
			if ( false == m_already_Initialzed )
			{
				return;
			}

			//	1. Hide all first
			for ( int i=0; i<40; i++ )
			{
				Item_Hide( i );
				m_Item_TableID[i] = 0;
				m_Item_AtlasID[i] = -1;
			}

			//	容器初始化
			m_ProductItem_Info_Panel.SetActive( false );

			//
			var gamelogic_loaddata_script = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

			//	2. Show All of this catalog
			int		new_item_idx	= 0;
			int		TotalCount		= 0;
			int		ListCount		= 0;
			int		Discovered_Count = 0;
			int		ObtainCount		= 0;
			int		ObtainKind		= 0;
			// The product table is scanned from index 230 down to 0, so higher indices fill the
			// lower-numbered slots.
			for ( int i=230; i>-1; --i )
			{
				if ( m_Category != GameConstData.m_Instance.m_Const_lstProducts[ i ].m_Category )	continue;

				// Discovered_Count counts every product in the category, hidden ones included.
				Discovered_Count ++;

				// Products still at NotHave_NotSee are skipped entirely. ListCount and ObtainCount
				// count the rest, and ObtainKind counts those with a nonzero value.
				if ( gamelogic_loaddata_script.m_vS_Product_Value[ i ] == eHaveStatus.NotHave_NotSee )	continue;

				ObtainCount ++;
				if ( eHaveStatus.NotHave_NotSee != gamelogic_loaddata_script.m_vS_Product_Value[ i ]
				  && 0 != (int)gamelogic_loaddata_script.m_vS_Product_Value[ i ] )
				{
					ObtainKind ++;
				}
				ListCount ++;

				// Once 40 slots are filled, further products are still counted but not shown;
				// TotalCount only counts owned products that got a slot.
				if ( false == ( new_item_idx < 40 ) )	continue;

				Item_Show( new_item_idx );
				m_Item_TableID[ new_item_idx ] = i;

				if ( 0 == (int)gamelogic_loaddata_script.m_vS_Product_Value[ i ] )
				{
					m_Product_Item[ new_item_idx ].GetComponent<UISprite>().spriteName = GameCommonStruct.SpriteString_Button_Disable;
				}
				else
				{
					TotalCount ++;
					m_Product_Item[ new_item_idx ].GetComponent<UISprite>().spriteName = GameCommonStruct.SpriteString_Button_Push;
				}

				//	新物件出現提示
				if ( 0 == (int)gamelogic_loaddata_script.m_vS_Product_NewNotify[ i ] )
				{
					m_Item_New[ new_item_idx ].SetActive( true );
				}
				else
				{
					m_Item_New[ new_item_idx ].SetActive( false );
				}

				// Recording the atlas ID is what Check_Load_Atlas uses to decide which atlases to
				// keep or load.
				m_Item_AtlasID[ new_item_idx ]			= GameConstData.m_Instance.m_Const_lstProducts[ i ].m_AtlasID;
				
				new_item_idx ++;
			}

			// This must follow the loop, since it reads the atlas IDs just written.
			Check_Load_Atlas();

			//	3. Record Label
			if ( 0 != ListCount )
			{
				m_Record_Num_Label.SetActive( true );
				// Example: 10 products in the category, 7 not hidden, 4 of them owned and shown
				// gives "4 / 7" followed by the color-tagged "( 10 )".
				m_Record_Num_Label.GetComponent<UILabel>().text = string.Format( "{0} / {1} [505050]( {2} )[-]", TotalCount, ListCount, Discovered_Count );
			}
			else
			{
				m_Record_Num_Label.SetActive( false );
			}

			//	4. Category Label
			if ( 1 >= ObtainCount )
			{
				if ( 0 == ListCount )
				{
					m_Locatization_String = UI_Common_String.NotObtain;
					m_Title_Label.GetComponent<UILabel>().text = m_Locatization_String;
				}
				else
				{
					m_Locatization_String = UI_Common_String.ObtialObtain;
					m_Title_Label.GetComponent<UILabel>().text = string.Format( " {0} / {1} {2}", ObtainKind, ObtainCount, m_Locatization_String );
				}
			}
			else
			{
				m_Locatization_String = UI_Common_String.TatalObtain;
				m_Title_Label.GetComponent<UILabel>().text = string.Format( "{0} / {1} {2}", ObtainKind, ObtainCount, m_Locatization_String );
			}

			//	4. Reassign Position
			Container_Reposition();
		}

		/// <summary>
		/// Returns false without touching the badge when GameLogicData is not ready. Otherwise it
		/// turns NotHave_NotSee into NotHave in the saved data for every product whose NeedRank the
		/// player's rank meets, then sets the tab badge from whether any visible product still has
		/// a notice of 0.
		/// </summary>
		public bool Check_New()
		{
			//	有任一項道具為新品
			var gamelogic_loaddata_script = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

			if ( false == m_GAMELOGIC.GetComponent<GameLogicData>().IsReady() ) return false;

			//	有條件的取消 隱藏彩蛋
			for ( int i = 230; i>-1; --i )
			{
				//	還沒解鎖，安分待著
				if ( gamelogic_loaddata_script.m_S_Rank < GameConstData.m_Instance.m_Const_lstProducts[ i ].m_NeedRank )	continue;

				//	當等級符合
				if ( gamelogic_loaddata_script.m_vS_Product_Value[ i ] == eHaveStatus.NotHave_NotSee )
				{
					gamelogic_loaddata_script.m_vS_Product_Value[ i ] = eHaveStatus.NotHave;
				}
			}

			//	檢查 New 提示
			for ( int i=230; i>-1; --i )
			{
				//	隱藏彩蛋玩家不知道存在，就不用顯示
				if ( eHaveStatus.NotHave_NotSee == gamelogic_loaddata_script.m_vS_Product_Value[ i ] )	continue;

				// The scan stops at the first new product found.
				if ( 0 == (int)gamelogic_loaddata_script.m_vS_Product_NewNotify[ i ] )
				{
					SetTab_New( true );
					return true;	//  有 New
				}
			}

			//	沒有 New
			SetTab_New( false );

			return false;
		}

		//
		public void OnGameInit()
		{
			//	產生物理容器，併合實體化產出
			if ( null != m_Product_Item_InstantObject )
			{
				// Clones start at 1, giving 39 copies named 01 to 39; Item_Init finds slot 00 by
				// name in the same way as the rest.
				for ( int i=1; i<40; ++i )
				{
					int jj = i;
					GameObject ins_Product_Item = UnityEngine.Object.Instantiate( m_Product_Item_InstantObject, m_Product_Item_InstantObject.transform.position, Quaternion.identity ) as GameObject;
					ins_Product_Item.name = string.Format("Products Item {0:D2}", jj );
					ins_Product_Item.transform.parent = m_Product_ItemTable_Offset.transform;
					// After reparenting, each clone copies the template's local position and takes
					// the offset object's local scale.
					ins_Product_Item.transform.localPosition = new Vector3( m_Product_Item_InstantObject.transform.localPosition.x, m_Product_Item_InstantObject.transform.localPosition.y, m_Product_Item_InstantObject.transform.localPosition.z);
					ins_Product_Item.transform.localScale = m_Product_ItemTable_Offset.transform.localScale;
				}
			}

			//
			Item_Init();
		}
		public void OnGameLoaded()
		{
		}

		void Awake()
		{
		}
		void Start()
		{
		}
		/// <summary>
		/// While the lock is set, the camera stays closed until every flagged atlas is non-null.
		/// Otherwise a disabled camera is turned back on in the next frame unless GameOnOffManager
		/// reports camera-off mode, so SetOnOff_ItemCamera(false) lasts only while that mode holds.
		/// </summary>
		void Update()
		{
			//  確認正式開啟的時機要等 atlas 都載入完畢
			if ( m_waiting_Atlas_Load_Lock )
			{
				bool	AtlasStatus = true;

				if ( m_waiting_A_Atlas && null == m_A_Atlas )
					AtlasStatus = false;

				if ( m_waiting_B_Atlas && null == m_B_Atlas )
					AtlasStatus = false;

				if ( m_waiting_C_Atlas && null == m_C_Atlas )
					AtlasStatus = false;

				if ( m_waiting_D_Atlas && null == m_D_Atlas )
					AtlasStatus = false;

				if ( m_waiting_E_Atlas && null == m_E_Atlas )
					AtlasStatus = false;

				//	OK, 解鎖
				if ( AtlasStatus )
				{
					m_Item_Camera.SetActive( true );
					m_Item_Camera.GetComponent<Camera>().enabled = true;
					m_ItemContainer.SetActive( true );

					m_waiting_Atlas_Load_Lock = false;
				}
			}
			else
			if ( false == m_Item_Camera.GetComponent<Camera>().enabled )
			{
				if ( false == m_GAMELOGIC.GetComponent<GameOnOffManager>().Check_WindowCameraOffMode() )
				{
					m_Item_Camera.SetActive( true );
					m_Item_Camera.GetComponent<Camera>().enabled = true;
					m_ItemContainer.SetActive( true );
				}
			}
		}
	}
}
