/*
 * Runs the expert tab of the global inventory window. It shows up to eleven expert slots built
 * from child objects, an info panel for the focused expert, and a buy button that starts a Zoltar
 * wish event. OnGameInit must run first, because it fetches the save data, fills the bar colours
 * and caches the slot objects. Tab_Enable then either rebuilds the list or, after a return from
 * the event world, focuses the expert just won. Refresh_UI maps display slots to expert indices in
 * m_vExpertItem_BlockIndex, and both the focus and return paths depend on that map. Ownership and
 * new flags live in the shared save component, which Check_New both reads and updates.
 */
using UnityEngine;
using System.Text;

namespace GameLogic
{
    public class Window_Global_Inventory_Specialist : MonoBehaviour
    {
        /// <summary>
        /// Sizes every per-slot array and bounds every expert loop, so display slots and expert
        /// indices share the range 0..10.
        /// </summary>
        private const int MAX_EXPERT_DATA = 11;

        public GameObject m_GAMELOGIC;
        public GameObject m_Item_Camera;
        public GameObject m_Scroll_Icon;
        /// <summary>
        /// Save component on m_GAMELOGIC, fetched lazily. It holds the per-expert status, new
        /// flags, rank and last focus that this window reads and writes.
        /// </summary>
        private GameLogicData_LoadSave _data_Save_Load;

        public GameObject m_Record_Num_Label;
        /// <summary>
        /// Reused for the description and price text; Length is reset to 0 before each new string.
        /// </summary>
        private StringBuilder sbText = new StringBuilder();

        /// <summary>
        /// Sets the GameObject and its Camera component together so both end in the same state.
        /// </summary>
        public void SetOnOff_ItemCamera(bool SetOnOff)
        {
            m_Item_Camera.SetActive(SetOnOff);
            m_Item_Camera.GetComponent<Camera>().enabled = SetOnOff;
        }

        private void Test_Disable()
        {
            if (m_ExpertItem_Info_Panel)
            {
                m_ExpertItem_Info_Panel.SetActive(false);
            }
        }

        /// <summary>
        /// Bails out until game data is ready and the item container is active. After a return from
        /// the event world with a successful wish, the won expert's slot is found and focused,
        /// derived values are recalculated and the counters and badges are updated. Otherwise the
        /// whole list is rebuilt and the lock is rechecked.
        /// </summary>
        private void Test_Enable()
        {
            if (null == _data_Save_Load) { _data_Save_Load = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>(); }

            if (false == m_GAMELOGIC.GetComponent<GameLogicData>().IsReady()) { return; }
            if (false == m_ItemContainer.active) { return; }

            if (m_GAMELOGIC.GetComponent<GameOnOffManager>().Check_EventWorld_From_Return_NeedCheck())
            {
                m_ExpertItem_Info_Panel.SetActive(true);

                bool bResult = false;
                // Starts at -1, which no slot's expert index can equal, so if the manager leaves
                // it unchanged no slot matches.
                long OutValue_Last_Expert_Item_ID = -1L;
                m_GAMELOGIC.GetComponent<GameOnOffManager>().Get_EventWorld_Zoltar_Result(ref bResult, ref OutValue_Last_Expert_Item_ID);
                if (true == bResult)
                {
                    int nIdx = -1;
                    // Reverse lookup from expert index to display slot, using the map from the
                    // last Refresh_UI; with no match the focus is left as it was.
                    for (int i = 0; i < MAX_EXPERT_DATA; i++)
                    {
                        if (OutValue_Last_Expert_Item_ID == m_vExpertItem_BlockIndex[i])
                        {
                            nIdx = i;
                            break;
                        }
                    }

                    if (-1 != nIdx)
                    {
                        SetFocus_Item(nIdx);
                    }

                    // Recomputed because the saved expert data may have changed; the same
                    // calculator supplies the get bonus used in the buy text and odds.
                    GameConstData.Instance.m_Const_Calculate_Total[0].Calculate_Ability_Value(ref _data_Save_Load);
                    GameConstData.Instance.m_Const_Calculate_Total[0].Calculate_Facility_Value_Farm(ref _data_Save_Load);
                    GameConstData.Instance.m_Const_Calculate_Total[0].Calculate_Facility_Value_Lab(ref _data_Save_Load);

                    Refresh_RecordCounting_UI();

                    GetComponent<Window_Global_Inventory>().Check_New();
                }
            }
            else
            {
                Refresh_UI();

                Check_Lock();
            }
        }

