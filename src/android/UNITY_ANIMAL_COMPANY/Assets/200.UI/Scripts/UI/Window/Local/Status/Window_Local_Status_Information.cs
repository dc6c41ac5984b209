/*
 * Drives the information tab of a local status window for the focused region. The tab has three
 * sub-tabs: a text summary with a market-advance purchase panel, a twelve-bar statistics graph,
 * and a ranking table of up to eleven companies. OnGameInit must run first, because it caches the
 * GameLogicData_LoadSave component, clones the ranking rows from a template, and fills the fixed
 * arrays that every refresh method indexes. Tab_Enable then redraws whichever sub-tab's highlight
 * is active, applies the sub-tab locks and turns off the product window's item camera. Every read
 * goes through api.m_S_CurrentFocus_Region, and most refreshes stop early when that id is zero or
 * below.
 */
using UnityEngine;

using System.Text;

namespace GameLogic
{
	public class Window_Local_Status_Information : global::UnityEngine.MonoBehaviour
	{

		public GameObject m_GAMELOGIC;
		public GameObject m_Scroll_Icon;

		/// <summary>
		/// Game data component found on m_GAMELOGIC. It is fetched lazily in Test_Enable and
		/// OnGameInit; the other methods dereference it without a null check, so one of those two
		/// must have run first.
		/// </summary>
		GameLogicData_LoadSave api;

		public GameObject m_Tab;
		public GameObject m_Tab_LockIcon;
		public GameObject m_Tab_New;
		public GameObject m_Tab_Highlight_Btn;
		public GameObject m_Tab_SlicedSprite_Btn;
		public GameObject m_Tab_Content;

		/// <summary>
		/// Scratch string shared by the whole class. It is passed by ref to GetLocalizeString,
		/// which replaces a localization key with its text, and is then appended or assigned.
		/// </summary>
		string m_str_Build;

		public GameObject m_SubTab_Summary;
		public GameObject m_SubTab_Summary_LockIcon;
		public GameObject m_SubTab_Summary_New;
		public GameObject m_SubTab_Summary_Highlight;
		public GameObject m_Summary_ScrollView;
		public GameObject m_Summary_Contents_Label;
		public GameObject m_MarketAdvanced_NeedRank;
		public GameObject m_MarketAdvanced_NeedRank_CurrentRank;
		public GameObject m_MarketAdvanced_Date;
		public GameObject m_MarketAdvance;
		public GameObject m_MarketAdvance_Icon;
		public GameObject m_MarketAdvance_Value_Label;
		public GameObject m_RegionFlag_All_Btn;
		public GameObject m_RegionFlag_1_Btn;
		public GameObject m_RegionFlag_2_Btn;
		public GameObject m_RegionFlag_3_Btn;
		public GameObject m_RegionFlag_4_Btn;
		public GameObject m_RegionFlag_5_Btn;
		public GameObject m_RegionFlag_6_Btn;
		public GameObject m_RegionFlag_7_Btn;
		public GameObject m_RegionFlag_8_Btn;

		public GameObject m_SubTab_Statistics;
		public GameObject m_SubTab_Statistics_LockIcon;
		public GameObject m_SubTab_Statistics_New;
		public GameObject m_SubTab_Statistics_Highlight;
		public GameObject m_Graph_BG;
		public GameObject m_MarketShare_Btn;
		public GameObject m_SmokingRate_Btn;
		public GameObject m_MarketShareLastWeeks_Label;
		public GameObject m_SmokingRateLastWeeks_Label;

		/// <summary>
		/// Graph category currently drawn. SelectCategory redraws only when the category changes,
		/// and Refresh_UI resets this to None so the next selection always redraws.
		/// </summary>
		eGameStatistics m_eGameStatistics;

		public GameObject m_SubTab_Ranking_Camera;
		public GameObject m_SubTab_Ranking;
		public GameObject m_SubTab_Ranking_LockIcon;
		public GameObject m_SubTab_Ranking_New;
		public GameObject m_SubTab_Ranking_Highlight;
		public GameObject m_ItemContainer_Ranking;
		public GameObject m_Ranking_Item_InstantObject;
		public GameObject m_Ranking_ItemTable_Offset;

		/// <summary>
		/// Builder reused for the summary text, the market-advance date and the cost label. Each
		/// use starts by setting Length to 0.
		/// </summary>
		StringBuilder m_iStr_Summary = new StringBuilder();

		/// <summary>
		/// Twelve graph bars, one per child named C00 to C11 under m_Graph_BG. Item_Init_Graph
		/// fills them, and a bar whose child is missing stays null.
		/// </summary>
		GameObject[] m_Container = new GameObject[12];
		GameObject[] m_Container_Label = new GameObject[12];
		GameObject[] m_Container_Bar = new GameObject[12];

		/// <summary>
		/// Eleven ranking rows, named "Local Rank Item 00" to "10". The parallel arrays below hold
		/// each row's labels, detail button and own-company icon at the same index.
		/// </summary>
		GameObject[] m_ItemContainer_Ranking_Child = new GameObject[11];
		GameObject[] m_Ranking_Child_Rank = new GameObject[11];
		GameObject[] m_Ranking_Child_CompanyName = new GameObject[11];
		GameObject[] m_Ranking_Child_MarketShare = new GameObject[11];
		GameObject[] m_Ranking_Child_Sales = new GameObject[11];
		GameObject[] m_Ranking_Child_ShowDetailBtn = new GameObject[11];
		GameObject[] m_Ranking_Child_MyIcon = new GameObject[11];
		/// <summary>
		/// Company id shown in each ranking row, written by Update_Ranking. OnItem_Click_ShowDetail
		/// reads it back using the row number parsed from the row's name.
		/// </summary>
		byte[] m_Ranking_CompanyID = new byte[11];

		/// <summary>
		/// Shows or hides the ranking camera object, its Camera component and the ranking container
		/// together, so the rows are never drawn without their camera or the reverse.
		/// </summary>
		public void SetOnOff_ItemCamera(bool a)
		{
			m_SubTab_Ranking_Camera.SetActive(a);
			m_SubTab_Ranking_Camera.GetComponent<Camera>().enabled = a;

			m_ItemContainer_Ranking.SetActive(a);
		}


		void Test_Disable()
		{



		}




		/// <summary>
		/// Runs each time the tab opens. It first handles a pending event-world result: on success
		/// it refreshes the parent window's new and lock markers and fires the tutorial trigger
		/// while the tutorial is active. It then redraws the active sub-tab and applies locks.
		/// </summary>
		void Test_Enable()
		{

			if (null == api)
			{
				api = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			}


			// Nothing below runs until the game data reports ready, so opening the tab early
			// leaves the previous contents on screen.
			if (false == m_GAMELOGIC.GetComponent<GameLogicData>().IsReady()) { return; }



			{
				if (true == m_GAMELOGIC.GetComponent<GameOnOffManager>().Check_EventWorld_From_Return_NeedCheck())
				{
					bool SuccessFail = false;
					long Rem_Time = -1;

					// SuccessFail and Rem_Time are filled through ref. The starting values false
					// and -1 stand when the call does not set them, so nothing follows unless
					// success is reported.
					m_GAMELOGIC.GetComponent<GameOnOffManager>().Get_EventWorld_Zoltar_Result(ref SuccessFail, ref Rem_Time);

					if (true == SuccessFail)
					{
						GetComponent<Window_Local_Status>().Check_New();
						GetComponent<Window_Local_Status>().Check_Lock();



						if (api.IsTutorialStatus())
						{
							m_GAMELOGIC.GetComponent<InGame_Tutorial>().OnTutorial_Trigger(eTutorial_Trigger.Do_MarketAdvance, api.m_S_CurrentFocus_Region);
						}
					}
				}
			}



			Refresh_UI();
			Check_Lock();


			// Turns off the product window's item camera so that only this tab's views render
			// while it is open.
			gameObject.GetComponent<Window_Local_Status_Product>().SetOnOff_ItemCamera(false);



		}


		public void SetTab_New(bool OnOff)
		{
			m_Tab_New.SetActive(OnOff);
		}

		/// <summary>
		/// Locks by showing the lock icon and disabling the tab's BoxCollider, which stops the tab
		/// receiving clicks; unlocking reverses both.
		/// </summary>
		public void SetTab_Lock(bool isLocked)
		{
			if (isLocked)
			{
				m_Tab_LockIcon.SetActive(true);
				m_Tab.GetComponent<BoxCollider>().enabled = false;
			}
			else
			{
				m_Tab_LockIcon.SetActive(false);
				m_Tab.GetComponent<BoxCollider>().enabled = true;
			}
		}



