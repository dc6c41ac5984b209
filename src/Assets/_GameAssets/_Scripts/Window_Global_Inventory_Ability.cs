/*
 * Shows seven ability values, all read from the first row of the calculate-total const table, on a
 * tab: each has a number label, a breakdown text and a "new" marker. Per-ability backup fields
 * hold the last value shown. OnGameLoaded copies the current values into them, so loaded values
 * are not flagged. Refresh_UI calls Check_New first, which compares all seven and sets the tab's
 * marker, and then each RefreshUI_ method, which sets its own marker and overwrites its backup.
 * While the save data's m_S_Rank is below 1, the tab is locked with an icon and its collider is
 * off.
 */
using UnityEngine;
using System;
using System.Text;

namespace GameLogic
{
	public class Window_Global_Inventory_Ability : MonoBehaviour
	{
		public GameObject			m_GAMELOGIC;

		public GameObject			m_Item_Camera;

		public GameObject			m_Tab;
		public GameObject			m_Tab_LockIcon;
		public GameObject			m_Tab_New;
		public GameObject			m_Tab_Highlight_Btn;
		public GameObject			m_Tab_SlicedSprite_Btn;
		public GameObject			m_Tab_Content;

		public GameObject			m_Ability_Charisma_Label;
		public GameObject			m_Ability_Farm_Management_Label;
		public GameObject			m_Ability_Laboratory_Management_Label;
		public GameObject			m_Ability_Asset_Management_Label;
		public GameObject			m_Ability_Information_Gathering_Label;
		public GameObject			m_Ability_Lobbying_Activity_Label;
		public GameObject			m_Ability_Luck_Label;

		public GameObject			m_Ability_Charisma_DESC;
		public GameObject			m_Ability_Farm_Management_DESC;
		public GameObject			m_Ability_Laboratory_Management_DESC;
		public GameObject			m_Ability_Asset_Management_DESC;
		public GameObject			m_Ability_Information_Gathering_DESC;
		public GameObject			m_Ability_Lobbying_Activity_DESC;
		public GameObject			m_Ability_Luck_DESC;

		public GameObject			m_Ability_Charisma_New;
		public GameObject			m_Ability_Farm_Management_New;
		public GameObject			m_Ability_Laboratory_Management_New;
		public GameObject			m_Ability_Asset_Management_New;
		public GameObject			m_Ability_Information_Gathering_New;
		public GameObject			m_Ability_Lobbying_Activity_New;
		public GameObject			m_Ability_Luck_New;

		/// <summary>
		/// Last value shown for each ability, compared with the table to decide the markers. They
		/// start at 0, so any nonzero value counts as new until OnGameLoaded or a refresh copies
		/// the table in.
		/// </summary>
		ushort						m_CharismaValueBackUp = 0;
		ushort						m_FarmManagementValueBackUp = 0;
		ushort						m_LaboratoryManagementValueBackUp = 0;
		ushort						m_AssetManagementValueBackUp = 0;
		ushort						m_InformationGatheringValueBackUp = 0;
		ushort						m_LobbyingActivityValueBackUp = 0;
		ushort						m_LuckValueBackUp = 0;

		string						m_szValue;
		/// <summary>
		/// Shared builder: MakeValueString clears and fills it, and each caller reads it straight
		/// afterwards, so its text holds only until the next MakeValueString call.
		/// </summary>
		StringBuilder				m_SB = new StringBuilder();


		/// <summary>
		/// Turns both the GameObject and its Camera component on or off, so the camera stops
		/// rendering even if the object stays active elsewhere.
		/// </summary>
		public void	SetOnOff_ItemCamera( bool bOn )
		{
			m_Item_Camera.SetActive( bOn );
			m_Item_Camera.GetComponent<Camera>().enabled = bOn;
		}

		public void	SetTab_New( bool bOn )
		{
			m_Tab_New.SetActive( bOn );
		}