        public void SetTab_New(bool bNew)
        {
            m_Tab_New.SetActive(bNew);
        }
        /// <summary>
        /// Locking shows the padlock and disables the tab's BoxCollider so the tab no longer
        /// receives presses; unlocking reverses both.
        /// </summary>
        public void SetTab_Lock(bool bLock)
        {
            if (true == bLock)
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
        public GameObject m_Tab;
        public GameObject m_Tab_LockIcon;
        public GameObject m_Tab_New;
        public GameObject m_Tab_Highlight_Btn;
        public GameObject m_Tab_SlicedSprite_Btn;
        public GameObject m_Tab_Content;
        /// <summary>
        /// Atlas held between Tab_Enable and Tab_Disable; null means the sprites are detached.
        /// </summary>
        private UIAtlas m_refIFC;

        /// <summary>
        /// Display slot in focus; the next two fields hold the expert index that slot maps to.
        /// </summary>
        private int m_nIdx_CurFocus;
        /// <summary>
        /// -1 until the first focus. SetFocus_Item then skips restoring an earlier slot, and the
        /// buy handler rejects any value outside 0..10.
        /// </summary>
        private int m_nIdx_CurFocus_Item = -1;
        private int m_nIdx_CurFocus_Expert = -1;

        /// <summary>
        /// Loads the atlas only when none is held and assigns it to every cached icon and the info
        /// icon. If loading fails it returns early, so the tab is not refreshed.
        /// </summary>
        public void Tab_Enable()
        {
            if (null == m_refIFC)
            {
                m_refIFC = Resources.Load("Atlas/UI_InGame_Various_Atlas", typeof(UIAtlas)) as UIAtlas;
                if (null == m_refIFC)
                {
                    return;
                }
                for (int i = 0; i < m_vExpertItem_ExpertItem_Icon.Length; i++)
                {
                    if (m_vExpertItem_ExpertItem_Icon[i])
                    {
                        m_vExpertItem_ExpertItem_Icon[i].GetComponent<UISprite>().atlas = m_refIFC;
                    }
                }
                if (m_BG_Icon)
                {
                    m_BG_Icon.GetComponent<UISprite>().atlas = m_refIFC;
                }
            }

            Test_Enable();
        }

        /// <summary>
        /// Detaches the atlas, drops the reference, closes the info panel and then calls
        /// Manage_Memory. The next Tab_Enable loads the atlas again.
        /// </summary>
        public void Tab_Disable()
        {
            for (int i = 0; i < m_vExpertItem_ExpertItem_Icon.Length; i++)
            {
                if (m_vExpertItem_ExpertItem_Icon[i])
                {
                    m_vExpertItem_ExpertItem_Icon[i].GetComponent<UISprite>().atlas = null;
                }
            }
            if (m_BG_Icon)
            {
                m_BG_Icon.GetComponent<UISprite>().atlas = null;
            }
            m_refIFC = null;
            Test_Disable();
            GameCommonStruct.Manage_Memory();
        }

        /// <summary>
        /// Set by Item_Init; Refresh_UI does nothing until the slot objects are cached.
        /// </summary>
        private bool m_bCanDisplay_Item;
        public GameObject m_ItemContainer;
        public GameObject m_Camera_Container;
        private GameObject[] m_vExpertItem_Panel = new GameObject[MAX_EXPERT_DATA];
        private GameObject[] m_vExpertItem_ExpertItem_Icon = new GameObject[MAX_EXPERT_DATA];
        private GameObject[] m_vExpertItem_Rare_Icon = new GameObject[MAX_EXPERT_DATA];
        private GameObject[] m_vExpertItem_New = new GameObject[MAX_EXPERT_DATA];
        private GameObject[] m_vExpertItem_Lv_Label = new GameObject[MAX_EXPERT_DATA];
        private GameObject[] m_vExpertItem_LockIcon = new GameObject[MAX_EXPERT_DATA];
        /// <summary>
        /// Expert index shown in each display slot; Refresh_UI rebuilds it and resets unused slots
        /// to 0.
        /// </summary>
        private int[] m_vExpertItem_BlockIndex = new int[MAX_EXPERT_DATA];
        private string _temp_ID;

        public GameObject m_ExpertItem_Info_Panel;
        public GameObject m_BG_Icon;
        public GameObject m_Text_Label;
        public GameObject m_Desc_Label;
        public GameObject m_New_Sprite;
        public GameObject m_Buy_Btn;
        public GameObject m_BuyType_Icon;
        public GameObject m_BuyValue_Label;
        public GameObject m_Upgrade_Btn;
        public GameObject m_UpgradeType_Icon;
        public GameObject m_UpgradeValue_Label;
        public GameObject m_UpgradeAccomplished_Btn;
        public GameObject m_BG_Glow;

        /// <summary>
        /// Finds the children named "Expert Item 00" to "Expert Item 10" ({0:D2} pads the number to
        /// two digits). Missing panels stay null and are skipped. Each found panel needs
        /// Item/Contents with UISprite, UISprite_Bar, New and UILabel_Lv, plus
        /// Item/UISprite_Curtain, otherwise the chained Find calls throw.
        /// </summary>
        public void Item_Init()
        {
            m_bCanDisplay_Item = true;

            string strTemp;
            for (int i = 0; i < MAX_EXPERT_DATA; i++)
            {
                strTemp = string.Format("Expert Item {0:D2}", i);
                Transform TestResult = m_ItemContainer.transform.Find(strTemp);
                if (TestResult)
                {
                    m_vExpertItem_Panel[i] = TestResult.gameObject;
                }
            }

            for (int i = 0; i < MAX_EXPERT_DATA; i++)
            {
                if (null == m_vExpertItem_Panel[i])
                {
                    continue;
                }

                GameObject result = m_vExpertItem_Panel[i].transform.Find("Item").transform.Find("Contents").gameObject;
                m_vExpertItem_LockIcon[i] = m_vExpertItem_Panel[i].transform.Find("Item").transform.Find("UISprite_Curtain").gameObject;

                m_vExpertItem_ExpertItem_Icon[i] = result.transform.Find("UISprite").gameObject;
                m_vExpertItem_Rare_Icon[i] = result.transform.Find("UISprite_Bar").gameObject;
                m_vExpertItem_New[i] = result.transform.Find("New").gameObject;
                m_vExpertItem_Lv_Label[i] = result.transform.Find("UILabel_Lv").gameObject;
            }
        }

        /// <summary>
        /// Bar colour for each list position, filled by OnGameInit. Refresh_UI indexes it by its
        /// loop counter j, not by the packed slot.
        /// </summary>
        private Color[] m_vRareBG = new Color[MAX_EXPERT_DATA];

        /// <summary>
        /// The slot must be 0..10 and its panel must have been found by Item_Init.
        /// </summary>
        public void Item_Show(int nSlotIndex)
        {
            m_vExpertItem_Panel[nSlotIndex].SetActive(true);
        }

        public void Item_Hide(int nSlotIndex)
        {
            m_vExpertItem_Panel[nSlotIndex].SetActive(false);
        }

        /// <summary>
        /// The slot number is the two characters after "Expert Item " in the button name, so
        /// "Expert Item 07" gives 7, and slot objects must keep that naming. The slot, not the
        /// expert index, goes to SetFocus_Item, which translates it.
        /// </summary>
        public void OnItem_Press_Expert(GameObject button)
        {
            GetComponent<Window_Global_Inventory>().OnPress_UIArea(button);

            _temp_ID = button.gameObject.name.Substring("Expert Item ".Length, 2);
            int nIdx = System.Int32.Parse(_temp_ID);
            SetFocus_Item(nIdx);
            m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Button);
            m_Scroll_Icon.SetActive(false);
        }

