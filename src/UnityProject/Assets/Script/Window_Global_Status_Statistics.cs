/*
 * Shows a 24-bar graph of either market share or smoking rate, plus a text summary of the player's
 * company status and totals. OnGameInit caches the bars named C00 to C23. OnGameLoaded then
 * selects the market-share category with no sender, which draws the first graph. Category buttons
 * go through SelectCategory, which recolors both buttons and redraws the graph only when the
 * category changes. Refresh_UI runs when the tab is enabled and game data is ready; it redraws the
 * graph and rebuilds the summary in one reused StringBuilder from the shared totals object.
 */
namespace GameLogic{using UnityEngine;using System.Text;using System;public class Window_Global_Status_Statistics:MonoBehaviour{const int GraphItemCount=24;public GameObject m_GAMELOGIC;
public GameObject m_Scroll_Icon;public GameObject m_Tab;public GameObject m_Tab_LockIcon;public GameObject m_Tab_New;public GameObject m_Tab_Highlight_Btn;public GameObject m_Tab_SlicedSprite_Btn;
public GameObject m_Tab_Content;public GameObject m_Graph_BG;public GameObject m_Summary_Title;public GameObject m_Summary_Contents;public GameObject m_MarketShare_Btn;public GameObject m_SmokingRate_Btn;
/// <summary>
/// The category the graph currently draws; SelectCategory compares against it so that clicking the
/// active button again skips the redraw.
/// </summary>
public GameObject m_MarketShareLastWeeks_Label;public GameObject m_SmokingRateLastWeeks_Label;eGameStatistics m_CurrentCategory;string m_TempString;
/// <summary>
/// Bar caches indexed by graph position; entries stay null for bars that Item_Init did not find.
/// </summary>
GameObject[]m_GraphItems=new GameObject[GraphItemCount];GameObject[]m_GraphLabels=new GameObject[GraphItemCount];GameObject[]m_GraphSprites=new GameObject[GraphItemCount];StringBuilder m_StringBuilder=new StringBuilder();
/// <summary>
/// The refresh waits until GameLogicData reports ready.
/// </summary>
void Test_Disable(){}void Test_Enable(){if(!m_GAMELOGIC.GetComponent<GameLogicData>().IsReady()){return;}Refresh_UI();}
/// <summary>
/// Locking shows the lock icon and disables the tab's collider so the tab takes no clicks;
/// unlocking reverses both.
/// </summary>
public void SetTab_New(bool isNew){m_Tab_New.SetActive(isNew);}public void SetTab_Lock(bool isLocked){if(isLocked){m_Tab_LockIcon.SetActive(true);
m_Tab.GetComponent<BoxCollider>().enabled=false;}else{m_Tab_LockIcon.SetActive(false);m_Tab.GetComponent<BoxCollider>().enabled=true;
}}public void Tab_Enable(){Test_Enable();}public void Tab_Disable(){
// Item_Init looks up bars C00 to C23 under the graph background, then caches each found bar's
// Label and Sprite children.
Test_Disable();GameCommonStruct.Manage_Memory();}public void Item_Init(){{string childName;for(int i=0;i<GraphItemCount;i++){childName=string.Format("C{0:D2}",i);
Transform child;child=m_Graph_BG.transform.FindChild(childName);if(child){m_GraphItems[i]=child.gameObject;}}}for(int i=0;i<GraphItemCount;i++){if(null==m_GraphItems[i]){continue;
}m_GraphLabels[i]=m_GraphItems[i].transform.FindChild("Label").gameObject;m_GraphSprites[i]=m_GraphItems[i].transform.FindChild("Sprite").gameObject;
}}public void Item_SetValue(int index,float value){if(GraphItemCount<=index){return;}m_GraphItems[index].GetComponent<UIScrollBar>().scrollValue=value/100f;if(0==value){m_GraphLabels[index].GetComponent<UILabel>().text=string.Format("N/A",value);
}else{m_GraphLabels[index].GetComponent<UILabel>().text=string.Format("{0:F2} %",value);}}void Clear_CategoryBtn(){m_MarketShare_Btn.GetComponent<UISprite>().color=GameCommonStruct.Color_Unselected;
m_MarketShare_Btn.GetComponent<UIButtonColor>().defaultColor=GameCommonStruct.Color_Unselected;m_SmokingRate_Btn.GetComponent<UISprite>().color=GameCommonStruct.Color_Unselected;
// The sender may be null, as when OnGameLoaded calls this; then no click is forwarded to the
// parent window.
m_SmokingRate_Btn.GetComponent<UIButtonColor>().defaultColor=GameCommonStruct.Color_Unselected;}public void OnSelectCategory_MarketShare(GameObject sender){SelectCategory(eGameStatistics.MarketShare,ref sender,ref m_MarketShare_Btn);
}public void OnSelectCategory_SmokingRate(GameObject sender){SelectCategory(eGameStatistics.SmokingRate,ref sender,ref m_SmokingRate_Btn);
}void SelectCategory(eGameStatistics category,ref GameObject sender,ref GameObject button){if(null!=sender){GetComponent<Window_Global_Status>().OnClick_UIArea(sender);
}Clear_CategoryBtn();button.GetComponent<UISprite>().color=GameCommonStruct.Color_Selected;button.GetComponent<UIButtonColor>().defaultColor=GameCommonStruct.Color_Selected;
// Only a change of category redraws the graph. RefreshGraph feeds saved values from index 23 down
// to 0 into Item_SetValue, which reads each as a percentage: 37.5 puts the bar at 0.375 and labels
// it 37.50 %, exactly 0 shows N/A, and indexes of 24 or more are ignored. The matching last-weeks
// label is shown.
if(m_CurrentCategory!=category){m_CurrentCategory=category;RefreshGraph();}}void RefreshGraph(){GameLogicData_LoadSave saveData=m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();switch(m_CurrentCategory){case eGameStatistics.MarketShare:for(int i=GraphItemCount-1;(0<=i);i--){Item_SetValue(i,saveData.m_vS_Latest_GlobalStatistics_MarketShare[i]);
}m_MarketShareLastWeeks_Label.SetActive(true);m_SmokingRateLastWeeks_Label.SetActive(false);break;case eGameStatistics.SmokingRate:
for(int i=GraphItemCount-1;(0<=i);i--){Item_SetValue(i,saveData.m_vS_Latest_GlobalStatistics_SmokingRate[i]);
}m_MarketShareLastWeeks_Label.SetActive(false);m_SmokingRateLastWeeks_Label.SetActive(true);break;}
}public void Refresh_UI(){GameLogicData_LoadSave saveData=m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
// The summary title is the title text followed by the player's company status, with the unknown
// label for any other status value.
GameConstData_Calculate_Total calcTotal=GameConstData.Instance.m_Const_Calculate_Total[0];RefreshGraph();m_StringBuilder.Length=0;m_TempString=UI_Common_String.Summary_Title;m_StringBuilder.Append(m_TempString);
switch(saveData.m_CurrentMyCompanyStatus){case eGameCompanyStatus.Good:m_TempString=UI_Common_String.Status_Good;break;case eGameCompanyStatus.Normal:
m_TempString=UI_Common_String.Status_Normal;break;case eGameCompanyStatus.Bad:m_TempString=UI_Common_String.Status_Bad;break;default:m_TempString=UI_Common_String.Status_Unknown;
// Setting Length to 0 empties the builder so the summary body can reuse it.
break;}m_StringBuilder.Append(m_TempString);m_Summary_Title.GetComponent<UILabel>().text=m_StringBuilder.ToString();m_StringBuilder.Length=0;
// m_Const_Calculate_Total[0] is the same object as calcTotal, so every line reads one set of
// totals; counts use n0 grouping and rates use three decimals with a percent sign.
m_TempString=UI_Common_String.Summary_Item_01;m_StringBuilder.Append(m_TempString);m_StringBuilder.Append(string.Format("{0:n0}",GameConstData.Instance.m_Const_Calculate_Total[0].Stat_Value_01));
m_StringBuilder.Append("\n");m_TempString=UI_Common_String.Summary_Item_02;m_StringBuilder.Append(m_TempString);m_StringBuilder.Append(string.Format("{0:n0}",GameConstData.Instance.m_Const_Calculate_Total[0].Stat_Value_02));
m_StringBuilder.Append("\n");m_TempString=UI_Common_String.Summary_Item_03;m_StringBuilder.Append(m_TempString);m_StringBuilder.Append(string.Format("{0:F3} %",GameConstData.Instance.m_Const_Calculate_Total[0].Stat_Rate_01));
m_StringBuilder.Append("\n");m_TempString=UI_Common_String.Summary_Item_04;m_StringBuilder.Append(m_TempString);m_StringBuilder.Append(string.Format("{0:n0}",GameConstData.Instance.m_Const_Calculate_Total[0].Stat_Daily_Value_01));
m_StringBuilder.Append("\n");m_TempString=UI_Common_String.Summary_Item_05;m_StringBuilder.Append(m_TempString);m_StringBuilder.Append(string.Format("{0:n0}",calcTotal.Stat_Value_03));m_StringBuilder.Append("\n");
m_TempString=UI_Common_String.Summary_Item_06;m_StringBuilder.Append(m_TempString);m_StringBuilder.Append(string.Format("{0:n0}",GameConstData.Instance.m_Const_Calculate_Total[0].Stat_Value_04));m_StringBuilder.Append("\n");
// The yearly figure is the daily value times 365, so 1,000 per day shows 365,000.
m_TempString=UI_Common_String.Summary_Item_07;m_StringBuilder.Append(m_TempString);m_StringBuilder.Append(string.Format("{0:n0}",calcTotal.Stat_Daily_Value_01*365));m_StringBuilder.Append("\n");
// Weekly figures here and on the next two lines are daily values times 7, so 1,000 per day shows
// 7,000.
m_TempString=UI_Common_String.Summary_Item_08;m_StringBuilder.Append(m_TempString);m_StringBuilder.Append(string.Format("{0:n0}",calcTotal.Stat_Daily_Value_01*7));m_StringBuilder.Append("\n");
m_TempString=UI_Common_String.Summary_Item_09;m_StringBuilder.Append(m_TempString);m_StringBuilder.Append(string.Format("{0:n0}",calcTotal.Stat_Daily_Value_02*7));m_StringBuilder.Append("\n");
m_TempString=UI_Common_String.Summary_Item_10;m_StringBuilder.Append(m_TempString);m_StringBuilder.Append(string.Format("{0:n0}",calcTotal.Stat_Daily_Value_03*7));m_StringBuilder.Append("\n");
m_TempString=UI_Common_String.Summary_Item_11;m_StringBuilder.Append(m_TempString);m_StringBuilder.Append(string.Format("{0:n0}",calcTotal.Stat_Value_05));m_StringBuilder.Append("\n");
m_TempString=UI_Common_String.Summary_Item_12;m_StringBuilder.Append(m_TempString);m_StringBuilder.Append(string.Format("{0:F3} %",calcTotal.Stat_Rate_02));
// Lines are joined with \n and the last has no trailing newline.
m_Summary_Contents.GetComponent<UILabel>().text=m_StringBuilder.ToString();Check_New();}
/// <summary>
/// Forwards the press to the parent window and hides the scroll icon.
/// </summary>
public void OnItemPress_RegionInfo(GameObject sender){GetComponent<Window_Global_Status>().OnPress_UIArea(sender);m_Scroll_Icon.SetActive(false);
}public bool Check_New(){if(!m_GAMELOGIC.GetComponent<GameLogicData>().IsReady()){return false;}bool isNew=false;SetTab_New(isNew);
// Check_New clears the new marker once data is ready and returns false in both cases. OnGameInit
// must run before any refresh, because Item_SetValue uses the cached bars.
return isNew;}public void OnGameInit(){Item_Init();}public void OnGameLoaded(){OnSelectCategory_MarketShare(null);
}void Awake(){}void Start(){}void Update(){}}}