		/// <summary>
		/// Turning the BoxCollider off is what stops a locked tab from taking touches; the icon
		/// alone only shows the state.
		/// </summary>
		public void	SetTab_Lock( bool bLock )
		{
			if ( bLock )
			{
				m_Tab_LockIcon.SetActive( true );

				m_Tab.GetComponent<BoxCollider>().enabled = false;
			}
			else
			{
				m_Tab_LockIcon.SetActive( false );

				m_Tab.GetComponent<BoxCollider>().enabled = true;
			}
		}



		/// <summary>
		/// Refreshes the values before checking the lock, so the tab shows current numbers however
		/// the lock comes out.
		/// </summary>
		public void	Tab_Enable()
		{
			Refresh_UI();
			Check_Lock();
		}

		public void	Tab_Disable()
		{
			GameCommonStruct.Manage_Memory();
		}

		/// <summary>
		/// Builds "basic+list( basic:b, list:l ) + bonus ( rate:r% )" plus a second line with sName
		/// and the percentage in green. Example: iTotal 30, iBasic 10, iList 5, fRate 120,
		/// fRatePercent 0.25 gives "15( …:10, …:5 ) + 15 ( …:20% )" and then "25.0%". The bonus is
		/// iTotal minus basic and list, and the rate is shown as its excess over 100. sName is only
		/// read here.
		/// </summary>
		void MakeValueString(int iTotal, int iBasic, int iList, float fRate, float fRatePercent, ref string sName)
		{
			m_SB.Length = 0;

			m_SB.Append( String.Format("{0}", iBasic + iList) );
			m_SB.Append( String.Format("( {0}:{1}, {2}:{3} )", UI_Common_String.szBasic, iBasic, UI_Common_String.szList, iList) );
			m_SB.Append( String.Format(" + {0} ( {1}:{2}% )", iTotal - (iBasic + iList), UI_Common_String.szRate, fRate - 100.0f) );
			m_SB.Append( String.Format("\n [ {0} [00ff00]{1:F1}%[-] ]", sName, fRatePercent * 100.0f) );
		}

		/// <summary>
		/// The marker comes on only on the refresh where the value differs from the backup. That
		/// refresh also updates the backup, so the next refresh with the same value turns the
		/// marker off. The six methods below follow the same pattern, each with its own table
		/// fields.
		/// </summary>
		public void	RefreshUI_Charisma()
		{
			GameConstData_Calculate_Total data = GameConstData.pTable.m_Const_Calculate_Total[0];
			ushort usData = data.m_A;
			m_Ability_Charisma_Label.GetComponent<UILabel>().text = String.Format("{0}", usData);

			if ( m_CharismaValueBackUp != usData )
			{
				m_CharismaValueBackUp = usData;
				m_Ability_Charisma_New.SetActive( true );
			}
			else
			{
				m_Ability_Charisma_New.SetActive( false );
			}

			// Each ability passes its own total, basic, list, rate and rate-percent fields from
			// the same row. The pairing of fields to abilities lives only in these calls.
			MakeValueString(data.m_A, data.m_RO, data.m_DG, data.m_RAT, data.m_RATP, ref UI_Common_String.szCharisma);
			m_Ability_Charisma_DESC.GetComponent<UILabel>().text = m_SB.ToString();
		}

		public void	RefreshUI_Farm_Management()
		{
			GameConstData_Calculate_Total data = GameConstData.pTable.m_Const_Calculate_Total[0];
			ushort usData = data.m_B;
			m_Ability_Farm_Management_Label.GetComponent<UILabel>().text = String.Format("{0}", usData);

			if ( m_FarmManagementValueBackUp != usData )
			{
				m_FarmManagementValueBackUp = usData;
				m_Ability_Farm_Management_New.SetActive( true );
			}
			else
			{
				m_Ability_Farm_Management_New.SetActive( false );
			}
			
			MakeValueString(data.m_B, data.m_RW, data.m_CC, data.m_RBT, data.m_RBTP, ref UI_Common_String.szFarmManagement);
			m_Ability_Farm_Management_DESC.GetComponent<UILabel>().text = m_SB.ToString();
		}