		public void Tab_Enable()
		{
			Test_Enable();
		}

		public void Tab_Disable()
		{
			Test_Disable();
		}






		/// <summary>
		/// Blanks the text of all eleven ranking rows. It returns at once when slot 0 of the rank
		/// labels is null, meaning Item_Init_Ranking has not filled the arrays; otherwise it
		/// assumes every slot is filled.
		/// </summary>
		void Release_NGUI_DYNAMIC_TEXT_VETEX()
		{
			if (null == m_Ranking_Child_Rank[0])
			{
				return;
			}

			for (int i = 0; i < 11; i++)
			{

				m_Ranking_Child_Rank[i].GetComponent<UILabel>().text = string.Empty;
				m_Ranking_Child_CompanyName[i].GetComponent<UILabel>().text = string.Empty;
				m_Ranking_Child_MarketShare[i].GetComponent<UILabel>().text = string.Empty;
				m_Ranking_Child_Sales[i].GetComponent<UILabel>().text = string.Empty;
			}
		}
		public void OnClick_SubTab1(GameObject go)
		{

		}








		/// <summary>
		/// Opening the statistics sub-tab selects market share, which sets the category and draws
		/// the graph because Refresh_UI left the category at None.
		/// </summary>
		public void OnClick_SubTab2(GameObject go)
		{
			OnSelectCategory_MarketShare(m_MarketShare_Btn);
		}
		public void OnClick_SubTab3(GameObject go)
		{
			RefreshUI_Ranking();
		}





		public void SetSubTab_Summary_New(bool OnOff)
		{
			m_SubTab_Summary_New.SetActive(OnOff);
		}

		/// <summary>
		/// Same lock pattern as SetTab_Lock: the icon is shown and the collider disabled while
		/// locked.
		/// </summary>
		public void SetSubTab_Summary_Lock(bool isLocked)
		{
			if (false == isLocked)
			{
				m_SubTab_Summary_LockIcon.SetActive(false);
				m_SubTab_Summary.GetComponent<BoxCollider>().enabled = true;
			}
			else
			{
				m_SubTab_Summary_LockIcon.SetActive(true);
				m_SubTab_Summary.GetComponent<BoxCollider>().enabled = false;
			}
		}

		/// <summary>
		/// Builds the summary text for the focused region. With several flags, index -1 gives the
		/// whole-region view and 0 to 7 give one flag's country view; with one flag, index is
		/// forced to 0. It then shows the flag buttons, fills the market-advance panel, and marks
		/// the region's notification as confirmed.
		/// </summary>
		void Refresh_Summary_Contents(int index = -1)
		{
			GameConstData_Calculate_Total gcct = GameConstData.Instance.m_Const_Calculate_Total[0];


			int RegionID = api.m_S_CurrentFocus_Region;
			// A region id of zero or below means no region is in focus. The text is cleared and
			// the flag buttons and market panel keep their last state.
			if (0 >= RegionID)
			{
				m_Summary_Contents_Label.GetComponent<UILabel>().text = string.Empty;
				return;
			}




			// Hides every flag button before the flag count is known. The early return for an
			// out-of-range index, just below, therefore leaves them all hidden.
			m_RegionFlag_All_Btn.SetActive(false);
			m_RegionFlag_1_Btn.SetActive(false);
			m_RegionFlag_2_Btn.SetActive(false);
			m_RegionFlag_3_Btn.SetActive(false);
			m_RegionFlag_4_Btn.SetActive(false);
			m_RegionFlag_5_Btn.SetActive(false);
			m_RegionFlag_6_Btn.SetActive(false);
			m_RegionFlag_7_Btn.SetActive(false);
			m_RegionFlag_8_Btn.SetActive(false);


			m_iStr_Summary.Length = 0;

			// Fills the shared static RegionDataSingleton.m_Flags for this region and returns how
			// many entries are valid. Every later read of m_Flags depends on this call coming
			// first.
			int FlagCount = RegionDataSingleton.GetFlagInfo_From_RegionID(ref RegionDataSingleton.m_Flags, RegionID);
			// Example: with 3 flags, index 3 returns here. The builder has been emptied but the
			// label still holds its earlier text.
			if (index >= FlagCount) { return; }


			if ( 1 < FlagCount)
			{


				if (index==-1)
				{

					// The "_B" suffix on the first flag name is the localization key for the
					// region title in the multi-flag view. The same key form is passed to the
					// Zoltar event in OnSummary_MarketAdvance.
					m_str_Build = string.Format("{0}_B", RegionDataSingleton.m_Flags[0]);
					m_Summary_Contents_Label.GetComponent<Custom_UILocalize>().key = m_str_Build;
					m_Summary_Contents_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_str_Build);
					m_iStr_Summary.Append(m_str_Build);
					m_iStr_Summary.Append("\n");
					m_iStr_Summary.Append("\n");


					m_str_Build = UI_Common_String.m_str_Summary_StartMoney;
					m_iStr_Summary.Append(m_str_Build);
					m_str_Build = string.Format(" {0:n0} $", GameConstData.Instance.m_Const_lstRegions[RegionID].fStart_Money);
					m_iStr_Summary.Append(m_str_Build);
					m_iStr_Summary.Append("\n");

					m_str_Build = UI_Common_String.m_str_Summary_StartResearch;
					m_iStr_Summary.Append(m_str_Build);
					m_str_Build = string.Format(" {0:n0}", GameConstData.Instance.m_Const_lstRegions[RegionID].fStart_Research);
					m_iStr_Summary.Append(m_str_Build);
					m_iStr_Summary.Append("\n");

					m_str_Build = UI_Common_String.m_str_Summary_MoneyTax;
					m_iStr_Summary.Append(m_str_Build);
					m_str_Build = string.Format(" {0:F1} $", GameConstData.Instance.m_Const_lstRegions[RegionID].fMoney_Tax);
					m_iStr_Summary.Append(m_str_Build);
					m_iStr_Summary.Append("\n");

					m_str_Build = UI_Common_String.m_str_Summary_SmokingRate;
					m_iStr_Summary.Append(m_str_Build);
					// Shows the midpoint of the configured range. For example, min 20 and max 30
					// give (20 + 30) / 2 = 25, printed as " 25.0 %".
					m_str_Build = string.Format(" {0:F1} %", (GameConstData.Instance.m_Const_lstRegions[RegionID].fSmokingRate_min + GameConstData.Instance.m_Const_lstRegions[RegionID].fSmokingRate_max) / 2f);
					m_iStr_Summary.Append(m_str_Build);
					m_iStr_Summary.Append("\n");
					// "[888888]" starts grey text and "[-]" restores the previous colour; this is
					// the markup the UILabel reads. The line separates constant settings from live
					// values.
					m_iStr_Summary.Append("[888888]---[-]");
					m_iStr_Summary.Append("\n");



					m_str_Build = UI_Common_String.m_str_Summary_PresentMoney;
					m_iStr_Summary.Append(m_str_Build);
					m_str_Build = string.Format(" {0:n0} $", api.m_lstRegions[RegionID].m_Present_Money);
					m_iStr_Summary.Append(m_str_Build);
					m_iStr_Summary.Append("\n");

					m_str_Build = UI_Common_String.m_str_Summary_PresentResearch;
					m_iStr_Summary.Append(m_str_Build);
					m_str_Build = string.Format(" {0:n0}", api.m_lstRegions[RegionID].m_Present_Research);
					m_iStr_Summary.Append(m_str_Build);
					m_iStr_Summary.Append("\n");

					m_str_Build = UI_Common_String.m_str_Summary_PresentSales;
					m_iStr_Summary.Append(m_str_Build);
					m_str_Build = string.Format(" {0:F1} $", api.m_lstRegions[RegionID].m_Present_Sales);
					m_iStr_Summary.Append(m_str_Build);
					m_iStr_Summary.Append("\n");

					m_str_Build = UI_Common_String.m_str_Summary_SmokerPercent;
					m_iStr_Summary.Append(m_str_Build);
					m_str_Build = string.Format(" {0:F3} %", api.m_lstRegions[RegionID].m_Present_Smoker_Percent);
					m_iStr_Summary.Append(m_str_Build);
					m_iStr_Summary.Append("\n");

					m_str_Build = UI_Common_String.m_str_Summary_AdultPopulation;
					m_iStr_Summary.Append(m_str_Build);
					m_str_Build = string.Format(" {0:n0}", GameConstData.Instance.m_Const_lstRegions[RegionID].fAdultPopulation);
					m_iStr_Summary.Append(m_str_Build);
					m_iStr_Summary.Append("\n");

					m_str_Build = UI_Common_String.m_str_Summary_SmokerPopulation;
					m_iStr_Summary.Append(m_str_Build);
					// The displayed count is the region's m_Present_Research cast to long, which
					// truncates any fraction. The market-size line below multiplies this same
					// value by m_Present_Sales.
					long tmpValue = 0;
					tmpValue = (long)api.m_lstRegions[RegionID].m_Present_Research;
					m_str_Build = string.Format(" {0:n0}", tmpValue);
					m_iStr_Summary.Append(m_str_Build);
					m_iStr_Summary.Append("\n");

					m_str_Build = UI_Common_String.m_str_Summary_MarketSize;
					m_iStr_Summary.Append(m_str_Build);
					m_str_Build = string.Format(" {0:n0} $", tmpValue * api.m_lstRegions[RegionID].m_Present_Sales);
					m_iStr_Summary.Append(m_str_Build);
					m_iStr_Summary.Append("\n");





					// The evolution line is wrapped in red markup. The closing "[-]" must stay
					// after the value, or the red would spill into the lines that follow.
					m_iStr_Summary.Append("[ff0000]");
					m_str_Build = UI_Common_String.m_str_Summary_Evolution;
					m_iStr_Summary.Append(m_str_Build);
					m_str_Build = string.Format(" {0:F1} %", api.m_lstRegions[RegionID].m_Past_Local_evolution);
					m_iStr_Summary.Append(m_str_Build);
					m_iStr_Summary.Append("[-]");
					m_iStr_Summary.Append("\n");


					// The company block appears only once the player has started in this region.
					if (true == api.m_lstRegions[RegionID].IsLocalStart())
					{
						m_iStr_Summary.Append("\n");

						m_str_Build = UI_Common_String.m_str_Summary_MyCompany;
						m_iStr_Summary.Append(m_str_Build);
						m_iStr_Summary.Append("\n");

						m_str_Build = UI_Common_String.m_str_Summary_MySales;
						m_iStr_Summary.Append(m_str_Build);
						m_str_Build = string.Format(" {0:n0} $", api.m_lstRegions[RegionID].GetMyCompany_Sales());
						m_iStr_Summary.Append(m_str_Build);
						m_iStr_Summary.Append("\n");

						m_str_Build = UI_Common_String.m_str_Summary_MySalesTax;
						m_iStr_Summary.Append(m_str_Build);
						m_str_Build = string.Format(" {0:n0} $", api.m_lstRegions[RegionID].GetMyCompany_Sales_Tax());
						m_iStr_Summary.Append(m_str_Build);
						m_iStr_Summary.Append("\n");

						m_str_Build = UI_Common_String.m_str_Summary_PaymentPerDay;
						m_iStr_Summary.Append(m_str_Build);
						m_str_Build = string.Format(" {0:n0} $", api.m_lstRegions[RegionID].Get_Total_Payment_Day());
						m_iStr_Summary.Append(m_str_Build);
						m_iStr_Summary.Append("\n");

						long tmpValue2 = api.m_lstRegions[RegionID].Get_Profit_Per_Day();
						m_str_Build = UI_Common_String.m_str_Summary_ProfitPerDay;
						m_iStr_Summary.Append(m_str_Build);
						// Only a strictly positive profit is green. Zero and losses both use red
						// markup, so 0 prints as a red "0 $".
						if (0 < tmpValue2)
						{
							m_iStr_Summary.Append(string.Format(" [00ff00]{0:n0} $[-]", tmpValue2));
						}
						else
						{
							m_iStr_Summary.Append(string.Format(" [ff0000]{0:n0} $[-]", tmpValue2));
						}
						m_iStr_Summary.Append("\n");
					}
				}



				else
				{

					// Single-flag country view inside a multi-flag region. The flag name alone is
					// the title key, and the suffixes "_c", "_L" and "_d" form the keys for the
					// capital, language and detail lines.
					m_str_Build = string.Format("{0}", RegionDataSingleton.m_Flags[index]);
					m_Summary_Contents_Label.GetComponent<Custom_UILocalize>().key = m_str_Build;
					m_Summary_Contents_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_str_Build);
					m_iStr_Summary.Append(m_str_Build);
					m_iStr_Summary.Append("\n");


					m_str_Build = UI_Common_String.m_str_Country_Capital;
					m_iStr_Summary.Append(m_str_Build);
					m_iStr_Summary.Append(" ");
					m_str_Build = string.Format("{0}_c", RegionDataSingleton.m_Flags[index]);
					m_Summary_Contents_Label.GetComponent<Custom_UILocalize>().key = m_str_Build;
					m_Summary_Contents_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_str_Build);
					m_iStr_Summary.Append(m_str_Build);
					m_iStr_Summary.Append("\n");

