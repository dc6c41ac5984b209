/*
 * Relays the window's events: touches on its area go to GameWorld_UIEventHandler, the close button
 * goes to GameOnOffManager, and init, load, lock and New-badge checks go to the tab components on
 * its own object. A press or click sets m_bClickedUIAraa, which GetClickedUIArea reports until a
 * LateUpdate sees no touch; under mouse input Input.touchCount is 0, so it clears in the same
 * frame.
 */
using UnityEngine;

namespace GameLogic
{
	// The company window: the achievements tab and the setup tab (tab index 2), as the other windows hold their tabs.
	public class Window_Company : MonoBehaviour
	{
		public GameObject			m_GAMELOGIC;
		public GameObject			m_UI_Event_Handler;

		public GameObject			m_Panel_Company_New_Icon;

		public GameObject			m_Content_Achievements;
		public GameObject			m_Content_Setup;

		private bool				m_bClickedUIAraa;
		private int					m_iTabIndex;

		public void	SetTabIndex(int iTabIndex)
		{
			m_iTabIndex = iTabIndex;

			// Only index 2 shows the setup content; every other value, negative ones included,
			// shows the achievements.
			m_Content_Achievements.SetActive(2 != m_iTabIndex);
			m_Content_Setup.SetActive(2 == m_iTabIndex);
		}

		public int	GetTabIndex()
		{
			return m_iTabIndex;
		}

		public void	OnStart_Fade(int iScreenID)
		{
		}

		public void	OnFinish_Fade()
		{
		}

		public void	Check_Lock()
		{
			// Both tabs are given false, so this call never locks either one.
			GetComponent<Window_Company_Achievements>().SetTab_Lock(false);
			GetComponent<Window_Company_Setup>().SetTab_Lock(false);
		}

		public void	Check_New()
		{
			// The company panel's badge follows only the achievements tab.
			bool bNew = GetComponent<Window_Company_Achievements>().Check_New();

			m_Panel_Company_New_Icon.SetActive(bNew);
		}

		public bool	GetClickedUIArea()
		{
			return m_bClickedUIAraa;
		}

		public void	OnPress_UIArea( GameObject go )
		{
			m_bClickedUIAraa = true;

			m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnPress_UIArea( go );
		}

		public void	OnClick_UIArea( GameObject go )
		{
			m_bClickedUIAraa = true;

			m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnClick_UIArea( go );
		}

		public void	OnClick_CLOSE( GameObject go )
		{
			m_GAMELOGIC.GetComponent<GameOnOffManager>().On_Window_Company_Click_CLOSE( go );
		}

		// InputComanyName sends the new name here (as typed: its symbols are stripped here).
		public void	OnInput_CompanyName( string strNewName )
		{
			GameLogicData_LoadSave pLoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

			// Markup is stripped before the name and its length are stored, so "[ff0000]Abc" is
			// saved as "Abc" with length 3.
			strNewName							= NGUIText.StripSymbols( strNewName );
			pLoadSave.m_S_CompnayName			= strNewName;
			pLoadSave.m_S_CompanyName_Length	= strNewName.Length;
			pLoadSave.m_S_CompanyName_Changed	= true;

			m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().Change_CompanyName( strNewName );
		}

		public void	OnGameInit()
		{
			GetComponent<Window_Company_Achievements>().OnGameInit();
			GetComponent<Window_Company_Setup>().OnGameInit();
		}

		public void	OnGameLoaded()
		{
			GetComponent<Window_Company_Achievements>().OnGameLoaded();
		}

		void	LateUpdate()
		{
			if ( m_bClickedUIAraa && Input.touchCount == 0 )
			{
				m_bClickedUIAraa = false;
			}
		}
	}
}