		public void	RefreshUI_Laboratory_Management()
		{
			GameConstData_Calculate_Total data = GameConstData.pTable.m_Const_Calculate_Total[0];
			ushort usData = data.m_C;
			m_Ability_Laboratory_Management_Label.GetComponent<UILabel>().text = String.Format("{0}", usData);

			if ( m_LaboratoryManagementValueBackUp != usData )
			{
				m_LaboratoryManagementValueBackUp = usData;
				m_Ability_Laboratory_Management_New.SetActive( true );
			}
			else
			{
				m_Ability_Laboratory_Management_New.SetActive( false );
			}
			
			MakeValueString(data.m_C, data.m_Q, data.m_CB, data.m_RSP, data.m_RSPP, ref UI_Common_String.szLaboratoryManagement);
			m_Ability_Laboratory_Management_DESC.GetComponent<UILabel>().text = m_SB.ToString();
		}

		public void	RefreshUI_Asset_Management()
		{
			GameConstData_Calculate_Total data = GameConstData.pTable.m_Const_Calculate_Total[0];
			ushort usData = data.m_D;
			m_Ability_Asset_Management_Label.GetComponent<UILabel>().text = String.Format("{0}", usData);

			if ( m_AssetManagementValueBackUp != usData )
			{
				m_AssetManagementValueBackUp = usData;
				m_Ability_Asset_Management_New.SetActive( true );
			}
			else
			{
				m_Ability_Asset_Management_New.SetActive( false );
			}
			
			MakeValueString(data.m_D, data.m_O, data.m_SJ, data.m_RN, data.m_RNP, ref UI_Common_String.szAssetManagement);
			m_Ability_Asset_Management_DESC.GetComponent<UILabel>().text = m_SB.ToString();
		}

		public void	RefreshUI_Information_Gathering()
		{
			GameConstData_Calculate_Total data = GameConstData.pTable.m_Const_Calculate_Total[0];
			ushort usData = data.m_E;
			m_Ability_Information_Gathering_Label.GetComponent<UILabel>().text = String.Format("{0}", usData);

			if ( m_InformationGatheringValueBackUp != usData )
			{
				m_InformationGatheringValueBackUp = usData;
				m_Ability_Information_Gathering_New.SetActive( true );
			}
			else
			{
				m_Ability_Information_Gathering_New.SetActive( false );
			}
			
			MakeValueString(data.m_E, data.m_M, data.m_CW, data.m_RCT, data.m_RCTP, ref UI_Common_String.szInformationGathering);
			m_Ability_Information_Gathering_DESC.GetComponent<UILabel>().text = m_SB.ToString();
		}

		public void	RefreshUI_Lobbying_Activity()
		{
			GameConstData_Calculate_Total data = GameConstData.pTable.m_Const_Calculate_Total[0];
			ushort usData = data.m_G;
			m_Ability_Lobbying_Activity_Label.GetComponent<UILabel>().text = String.Format("{0}", usData);

			if ( m_LobbyingActivityValueBackUp != usData )
			{
				m_LobbyingActivityValueBackUp = usData;
				m_Ability_Lobbying_Activity_New.SetActive( true );
			}
			else
			{
				m_Ability_Lobbying_Activity_New.SetActive( false );
			}
			
			MakeValueString(data.m_G, data.m_J, data.m_BE, data.m_RLT, data.m_RLTP, ref UI_Common_String.szLobbyingActivity);
			m_Ability_Lobbying_Activity_DESC.GetComponent<UILabel>().text = m_SB.ToString();
		}