					m_str_Build = UI_Common_String.m_str_Country_Language;
					m_iStr_Summary.Append(m_str_Build);
					m_iStr_Summary.Append(" ");
					m_str_Build = string.Format("{0}_L", RegionDataSingleton.m_Flags[index]);
					m_Summary_Contents_Label.GetComponent<Custom_UILocalize>().key = m_str_Build;
					m_Summary_Contents_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_str_Build);
					m_iStr_Summary.Append(m_str_Build);
					m_iStr_Summary.Append("\n");

					m_str_Build = UI_Common_String.m_str_Country_Detail;
					m_iStr_Summary.Append(m_str_Build);
					m_iStr_Summary.Append(" ");
					m_str_Build = string.Format("{0}_d", RegionDataSingleton.m_Flags[index]);
					m_Summary_Contents_Label.GetComponent<Custom_UILocalize>().key = m_str_Build;
					m_Summary_Contents_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_str_Build);
					m_iStr_Summary.Append(m_str_Build);
					m_iStr_Summary.Append("\n");

					m_iStr_Summary.Append("\n");




				}



			}







			else
			{


				// A region with one flag has no whole-region view, so any requested index is
				// replaced by 0 and the country layout below is used.
				index = 0;

				m_str_Build = string.Format("{0}", RegionDataSingleton.m_Flags[index]);
				m_Summary_Contents_Label.GetComponent<Custom_UILocalize>().key = m_str_Build;
				m_Summary_Contents_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_str_Build);
				m_iStr_Summary.Append(m_str_Build);
				m_iStr_Summary.Append("\n");


				m_str_Build = UI_Common_String.m_str_Country_Capital;
				m_iStr_Summary.Append(m_str_Build);
				m_iStr_Summary.Append(" ");
				m_str_Build = string.Format("{0}_c", RegionDataSingleton.m_Flags[index]);
				m_Summary_Contents_Label.GetComponent<Custom_UILocalize>().key = m_str_Build;
				m_Summary_Contents_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_str_Build);
				m_iStr_Summary.Append(m_str_Build);
				m_iStr_Summary.Append("\n");

				m_str_Build = UI_Common_String.m_str_Country_Language;
				m_iStr_Summary.Append(m_str_Build);
				m_iStr_Summary.Append(" ");
				m_str_Build = string.Format("{0}_L", RegionDataSingleton.m_Flags[index]);
				m_Summary_Contents_Label.GetComponent<Custom_UILocalize>().key = m_str_Build;
				m_Summary_Contents_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_str_Build);
				m_iStr_Summary.Append(m_str_Build);
				m_iStr_Summary.Append("\n");

				m_str_Build = UI_Common_String.m_str_Country_Detail;
				m_iStr_Summary.Append(m_str_Build);
				m_iStr_Summary.Append(" ");
				m_str_Build = string.Format("{0}_d", RegionDataSingleton.m_Flags[index]);
				m_Summary_Contents_Label.GetComponent<Custom_UILocalize>().key = m_str_Build;
				m_Summary_Contents_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_str_Build);
				m_iStr_Summary.Append(m_str_Build);
				m_iStr_Summary.Append("\n");


				m_iStr_Summary.Append("\n");






				// Unlike the whole-region view, this layout lists the smoking-rate minimum and
				// maximum separately rather than their midpoint.
				m_str_Build = UI_Common_String.m_str_Country_MoneyTax;
				m_iStr_Summary.Append(m_str_Build);
				m_str_Build = string.Format(" {0:F1} $", GameConstData.Instance.m_Const_lstRegions[RegionID].fMoney_Tax);
				m_iStr_Summary.Append(m_str_Build);
				m_iStr_Summary.Append("\n");

				m_str_Build = UI_Common_String.m_str_Country_StartMoney;
				m_iStr_Summary.Append(m_str_Build);
				m_str_Build = string.Format(" {0:n0} $", GameConstData.Instance.m_Const_lstRegions[RegionID].fStart_Money);
				m_iStr_Summary.Append(m_str_Build);
				m_iStr_Summary.Append("\n");

				m_str_Build = UI_Common_String.m_str_Country_StartResearch;
				m_iStr_Summary.Append(m_str_Build);
				m_str_Build = string.Format(" {0:n0}", GameConstData.Instance.m_Const_lstRegions[RegionID].fStart_Research);
				m_iStr_Summary.Append(m_str_Build);
				m_iStr_Summary.Append("\n");

				m_str_Build = UI_Common_String.m_str_Country_SmokingRateMin;
				m_iStr_Summary.Append(m_str_Build);
				m_str_Build = string.Format(" {0:F1} %", GameConstData.Instance.m_Const_lstRegions[RegionID].fSmokingRate_min);
				m_iStr_Summary.Append(m_str_Build);
				m_iStr_Summary.Append("\n");

				m_str_Build = UI_Common_String.m_str_Country_SmokingRateMax;
				m_iStr_Summary.Append(m_str_Build);
				m_str_Build = string.Format(" {0:F1} %", GameConstData.Instance.m_Const_lstRegions[RegionID].fSmokingRate_max);
				m_iStr_Summary.Append(m_str_Build);
				m_iStr_Summary.Append("\n");

				m_iStr_Summary.Append("[888888]---[-]");
				m_iStr_Summary.Append("\n");



				m_str_Build = UI_Common_String.m_str_Country_PresentSales;
				m_iStr_Summary.Append(m_str_Build);
				m_str_Build = string.Format(" {0:F1} $", api.m_lstRegions[RegionID].m_Present_Sales);
				m_iStr_Summary.Append(m_str_Build);
				m_iStr_Summary.Append("\n");

				m_str_Build = UI_Common_String.m_str_Country_PresentMoney;
				m_iStr_Summary.Append(m_str_Build);
				m_str_Build = string.Format(" {0:n0} $", api.m_lstRegions[RegionID].m_Present_Money);
				m_iStr_Summary.Append(m_str_Build);
				m_iStr_Summary.Append("\n");

				m_str_Build = UI_Common_String.m_str_Country_PresentResearch;
				m_iStr_Summary.Append(m_str_Build);
				m_str_Build = string.Format(" {0:n0}", api.m_lstRegions[RegionID].m_Present_Research);
				m_iStr_Summary.Append(m_str_Build);
				m_iStr_Summary.Append("\n");

				m_str_Build = UI_Common_String.m_str_Country_SmokerPercent;
				m_iStr_Summary.Append(m_str_Build);
				// This view prints the smoker percentage with one decimal, while the whole-region
				// view uses three.
				m_str_Build = string.Format(" {0:F1} %", api.m_lstRegions[RegionID].m_Present_Smoker_Percent);
				m_iStr_Summary.Append(m_str_Build);
				m_iStr_Summary.Append("\n");

				m_str_Build = UI_Common_String.m_str_Summary_AdultPopulation;
				m_iStr_Summary.Append(m_str_Build);
				m_str_Build = string.Format(" {0:n0}", GameConstData.Instance.m_Const_lstRegions[RegionID].fAdultPopulation);
				m_iStr_Summary.Append(m_str_Build);
				m_iStr_Summary.Append("\n");

				m_str_Build = UI_Common_String.m_str_Summary_SmokerPopulation;
				m_iStr_Summary.Append(m_str_Build);
				long tmpValue = 0;
				tmpValue = (long)api.m_lstRegions[RegionID].m_Present_Research;
				m_str_Build = string.Format(" {0:n0}", tmpValue);
				m_iStr_Summary.Append(m_str_Build);
				m_iStr_Summary.Append("\n");

				m_str_Build = UI_Common_String.m_str_Summary_MarketSize;
				m_iStr_Summary.Append(m_str_Build);
				m_str_Build = string.Format(" {0:n0} $", tmpValue * api.m_lstRegions[RegionID].m_Present_Sales);
				m_iStr_Summary.Append(m_str_Build);
				m_iStr_Summary.Append("\n");


				m_iStr_Summary.Append("[ff0000]");
				m_str_Build = UI_Common_String.m_str_Country_Evolution;
				m_iStr_Summary.Append(m_str_Build);
				m_str_Build = string.Format(" {0:F1} %", api.m_lstRegions[RegionID].m_Past_Local_evolution);
				m_iStr_Summary.Append(m_str_Build);
				m_iStr_Summary.Append("[-]");
				m_iStr_Summary.Append("\n");


				if (true == api.m_lstRegions[RegionID].IsLocalStart())
				{
					m_iStr_Summary.Append("\n");

					m_str_Build = UI_Common_String.m_str_Summary_MyCompany;
					m_iStr_Summary.Append(m_str_Build);
					m_iStr_Summary.Append("\n");

					m_str_Build = UI_Common_String.m_str_Summary_MySales;
					m_iStr_Summary.Append(m_str_Build);
					m_str_Build = string.Format(" {0:n0} $", api.m_lstRegions[RegionID].GetMyCompany_Sales());
					m_iStr_Summary.Append(m_str_Build);
					m_iStr_Summary.Append("\n");

					m_str_Build = UI_Common_String.m_str_Summary_MySalesTax;
					m_iStr_Summary.Append(m_str_Build);
					m_str_Build = string.Format(" {0:n0} $", api.m_lstRegions[RegionID].GetMyCompany_Sales_Tax());
					m_iStr_Summary.Append(m_str_Build);
					m_iStr_Summary.Append("\n");

					m_str_Build = UI_Common_String.m_str_Summary_PaymentPerDay;
					m_iStr_Summary.Append(m_str_Build);
					m_str_Build = string.Format(" {0:n0} $", api.m_lstRegions[RegionID].Get_Total_Payment_Day());
					m_iStr_Summary.Append(m_str_Build);
					m_iStr_Summary.Append("\n");

					long tmpValue2 = api.m_lstRegions[RegionID].Get_Profit_Per_Day();
					m_str_Build = UI_Common_String.m_str_Summary_ProfitPerDay;
					m_iStr_Summary.Append(m_str_Build);
					if (0 < tmpValue2)
					{
						m_iStr_Summary.Append(string.Format(" [00ff00]{0:n0} $[-]", tmpValue2));
					}
					else
					{
						m_iStr_Summary.Append(string.Format(" [ff0000]{0:n0} $[-]", tmpValue2));
					}
					m_iStr_Summary.Append("\n");

				}
			}

			// The label gets its full text once, after all appends. Any change to the summary must
			// be made before this line.
			m_Summary_Contents_Label.GetComponent<UILabel>().text = m_iStr_Summary.ToString();



			// Resets every flag button to white; selection colouring is applied after this.
			Clear_FlagBtn();


			// Flag buttons appear only when the region has at least two flags. The All button
			// turns yellow when the whole-region view (index -1) is shown.
			if (2 <= FlagCount)
			{
				m_RegionFlag_All_Btn.SetActive(true);
				if (-1 == index)
				{
					m_RegionFlag_All_Btn.GetComponent<UISprite>().color = GameCommonStruct.m_Color_Yellow;
				}




				// Slot i shows flag i through its sprite name. The switch covers only cases 0 to
				// 7, so any flag beyond the eighth gets no button.
				for (int i = 0; i < FlagCount; i++)
				{
					switch (i)
					{

						case 0:
							m_RegionFlag_1_Btn.SetActive(true);
							m_RegionFlag_1_Btn.GetComponent<UISprite>().spriteName = RegionDataSingleton.m_Flags[i];
							break;
						case 1:
							m_RegionFlag_2_Btn.SetActive(true);
							m_RegionFlag_2_Btn.GetComponent<UISprite>().spriteName = RegionDataSingleton.m_Flags[i];
							break;
						case 2:
							m_RegionFlag_3_Btn.SetActive(true);
							m_RegionFlag_3_Btn.GetComponent<UISprite>().spriteName = RegionDataSingleton.m_Flags[i];
							break;
						case 3:
							m_RegionFlag_4_Btn.SetActive(true);
							m_RegionFlag_4_Btn.GetComponent<UISprite>().spriteName = RegionDataSingleton.m_Flags[i];
							break;
						case 4:
							m_RegionFlag_5_Btn.SetActive(true);
							m_RegionFlag_5_Btn.GetComponent<UISprite>().spriteName = RegionDataSingleton.m_Flags[i];
							break;
						case 5:
							m_RegionFlag_6_Btn.SetActive(true);
							m_RegionFlag_6_Btn.GetComponent<UISprite>().spriteName = RegionDataSingleton.m_Flags[i];
							break;
						case 6:
							m_RegionFlag_7_Btn.SetActive(true);
							m_RegionFlag_7_Btn.GetComponent<UISprite>().spriteName = RegionDataSingleton.m_Flags[i];
							break;
						case 7:
							m_RegionFlag_8_Btn.SetActive(true);
							m_RegionFlag_8_Btn.GetComponent<UISprite>().spriteName = RegionDataSingleton.m_Flags[i];
							break;
					}
				}
			}



			// Once the player has started here, the panel shows the date of entry instead of the
			// purchase button. The date parts are joined with "-" and not padded, so a month of 3
			// prints as "3".
			if (true == api.m_lstRegions[RegionID].IsLocalStart())
			{
				m_MarketAdvanced_Date.SetActive(true);

				m_iStr_Summary.Length = 0;
				m_str_Build = UI_Common_String.m_str_MarketAdvanced_Date;
				m_iStr_Summary.Append(m_str_Build);
				m_iStr_Summary.Append(string.Format("{0}-{1}-{2}", api.m_lstRegions[RegionID].iMarketAdvanced_Year, api.m_lstRegions[RegionID].iMarketAdvanced_Month, api.m_lstRegions[RegionID].iMarketAdvanced_Day));

				m_MarketAdvanced_Date.GetComponent<UILabel>().text = m_iStr_Summary.ToString();

				m_MarketAdvance.SetActive(false);
				m_MarketAdvanced_NeedRank.SetActive(false);
				m_MarketAdvanced_NeedRank_CurrentRank.SetActive(false);
			}
			else
			{



				// Scans the region's products. Any product with step value 0 sets isEnable_ByLab,
				// and the smallest non-zero step value is kept; 9999 is the starting value that
				// stays when no product has a non-zero step.
				bool isEnable_ByLab = false;
				int lowestRank = 9999;


				GameConstData_Region Cur_Region = GameConstData.Instance.m_Const_lstRegions[RegionID];
				for (int i = 0; i < Cur_Region.m_Product_Count; i++)
				{
					int pID = Cur_Region.m_Products[i];
					GameConstData_Product Cur_Product = GameConstData.Instance.m_Const_lstProducts[pID];

					if (Cur_Product.m_ProductStep_Value == 0)
					{
						isEnable_ByLab = true;
					}
					else
					{
						if (lowestRank > Cur_Product.m_ProductStep_Value)
						{
							lowestRank = Cur_Product.m_ProductStep_Value;
						}
					}
				}


				// Example: products with steps 0, 3 and 7 give lowestRank 3 and isEnable_ByLab
				// true. If the region is one of the five listed, the requirement is raised to 10;
				// in other regions it stays 3.
				if (10 > lowestRank)
				{
					switch ((eRegion)RegionID)
					{
						case eRegion.Japan:
						case eRegion.China:
						case eRegion.Germany:
						case eRegion.France:
						case eRegion.USA:
							lowestRank = 10;
							break;
					}
				}



				// When no non-zero step was found, lowestRank is still 9999, and a product with
				// step 0 lowers the requirement to 1. With no products at all, the flag stays
				// false and the requirement stays 9999.
				if (50 < lowestRank && true == isEnable_ByLab)
				{
					lowestRank = 1;
				}


				// Example: requirement 10 with player rank 5 hides the purchase button and shows
				// both need-rank labels. SetTempRank stores the requirement before the labels are
				// localized, presumably so their text can include it.
				if (lowestRank > (int)api.m_S_Rank)
				{

					GameplayStringDataSingleton.SetTempRank(lowestRank);



					m_MarketAdvance.SetActive(false);


					m_MarketAdvanced_NeedRank.SetActive(true);
					m_MarketAdvanced_NeedRank_CurrentRank.SetActive(true);

					m_str_Build = "UI_WI_LOCALSTATUS_String_MarketAdvanceNeedRank";
					m_MarketAdvanced_NeedRank.GetComponent<Custom_UILocalize>().key = m_str_Build;
					m_MarketAdvanced_NeedRank.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_str_Build);
					m_MarketAdvanced_NeedRank.GetComponent<UILabel>().text = m_str_Build;

					m_str_Build = "UI_WI_LOCALSTATUS_String_MarketAdvanceNeedRank_CurrentRank";
					m_MarketAdvanced_NeedRank_CurrentRank.GetComponent<Custom_UILocalize>().key = m_str_Build;
					m_MarketAdvanced_NeedRank_CurrentRank.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_str_Build);
					m_MarketAdvanced_NeedRank_CurrentRank.GetComponent<UILabel>().text = m_str_Build;
				}
				else
				{
					m_MarketAdvance.SetActive(true);


					m_MarketAdvanced_NeedRank.SetActive(false);
					m_MarketAdvanced_NeedRank_CurrentRank.SetActive(false);
				}







				m_MarketAdvanced_Date.SetActive(false);

				// Only the first entry of the region's cost type and cost value arrays is used,
				// both for the icon and for the label below.
				GameCommonStruct.SetSprite_COSTTYPE(GameConstData.Instance.m_Const_lstRegions[RegionID].eMarketAdvanceCostType[0],
													ref m_MarketAdvance_Icon);

				m_iStr_Summary.Length = 0;
				switch (GameConstData.Instance.m_Const_lstRegions[RegionID].eMarketAdvanceCostType[0])
				{
					case eGameCostType.Money:
						m_iStr_Summary.Append(string.Format("{0:n0} $", GameConstData.Instance.m_Const_lstRegions[RegionID].iMarketAdvanceCostValue[0]));
						break;

					case eGameCostType.Research:
						m_iStr_Summary.Append(string.Format("{0:n0}", GameConstData.Instance.m_Const_lstRegions[RegionID].iMarketAdvanceCostValue[0]));
						break;
					case eGameCostType.Diamond:
						m_iStr_Summary.Append(string.Format("{0:n0}", GameConstData.Instance.m_Const_lstRegions[RegionID].iMarketAdvanceCostValue[0]));
						break;
				}
				// The label shows the base chance in yellow brackets followed by a green bonus of
				// rGrade_Special_2_per × 100. For example, 0.05 gives "+5.0%". The same sum is
				// passed to Event_Spawn_Zoltar, so the shown and the applied chance match.
				m_iStr_Summary.Append(string.Format(" [ffff00][{0:F1}%[-]", GameConstData.Instance.m_Const_lstRegions[RegionID].m_RegionEvolutionProb[0]));
				m_iStr_Summary.Append(string.Format("[00ff00]+{0:F1}%[-]", GameConstData.Instance.m_Const_Calculate_Total[0].rGrade_Special_2_per * 100f));
				m_iStr_Summary.Append("[ffff00]][-]");

				// The skill star for the Manager_Commission expert is appended once its value is
				// at least 1.
				if (1 <= api.m_vS_ExpertItems_Value[(int)eExpert.Manager_Commission])
				{
					GameCommonStruct.Get_SpecialSkill_Star((int)eExpert.Manager_Commission, ref m_str_Build);
					m_iStr_Summary.Append(m_str_Build);
				}
				m_MarketAdvance_Value_Label.GetComponent<UILabel>().text = m_iStr_Summary.ToString();

				// Lets the game data recolour the purchase button for this cost type and amount;
				// the ref parameter refers to the button object itself.
				api.SET_CostButtonColor(GameConstData.Instance.m_Const_lstRegions[RegionID].eMarketAdvanceCostType[0],
					GameConstData.Instance.m_Const_lstRegions[RegionID].iMarketAdvanceCostValue[0],
					ref m_MarketAdvance);
			}


			// Viewing the summary marks the region's notification as confirmed before Check_New
			// runs, so the tab's New badge turns off here.
			api.m_lstRegions[RegionID].eNewNotify = eNewNotify.Confirm;
			Check_New();
			m_Summary_ScrollView.GetComponent<ItemContainerResetPosition>().ResetPosition();
		}




		/// <summary>
		/// Passes the press to the parent status window and hides the scroll hint icon, which stays
		/// hidden afterwards.
		/// </summary>
		public void OnItemPress_RegionInfo(GameObject go)
		{

			GetComponent<Window_Local_Status>().OnPress_UIArea(go);
			m_Scroll_Icon.SetActive(false);
		}





		/// <summary>
		/// Handler for the market-advance purchase. It first checks the player can pay, choosing
		/// which balance to check from the first cost type. If the balance is short, it shows an
		/// insufficient-funds message box, unless one is already visible, and returns without
		/// charging. Otherwise it starts the Zoltar wish event with the region's cost, chance,
		/// advance time and observation time.
		/// </summary>
		public void OnSummary_MarketAdvance(GameObject go)
		{
			int RegionID = api.m_S_CurrentFocus_Region;


			switch (GameConstData.Instance.m_Const_lstRegions[RegionID].eMarketAdvanceCostType[0])
			{
				case eGameCostType.Money:
					{
						// Example: a cost of 5,000 with a money balance of 4,999 shows the
						// insufficient-money box and returns. A cost type not listed in this
						// switch skips the balance check entirely.
						if (api.Get_Money_UIValue() < GameConstData.Instance.m_Const_lstRegions[RegionID].iMarketAdvanceCostValue[0])
						{
							if (m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox() == false)
							{
								m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK
																									, eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney
																									, true
																									, eGameCostType.None
																									, eGamePrizeType.None
																									, 0L
																									, 0L
																									, 0f);
							}
							return;
						}
					}
					break;




				case eGameCostType.Research:
					{
						if (api.Get_ResearchPower_UIValue() < GameConstData.Instance.m_Const_lstRegions[RegionID].iMarketAdvanceCostValue[0])
						{
							if (m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox() == false)
							{
								m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK
																									, eUIMessageBox_Y_TypeValue.OK_Insufficient_Research
																									, true
																									, eGameCostType.None
																									, eGamePrizeType.None
																									, 0L
																									, 0L
																									, 0f);
							}
							return;
						}
					}
					break;




				case eGameCostType.Diamond:
					{
						if (api.Get_Diamond_UIValue() < GameConstData.Instance.m_Const_lstRegions[RegionID].iMarketAdvanceCostValue[0])
						{
							if (m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox() == false)
							{
								m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK
																									, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond
																									, true
																									, eGameCostType.None
																									, eGamePrizeType.None
																									, 0L
																									, 0L
																									, 0f);
							}
							return;
						}
					}
					break;
			}


			// Recomputes the flag list, because m_Flags is shared and may have changed since the
			// summary was drawn. It builds the same title key the summary uses: the first flag
			// plus "_B" when there are several flags, otherwise the bare first flag.
			int FlagCount = RegionDataSingleton.GetFlagInfo_From_RegionID(ref RegionDataSingleton.m_Flags, RegionID);
			if (1 < FlagCount)
			{
				m_str_Build = string.Format("{0}_B", RegionDataSingleton.m_Flags[0]);
			}
			else
			{
				m_str_Build = string.Format("{0}", RegionDataSingleton.m_Flags[0]);
			}


			m_GAMELOGIC.GetComponent<GameOnOffManager>().Event_Spawn_Zoltar(	eGameZoltarWishType.MarketAdvance,
																				RegionID,
																				m_str_Build,
																				GameConstData.Instance.m_Const_lstRegions[RegionID].eMarketAdvanceCostType[0],
																				GameConstData.Instance.m_Const_lstRegions[RegionID].iMarketAdvanceCostValue[0],
																				GameConstData.Instance.m_Const_lstRegions[RegionID].m_RegionEvolutionProb[0] + (GameConstData.Instance.m_Const_Calculate_Total[0].rGrade_Special_2_per * 100f),
																				api.m_lstRegions[RegionID].iRegion_MarketAdvanceSec,
																				GameConstData.Instance.m_Const_lstRegions[RegionID].m_fObservationTime);
		}




		/// <summary>
		/// Each flag button passes its own object and a flag slot; -1 selects the whole-region view
		/// and 0 to 7 select one country.
		/// </summary>
		public void OnSummary_Flag_All(GameObject go)
		{
			OnSelectSummaryFlag(ref go, ref m_RegionFlag_All_Btn, -1);
		}

		public void OnSummary_Flag_1(GameObject go)
		{
			OnSelectSummaryFlag(ref go, ref m_RegionFlag_1_Btn, 0);
		}

		public void OnSummary_Flag_2(GameObject go)
		{
			OnSelectSummaryFlag(ref go, ref m_RegionFlag_2_Btn, 1);
		}

		public void OnSummary_Flag_3(GameObject go)
		{
			OnSelectSummaryFlag(ref go, ref m_RegionFlag_3_Btn, 2);
		}

		public void OnSummary_Flag_4(GameObject go)
		{
			OnSelectSummaryFlag(ref go, ref m_RegionFlag_4_Btn, 3);
		}

		public void OnSummary_Flag_5(GameObject go)
		{
			OnSelectSummaryFlag(ref go, ref m_RegionFlag_5_Btn, 4);
		}

		public void OnSummary_Flag_6(GameObject go)
		{
			OnSelectSummaryFlag(ref go, ref m_RegionFlag_6_Btn, 5);
		}

		public void OnSummary_Flag_7(GameObject go)
		{
			OnSelectSummaryFlag(ref go, ref m_RegionFlag_7_Btn, 6);
		}

		public void OnSummary_Flag_8(GameObject go)
		{
			OnSelectSummaryFlag(ref go, ref m_RegionFlag_8_Btn, 7);
		}

		void Clear_FlagBtn()
		{
			m_RegionFlag_All_Btn.GetComponent<UISprite>().color = GameCommonStruct.m_Color_White;
			m_RegionFlag_1_Btn.GetComponent<UISprite>().color = GameCommonStruct.m_Color_White;
			m_RegionFlag_2_Btn.GetComponent<UISprite>().color = GameCommonStruct.m_Color_White;
			m_RegionFlag_3_Btn.GetComponent<UISprite>().color = GameCommonStruct.m_Color_White;
			m_RegionFlag_4_Btn.GetComponent<UISprite>().color = GameCommonStruct.m_Color_White;
			m_RegionFlag_5_Btn.GetComponent<UISprite>().color = GameCommonStruct.m_Color_White;
			m_RegionFlag_6_Btn.GetComponent<UISprite>().color = GameCommonStruct.m_Color_White;
			m_RegionFlag_7_Btn.GetComponent<UISprite>().color = GameCommonStruct.m_Color_White;
			m_RegionFlag_8_Btn.GetComponent<UISprite>().color = GameCommonStruct.m_Color_White;
		}
		/// <summary>
		/// Redraws the summary for the chosen flag, then repaints every flag button white and only
		/// the pressed one yellow. Passing a null go skips forwarding the click to the parent
		/// window.
		/// </summary>
		void OnSelectSummaryFlag(ref GameObject go, ref GameObject bg, int eRegionFlag)
		{
			if (null != go)
			{
				GetComponent<Window_Local_Status>().OnClick_UIArea(go);
			}


			Refresh_Summary_Contents(eRegionFlag);

			Clear_FlagBtn();
			bg.GetComponent<UISprite>().color = GameCommonStruct.m_Color_Yellow;



		}








		public void SetSubTab_Statistics_New(bool OnOff)
		{
			m_SubTab_Statistics_New.SetActive(OnOff);
		}

		public void SetSubTab_Statistics_Lock(bool isLocked)
		{
			if (false == isLocked)
			{
				m_SubTab_Statistics_LockIcon.SetActive(false);
				m_SubTab_Statistics.GetComponent<BoxCollider>().enabled = true;
			}
			else
			{
				m_SubTab_Statistics_LockIcon.SetActive(true);
				m_SubTab_Statistics.GetComponent<BoxCollider>().enabled = false;
			}
		}




		/// <summary>
		/// Collects graph bars by child name C00 to C11, then each bar's "Label" and "Sprite"
		/// children. A bar that is present but lacks either child makes the cast of a null
		/// Transform throw when .gameObject is read.
		/// </summary>
		public void Item_Init_Graph()
		{
			string tmpString = string.Empty;
			for (int i = 0; i < 12; i++)
			{
				tmpString = string.Format("C{0:D2}", i);
				Transform tmpTransform = m_Graph_BG.transform.FindChild(tmpString);
				if (tmpTransform)
				{
					m_Container[i] = tmpTransform.gameObject;
				}
			}



			for (int i = 0; i < 12; i++)
			{
				if (null == m_Container[i])
				{
					continue;
				}
				m_Container_Label[i] = ((Component)m_Container[i].transform.FindChild("Label")).gameObject;
				m_Container_Bar[i] = ((Component)m_Container[i].transform.FindChild("Sprite")).gameObject;
			}


		}

		/// <summary>
		/// Takes a percentage from 0 to 100 and maps it to the scroll bar's 0 to 1 range. For
		/// example, 37.5 sets 0.375 and prints "37.50 %". An exact 0 prints "N/A", and an order of
		/// 12 or more is ignored.
		/// </summary>
		public void Item_SetValue_Graph(int order, float value)
		{
			if (12 <= order)
			{
				return;
			}
			m_Container[order].GetComponent<UIScrollBar>().value = value / 100f;
			if (0f == value)
			{
				m_Container_Label[order].GetComponent<UILabel>().text = string.Format("N/A", value);

			}
			else
			{
				m_Container_Label[order].GetComponent<UILabel>().text = string.Format("{0:F2} %", value);

			}
		}









		/// <summary>
		/// Repaints both category buttons grey, including their UIButtonColor default, so hover and
		/// press effects return to grey and not to the old highlight.
		/// </summary>
		void Clear_CategoryBtn()
		{

			m_MarketShare_Btn.GetComponent<UISprite>().color = GameCommonStruct.m_Color_Gray;
			m_MarketShare_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.m_Color_Gray;

			m_SmokingRate_Btn.GetComponent<UISprite>().color = GameCommonStruct.m_Color_Gray;
			m_SmokingRate_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.m_Color_Gray;

		}
		public void OnSelectCategory_MarketShare(GameObject go)
		{
			SelectCategory(eGameStatistics.MarketShare, ref go, ref m_MarketShare_Btn);
		}
		public void OnSelectCategory_SmokingRate(GameObject go)
		{
			SelectCategory(eGameStatistics.SmokingRate, ref go, ref m_SmokingRate_Btn);
		}
		/// <summary>
		/// Always moves the highlight to the pressed button, but redraws only when the category
		/// actually changes. A second press on the active category leaves the bars as they are.
		/// </summary>
		void SelectCategory(eGameStatistics eStatistics, ref GameObject go, ref GameObject bg)
		{
			if (null != go)
			{
				GetComponent<Window_Local_Status>().OnClick_UIArea(go);
			}

			Clear_CategoryBtn();
			bg.GetComponent<UISprite>().color = GameCommonStruct.m_Color_Highlight;
			bg.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.m_Color_Highlight;
			if (m_eGameStatistics != eStatistics)
			{
				m_eGameStatistics = eStatistics;
				RefreshGraph();
			}
		}


		/// <summary>
		/// Fills all twelve bars for the focused region: bar i gets element i of the past-sales
		/// array for market share, or of the past smoker-percentage array for smoking rate. It also
		/// swaps the caption label that matches the category. Any other category value leaves the
		/// bars and labels untouched.
		/// </summary>
		void RefreshGraph()
		{
			GameConstData_Calculate_Total gcct = GameConstData.Instance.m_Const_Calculate_Total[0];



			int RegionID = api.m_S_CurrentFocus_Region;
			if (0 >= RegionID)
			{
				return;
			}




			switch (m_eGameStatistics)
			{
				case eGameStatistics.MarketShare:





					m_MarketShareLastWeeks_Label.SetActive(true);
					m_SmokingRateLastWeeks_Label.SetActive(false);


					for (int i = 11; 0 <= i; i--)
					{
						Item_SetValue_Graph(i, api.m_lstRegions[RegionID].m_Past_Sales[i]);
					}

					break;
				case eGameStatistics.SmokingRate:





					m_MarketShareLastWeeks_Label.SetActive(false);
					m_SmokingRateLastWeeks_Label.SetActive(true);



					for (int i = 11; 0 <= i; i--)
					{
						Item_SetValue_Graph(i, api.m_lstRegions[RegionID].m_Past_Smoker_Percent[i]);
					}

					break;
			}
		}









		public void SetSubTab_Ranking_New(bool OnOff)
		{
			m_SubTab_Ranking_New.SetActive(OnOff);
		}

		public void SetSubTab_Ranking_Lock(bool isLocked)
		{
			if (false == isLocked)
			{
				m_SubTab_Ranking_LockIcon.SetActive(false);
				m_SubTab_Ranking.GetComponent<BoxCollider>().enabled = true;
			}
			else
			{
				m_SubTab_Ranking_LockIcon.SetActive(true);
				m_SubTab_Ranking.GetComponent<BoxCollider>().enabled = false;
			}
		}


		/// <summary>
		/// Collects the eleven rows under m_ItemContainer_Ranking, then each row's "Item" child and
		/// its named labels, detail button and own-company icon. It also numbers the rank labels 1.
		/// to 11., which Update_Ranking later overwrites.
		/// </summary>
		public void Item_Init_Ranking()
		{
			string tmpString = string.Empty;
			for (int i = 0; i < 11; i++)
			{

				tmpString = string.Format("Local Rank Item {0:D2}", i);
				Transform tmpTransform = m_ItemContainer_Ranking.transform.FindChild(tmpString);
				if (tmpTransform)
				{
					m_ItemContainer_Ranking_Child[i] = tmpTransform.gameObject;
				}
			}


			for (int i = 0; i < 11; i++)
			{

				if (null == m_ItemContainer_Ranking_Child[i]) { continue; }
				GameObject ItemObj = ((Component)m_ItemContainer_Ranking_Child[i].transform.FindChild("Item")).gameObject;



				m_Ranking_Child_Rank[i] = ((Component)ItemObj.transform.FindChild("UILabel_Rank")).gameObject;
				m_Ranking_Child_CompanyName[i] = ((Component)ItemObj.transform.FindChild("UILabel_Name")).gameObject;
				m_Ranking_Child_MarketShare[i] = ((Component)ItemObj.transform.FindChild("UILabel_2MarketShare")).gameObject;
				m_Ranking_Child_Sales[i] = ((Component)ItemObj.transform.FindChild("UILabel_1Sales")).gameObject;
				m_Ranking_Child_ShowDetailBtn[i] = ((Component)ItemObj.transform.FindChild("_Show Detail")).gameObject;
				m_Ranking_Child_MyIcon[i] = ((Component)ItemObj.transform.FindChild("My")).gameObject;



				m_Ranking_Child_Rank[i].GetComponent<UILabel>().text = string.Format("{0}.", i + 1);
			}


		}

		public void Item_Show_Ranking(int index)
		{
			m_ItemContainer_Ranking_Child[index].SetActive(true);
		}

		public void Item_Hide_Ranking(int index)
		{
			m_ItemContainer_Ranking_Child[index].SetActive(false);
		}

		/// <summary>
		/// Rebuilds the ranking table. It releases NGUI's inactive draw calls, hides all rows,
		/// recalculates the region's statistics so that m_Rank and m_CompanySales are current, and
		/// then fills one row per company in rank order. Rows that stay hidden are skipped in the
		/// numbering.
		/// </summary>
		public void Update_Ranking()
		{


			UIDrawCall.ReleaseInactive();


			for (int j = 0; j < 11; j++)
			{
				Item_Hide_Ranking(j);
			}

			GameConstData_Calculate_Total gcct = GameConstData.Instance.m_Const_Calculate_Total[0];




			int RegionID = api.m_S_CurrentFocus_Region;
			// Without a focused region, every row stays hidden.
			if (0 >= RegionID)
			{
				return;
			}






			api.m_lstRegions[RegionID].Calculate_RegionStatistics(true);




			int realDrawCount = api.m_lstRegions[RegionID].iCompanyCount;
			int RegionDraw = 0;


			// Visits iCompanyCount + 1 slots, so the player's company gets a place alongside the
			// others. A negative m_Rank entry ends the loop early, and later rows stay hidden.
			for (int i = 0; i < (api.m_lstRegions[RegionID].iCompanyCount + 1); i++)
			{
				int index = (int)api.m_lstRegions[RegionID].m_Rank[i];
				if (0 > index)
				{ break; }






				long regionSales = api.m_lstRegions[RegionID].GetTotal_SoldProduct();
				long mySales = api.m_lstRegions[RegionID].m_CompanySales[i];
				float getPercent = 0;
				// The market share is this company's sold products over the region total. For
				// example, 250 of 1,000 gives 0.25, shown as "25.00 %". A region total of 0 leaves
				// the share at 0 rather than dividing.
				if (0 < regionSales)
				{
					getPercent = (float)mySales / (float)regionSales;
				}
				long rankSales = api.m_lstRegions[RegionID].GetSales_From_SoldProduct(mySales);



				// RegionDraw counts only the rows shown so far, so the numbers run without gaps.
				// If the player's slot at position 2 is hidden, the next visible row is numbered
				// 3.
				m_Ranking_Child_Rank[i].GetComponent<UILabel>().text = string.Format("{0}.", RegionDraw + 1);

				int iCompanyID = 0;
				// A rank entry of 10 marks the player's own company; every other entry's id is
				// looked up from the slot position i.
				if (10 == index)
				{
					iCompanyID = (int)eCompanyName.MyCompany;
				}
				else
				{
					iCompanyID = api.m_lstRegions[RegionID].GetCompanyID_From_IndexInList(i);
				}
				m_Ranking_CompanyID[i] = (byte)iCompanyID;





				// The player's row is filled and shown only once the player has started in this
				// region; otherwise it stays hidden and takes no rank number.
				if (iCompanyID == (int)eCompanyName.MyCompany)
				{
					if (true == api.m_lstRegions[RegionID].IsLocalStart())
					{
						m_str_Build = "UI_MyCompanyName";
						m_Ranking_Child_CompanyName[i].GetComponent<Custom_UILocalize>().key = m_str_Build;
						m_Ranking_Child_CompanyName[i].GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_str_Build);


						// A localized name with any non-ASCII character is replaced by a fixed
						// ASCII fallback, and an empty name by m_str_MyCompanyName. Only the
						// second assignment to the label stays on screen.
						if (false == UI_Common_String.IsASCII(ref m_str_Build))
						{
							m_str_Build = "<<< My Company >>>";
						}
						m_Ranking_Child_CompanyName[i].GetComponent<UILabel>().text = m_str_Build;


						if (0 == m_str_Build.Length)
						{
							m_str_Build = UI_Common_String.m_str_MyCompanyName;
						}
						m_Ranking_Child_CompanyName[i].GetComponent<UILabel>().text = m_str_Build;

						m_Ranking_Child_MyIcon[i].SetActive(true);
						m_ItemContainer_Ranking_Child[i].SetActive(true);
						RegionDraw++;
					}
				}
				else
				{





					// A company id of NONE leaves the name label as it was, while the sales and
					// share columns are still overwritten below.
					if ((int)eCompanyName.NONE != iCompanyID)
					{
						m_str_Build = string.Format("UI_String_OtherCompanyName_{0:D2}", iCompanyID);
						m_Ranking_Child_CompanyName[i].GetComponent<Custom_UILocalize>().key = m_str_Build;
						m_Ranking_Child_CompanyName[i].GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_str_Build);
						m_Ranking_Child_CompanyName[i].GetComponent<UILabel>().text = m_str_Build;
					}

					m_Ranking_Child_MyIcon[i].SetActive(false);


					// Slots at or beyond realDrawCount are hidden even when a rank entry exists.
					// That count is the region's iCompanyCount, which does not include the extra
					// player slot.
					if (i >= realDrawCount)
					{
						m_ItemContainer_Ranking_Child[i].SetActive(false);
					}
					else
					{
						m_ItemContainer_Ranking_Child[i].SetActive(true);
						RegionDraw++;
					}

				}
				// The sales column shows GetSales_From_SoldProduct of the raw sold count, while
				// the share column uses the raw count itself.
				m_Ranking_Child_Sales[i].GetComponent<UILabel>().text = string.Format("{0:n0} $", rankSales);
				m_Ranking_Child_MarketShare[i].GetComponent<UILabel>().text = string.Format("{0:F2} %", getPercent * 100);

			}
			// Re-lays the table after rows were shown or hidden, so the visible rows close up.
			m_ItemContainer_Ranking.GetComponent<ItemTable_ResetPosition>().ResetPosition();


		}



		/// <summary>
		/// Finds the row from the clicked button: the button's grandparent is the row object. Its
		/// name after "Local Rank Item " gives two digits, so "Local Rank Item 07" yields 7. That
		/// row's stored company id becomes the focused company, and the company detail window
		/// opens.
		/// </summary>
		public void OnItem_Click_ShowDetail(GameObject go)
		{


			GetComponent<Window_Local_Status>().OnClick_UIArea(go);






			m_str_Build = go.transform.parent.gameObject.transform.parent.gameObject.name.Substring("Local Rank Item ".Length, 2);
			int index = int.Parse(m_str_Build);




			api.m_CurrentFocus_Company = m_Ranking_CompanyID[index];






			m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_X_Window(eUIWindowType_X.Company_Detail, 0, true, true);
		}





		/// <summary>
		/// Clears the graph category so the next category selection always redraws, then refreshes
		/// only the sub-tab whose highlight object is active. The checks go summary, statistics,
		/// ranking, and the first match wins.
		/// </summary>
		public void Refresh_UI()
		{
			m_eGameStatistics = eGameStatistics.None;


			if (m_SubTab_Summary_Highlight.active)
			{
				RefreshUI_Summary();
			}
			else if (m_SubTab_Statistics_Highlight.active)
			{
				RefreshUI_Graph();
			}
			else if (m_SubTab_Ranking_Highlight.active)
			{
				RefreshUI_Ranking();
			}
		}


		public void RefreshUI_Summary()
		{
			Refresh_Summary_Contents(-1);
		}

		public void RefreshUI_Graph()
		{
			RefreshGraph();
		}

		public void RefreshUI_Ranking()
		{
			Update_Ranking();
		}




		/// <summary>
		/// One-time setup. It caches api, clones the ranking row template ten times as "Local Rank
		/// Item 01" to "10" under the table offset, copying the template's local position and the
		/// offset's scale, and then collects the graph and ranking child objects. Slot 00 must come
		/// from an existing child of that name, since cloning starts at 01.
		/// </summary>
		public void OnGameInit()
		{

			if (null == api)
			{
				api = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
			}






			if (null != m_Ranking_Item_InstantObject)
			{
				for (int i = 1; i < 11; i++)
				{

					int CopyIndex = i;


					GameObject ColInst = (GameObject)Instantiate(	m_Ranking_Item_InstantObject,
																	m_Ranking_Item_InstantObject.transform.position,
																	Quaternion.identity);


					ColInst.name = string.Format("Local Rank Item {0:D2}", CopyIndex);
					ColInst.transform.parent = m_Ranking_ItemTable_Offset.transform;
					ColInst.transform.localPosition = new Vector3(	m_Ranking_Item_InstantObject.transform.localPosition.x,
																	m_Ranking_Item_InstantObject.transform.localPosition.y,
																	m_Ranking_Item_InstantObject.transform.localPosition.z);
					ColInst.transform.localScale = m_Ranking_ItemTable_Offset.transform.localScale;
				}
			}


			Item_Init_Graph();
			Item_Init_Ranking();
		}


		public void OnGameLoaded()
		{




		}


		/// <summary>
		/// Applies the statistics and ranking locks in three passes, where a later pass can only
		/// add a lock. First, both are locked or unlocked by whether the player has started
		/// locally. The tutorial then locks both, and outside the tutorial a player rank below 2
		/// locks each one. For example, a local start at rank 1 with no tutorial ends with both
		/// locked.
		/// </summary>
		public void Check_Lock()
		{



			if (false == api.m_lstRegions[api.m_S_CurrentFocus_Region].IsLocalStart())
			{
				SetSubTab_Statistics_Lock(true);
				SetSubTab_Ranking_Lock(true);

			}
			else
			{
				SetSubTab_Statistics_Lock(false);
				SetSubTab_Ranking_Lock(false);

			}





				if (api.IsTutorialStatus())
			{
				SetSubTab_Statistics_Lock(true);
				SetSubTab_Ranking_Lock(true);

				
			}
			else
			{
				if (2u > api.m_S_Rank)
				{
					SetSubTab_Statistics_Lock(true);
				}

				if (2u > api.m_S_Rank)
				{
					SetSubTab_Ranking_Lock(true);
				}
			}














		}

		/// <summary>
		/// Sets the tab's New badge from the focused region's notification state and returns
		/// whether it is New. It returns false without touching the badge when the data is not
		/// ready or no region is in focus.
		/// </summary>
		public bool Check_New()
		{




			if (false == m_GAMELOGIC.GetComponent<GameLogicData>().IsReady()) { return false; }




			int RegionID = api.m_S_CurrentFocus_Region;
			if (0 >= RegionID)
			{
				return false;
			}



			bool foundnew = false;
			if (eNewNotify.New == api.m_lstRegions[RegionID].eNewNotify)
			{
				foundnew = true;
			}



			SetTab_New(foundnew);


			return foundnew;



		}








		void Awake()
		{
		}

		void Start()
		{
		}

		void Update()
		{
		}

	}
}
