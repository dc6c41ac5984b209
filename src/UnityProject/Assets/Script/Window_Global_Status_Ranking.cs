/*
 * Shows a 20-row global sales ranking of companies and lets a row open the detail window for its
 * company. OnGameInit clones the row template into 19 more rows named by a two-digit index.
 * Item_Init then finds rows by those names and caches each row's labels and button, so both must
 * run before any refresh. When the tab is enabled and game data is ready, Update_Ranking sorts
 * sales, fills the rows and records each row's company index in m_RankCompanyIndex. The click
 * handler reads that index back by parsing the clicked row's name, and disabling the tab blanks
 * the label text.
 */
namespace GameLogic{using System.Text;using UnityEngine;using System;public class Window_Global_Status_Ranking:MonoBehaviour{const int MyCompanyIndex=70;public GameObject m_GAMELOGIC;
public GameObject m_Item_Camera;
string m_TempString;public GameObject m_Tab;public GameObject m_Tab_LockIcon;public GameObject m_Tab_New;public GameObject m_Tab_Highlight_Btn;public GameObject m_Tab_SlicedSprite_Btn;
public GameObject m_Tab_Content;public GameObject m_Background;public GameObject m_ItemContainer;public GameObject m_Title_Label;public GameObject m_Ranking_Item_InstantObject;
public GameObject m_Ranking_ItemTable_Offset;GameObject[]m_RankItems=new GameObject[20];GameObject[]m_RankLabels=new GameObject[20];GameObject[]m_NameLabels=new GameObject[20];
/// <summary>
/// Per-row caches indexed 0 to 19 by screen row; m_RankCompanyIndex keeps the company drawn on each
/// row as a byte, written by Update_Ranking and read when a row is clicked.
/// </summary>
GameObject[]m_MarketShareLabels=new GameObject[20];GameObject[]m_SalesLabels=new GameObject[20];GameObject[]m_ShowDetailButtons=new GameObject[20];byte[]m_RankCompanyIndex=new byte[20];
/// <summary>
/// Turns the item camera object, its Camera component and the row container on or off together.
/// </summary>
public void SetOnOff_ItemCamera(bool isOn){m_Item_Camera.SetActive(isOn);m_Item_Camera.GetComponent<Camera>().enabled=isOn;m_ItemContainer.SetActive(isOn);}void Test_Disable(){}
/// <summary>
/// Skips the refresh until GameLogicData reports ready, so enabling the tab early leaves the rows
/// as they were.
/// </summary>
void Test_Enable(){if(!m_GAMELOGIC.GetComponent<GameLogicData>().IsReady()){return;}Refresh_UI();}
public void SetTab_New(bool isNew){m_Tab_New.SetActive(isNew);}public void SetTab_Lock(bool isLocked){if(isLocked){m_Tab_LockIcon.SetActive(true);m_Tab.GetComponent<BoxCollider>().enabled=false;}else{m_Tab_LockIcon.SetActive(false);
m_Tab.GetComponent<BoxCollider>().enabled=true;}}
public void Tab_Enable(){Test_Enable();}public void Tab_Disable(){Release_NGUI_DYNAMIC_TEXT_VETEX();
Test_Disable();GameCommonStruct.Manage_Memory();}
/// <summary>
/// Blanks every row's rank, name, share and sales text when the tab closes; the row-0 check returns
/// early when Item_Init has not yet cached the labels.
/// </summary>
void Release_NGUI_DYNAMIC_TEXT_VETEX(){if(null==m_RankLabels[0]){return;}for(int i=0;i<20;i++){m_RankLabels[i].GetComponent<UILabel>().text=string.Empty;m_NameLabels[i].GetComponent<UILabel>().text=string.Empty;
m_MarketShareLabels[i].GetComponent<UILabel>().text=string.Empty;m_SalesLabels[i].GetComponent<UILabel>().text=string.Empty;}}
/// <summary>
/// Looks up rows named Global Rank Item 00 to 19 under the container; rows not found stay null and
/// are skipped when caching their labels.
/// </summary>
public void Item_Init(){for(int i=0;i<20;i++){m_TempString=string.Format("Global Rank Item {0:D2}",i);Transform child;child=m_ItemContainer.transform.FindChild(m_TempString);if(child){m_RankItems[i]=child.gameObject;
}}for(int i=0;i<20;i++){if(null==m_RankItems[i]){continue;}GameObject item=m_RankItems[i].transform.FindChild("Item").gameObject;
m_RankLabels[i]=item.transform.FindChild("UILabel_Rank").gameObject;m_NameLabels[i]=item.transform.FindChild("UILabel_Name").gameObject;m_MarketShareLabels[i]=item.transform.FindChild("UILabel_2MarketShare").gameObject;
m_SalesLabels[i]=item.transform.FindChild("UILabel_1Sales").gameObject;m_ShowDetailButtons[i]=item.transform.FindChild("_Show Detail").gameObject;
// Gives each row a default rank of its position plus one, so row 0 shows "1.", until
// Update_Ranking overwrites it.
m_RankLabels[i].GetComponent<UILabel>().text=string.Format("{0}.",(i+1));}}public void Item_Show(int index){m_RankItems[index].SetActive(true);}public void Item_Hide(int index){m_RankItems[index].SetActive(false);}
void Refresh_UI(){Update_Ranking();Check_New();}private void Container_Reposition(){m_ItemContainer.GetComponent<ItemTable_ResetPosition>().ResetPosition();}
public void Update_Ranking(){UIDrawCall.ReleaseInactive();GameLogicData_LoadSave saveData=m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
// Fills and sorts the global sales tables from save data; myOrder is the zero-based position of
// the player's company in the sorted arrays.
GameConstData_Calculate_Total calcTotal=GameConstData.Instance.m_Const_Calculate_Total[0];calcTotal.Setup_Global_Sales_Statistics(ref saveData);calcTotal.Sort();int myOrder=calcTotal.GetGlobal_MyOrder_Sales();bool isMyCompanyInTop=false;
// When the player's company is at position 20 or later, the last three rows show it and the two
// companies just above it. With myOrder 25, row 17 uses order 23, row 18 uses 24 and row 19 uses
// 25, so they show ranks 24, 25 and 26, while rows 0 to 16 show the top 17.
int tailOffset=2;if(20<=myOrder){isMyCompanyInTop=false;}else{isMyCompanyInTop=true;}for(int row=0;row<20;row++){int order=row;if(!isMyCompanyInTop){if(19-tailOffset<=row){order=myOrder-tailOffset;tailOffset--;}}
// Market share is this company's sales over the global total and stays 0 when the total is 0; for
// example, 250 of 1,000 shows 25.00 %. The player's company, index 70, is drawn in green.
int companyIndex=calcTotal.Sorted_CompanyIndex[order];m_RankCompanyIndex[row]=(byte)companyIndex;long sales=calcTotal.Sorted_SalesValue[order];long totalSales=calcTotal.Get_Total_Global_SalesValue();double share=0;if(0<totalSales){share=(double)sales/(double)totalSales;}if(companyIndex==MyCompanyIndex){m_RankLabels[row].GetComponent<UILabel>().text=string.Format("[00ff00]{0}.[-]",(order+1));
// The localized player name falls back to a fixed English label when it has non-ASCII characters,
// and to the default name when it is empty.
m_TempString="UI_MyCompanyName";m_NameLabels[row].GetComponent<Custom_UILocalize>().key=m_TempString;m_NameLabels[row].GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_TempString);if(!UI_Common_String.IsASCII(ref m_TempString)){m_TempString="<<< My Company >>>";
}if(0==m_TempString.Length){m_TempString=UI_Common_String.Default_MyCompanyName;}m_NameLabels[row].GetComponent<UILabel>().text=string.Format("[00ff00]{0}[-]",m_TempString);m_SalesLabels[row].GetComponent<UILabel>().text=string.Format("[00ff00]{0:n0} $[-]",sales);
m_MarketShareLabels[row].GetComponent<UILabel>().text=string.Format("[00ff00]{0:F2} %[-]",share*100);}else{m_RankLabels[row].GetComponent<UILabel>().text=string.Format("{0}.",(order+1));
// Other companies' names come from localization keys built from their two-digit index; for
// example, index 5 gives UI_String_OtherCompanyName_05.
m_TempString=string.Format("UI_String_OtherCompanyName_{0:D2}",companyIndex);m_NameLabels[row].GetComponent<Custom_UILocalize>().key=m_TempString;m_NameLabels[row].GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_TempString);
m_NameLabels[row].GetComponent<UILabel>().text=m_TempString;m_SalesLabels[row].GetComponent<UILabel>().text=string.Format("{0:n0} $",sales);m_MarketShareLabels[row].GetComponent<UILabel>().text=string.Format("{0:F2} %",share*100);
}}Container_Reposition();}public void OnItem_Click_ShowCompanyDetail(GameObject sender){GetComponent<Window_Global_Status>().OnClick_UIArea(sender);
// Recovers the row index from the two characters after the prefix in the grandparent's name, so
// Global Rank Item 07 gives 7. The row names made in OnGameInit and searched in Item_Init must
// keep this form.
m_TempString=sender.transform.parent.gameObject.transform.parent.gameObject.name.Substring("Global Rank Item ".Length,2);int rankIndex=int.Parse(m_TempString);
// Focuses the company that the ranking last drew on that row, then opens the company detail
// window.
GameLogicData_LoadSave saveData=m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();saveData.m_CurrentFocus_Company=m_RankCompanyIndex[rankIndex];m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_X_Window(eUIWindowType_X.Company_Detail,0,true,true);
}public bool Check_New(){if(!m_GAMELOGIC.GetComponent<GameLogicData>().IsReady()){return false;}bool isNew=false;SetTab_New(isNew);return isNew;}public void OnGameInit(){if(null!=m_Ranking_Item_InstantObject){
// Clones the template 19 times as rows 01 to 19; Item_Init finds row 00 only if a child already
// carries that name.
for(int i=1;i<20;i++){int number=i;GameObject item=(GameObject)Instantiate(m_Ranking_Item_InstantObject,m_Ranking_Item_InstantObject.transform.position,Quaternion.identity);
item.name=string.Format("Global Rank Item {0:D2}",number);item.transform.parent=m_Ranking_ItemTable_Offset.transform;
// Each clone is parented under the offset object and takes the template's local position and the
// offset's scale; Update_Ranking later calls the container's reposition.
item.transform.localPosition=new Vector3(m_Ranking_Item_InstantObject.transform.localPosition.x,m_Ranking_Item_InstantObject.transform.localPosition.y,m_Ranking_Item_InstantObject.transform.localPosition.z);
item.transform.localScale=m_Ranking_ItemTable_Offset.transform.localScale;}}Item_Init();}public void OnGameLoaded(){}void Awake(){}void Start(){}void Update(){}}}