        /// <summary>
        /// The previously focused slot gets its owned or not-owned tint back and loses its new
        /// badge. The new slot is then mapped to its expert index, which is also saved as the last
        /// focus. The panel shows the title, a description with benefits and special skill, and a
        /// price for an unowned expert. The expert's new flag is confirmed before Check_New updates
        /// the tab badge.
        /// </summary>
        private void SetFocus_Item(int nIdx)
        {
            if (-1 != m_nIdx_CurFocus_Item)
            {
                if ((eHaveStatus)_data_Save_Load.m_vS_ExpertItems_Value[m_nIdx_CurFocus_Item] == eHaveStatus.NotHave)
                {
                    m_vExpertItem_Panel[m_nIdx_CurFocus].GetComponent<UISprite>().color = GameCommonStruct.sRGB_NOT_OWNED;
                }
                else
                {
                    m_vExpertItem_Panel[m_nIdx_CurFocus].GetComponent<UISprite>().color = GameCommonStruct.sRGB_OWNED;
                }
                m_vExpertItem_New[m_nIdx_CurFocus].SetActive(false);
            }

            m_nIdx_CurFocus = nIdx;
            _data_Save_Load.m_S_LastFocus_ExpertItems = m_nIdx_CurFocus_Item = m_nIdx_CurFocus_Expert = m_vExpertItem_BlockIndex[nIdx];

            m_ExpertItem_Info_Panel.SetActive(true);
            m_BG_Icon.SetActive(true);
            m_Text_Label.SetActive(true);
            m_Desc_Label.SetActive(true);
            m_New_Sprite.SetActive(true);

            _temp_ID = GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].GetLocalizationKey_Title(m_nIdx_CurFocus_Expert);
            m_Text_Label.GetComponent<Custom_UILocalize>().key = _temp_ID;
            m_Text_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref _temp_ID);
            m_Text_Label.GetComponent<UILabel>().text = _temp_ID;
            _temp_ID = GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].GetLocalizationKey_Desc(m_nIdx_CurFocus_Expert);
            m_Desc_Label.GetComponent<Custom_UILocalize>().key = _temp_ID;
            m_Desc_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref _temp_ID);
            m_Desc_Label.GetComponent<UILabel>().text = _temp_ID;
            // The description is rebuilt in sbText so benefit and skill lines can follow it; the
            // label text set just above is replaced at the end.
            sbText.Length = 0;
            sbText.Append(_temp_ID);
            sbText.Append("\n");

            // True once a benefit is written, so each later one is preceded by ", ".
            bool check = false;

            // A benefit is listed only above 0.01, with one decimal inside colour tags: 12.5
            // becomes "[00ff00]12.5%[-]" followed by its label. The order of these seven checks
            // sets the order in the text.
            if (0.01f < GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].m_Benefit_Building)
            {
                _temp_ID = UI_Common_String.UI_BUILDING;
                if (check) { sbText.Append(", "); }
                sbText.Append(string.Format("[00ff00]{0:F1}%[-]{1}", GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].m_Benefit_Building, _temp_ID));
                check = true;
            }
            if (0.01f < GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].m_Benefit_Harvest)
            {
                _temp_ID = UI_Common_String.UI_HARVEST;
                if (check) { sbText.Append(", "); }
                sbText.Append(string.Format("[00ff00]{0:F1}%[-]{1}", GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].m_Benefit_Harvest, _temp_ID));
                check = true;
            }
            if (0.01f < GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].m_Benefit_Fee_School)
            {
                _temp_ID = UI_Common_String.UI_TUITION;
                if (check) { sbText.Append(", "); }
                sbText.Append(string.Format("[00ff00]{0:F1}%[-]{1}", GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].m_Benefit_Fee_School, _temp_ID));
                check = true;
            }
            if (0.01f < GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].m_Benefit_Fee_AdmissionCharge)
            {
                _temp_ID = UI_Common_String.UI_ADMISSIONCHARGE;
                if (check) { sbText.Append(", "); }
                sbText.Append(string.Format("[00ff00]{0:F1}%[-]{1}", GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].m_Benefit_Fee_AdmissionCharge, _temp_ID));
                check = true;
            }
            if (0.01f < GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].m_Benefit_Fee_ProductSale)
            {
                _temp_ID = UI_Common_String.UI_PRODUCT_SALES;
                if (check) { sbText.Append(", "); }
                sbText.Append(string.Format("[00ff00]{0:F1}%[-]{1}", GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].m_Benefit_Fee_ProductSale, _temp_ID));
                check = true;
            }
            if (0.01f < GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].m_Benefit_Fee_Translation)
            {
                _temp_ID = UI_Common_String.UI_TRANSLATION;
                if (check) { sbText.Append(", "); }
                sbText.Append(string.Format("[00ff00]{0:F1}%[-]{1}", GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].m_Benefit_Fee_Translation, _temp_ID));
                check = true;
            }
            if (0.01f < GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].m_Benefit_Fee_Auction)
            {
                _temp_ID = UI_Common_String.UI_AUCTION;
                if (check) { sbText.Append(", "); }
                sbText.Append(string.Format("[00ff00]{0:F1}%[-]{1}", GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].m_Benefit_Fee_Auction, _temp_ID));
                check = true;
            }

            sbText.Append("\n");
            // The desc label's localize key is reused to resolve the skill text; the skill text
            // plus the star string make the last line.
            _temp_ID = GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].GetLocalizationKey_SpecialSkill(m_nIdx_CurFocus_Expert);
            m_Desc_Label.GetComponent<Custom_UILocalize>().key = _temp_ID;
            m_Desc_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref _temp_ID);
            sbText.Append(string.Format("{0}", _temp_ID));
            GameCommonStruct.Get_SpecialSkill_Star(m_nIdx_CurFocus_Expert, ref _temp_ID);
            sbText.Append(string.Format("{0}", _temp_ID));

            m_Desc_Label.GetComponent<UILabel>().text = sbText.ToString();

            // An unowned expert gets the highlight tint and a buy button. The label shows the
            // cost, then the base odds plus the get bonus, which is stored as a fraction and
            // scaled by 100. For example, cost 12000, odds 5 and bonus 0.1 read "12,000
            // [5.0%+10.0%]" without tags in an English culture.
            if ((eHaveStatus)_data_Save_Load.m_vS_ExpertItems_Value[m_nIdx_CurFocus_Item] == eHaveStatus.NotHave)
            {
                m_vExpertItem_Panel[nIdx].GetComponent<UISprite>().color = GameCommonStruct.sRGB_HIGHLITE;
                m_Buy_Btn.SetActive(true);
                GameCommonStruct.SetSprite_COSTTYPE(GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].m_CostType, ref m_BuyType_Icon);
                sbText.Length = 0;
                sbText.Append(string.Format("{0:n0} [ffff00][{1:F1}%[-]", GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].m_CostValue, GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].m_Odds_Get));
                sbText.Append(string.Format("[00ff00]+{0:F1}%[-]", GameConstData.Instance.m_Const_Calculate_Total[0].m_Calculate_Ability_Value_Expert_Get_Bonus * 100f));
                sbText.Append("[ffff00]]");
                m_BuyValue_Label.GetComponent<UILabel>().text = sbText.ToString();
                _data_Save_Load.SET_CostButtonColor(GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].m_CostType, GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].m_CostValue, ref m_Buy_Btn);
            }
            else
            {
                m_vExpertItem_Panel[nIdx].GetComponent<UISprite>().color = GameCommonStruct.sRGB_BTN_DARK;
                m_Buy_Btn.SetActive(false);
            }

            // The badge shows the flag as it was before this visit; setting Confirm afterwards
            // stops the expert from counting as new.
            if ((eNewNotify)_data_Save_Load.m_vS_ExpertItems_NewNotify[m_nIdx_CurFocus_Item] == eNewNotify.New)
            {
                m_vExpertItem_New[nIdx].SetActive(true);
                m_New_Sprite.SetActive(true);
            }
            else
            {
                m_vExpertItem_New[nIdx].SetActive(false);
                m_New_Sprite.SetActive(false);
            }
            _data_Save_Load.m_vS_ExpertItems_NewNotify[m_nIdx_CurFocus_Item] = eNewNotify.Confirm;
            m_BG_Icon.GetComponent<UISprite>().spriteName = GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].GetSpriteName(m_nIdx_CurFocus_Expert);
            Check_New();
        }

        /// <summary>
        /// Stops without a valid focus or unless the status is exactly NotHave. For money, research
        /// and diamond costs, a short balance raises that currency's OK box, unless a box is
        /// already visible, and ends the purchase. Other cost types skip the check. The wish odds
        /// are base plus bonus times 100, the same sum the label shows. The result returns through
        /// Test_Enable.
        /// </summary>
        public void OnClick_ExpertItem_Buy(GameObject button)
        {
            if ((0 > m_nIdx_CurFocus_Item) || (MAX_EXPERT_DATA <= m_nIdx_CurFocus_Item))
            {
                return;
            }
            if ((eHaveStatus)_data_Save_Load.m_vS_ExpertItems_Value[m_nIdx_CurFocus_Item] != eHaveStatus.NotHave)
            {
                return;
            }

            switch (GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].m_CostType)
            {
                case eGameCostType.Money:
                    if (_data_Save_Load.Get_Money_UIValue() < GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].m_CostValue)
                    {
                        if (false == m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
                        {
                            m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0f);
                        }
                        return;
                    }
                    break;
                case eGameCostType.Research:
                    if (_data_Save_Load.Get_ResearchPower_UIValue() < GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].m_CostValue)
                    {
                        if (false == m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
                        {
                            m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Research, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0f);
                        }
                        return;
                    }
                    break;
                case eGameCostType.Diamond:
                    if (_data_Save_Load.Get_Diamond_UIValue() < GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].m_CostValue)
                    {
                        if (false == m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
                        {
                            m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0f);
                        }
                        return;
                    }
                    break;
            }
            m_GAMELOGIC.GetComponent<GameOnOffManager>().Event_Spawn_Zoltar(eGameZoltarWishType.Expert
                , m_nIdx_CurFocus_Item
                , GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].GetLocalizationKey_Title(m_nIdx_CurFocus_Item)
                , GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].m_CostType
                , GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].m_CostValue
                , GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].m_Odds_Get + (GameConstData.Instance.m_Const_Calculate_Total[0].m_Calculate_Ability_Value_Expert_Get_Bonus * 100.0f)
                , _data_Save_Load.m_vS_ExpertItems_DevAccCnt[m_nIdx_CurFocus_Item]
                , GameConstData.Instance.m_Const_lstExperts[m_nIdx_CurFocus_Item].m_DevAccValue
                );
            m_Item_Camera.SetActive(false);
            m_Item_Camera.GetComponent<Camera>().enabled = false;
        }

        /// <summary>
        /// Resets the table, then puts the camera container at the start position, with x raised by
        /// half of the amount the glow width exceeds 1390. A width of 1600 gives (1600 - 1390) / 2
        /// = 105. The division is integer, so widths up to 1390 leave the start position unchanged.
        /// </summary>
        private void Container_Reposition()
        {
            m_ItemContainer.GetComponent<ItemTable_ResetPosition>().ResetPosition();
            _vector3 = m_Start_Vector3_RelPos;
            int cur_w = m_BG_Glow.GetComponent<UISprite>().width;
            if (cur_w > _display_w)
            {
                _vector3.x += (cur_w - _display_w) / 2;
            }
            m_Camera_Container.transform.localPosition = _vector3;
        }
        private Vector3 m_Start_Vector3_RelPos = new Vector3(1152.294f, 9073.827f, 0.0f);
        private Vector3 _vector3 = new Vector3(0.0f, 0.0f, 0.0f);
        private int _display_w = 1390;

        /// <summary>
        /// Deferred reposition: Container_Reposition_Pending arms it and
        /// Update_Container_Reposition counts calls.
        /// </summary>
        private bool _IsReposition = false;
        private int _nDelay_Reposition = 0;

        private void Container_Reposition_Pending()
        {
            _IsReposition = true;
            _nDelay_Reposition = 0;
        }

        /// <summary>
        /// The post-increment compared with 1 sees 0, 1, then 2, so the reposition runs on the
        /// third call. The flag is cleared so it runs once per request.
        /// </summary>
        private void Update_Container_Reposition()
        {
            if (_IsReposition)
            {
                if (_nDelay_Reposition++ > 1)
                {
                    _IsReposition = false;
                    _nDelay_Reposition = 0;

                    Container_Reposition();
                }
            }
        }


        /// <summary>
        /// Hides all slots and clears the map, then walks experts from 10 down to 0. Every expert
        /// not NotHave_NotSee is packed into the next slot k, so the list is compact with the
        /// highest index first. The info panel is closed because the map may have changed.
        /// </summary>
        private void Refresh_UI()
        {
            if (false == m_bCanDisplay_Item)
            {
                return;
            }

            for (int i = 0; i < MAX_EXPERT_DATA; i++)
            {
                Item_Hide(i);
                m_vExpertItem_BlockIndex[i] = 0;
            }

            m_ExpertItem_Info_Panel.SetActive(false);

            int j = 0;
            int k = 0;
            // j counts every pass, so it is 10 - i. With experts 10 and 7 visible, slot 0 shows
            // expert 10 with colour 0, and slot 1 shows expert 7 with colour 3.
            for (int i = MAX_EXPERT_DATA - 1; i >= 0; i--, j++)
            {
                if ((eHaveStatus)_data_Save_Load.m_vS_ExpertItems_Value[i] != eHaveStatus.NotHave_NotSee)
                {
                    // k rises at most once per pass over eleven experts, so it stays below the
                    // slot count.
                    if (k >= MAX_EXPERT_DATA)
                    {
                        continue;
                    }

                    Item_Show(k);
                    m_vExpertItem_BlockIndex[k] = i;

                    if ((eHaveStatus)_data_Save_Load.m_vS_ExpertItems_Value[i] == eHaveStatus.NotHave)
                    {
                        m_vExpertItem_Panel[k].GetComponent<UISprite>().color = GameCommonStruct.sRGB_NOT_OWNED;
                    }
                    else
                    {
                        m_vExpertItem_Panel[k].GetComponent<UISprite>().color = GameCommonStruct.sRGB_OWNED;
                    }
                    if ((eNewNotify)_data_Save_Load.m_vS_ExpertItems_NewNotify[i] == eNewNotify.New)
                    {
                        m_vExpertItem_New[k].SetActive(true);
                    }
                    else
                    {
                        m_vExpertItem_New[k].SetActive(false);
                    }
                    m_vExpertItem_ExpertItem_Icon[k].GetComponent<UISprite>().spriteName = GameConstData.Instance.m_Const_lstExperts[i].GetSpriteName(i);
                    m_vExpertItem_Rare_Icon[k].GetComponent<UISprite>().color = m_vRareBG[j];

                    k++;
                }
            }

            Refresh_RecordCounting_UI();

            Check_New();

            Container_Reposition();
        }

        /// <summary>
        /// Experts with any status except NotHave_NotSee count toward the total, and those whose
        /// status integer is 1 or more count as owned, giving for example "3 / 5". With no visible
        /// experts the label is hidden.
        /// </summary>
        private void Refresh_RecordCounting_UI()
        {
            int count_Have = 0;
            int count_Tot = 0;
            for (int i = MAX_EXPERT_DATA - 1; i >= 0; i--)
            {
                if ((eHaveStatus)_data_Save_Load.m_vS_ExpertItems_Value[i] != eHaveStatus.NotHave_NotSee)
                {
                    count_Tot++;
                    if (1 <= (int)_data_Save_Load.m_vS_ExpertItems_Value[i])
                    {
                        count_Have++;
                    }
                }
            }
            if (0 == count_Tot)
            {
                m_Record_Num_Label.SetActive(false);
            }
            else
            {
                m_Record_Num_Label.SetActive(true);
                m_Record_Num_Label.GetComponent<UILabel>().text = string.Format("{0} / {1}", count_Have, count_Tot);
            }
        }

        /// <summary>
        /// Locked below rank 2, unlocked from rank 2 upward.
        /// </summary>
        public void Check_Lock()
        {
            if (_data_Save_Load.m_S_Rank < 2)
            {
                SetTab_Lock(true);
                return;
            }
            SetTab_Lock(false);
            SetTab_Lock(false);
        }

        /// <summary>
        /// The first pass turns every NotHave_NotSee expert whose required rank is met into
        /// NotHave, which writes to the save data and reveals it. The second pass turns the tab
        /// badge on at the first visible expert flagged New. Running the reveal first lets an
        /// expert unlocked in this call count as new at once.
        /// </summary>
        public bool Check_New()
        {
            if (false == m_GAMELOGIC.GetComponent<GameLogicData>().IsReady()) { return false; }

            for (int i = 0; i < MAX_EXPERT_DATA; i++)
            {
                if (_data_Save_Load.m_S_Rank < GameConstData.Instance.m_Const_lstExperts[i].m_RequireRank)
                {
                    continue;
                }
                if ((eHaveStatus)_data_Save_Load.m_vS_ExpertItems_Value[i] == eHaveStatus.NotHave_NotSee)
                {
                    _data_Save_Load.m_vS_ExpertItems_Value[i] = (int)eHaveStatus.NotHave;
                }
            }

            for (int i = 0; i < MAX_EXPERT_DATA; i++)
            {
                if ((eHaveStatus)_data_Save_Load.m_vS_ExpertItems_Value[i] != eHaveStatus.NotHave_NotSee)
                {
                    if ((eNewNotify)_data_Save_Load.m_vS_ExpertItems_NewNotify[i] == eNewNotify.New)
                    {
                        SetTab_New(true);
                        return true;
                    }
                }
            }

            SetTab_New(false);
            return false;
        }

        /// <summary>
        /// Must precede Tab_Enable: fetches the save component, fills bar colours 0..10 and caches
        /// slots.
        /// </summary>
        public void OnGameInit()
        {
            if (null == _data_Save_Load) { _data_Save_Load = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>(); }

            m_vRareBG[10] = GameCommonStruct.sRGB_EXPERT_BAR_10;
            m_vRareBG[9] = GameCommonStruct.sRGB_EXPERT_BAR_09;
            m_vRareBG[8] = GameCommonStruct.sRGB_EXPERT_BAR_08;
            m_vRareBG[7] = GameCommonStruct.sRGB_EXPERT_BAR_07;
            m_vRareBG[6] = GameCommonStruct.sRGB_EXPERT_BAR_06;
            m_vRareBG[5] = GameCommonStruct.sRGB_EXPERT_BAR_05;
            m_vRareBG[4] = GameCommonStruct.sRGB_EXPERT_BAR_04;
            m_vRareBG[3] = GameCommonStruct.sRGB_EXPERT_BAR_03;
            m_vRareBG[2] = GameCommonStruct.sRGB_EXPERT_BAR_02;
            m_vRareBG[1] = GameCommonStruct.sRGB_EXPERT_BAR_01;
            m_vRareBG[0] = GameCommonStruct.sRGB_EXPERT_BAR_00;

            Item_Init();
        }
        /// <summary>
        /// Applies the rank lock once saved data is loaded.
        /// </summary>
        public void OnGameLoaded()
        {
            Check_Lock();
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