		public void	RefreshUI_Luck()
		{
			GameConstData_Calculate_Total data = GameConstData.pTable.m_Const_Calculate_Total[0];
			ushort usData = data.m_L;
			m_Ability_Luck_Label.GetComponent<UILabel>().text = String.Format("{0}", usData);

			if ( m_LuckValueBackUp != usData )
			{
				m_LuckValueBackUp = usData;
				m_Ability_Luck_New.SetActive( true );
			}
			else
			{
				m_Ability_Luck_New.SetActive( false );
			}
			
			MakeValueString(data.m_L, data.m_KO, data.m_NE, data.m_RPT, data.m_RPTP, ref UI_Common_String.szLuck);
			m_Ability_Luck_DESC.GetComponent<UILabel>().text = m_SB.ToString();
		}


		/// <summary>
		/// Check_New must run before the per-ability refreshes. They overwrite the backups, and
		/// after that Check_New would find no change and clear the tab marker.
		/// </summary>
		public void	Refresh_UI()
		{
			Check_New();

			RefreshUI_Charisma();
			RefreshUI_Farm_Management();
			RefreshUI_Laboratory_Management();
			RefreshUI_Asset_Management();
			RefreshUI_Information_Gathering();
			RefreshUI_Lobbying_Activity();
			RefreshUI_Luck();
		}

		public void	OnGameInit()
		{
		}

		/// <summary>
		/// Copies the loaded values into the backups, so nothing is marked new right after loading;
		/// only later changes set the markers.
		/// </summary>
		public void	OnGameLoaded()
		{
			GameLogicData_LoadSave Data = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

			GameConstData_Calculate_Total data = GameConstData.pTable.m_Const_Calculate_Total[0];
			m_CharismaValueBackUp = data.m_A;
			m_FarmManagementValueBackUp = data.m_B;
			m_LaboratoryManagementValueBackUp = data.m_C;
			m_AssetManagementValueBackUp = data.m_D;
			m_InformationGatheringValueBackUp = data.m_E;
			m_LobbyingActivityValueBackUp = data.m_G;
			m_LuckValueBackUp = data.m_L;

			Check_Lock();
		}

		/// <summary>
		/// The tab stays locked while m_S_Rank is below 1 and unlocks at 1 or more. OnEnable of the
		/// parent window and Tab_Enable both re-run this check.
		/// </summary>
		public void	Check_Lock()
		{
			GameLogicData_LoadSave Data = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

			if ( 1 > Data.m_S_Rank )
			{
				SetTab_Lock( true );
			}
			else
			{
				SetTab_Lock( false );
			}
		}

		/// <summary>
		/// Returns false and leaves the tab marker as it was while the game logic data is not
		/// ready. It reads the backups without changing them, so repeated calls give the same
		/// answer until a refresh or load updates them.
		/// </summary>
		public bool	Check_New()
		{
			if ( m_GAMELOGIC.GetComponent<GameLogicData>().IsReady() == false ) return false;


			GameConstData_Calculate_Total data = GameConstData.pTable.m_Const_Calculate_Total[0];

			bool bNew = false;
			if ( m_CharismaValueBackUp != data.m_A )
			{
				bNew = true;
			}
			if ( m_FarmManagementValueBackUp != data.m_B )
			{
				bNew = true;
			}
			if ( m_LaboratoryManagementValueBackUp != data.m_C )
			{
				bNew = true;
			}
			if ( m_AssetManagementValueBackUp != data.m_D )
			{
				bNew = true;
			}
			if ( m_InformationGatheringValueBackUp != data.m_E )
			{
				bNew = true;
			}
			if ( m_LobbyingActivityValueBackUp != data.m_G )
			{
				bNew = true;
			}
			if ( m_LuckValueBackUp != data.m_L )
			{
				bNew = true;
			}


			// The tab marker is on if any of the seven values differs from its backup.
			SetTab_New( bNew );

			return bNew;
		}


		

		// Use this for initialization
		void	Start ()
		{
		}
	
		// Update is called once per frame
		void Update ()
		{
		}
	}
}
