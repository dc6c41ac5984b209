/*
 * Refresh_UI builds one label per achievement under m_ItemContainer on first use and writes each
 * localized name with its achieved text. It confirms each entry it marks "(New)", so the mark
 * shows only once. Check_New scans the same saved arrays for achieved but unconfirmed entries and
 * sets the tab badge from them. The count 55 is fixed in the array and in both loops, so the saved
 * arrays and m_Const_lstAchievements need at least 55 entries.
 */
using UnityEngine;

namespace GameLogic
{
	// The achievements tab of the company window: the 55 achievements with their state; seeing the list clears their "New" badges.
	public class Window_Company_Achievements : MonoBehaviour
	{
		public GameObject m_GAMELOGIC;

		public GameObject m_Tab;
		public GameObject m_Tab_LockIcon;
		public GameObject m_Tab_New;
		public GameObject m_Tab_Content;

		public GameObject m_ItemContainer;
		public GameObject m_Achievement_Item_InstantObject;

		private GameObject[] m_Items = new GameObject[55];

		public void SetTab_New( bool bNew )
		{
			m_Tab_New.SetActive( bNew );
		}

		public void SetTab_Lock( bool bLock )
		{
			m_Tab_LockIcon.SetActive( bLock );
			// Locking disables m_Tab's BoxCollider so the tab cannot be clicked; m_Tab needs one.
			m_Tab.GetComponent< BoxCollider >().enabled = !bLock;
		}

		public bool Check_New()
		{
			GameLogicData_LoadSave pLoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			bool bNew = false;

			for( int i = 0; i < 55; ++i )
			{
				if( 1 <= (int)pLoadSave.m_vS_Achievements_Value[ i ] && eNewNotify.Not_Confirm == pLoadSave.m_vS_Achievements_NewNotify[ i ] )
					bNew = true;
			}

			SetTab_New( bNew );
			return bNew;
		}

		public void Tab_Enable()
		{
			Refresh_UI();
		}

		public void Tab_Disable()
		{
		}

		public void Refresh_UI()
		{
			GameLogicData_LoadSave pLoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

			for( int i = 0; i < 55; ++i )
			{
				if( null == m_Items[ i ] )
				{
					m_Items[ i ] = NGUITools.AddChild( m_ItemContainer, m_Achievement_Item_InstantObject );
					// Items are reused on later refreshes; index 7 is named Achievement_07.
					m_Items[ i ].name = string.Format( "Achievement_{0:D2}", i );
				}

				bool bHave = 1 <= (int)pLoadSave.m_vS_Achievements_Value[ i ];
				bool bNew = bHave && eNewNotify.Not_Confirm == pLoadSave.m_vS_Achievements_NewNotify[ i ];

				m_Items[ i ].GetComponent<UILabel>().text = string.Format( "{0} : {1}{2}",
					Localization.instance.Get( GameConstData.Instance.m_Const_lstAchievements[ i ].name ),
					Localization.instance.Get( bHave ? "UI_WI_COMPANY_String_Achieved" : "UI_WI_COMPANY_String_NotAchieved" ),
					bNew ? " (New)" : "" );

				if( bNew )
					pLoadSave.m_vS_Achievements_NewNotify[ i ] = eNewNotify.Confirm;
			}

			// Every New entry was just confirmed, so this finds none and hides the tab badge; the
			// next line hides the panel's badge.
			Check_New();
			m_GAMELOGIC.GetComponent<GameOnOffManager>().m_Panel_Company.GetComponent<Panel_Company>().SetVisible_New( false );
		}

		public void OnGameInit()
		{
		}

		public void OnGameLoaded()
		{
		}
	}
}
