/*
 * Shows one product's description and its sales figures per region, three regions per page, in
 * either a side-by-side left/right layout or a single floating photo view. Set_Atlas_Resource
 * picks the sprite atlas, the product image and the layout flag. OnEnable draws page 0 for the
 * product focused in the save data, and Refresh_UI builds the region text in a reused
 * StringBuilder. The Next and Prev handlers call Refresh_UI again with a new page, and closing the
 * photo in floating mode closes the whole window through X_Window_Logic.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

namespace GameLogic
{
    public class X_Window_Product_Sales_Detail : MonoBehaviour
    {
        /// <summary>
        /// Regions shown per page; it also divides the region count to give the page total.
        /// </summary>
        private const int dPRODUCTS_COUNT_ON1PAGE = 3;

        public GameObject m_GAMELOGIC;
        public GameObject m_X_Windows;


        public GameObject m_BG_Icon;
        private string strTemp;
        ///////////////////////////////
        private UIAtlas Atlas_Market_ATL;
        private UIAtlas Atlas_Air_ATL;
        private UIAtlas Atlas_Auto_ATL;
        private UIAtlas Atlas_Beverage_ATL;
        private UIAtlas Atlas_C01_ATL;

        /// <summary>
        /// True when the window was opened to show only the floating photo; closing the photo then
        /// also closes the window.
        /// </summary>
        private Boolean bforFloatingObject;
        public GameObject m_LeftText_Label;
        public GameObject m_Contents_Label;
        public GameObject m_Page_Label;
        public GameObject m_NextPage_Btn;
        public GameObject m_PrevPage_Btn;


        public GameObject m_Left;
        public GameObject m_Left_NotHave;

        public GameObject m_Right;

        public GameObject m_Float;
        public GameObject m_Float_Sprite;
        public GameObject m_Float_NotHave;


        /// <summary>
        /// Zero-based current page and page count; both are reset by Set_Atlas_Resource.
        /// </summary>
        private Int32 m_S_LastPage;
        private Int32 m_S_Max_Pages;

        private StringBuilder m_sb = new StringBuilder();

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
        /// Resets paging and stores the layout flag and all five atlases. iAtlasNum 0 to 4 selects
        /// one atlas, in parameter order, for both the background icon and the float sprite, and
        /// any other number leaves their atlas unchanged. Both sprites then take the product's
        /// sprite name, with iProductIDHowMany used as the product index.
        /// </summary>
        public void Set_Atlas_Resource(int iAtlasNum,int iProductIDHowMany, bool bforFloatingObject,
            ref UIAtlas p_Atlas_Market_ATL, ref UIAtlas p_Atlas_Air_ATL, ref UIAtlas p_Atlas_Auto_ATL,
            ref UIAtlas p_Atlas_Beverage_ATL, ref UIAtlas p_Atlas_C01_ATL)
        {
            m_S_LastPage = 0;
            m_S_Max_Pages = 0;
            this.bforFloatingObject = bforFloatingObject;
            Atlas_Market_ATL = p_Atlas_Market_ATL;
            Atlas_Air_ATL = p_Atlas_Air_ATL;
            Atlas_Auto_ATL = p_Atlas_Auto_ATL;
            Atlas_Beverage_ATL = p_Atlas_Beverage_ATL;
            Atlas_C01_ATL = p_Atlas_C01_ATL;

            switch (iAtlasNum)
            {
                case 0:
                    m_BG_Icon.GetComponent<UISprite>().atlas = 
                        Atlas_Market_ATL;
                    m_Float_Sprite.GetComponent<UISprite>().atlas = Atlas_Market_ATL;
                    break;
                case 1:
                    m_BG_Icon.GetComponent<UISprite>().atlas =
                        Atlas_Air_ATL;
                    m_Float_Sprite.GetComponent<UISprite>().atlas = Atlas_Air_ATL;
                    break;
                case 2:
                    m_BG_Icon.GetComponent<UISprite>().atlas =
                        Atlas_Auto_ATL;
                    m_Float_Sprite.GetComponent<UISprite>().atlas = Atlas_Auto_ATL;
                    break;
                case 3:
                    m_BG_Icon.GetComponent<UISprite>().atlas =
                        Atlas_Beverage_ATL;
                    m_Float_Sprite.GetComponent<UISprite>().atlas = Atlas_Beverage_ATL;
                    break;
                case 4:
                    m_BG_Icon.GetComponent<UISprite>().atlas =
                        Atlas_C01_ATL;
                    m_Float_Sprite.GetComponent<UISprite>().atlas = Atlas_C01_ATL;
                    break;
            }

            m_BG_Icon.GetComponent<UISprite>().spriteName =
                                GameConstData.Instance.m_Const_lstProducts[iProductIDHowMany].
                                GetSpriteName(iProductIDHowMany);

            m_Float_Sprite.GetComponent<UISprite>().spriteName =
                                GameConstData.Instance.m_Const_lstProducts[iProductIDHowMany].
                                GetSpriteName(iProductIDHowMany);
        }

        /// <summary>
        /// Draws page 0 each time the window is enabled once data is ready; the layout chosen in
        /// Refresh_UI comes from the flag stored by Set_Atlas_Resource.
        /// </summary>
        void OnEnable()
        {
            if (false == m_GAMELOGIC.GetComponent<GameLogicData>().IsReady())
            {
                return;
            }

            Refresh_UI();
        }

        /// <summary>
        /// Detaches the atlas from both sprites and drops the stored references before the shared
        /// memory routine runs.
        /// </summary>
        void OnDisable()
        {
            if (m_BG_Icon)
            {
                m_BG_Icon.GetComponent<UISprite>().atlas = null;
            }

            if (m_Float_Sprite)
            {
                m_Float_Sprite.GetComponent<UISprite>().atlas = null;
            }

            // Texture
            Atlas_Market_ATL = null;
            Atlas_Air_ATL = null;
            Atlas_Auto_ATL = null;
            Atlas_Beverage_ATL = null;
            Atlas_C01_ATL = null;

            GameCommonStruct.Manage_Memory();
        }


        private void Refresh_UI(int S_CurrentPage = 0)
        {
            // The page is stored first, so Next and Prev step from it even when the method returns
            // early.
            m_S_LastPage = S_CurrentPage;

            GameLogicData_LoadSave cLogicLoadSave = this.m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            Int32 iProductID = cLogicLoadSave.m_S_LastFocus_Product;

            if (-1 == iProductID)
            {
                return;
            }

            // Product 230 shows fixed localized texts instead of region data, with an empty page
            // label and no page buttons.
            if (230 == iProductID)
            {
                strTemp = "Product_230_TextLeft";
                m_LeftText_Label.GetComponent<Custom_UILocalize>().key = strTemp;
                m_LeftText_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref strTemp);
                m_LeftText_Label.GetComponent<UILabel>().text = strTemp;

                strTemp = "Product_230_TextContents";
                m_Contents_Label.GetComponent<Custom_UILocalize>().key = strTemp;
                m_Contents_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref strTemp);
                m_Contents_Label.GetComponent<UILabel>().text = strTemp;

                m_Page_Label.GetComponent<UILabel>().text = string.Format("");

                m_Left_NotHave.SetActive(false);
                m_Float_NotHave.SetActive(false);

                m_NextPage_Btn.SetActive(false);
                m_PrevPage_Btn.SetActive(false);

                if (false == bforFloatingObject)
                {
                    m_Left.SetActive(true);
                    m_Right.SetActive(true);
                    m_Float.SetActive(false);
                }
                else
                {
                    m_Left.SetActive(false);
                    m_Right.SetActive(false);
                    m_Float.SetActive(true);
                }

                return;
            }

            GameConstData_Product cProductItem = GameConstData.Instance.m_Const_lstProducts[iProductID];

            int iRegionNum = cProductItem.Get_RegionNum();

            //QUITE SPECIAL >>>This Rank Window Show Only The Opened Regions<<<
            // 판매 시작한 나라 리젼들만 출력 하자...
            if (0 == iRegionNum)
            {
                return;
            }

            // 1onPage = 3EA
            m_S_Max_Pages = 1 + iRegionNum / dPRODUCTS_COUNT_ON1PAGE;

            if (m_S_Max_Pages <= S_CurrentPage)
            {
                // Never Happen
                return;
            }



            // the only First page.. Go Next Page Btn After
            if (m_S_Max_Pages > S_CurrentPage + 1)
            {
                // the only going Next~~'
                m_NextPage_Btn.SetActive(true);
            }
            else
            {
                m_NextPage_Btn.SetActive(false);
            }

            if (S_CurrentPage > 0)
            {
                m_PrevPage_Btn.SetActive(true);
            }
            else
            {
                m_PrevPage_Btn.SetActive(false);
            }

            // The StringBuilder is reused across calls and cleared by setting its length to 0.
            m_sb.Length = 0;


            // A stored value at or below zero for the focused product puts a red no-inventory line
            // at the top and shows the not-have markers in both layouts.
            if (0 >= (int)cLogicLoadSave.m_vS_Product_Value[cLogicLoadSave.m_S_LastFocus_Product])
            {
                strTemp = UI_Common_String.s_InventoryNo;  // "[ff0000]No inventory[-]"
                m_sb.Append(string.Format("[ff0000]{0}[-]", strTemp));
                m_sb.Append("\n");
                m_Left_NotHave.SetActive(true);
                m_Float_NotHave.SetActive(true);
            }
            else
            {
                m_Left_NotHave.SetActive(false);
                m_Float_NotHave.SetActive(false);
            }

            Int32 o_ScanIndex = 0;
            Int32 o_ProductIndex = 0;
            // Walks the product's 256 region entries, where 0 means no region. o_ScanIndex counts
            // non-zero entries so that the first page*3 are skipped, and o_ProductIndex counts
            // drawn regions and stops after 3. Example for page 1: regions 1 to 3 are skipped, 4
            // to 6 are drawn, and the loop breaks on the 7th.
            for (int j = 0; j < 256; j++)
            {
                Byte byRegionIndex = cProductItem.m_vRegionNo[j];

                // This Country Ranking List Only Shows the country Opened to US

                if (0 == byRegionIndex)
                {
                    continue;
                }



                if ((o_ScanIndex++) < m_S_LastPage * dPRODUCTS_COUNT_ON1PAGE)
                {
                    continue;
                }

                GameConstData_Region cCountryItem =
                GameConstData.Instance.m_Const_lstRegions[(int)byRegionIndex];

                GameLogicData_LoadSave_Part___Region cCountry_Logic =
                    cLogicLoadSave.m_lstRegions[(int)byRegionIndex];

                int iProductLocalIndex = cCountryItem.GetLocalProductIndex(iProductID);

                // In debug builds, a region with no local index for this product is skipped; it
                // has already used a scan position but does not count toward the three drawn.
                if (-1 == iProductLocalIndex && StaticDataSingleton.G_DEBUG)
                {
                    continue;
                }

                if ((o_ProductIndex++) >= dPRODUCTS_COUNT_ON1PAGE)
                {
                    break;
                }

                ////////////////////////////////////////////////////////////////
                Boolean bHasProduct_OnLocalData = false;
                // The product counts as published in the region when its local count is at least
                // 1.
                if (1 <= (int)cCountry_Logic.m_vNumber_LocalProducts[iProductLocalIndex])
                {
                    bHasProduct_OnLocalData = true;
                }

                Int64 iProductDevelopDefaultCost = cCountry_Logic.m_vlProductDevelopDefaultCost[iProductLocalIndex];
                Int64 iProductDevelopInvestmentforTheWholly = cCountry_Logic.
                    m_vlProductDevelopInvestmentforTheWholly[iProductLocalIndex];
                Int64 iProductCostCarry = cCountry_Logic.m_vlProductCostCarry[iProductLocalIndex];

                // Rank에서 Sales로 바꿨다.......................
                float fMarketShare_NotTime = cCountry_Logic.GetMyCompany_MarketShare();

                Int32 iAllProductsTotalSum_forS = cCountry_Logic.Get_MyCompany_All_Visible_Products_Total_Power();
                Int32 iProductRanking_ProductPower = cProductItem.m_uiProductPower;
                float fMarketOwnPercent = 0;
                // The own-product share is this product's power over the company's total visible
                // product power, times 100, and is left at 0 when the total is 0. Example: power
                // 30 of 120 gives 25 %, and a region market share of 40 gives 40 * 0.25 = 10 %.
                if (iAllProductsTotalSum_forS > 0)
                {
                    fMarketOwnPercent = ((float)iProductRanking_ProductPower /
                    (float)iAllProductsTotalSum_forS) * 100; // Mine 전체 제품의 힘 중에서 내 제품의 점유비 퍼센트 X00%
                }

                float myMarketOwnPercent = fMarketShare_NotTime * (fMarketOwnPercent / 100);
                ////////////////////////////////////////////////////////////////


                Int32 i_COUNTRYID = RegionDataSingleton.GetFlagInfo_From_RegionID(
                    ref RegionDataSingleton.s_strList, byRegionIndex);

                // More than one flag entry selects the "_B" key. The contents label's localizer
                // serves as a scratch lookup here, before the label's text is set after the loop.
                if (1 < i_COUNTRYID)
                {
                    strTemp = string.Format("{0}_B", RegionDataSingleton.s_strList[0]);
                }
                else
                {
                    strTemp = string.Format("{0}", RegionDataSingleton.s_strList[0]);
                }

                m_Contents_Label.GetComponent<Custom_UILocalize>().key = strTemp;
                m_Contents_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref strTemp);
                m_sb.Append(string.Format("[ffff00][ {0} ][-]", strTemp));
                m_sb.Append("\n");

                // A published region gets ranking, power share, carry cost and investment lines;
                // otherwise a grey not-published line and three grey dashes follow the region
                // name.
                if (bHasProduct_OnLocalData)
                {
                    strTemp = UI_Common_String.s_Ranking;
                    m_sb.Append(string.Format("{0} : {1:F1} %", strTemp, myMarketOwnPercent));
                    m_sb.Append("\n");

                    strTemp = UI_Common_String.s_Market_Power_Own;
                    m_sb.Append(string.Format("{0} : {1:F1} %", strTemp,
                        fMarketOwnPercent));
                    m_sb.Append("\n");

                    strTemp = UI_Common_String.s_PerformanceCustomerCourage;
                    m_sb.Append(string.Format("{0} : {1:n0}", strTemp, iProductCostCarry));
                    m_sb.Append("\n");

                    strTemp = UI_Common_String.s_InvestmentDevelopment;
                    m_sb.Append(string.Format("{0}\n[0000ff]{1:n0}M[-] + [aaaaaa]{2:n0}[-]",
                        strTemp,
                        iProductDevelopInvestmentforTheWholly, iProductDevelopDefaultCost));
                    m_sb.Append("\n");
                    m_sb.Append("\n");
                }
                else
                {
                    strTemp = UI_Common_String.s_NOT_PUBLISHED;
                    m_sb.Append(string.Format("[808080]{0}[-]", strTemp));
                    m_sb.Append("\n");
                    m_sb.Append(string.Format("[808080]-\n[-]"));
                    m_sb.Append(string.Format("[808080]-\n[-]"));
                    m_sb.Append(string.Format("[808080]-\n[-]"));
                    m_sb.Append("\n");
                }
            }

            m_Contents_Label.GetComponent<UILabel>().text = m_sb.ToString();
            // The page label is 1-based, for example "2 / 3" on page 1 of 3.
            m_Page_Label.GetComponent<UILabel>().text =
                string.Format("{0} / {1}", m_S_LastPage + 1, m_S_Max_Pages);

            // The left text is rebuilt from the product's localized name, a grey description, a
            // blank line and the ripple percentage.
            m_sb.Length = 0;
            strTemp = cProductItem.GetLocalizationKey_Name(iProductID);
            m_Contents_Label.GetComponent<Custom_UILocalize>().key = strTemp;
            m_Contents_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref strTemp);
            m_sb.Append(string.Format("{0}", strTemp));
            m_sb.Append("\n");

            strTemp = cProductItem.GetLocalizationKey_Desc(iProductID);
            m_Contents_Label.GetComponent<Custom_UILocalize>().key = strTemp;
            m_Contents_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref strTemp);
            m_sb.Append(string.Format("[505050]{0}[-]", strTemp));
            m_sb.Append("\n\n");

            #region HowMany 20 Global People's Buys OtherProducts
            strTemp = UI_Common_String.s_Ripple;
            m_sb.Append(string.Format("{0} : +{1:F1} %",
                strTemp, cProductItem.m_fProductRippleEffectPercent));

            m_LeftText_Label.GetComponent<UILabel>().text = m_sb.ToString();
            #endregion


            if (false == bforFloatingObject)
            {
                m_Left.SetActive(true);
                m_Right.SetActive(true);
                m_Float.SetActive(false);
            }
            else
            {
                m_Left.SetActive(false);
                m_Right.SetActive(false);
                m_Float.SetActive(true);
            }
        }

        //--------------------------------------------------------------------------
        public void OnClick_Next(GameObject obj)
        {
            // Clicks beyond the last page are ignored.
            Int32 i_NowPage = m_S_LastPage + 1;
            if (i_NowPage < m_S_Max_Pages)
            {
                Refresh_UI(i_NowPage);
            }
        }

        public void OnClick_Prev(GameObject obj)
        {
            Int32 i_NowPage = m_S_LastPage - 1;
            // Clicks before the first page are ignored.
            if (i_NowPage >= 0)
            {
                Refresh_UI(i_NowPage);
            }
        }

        // this function came from event trigger 
        // making a collider ~~
        public void OnPress_Open_Product_Detail_Photo(GameObject obj)
        {
            m_Left.SetActive(false);
            m_Right.SetActive(false);
            m_Float.SetActive(true);
        }

        public void OnPress_Close_Product_Detail_Photo(GameObject obj)
        {
            m_Left.SetActive(true);
            m_Right.SetActive(true);
            m_Float.SetActive(false);

            // If the window was opened in floating mode, closing the photo clears the flag and
            // closes the whole window through X_Window_Logic, passing null as the object.
            if (bforFloatingObject)
            {
                bforFloatingObject = false;

                m_X_Windows.GetComponent<X_Window_Logic>().OnClick_ProductSales_CLOSE(null);
            }
        }


        public void OnGameInit()
        {
        }

        public void OnGameLoaded()
        {
        }
    }
}
