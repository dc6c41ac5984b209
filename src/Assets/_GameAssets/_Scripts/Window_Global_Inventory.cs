using UnityEngine;

namespace GameLogic
{
	public class Window_Global_Inventory : MonoBehaviour
	{
		public GameObject			m_GAMELOGIC;
		public GameObject			m_UI_Event_Handler;

		public GameObject			m_Panel_Global_Inventory_New_Icon;
		
		private bool				m_bClickedUIAraa;

		public GameObject			m_Ability_BG;
		public GameObject			m_Ability_Camera;

		public GameObject			m_Inventory_BG;
		public GameObject			m_Inventory_Camera;

		public GameObject			m_Specialist_BG;
		public GameObject			m_Specialist_Camera;


		public void	OnStart_Fade(int iScreenID)
		{
			GetComponent<Window_Global_Inventory_Ability>().SetOnOff_ItemCamera(false);
			GetComponent<Window_Global_Inventory_CEOItem>().SetOnOff_ItemCamera(false);
			GetComponent<Window_Global_Inventory_Specialist>().SetOnOff_ItemCamera(false);
		}

		public void	OnFinish_Fade()
		{
			GetComponent<Window_Global_Inventory_Ability>().SetOnOff_ItemCamera(true);
			GetComponent<Window_Global_Inventory_CEOItem>().SetOnOff_ItemCamera(true);
			GetComponent<Window_Global_Inventory_Specialist>().SetOnOff_ItemCamera(true);
		}

		public void	Check_New()
		{
			bool bNew = false;

			if ( GetComponent<Window_Global_Inventory_Ability>().Check_New() ) { bNew = true; }
			if ( GetComponent<Window_Global_Inventory_CEOItem>().Check_New() ) { bNew = true; }
			if ( GetComponent<Window_Global_Inventory_Specialist>().Check_New() ) { bNew = true; }

			m_Panel_Global_Inventory_New_Icon.SetActive(bNew);
		}


		void	OnDisable()
		{
		}

		void	OnEnable()
		{
			if ( m_GAMELOGIC.GetComponent<GameLogicData>().IsReady() == false ) return;


			GetComponent<Window_Global_Inventory_Ability>().Check_Lock();
			GetComponent<Window_Global_Inventory_CEOItem>().Check_Lock();
			GetComponent<Window_Global_Inventory_Specialist>().Check_Lock();
		}

		public bool	GetClickedUIArea()
		{
			return m_bClickedUIAraa;
		}

		public void	OnPress_UIArea( GameObject go )
		{
			m_bClickedUIAraa = true;

#if _DEBUG_MESSAGE_
			Debug.Log("Window_Global_Inventory - OnPress_UIArea ui start = " + go.name);
#endif

			m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnPress_UIArea( go );
		}

		public void	OnClick_UIArea( GameObject go )
		{
			m_bClickedUIAraa = true;

#if _DEBUG_MESSAGE_
			Debug.Log("Window_Global_Inventory - OnClick_UIArea ui start = " + go.name);
#endif

			m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnClick_UIArea( go );
		}

		public void	OnClick_CLOSE( GameObject go )
		{
			m_GAMELOGIC.GetComponent<GameOnOffManager>().On_Window_Global_Inventory_Click_CLOSE( go );
		}


		public void	OnPress_Ability_UIArea( GameObject go )
		{
			m_Ability_BG.SetActive( true );
			m_Ability_Camera.SetActive( true );
			m_Ability_Camera.GetComponent<Camera>().enabled = true;
		}

		public void	OnPress_Inventory_UIArea( GameObject go )
		{
			m_Inventory_BG.SetActive( true );
			m_Inventory_Camera.SetActive( true );
			m_Inventory_Camera.GetComponent<Camera>().enabled = true;
		}

		public void	OnPress_Specialist_UIArea( GameObject go )
		{
			m_Specialist_BG.SetActive( true );
			m_Specialist_Camera.SetActive( true );
			m_Specialist_Camera.GetComponent<Camera>().enabled = true;
		}


		public void	OnGameInit()
		{
			GetComponent<Window_Global_Inventory_Ability>().OnGameInit();
			GetComponent<Window_Global_Inventory_CEOItem>().OnGameInit();
			GetComponent<Window_Global_Inventory_Specialist>().OnGameInit();
		}

		public void	OnGameLoaded()
		{
			GetComponent<Window_Global_Inventory_Ability>().OnGameLoaded();
			GetComponent<Window_Global_Inventory_CEOItem>().OnGameLoaded();
			GetComponent<Window_Global_Inventory_Specialist>().OnGameLoaded();
		}


		void	Awake()
		{
		}

		// Use this for initialization
		void 	Start()
		{
			
		}
	
		// Update is called once per frame
		void	Update()
		{
		}

		void	LateUpdate()
		{
			if ( m_bClickedUIAraa )
			{
				if ( Input.touchCount == 0 )
				{
#if _DEBUG_MESSAGE_
					Debug.Log("Window_Global_Inventory - OnLateUpdate - Launch Button OnDragEnd ui start");
#endif

					m_bClickedUIAraa = false;
				}
			}
		}

	}
}
