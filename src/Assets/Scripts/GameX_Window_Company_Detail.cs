/*
 * Shows a paged table of one company's per-region sales, market share and sales rank, for either
 * the player's own company or one of the other companies. OnGameInit clones a row template so that
 * ten rows exist, and Item_Init caches each row's label and sprite objects by child name. On
 * enable, Refresh_UI reads the focused company. BuildList then fills parallel per-region arrays
 * and totals and sorts the region slots by sales, highest first. Update_RegionList draws the ten
 * sorted rows of the current page plus the header and summary, and the Prev and Next handlers
 * change the page and redraw.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GameLogic
{
    public class X_Window_Company_Detail : MonoBehaviour
    {
        /// <summary>
        /// Holds the game data components this window reads: GameLogicData for the ready check and
        /// GameLogicData_LoadSave for the focused company and region list.
        /// </summary>
        public GameObject m_GAMELOGIC;
        public GameObject m_X_Window_Root;

        public GameObject m_CEO_Face_Icon;
        public GameObject m_CompanyName_Label;
        public GameObject m_CompanyDesc_Label;

        public GameObject m_TitleBar_MyCompany;
        public GameObject m_TitleBar_OtherCompany;

        public GameObject m_PrevBtn_Panel;
        public GameObject m_PrevBtn_Button;
        public GameObject m_NextBtn_Panel;
        public GameObject m_NextBtn_Button;

        public GameObject m_Background_Glow;

        /// <summary>
        /// Scratch string reused by nearly every method; localization calls write their result back
        /// into it, so any text needed later is first copied into a local.
        /// </summary>
        private string strTemp;
        /// <summary>
        /// Set by Item_Init; until then OnEnable skips the refresh because the row object arrays
        /// are still empty.
        /// </summary>
        private Boolean m_bOnceItemLoaded;

        public GameObject m_ItemContainer;
        /// <summary>
        /// The ten on-screen row objects; the arrays below hold each row's child widgets at the
        /// same index, all filled by Item_Init.
        /// </summary>
        private GameObject[] m_itemObjlists = new GameObject[10];
        private GameObject[] m_itemObjlists_LabelNumber = new GameObject[10];
        private GameObject[] m_itemObjlists_SpriteFlag = new GameObject[10];
        private GameObject[] m_itemObjlists_LabelRegionName = new GameObject[10];
        private GameObject[] m_itemObjlists_LabelSales = new GameObject[10];
        private GameObject[] m_itemObjlists_LabelMarketShareRank = new GameObject[10];
        private GameObject[] m_itemObjlists_LabelMarketShareRate = new GameObject[10];

        /// <summary>
        /// Zero-based page shown; page p covers sorted positions 10*p through 10*p+9.
        /// </summary>
        private Int32 m_S_lastFocus_CurrentPage;
        private Int32 m_S_MaxPages;
        /// <summary>
        /// Count of regions that have data for the focused company: started locally for the own
        /// company, or holding one of its products for another company. It sets the page count and
        /// divides the summed share into an average.
        /// </summary>
        private Int32 m_S_TheNumberOfRegions;

        private Boolean m_bMyCompany;
        private UInt32 lastFocus_Company;
        /// <summary>
        /// Parallel arrays indexed by a packed slot number, where slot k is the k-th used region in
        /// list order; the country ID array maps the slot back to the region's list index. The flag
        /// says whether the slot has data, and rows for slots without data are hidden.
        /// </summary>
        private Boolean[] m_S_bListItemCreated_KeepRankBySales = new Boolean[113];
        private float[] m_S_iMarketShareRate_KeepRankBySales = new float[113];
        private Int64[] m_S_iSales_KeepRankBySales = new Int64[113];
        private Int32[] m_S_iSalesRank_KeepRankBySales = new Int32[113];
        private Int32[] m_S_iCountryID_KeepRankBySales = new Int32[113];

        /// <summary>
        /// Running totals over regions with data: summed sales figure, summed market share
        /// (averaged when drawn), and how many regions have the company at rank 0, which counts as
        /// first place.
        /// </summary>
        float m_TotalMarketShareRate;
        Int64 m_TotalSales;
        Int32 m_TotalMarketShareRank0;

        /// <summary>
        /// Sort keys and their slot numbers. After BuildList sorts and reverses them together,
        /// position i of the values array gives the slot of the i-th highest seller; slots without
        /// data use key -1, so they fall behind every slot with non-negative sales.
        /// </summary>
        public Int64[] m_vSales_Keys = new Int64[113];
        public Int16[] m_vSales_RegionIndexInList_Values = new Int16[113];

        public GameObject m_RegionList_Item_InstantObject;
        public GameObject m_RegionList_ItemTable_Offset;

        // Use this for initialization
        void Awake()
        {
        }

        // Use this for initialization
        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
        }

        /// <summary>
        /// Redraws only when game data is ready and the rows have been cached, so an enable before
        /// OnGameInit has run draws nothing.
        /// </summary>
        void OnEnable()
        {
            if (false == m_GAMELOGIC.GetComponent<GameLogicData>().IsReady())
            {
                return;
            }

            if (false == m_bOnceItemLoaded)
            {
                return;
            }

            Refresh_UI();
        }

        void OnDisable()
        {
            GameCommonStruct.Manage_Memory();
        }

        /// <summary>
        /// Finds rows among the item container's children by the names OnGameInit gives them ("...
        /// Item 00" to "09"); a row that is not found leaves a null slot, which the second loop
        /// skips.
        /// </summary>
        public void Item_Init()
        {
            m_bOnceItemLoaded = true;

            //////////////////////////////////////////////////////////////
            for (int i = 0; i < 10; i++)
            {
                strTemp = string.Format("Company Detail Region List Item {0:D2}", i);
                Transform deepChild = m_ItemContainer.transform.FindChild(strTemp);
                if (deepChild != null)
                {
                    m_itemObjlists[i] = deepChild.gameObject;
                }
            }
            //////////////////////////////////////////////////////////////

            //////////////////////////////////////////////////////////////
            for (int i = 0; i < 10; i++)
            {
                if (null == m_itemObjlists[i])
                {
                    continue;
                }

                // Each row's widgets sit under a child named "Item"; the name prefixes 0 to 5
                // follow the column order of number, flag, region, sales, rank and share.
                GameObject childObject = m_itemObjlists[i].transform.FindChild("Item").gameObject;

                m_itemObjlists_LabelNumber[i] = childObject.transform.FindChild("0_Number_UILabel").gameObject;
                m_itemObjlists_SpriteFlag[i] = childObject.transform.FindChild("1_Region_Flag").gameObject;
                m_itemObjlists_LabelRegionName[i] = childObject.transform.FindChild("2_Region_UILabel").gameObject;
                m_itemObjlists_LabelSales[i] = childObject.transform.FindChild("3_Sales_UILabel").gameObject;
                m_itemObjlists_LabelMarketShareRank[i] = childObject.transform.FindChild("4_MarketShareRank_UILabel").gameObject;
                m_itemObjlists_LabelMarketShareRate[i] = childObject.transform.FindChild("5_MarketShareRate_UILabel").gameObject;
            }
            //////////////////////////////////////////////////////////////
        }

        /// <summary>
        /// The index must be 0 to 9 and already filled by Item_Init.
        /// </summary>
        public void Item_Show(int i_index)
        {
            m_itemObjlists[i_index].SetActive(true);
        }

        public void Item_Hide(int i_index)
        {
            m_itemObjlists[i_index].SetActive(false);
        }

        //---------------------------------------------------------------------
        //---------------------------------------------------------------------
        //---------------------------------------------------------------------
        private void Refresh_UI()
        {
            GameLogicData_LoadSave cLogicLoadSave = this.m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

            // -1 means no company is focused, so nothing is redrawn and the previous contents stay
            // on screen.
            if (-1 == cLogicLoadSave.m_CurrentFocus_Company)
            {
                return;
            }

            // Page and totals are reset here because BuildList adds into them; without the reset,
            // totals from the previously shown company would accumulate.
            m_S_lastFocus_CurrentPage = 0;
            m_S_MaxPages = 0;
            m_S_TheNumberOfRegions = 0;
            m_TotalSales = 0;
            m_TotalMarketShareRate = 0f;
            m_TotalMarketShareRank0 = 0;

            // Focus value 70 is treated as the player's own company; any other value is used as an
            // index into the other-company list by BuildList and Update_RegionList.
            if (70 == cLogicLoadSave.m_CurrentFocus_Company)
            {
                SetMyCompany(true);
            }
            else
            {
                SetMyCompany(false);
            }

            lastFocus_Company = (uint)cLogicLoadSave.m_CurrentFocus_Company;

            BuildList();

            // Drawing always starts on page 0, so Prev is hidden and Next shows only when there is
            // more than one page.
            m_PrevBtn_Button.SetActive(false);
            if (m_S_MaxPages > 1)
            {
                // the only going Next~~'
                m_NextBtn_Button.SetActive(true);
            }
            else
            {
                m_NextBtn_Button.SetActive(false);
            }

            Update_RegionList(m_S_lastFocus_CurrentPage);
        }

        public void SetMyCompany(bool bSet)
        {
            m_bMyCompany = bSet;
        }

        public void BuildList()
        {
            GameLogicData_LoadSave cLogicLoadSave = this.m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();

            Int32 i_Global_Const_Reginos_Num = cLogicLoadSave.m_lstRegions.Count;
            // Starts at -1 and is incremented before each use, so used regions fill slots 0, 1, 2
            // with no gaps, while null or unused regions take no slot. Example: if regions 0 and 2
            // are used and region 1 is not, slots 0 and 1 hold country IDs 0 and 2.
            Int32 i_KeepRankBySales_Index = -1;

            if (m_bMyCompany)
            {
                for (int a = 0; a < i_Global_Const_Reginos_Num; a++)
                {
                    if (null == cLogicLoadSave.m_lstRegions[a] ||
                        false == cLogicLoadSave.m_lstRegions[a].IsUseRegion())
                    {
                        // Empty Region....
                        // Skip..
                        continue;
                    }

                    i_KeepRankBySales_Index++;
                    m_S_iCountryID_KeepRankBySales[i_KeepRankBySales_Index] = a;     // COUNTRY ID ;

                    // For the own company a region has data only once it has started locally;
                    // region statistics are calculated here only when the region reports them as
                    // not yet calculated.
                    if (true == cLogicLoadSave.m_lstRegions[a].IsLocalStart())
                    {
                        if ( false == cLogicLoadSave.m_lstRegions[a].IsCalculate_RegionStatistics())
                        {
                            cLogicLoadSave.m_lstRegions[a].Calculate_RegionStatistics(true);
                        }
                        float fMarketShare_NotTime = cLogicLoadSave.m_lstRegions[a].GetMyCompany_MarketShare();
                        // The displayed sales figure is seven times the region's value, while the
                        // sort key further down keeps the raw value; both give the same order.
                        Int64 i64_TheMajorSalesDataPerDay = cLogicLoadSave.m_lstRegions[a].GetMyCompany_Sales() * 
                            7L;

                        ///////////////////////////////////////////////////////////////////////////////////////////
                        Int32 iRankForOtherCompany = cLogicLoadSave.m_lstRegions[a].GetMyCompany_SalesRank();

                        m_S_TheNumberOfRegions++;     // X

                        this.m_S_bListItemCreated_KeepRankBySales[i_KeepRankBySales_Index] = true;  // KEY 

                        m_S_iMarketShareRate_KeepRankBySales[i_KeepRankBySales_Index] = fMarketShare_NotTime;
                        m_S_iSales_KeepRankBySales[i_KeepRankBySales_Index] = i64_TheMajorSalesDataPerDay;
                        m_S_iSalesRank_KeepRankBySales[i_KeepRankBySales_Index] = iRankForOtherCompany;
                        ///////////////////////////////////////////////////////////////////////////////////////////

                        // now you can know the current revenue
                        m_TotalSales += i64_TheMajorSalesDataPerDay;    // X
                        m_TotalMarketShareRate += fMarketShare_NotTime; // X

                        // for Number 1 Display..
                        if (0 == iRankForOtherCompany)
                        {
                            this.m_TotalMarketShareRank0++; // X
                        }

                        m_vSales_Keys[i_KeepRankBySales_Index] = cLogicLoadSave.m_lstRegions[a].GetMyCompany_Sales();
                        m_vSales_RegionIndexInList_Values[i_KeepRankBySales_Index] = (short)i_KeepRankBySales_Index;
                    }
                    else
                    {
                        // false == m_lstRegions[i].IsLocalStart())
                        this.m_S_bListItemCreated_KeepRankBySales[i_KeepRankBySales_Index] = false;  // KEY 
                        m_S_iMarketShareRate_KeepRankBySales[i_KeepRankBySales_Index] = 0f;
                        m_S_iSales_KeepRankBySales[i_KeepRankBySales_Index] = 0;
                        m_S_iSalesRank_KeepRankBySales[i_KeepRankBySales_Index] = 0;

                        m_vSales_Keys[i_KeepRankBySales_Index] = -1;
                        m_vSales_RegionIndexInList_Values[i_KeepRankBySales_Index] = (short)i_KeepRankBySales_Index;
                    }
                }   // for (int i = 0; i < i_Global_Const_Reginos_Num; i++)
            }
            else
            {
                ///////////////////////////////////////////////////////////////////////
                ///////////////////////////////////////////////////////////////////////
                //// OTHER COMPANIES LOGIC..........
                for (int a = 0; a < i_Global_Const_Reginos_Num; a++)
                {
                    // An out-of-range focus index ends the method here, before the page count and
                    // sort at its end.
                    if (GameConstData.Instance.m_Const_lstOtherCompanies.Count <= lastFocus_Company)
                    {
                        return;
                    }

                    if (null == cLogicLoadSave.m_lstRegions[a] ||
                        false == cLogicLoadSave.m_lstRegions[a].IsUseRegion())
                    {
                        // Empty Region....
                        // Skip..
                        continue;
                    }

                    i_KeepRankBySales_Index++;

                    m_S_iCountryID_KeepRankBySales[i_KeepRankBySales_Index] = a;     // COUNTRY ID ;

                    // The company's local product index for region a; -1 means it has no product
                    // there, and then the slot gets no data whether or not the region has started
                    // locally.
                    Int32 uiResult = GameConstData.Instance.m_Const_lstOtherCompanies[(int)lastFocus_Company].
                        m_itempLocalIndex[a];
                    // 각 Region에 own-product을 하나라도 가지고 있어야 한다.

                    if (-1 != uiResult)
                    {
                        // 회사에서 생성한 Product가 Useable이 된다.... IsLocalStart는 상관없다.
                        Int32 iLocalIndex = cLogicLoadSave.m_lstRegions[a].GetIndexInList_From_CompanyID(lastFocus_Company);
                        // If the region cannot find the company in its own list, the method also
                        // ends here.
                        if(-1 == iLocalIndex)
                        {
                            return;
                        }
                        if (false == cLogicLoadSave.m_lstRegions[a].IsCalculate_RegionStatistics())
                        {
                            cLogicLoadSave.m_lstRegions[a].Calculate_RegionStatistics(true);
                        }
                        
                        // Other-company values are read by the local product index from
                        // m_itempLocalIndex, not by the company index.
                        float fMarketShare_NotTime = cLogicLoadSave.m_lstRegions[a].GetOtherCompany_MarketShare(uiResult);
                        Int64 i64_TheMajorSalesDataPerDay = cLogicLoadSave.m_lstRegions[a].GetOtherCompany_Sales(uiResult) *
                            7L;

                        ///////////////////////////////////////////////////////////////////////////////////////////
                        Int32 iRankForOtherCompany = cLogicLoadSave.m_lstRegions[a].GetOtherCompany_SalesRank(uiResult);

                        m_S_TheNumberOfRegions++;     // X

                        this.m_S_bListItemCreated_KeepRankBySales[i_KeepRankBySales_Index] = true;  // KEY 

                        m_S_iMarketShareRate_KeepRankBySales[i_KeepRankBySales_Index] = fMarketShare_NotTime;
                        m_S_iSales_KeepRankBySales[i_KeepRankBySales_Index] = i64_TheMajorSalesDataPerDay;
                        m_S_iSalesRank_KeepRankBySales[i_KeepRankBySales_Index] = iRankForOtherCompany;
                        ///////////////////////////////////////////////////////////////////////////////////////////

                        // now you can know the current revenue
                        m_TotalSales += i64_TheMajorSalesDataPerDay;    // X
                        m_TotalMarketShareRate += fMarketShare_NotTime; // X

                        // for Number 1 Display..
                        if (0 == iRankForOtherCompany)
                        {
                            this.m_TotalMarketShareRank0++; // X
                        }

                        // 각 Region 마다 넣어 지는 값.........
                        m_vSales_Keys[i_KeepRankBySales_Index] = cLogicLoadSave.m_lstRegions[a].GetOtherCompany_Sales(uiResult);
                        m_vSales_RegionIndexInList_Values[i_KeepRankBySales_Index] = (short)i_KeepRankBySales_Index;
                    }
                    else
                    {
                        this.m_S_bListItemCreated_KeepRankBySales[i_KeepRankBySales_Index] = false;  // KEY 
                        m_S_iMarketShareRate_KeepRankBySales[i_KeepRankBySales_Index] = 0f;
                        m_S_iSales_KeepRankBySales[i_KeepRankBySales_Index] = 0;
                        m_S_iSalesRank_KeepRankBySales[i_KeepRankBySales_Index] = 0;

                        m_vSales_Keys[i_KeepRankBySales_Index] = -1;
                        m_vSales_RegionIndexInList_Values[i_KeepRankBySales_Index] = (short)i_KeepRankBySales_Index;
                    }
                }
            }

            // Page count comes from the regions with data; for example, 25 regions give 25 / 10 +
            // 1 = 3 pages.
            m_S_MaxPages = m_S_TheNumberOfRegions / 10 + 1;

            //여기에서 소팅을 한다 대박 ~~ 
            System.Array.Sort(m_vSales_Keys, m_vSales_RegionIndexInList_Values);

            // 59954 59555 ... 내림차순으로 해야 한다.
            System.Array.Reverse(m_vSales_Keys);
            System.Array.Reverse(m_vSales_RegionIndexInList_Values);
        }

        public void Update_RegionList(int i_ItemPage)
        {
            this.m_S_lastFocus_CurrentPage = i_ItemPage;

            // Str Copy
            strTemp = UI_Common_String.strFlag;
            // The shared strings are copied into locals because strTemp is overwritten by each
            // localization lookup inside the loop.
            string strTemp_FlagOthers = strTemp;

            strTemp = UI_Common_String.s_Page;
            string strTemp_Page = strTemp;

            strTemp = UI_Common_String.s_CompanyWorldNum;
            string strTemp_CompanyWorldNum = strTemp;

            strTemp = UI_Common_String.s_Sales;
            string strTemp_Sales = strTemp;

            strTemp = UI_Common_String.strMarketShare;
            string strTemp_MarketShare = strTemp;

            UIDrawCall.ReleaseInactive();

            // All ten rows are hidden first; each row is shown again below only if its slot has
            // data, so rows past the last entry stay hidden.
            for (int i = 0; i < 10; i++)
            {
                m_itemObjlists[i].SetActive(false);
            }

            // Page p reads sorted positions 10p up to 10p+9, with the end clamped to the array
            // length of 113. Example: page 2 reads positions 20 to 29 and numbers the rows 21 to
            // 30.
            int i_HowMuchShowIndex = 10 * m_S_lastFocus_CurrentPage;

            // 일단 한번에 출력을 10개로 제한 한 것이지 ;;;
            int i_limit_ItemList_Num = (10 * (m_S_lastFocus_CurrentPage + 1));

            if (i_limit_ItemList_Num > 113)
            {
                i_limit_ItemList_Num = 113;
            }

            // iToggle is the on-screen row from 0 to 9, while i is the position in the sorted
            // list.
            int iToggle = 0;

            for (int i = i_HowMuchShowIndex; i < i_limit_ItemList_Num; i++)
            {
                int i_KeepRankBySales_Index = m_vSales_RegionIndexInList_Values[i]; //잘됨 ㅎㅎㅎㅎ sorting code...

                bool bListItemCreated = this.m_S_bListItemCreated_KeepRankBySales[i_KeepRankBySales_Index];  // KEY 
                float MarketShare_NotTime = this.m_S_iMarketShareRate_KeepRankBySales[i_KeepRankBySales_Index];
                Int64 i64_TheMajorSalesDataPerDay = this.m_S_iSales_KeepRankBySales[i_KeepRankBySales_Index];
                Int32 iRankForOtherCompany = this.m_S_iSalesRank_KeepRankBySales[i_KeepRankBySales_Index];
                Int32 i_COUNTRYID = this.m_S_iCountryID_KeepRankBySales[i_KeepRankBySales_Index];

                m_itemObjlists_LabelNumber[iToggle].GetComponent<UILabel>().text = string.Format("{0}",
                    i + 1); //Number


                // Fills RegionDataSingleton.s_strList for the region and returns its entry count;
                // entry 0 serves as both the flag sprite name and the base localization key. A
                // count of 0 returns from the whole method, leaving the later rows, header and
                // summary as they were.
                int iListFlags = RegionDataSingleton.GetFlagInfo_From_RegionID(ref RegionDataSingleton.s_strList, i_COUNTRYID);
                if( 0 == iListFlags )
                {
                    return;
                }

                m_itemObjlists_SpriteFlag[iToggle].GetComponent<UISprite>().spriteName =
                    RegionDataSingleton.s_strList[0];

                // More than one entry selects the localization key with "_B" appended.
                if (1 < iListFlags)
                {
                    m_itemObjlists_LabelRegionName[iToggle].GetComponent<Custom_UILocalize>().key =
                    string.Format("{0}_B", RegionDataSingleton.s_strList[0]);
                }
                else
                {
                    m_itemObjlists_LabelRegionName[iToggle].GetComponent<Custom_UILocalize>().key =
                                        RegionDataSingleton.s_strList[0]; 
                }


                // The localized region name comes back through strTemp.
                m_itemObjlists_LabelRegionName[iToggle].GetComponent<Custom_UILocalize>().
                    GetLocalizeString(ref strTemp);
                m_itemObjlists_LabelRegionName[iToggle].GetComponent<UILabel>().text = strTemp; //Region Name


                // Rows without data get the shared placeholder in all three value columns, though
                // the SetActive call below hides them.
                if (bListItemCreated)
                {
                    m_itemObjlists_LabelSales[iToggle].GetComponent<UILabel>().text =
                        string.Format("{0:n0} $",
                    i64_TheMajorSalesDataPerDay); //Revenue ;; World Sales Rate 

                    m_itemObjlists_LabelMarketShareRank[iToggle].GetComponent<UILabel>().text =
                        string.Format("{0}", iRankForOtherCompany + 1); //Market Share

                    m_itemObjlists_LabelMarketShareRate[iToggle].GetComponent<UILabel>().text =
                        string.Format("{0:F2} %", MarketShare_NotTime); //WordSales Rate
                }
                else
                {
                    m_itemObjlists_LabelSales[iToggle].GetComponent<UILabel>().text = strTemp_FlagOthers;
                    m_itemObjlists_LabelMarketShareRank[iToggle].GetComponent<UILabel>().text =
                        strTemp_FlagOthers; //Market Share
                    m_itemObjlists_LabelMarketShareRate[iToggle].GetComponent<UILabel>().text =
                        strTemp_FlagOthers; //WordSales Rate
                }

                m_itemObjlists[iToggle].SetActive(bListItemCreated);

                iToggle++;

                ////////////////////////////////////////////////////////////////////////////////
                ////////////////////////////////////////////////////////////////////////////////
            }

            if (m_bMyCompany)
            {
                m_TitleBar_MyCompany.SetActive(true);
                m_TitleBar_OtherCompany.SetActive(false);

                GameCommonStruct.SetSprite_NEWSFACETYPE(eGameNewsFaceType.CEO_14, ref m_CEO_Face_Icon);
                m_CEO_Face_Icon.SetActive(true);
                strTemp = "UI_MyCompanyName";
                m_CompanyName_Label.GetComponent<Custom_UILocalize>().key = strTemp;
                m_CompanyName_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref strTemp);
                // If the localized own-company name contains non-ASCII characters, a fixed English
                // name is shown instead.
                if (false == UI_Common_String.IsASCII(ref strTemp))
                {
                    strTemp = "<<< My Company >>>";
                }

                m_CompanyName_Label.GetComponent<UILabel>().text = strTemp;
            }
            else
            {
                m_TitleBar_MyCompany.SetActive(false);
                m_TitleBar_OtherCompany.SetActive(true);

                eGameNewsFaceType dePhotoType = GameConstData.Instance
                    .m_Const_lstOtherCompanies[(int)lastFocus_Company].m_dePhotoType;
                GameCommonStruct.SetSprite_NEWSFACETYPE(dePhotoType, ref m_CEO_Face_Icon);
                m_CEO_Face_Icon.SetActive(true);

                // Other companies' names come from keys numbered by the focus index with two
                // digits; for example, index 5 gives "UI_String_OtherCompanyName_05".
                strTemp = string.Format("UI_String_OtherCompanyName_{0:D2}",
                    lastFocus_Company);

                m_CompanyName_Label.GetComponent<Custom_UILocalize>().key = strTemp;
                m_CompanyName_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref strTemp);
                m_CompanyName_Label.GetComponent<UILabel>().text = strTemp;
            }

            // The summary has four lines: number of regions with data, total sales, average share
            // (summed share divided by the region count) and the count of first-place regions.
            m_CompanyDesc_Label.GetComponent<UILabel>().text =
              string.Format("{0} : {1}\n{2} : {3:n0} $\n{4} : {5:F2} %\n{6} : {7}",
              strTemp_Page, m_S_TheNumberOfRegions, 
              strTemp_Sales, this.m_TotalSales,
              strTemp_MarketShare, this.m_TotalMarketShareRate / m_S_TheNumberOfRegions,
              strTemp_CompanyWorldNum,
              this.m_TotalMarketShareRank0);

            // Re-lays out the item table after rows have been shown or hidden.
            m_ItemContainer.GetComponent<ItemTable_ResetPosition>().ResetPosition();
            //////////////////////////////////////////////////////////////////////////
            //////////////////////////////////////////////////////////////////////////
            //////////////////////////////////////////////////////////////////////////

        }




        /// <summary>
        /// The click is first forwarded to the window root so it registers as a UI-area click. The
        /// page then steps back one, never below 0; Prev hides on page 0, and Next is shown because
        /// a later page now exists.
        /// </summary>
        public void OnPrevBtn_Click(GameObject obj)
        {
            m_X_Window_Root.GetComponent<X_Window_Logic>().OnClick_UIArea(obj);

            m_S_lastFocus_CurrentPage--;
            if (0 > m_S_lastFocus_CurrentPage)
            {
                m_S_lastFocus_CurrentPage = 0;
            }

            if (m_S_lastFocus_CurrentPage == 0)
            {
                m_PrevBtn_Button.SetActive(false);
            }

            m_NextBtn_Button.SetActive(true);

            Update_RegionList(m_S_lastFocus_CurrentPage);
        }

        /// <summary>
        /// Steps forward one page and clamps at the last page, where Next is hidden. Example with 3
        /// pages: going from page 1 to 2 makes 3 &lt;= 3 true, so the page stays 2 and Next hides.
        /// </summary>
        public void OnNextBtn_Click(GameObject obj)
        {
            m_X_Window_Root.GetComponent<X_Window_Logic>().OnClick_UIArea(obj);

            m_S_lastFocus_CurrentPage++;
            if (m_S_MaxPages <= m_S_lastFocus_CurrentPage + 1)
            {
                m_S_lastFocus_CurrentPage = m_S_MaxPages - 1;
                m_NextBtn_Button.SetActive(false);
            }

            m_PrevBtn_Button.SetActive(true);

            Update_RegionList(m_S_lastFocus_CurrentPage);
        }

        //--------------------------------------------------------------------------
        public void OnGameInit()
        {
           // Requires the template row, which serves as row 00. Clones 01 to 09 are named to match
           // Item_Init's lookup and parented under the table offset, at the template's local
           // position and the offset's scale; Item_Init then caches all ten rows.
           if (null != m_RegionList_Item_InstantObject)//
           {
               //  ***  int index 0 ; We have an object already
               for ( int i = 1; i < 10; i++ )
               {
                   Int32 i_Index = i;

                   GameObject intstantiateObject = (GameObject)GameObject.Instantiate(m_RegionList_Item_InstantObject,
                       m_RegionList_Item_InstantObject.transform.position,
                       Quaternion.identity);     //클론은 이렇게 만든다.
                       
                       strTemp = string.Format("Company Detail Region List Item {0:D2}",
                           i_Index);

                       intstantiateObject.name = strTemp;

                    intstantiateObject.transform.parent = 
                        m_RegionList_ItemTable_Offset.transform;
                    intstantiateObject.transform.localPosition = new Vector3(
                        m_RegionList_Item_InstantObject.transform.localPosition.x,
                        m_RegionList_Item_InstantObject.transform.localPosition.y,
                        m_RegionList_Item_InstantObject.transform.localPosition.z );
                    intstantiateObject.transform.localScale = m_RegionList_ItemTable_Offset.transform.localScale;
               }// 
               Item_Init();
           }
        }

        public void OnGameLoaded()
        {
           ;
        }

    }

}
