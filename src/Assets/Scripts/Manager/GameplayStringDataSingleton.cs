/*
 * Resolves integer keys to values and feeds them as format arguments into text templates.
 * GetLogicValue draws on built-in constants, on values pushed in through the static setters, on
 * components of s_GameLogicLinkRoot and on the constant table. GetLogicString formats a template
 * with zero to two such keys and appends the result. s_GameLogicLinkRoot must be assigned before
 * any key that reads a component from it is requested. Instance creates a host GameObject on first
 * access, and OnApplicationQuit clears that reference.
 */
using System;
using System.Text;
using UnityEngine;

namespace GameLogic
{
	public class GameplayStringDataSingleton : MonoBehaviour
	{
		private static GameplayStringDataSingleton sm_pGameplayStringDataSingleton;

		public static GameObject s_GameLogicLinkRoot;

		/// <summary>
		/// Shared scratch slot that the component and table cases overwrite, so it only holds
		/// whatever the last such lookup returned.
		/// </summary>
		private static object m_pLogicValue;
		private static int m_TempRank = 0;
		private static string m_pNewsArg1001;
		private static string m_pNewsArg1002;

		private static int m_globalMaxUnitTerritory = 100;
		private static float m_globalMaxCompanyNameLength = 1.333333f;

		public static GameplayStringDataSingleton Instance
		{
			get
			{
				if(null == sm_pGameplayStringDataSingleton)
				{
					GameObject pSingletonObject = new GameObject("GameplayStringDataSingleton");
					sm_pGameplayStringDataSingleton = pSingletonObject.AddComponent<GameplayStringDataSingleton>();
				}

				return sm_pGameplayStringDataSingleton;
			}
		}

		public void OnApplicationQuit()
		{
			sm_pGameplayStringDataSingleton = null;
		}

		public static void SetTempRank(int cmpRank)
		{
			m_TempRank = cmpRank;
		}

		/// <summary>
		/// Keeps the passed string for key 1001 until the next call, and the ref parameter is only
		/// read. SetNewsArg1002 does the same for key 1002.
		/// </summary>
		public static void SetNewsArg1001(ref string a_pParam01)
		{
			m_pNewsArg1001 = a_pParam01;
		}
		
		public static void SetNewsArg1002(ref string a_pParam02)
		{
			m_pNewsArg1002 = a_pParam02;
		}

		/// <summary>
		/// Values come back boxed as object so callers can pass them straight to string.Format.
		/// Unknown keys return null, which string.Format prints as empty text.
		/// </summary>
		public static object GetLogicValue(int a_nKey)
		{
			switch(a_nKey)
			{
				case 1:
				{
					return m_globalMaxUnitTerritory;
				}

				case 2:
				{
					return m_globalMaxCompanyNameLength;
				}

				case 50:
				{
					return m_TempRank;
				}
				
				case 100:
				{
					m_pLogicValue = GameplayStringDataSingleton.s_GameLogicLinkRoot.GetComponent<GameLogicData_LoadSave>().m_S_CompnayName;
					// A null or empty company name falls back to the shared default name.
					if(string.IsNullOrEmpty((string)m_pLogicValue)) m_pLogicValue = UI_Common_String.Default_MyCompanyName;

					return m_pLogicValue;
				}

				case 101:
				{
					m_pLogicValue = GameplayStringDataSingleton.s_GameLogicLinkRoot.GetComponent<GameLogicData_LoadSave>().m_S_Rank;
					
					return m_pLogicValue;
				}

				case 120:
				{
					// The table value is divided by 1000 into a float, so a stored 2500 is
					// returned as 2.5. Case 121 does the same with the upgrade value.
					float fValue = Convert.ToSingle(GameConstData.g_pDataTable2Calc_Const.m_Const_Calculate_Total[0].m_ConstValue) / (float)1000;
					m_pLogicValue = fValue;
					return m_pLogicValue;
				}

				case 121:
				{
					float fValue = Convert.ToSingle(GameConstData.g_pDataTable2Calc_Const.m_Const_Calculate_Total[0].m_ConstValue_Upgrade) / (float)1000;
					m_pLogicValue = fValue;
					return m_pLogicValue;
				}

				case 500:
				{
					m_pLogicValue = GameplayStringDataSingleton.s_GameLogicLinkRoot.GetComponent<GameOnOffManager>().Get_Y_MessageBox_CostValue();
					
					return m_pLogicValue;
				}
				
				case 501:
				{
					m_pLogicValue = GameplayStringDataSingleton.s_GameLogicLinkRoot.GetComponent<GameOnOffManager>().Get_Y_MessageBox_PrizeValue();
					
					return m_pLogicValue;
				}

				case 800:
				{
					m_pLogicValue = GameplayStringDataSingleton.s_GameLogicLinkRoot.GetComponent<GameLogicData_LoadSave>().m_Zoltar_Add_Batting_1_Arg1;
					
					return m_pLogicValue;
				}

				case 801:
				{
					m_pLogicValue = GameplayStringDataSingleton.s_GameLogicLinkRoot.GetComponent<GameLogicData_LoadSave>().m_Zoltar_Add_Batting_1_Arg2;

					return m_pLogicValue;
				}

				case 802:
				{
					m_pLogicValue = GameplayStringDataSingleton.s_GameLogicLinkRoot.GetComponent<GameLogicData_LoadSave>().m_Zoltar_Add_Batting_2_Arg1;
					
					return m_pLogicValue;
				}

				case 803:
				{
					m_pLogicValue = GameplayStringDataSingleton.s_GameLogicLinkRoot.GetComponent<GameLogicData_LoadSave>().m_Zoltar_Add_Batting_2_Arg2;
					
					return m_pLogicValue;
				}
				
				case 1001:
				{
					return m_pNewsArg1001;
				}

				case 1002:
				{
					return m_pNewsArg1002;
				}

				default:
				{
					return null;
				}
			}
		}

		/// <summary>
		/// nArgCount decides how many entries of args are read. A template with a placeholder but a
		/// count of 0 makes string.Format throw, and counts above 2 append an error marker instead
		/// of formatting.
		/// </summary>
		public static void GetLogicString(ref StringBuilder strResult, string strContents, ref int[] args, int nArgCount)
		{
			switch(nArgCount)
			{
				case 0:
				{
					strResult.Append(string.Format(strContents));
				}
				break;
				
				case 1:
				{
					strResult.Append(string.Format(strContents, GetLogicValue (args[0])));
				}
				break;

				case 2:
				{
					strResult.Append(string.Format(strContents, GetLogicValue (args[0]), GetLogicValue (args[1])));
				}
				break;

				default:
				{
					strResult.Append("Error GetLogicString");
				}
				break;
			}
		}

		void Awake ()
		{
		}

		void Start () 
		{
		}

		void Update () 
		{
		}
	}
}
