/*
 * Drives the laboratory window's additives tab: a grid of up to 30 item slots that shows one
 * category of the 140-entry additive table, an info panel for the focused item, and a build button
 * that spends research power on a random roll. Refresh_UI fills the slots from the constant table
 * and the save data in GameData, and m_goRow maps each slot back to its table row so that
 * selection, building and the info panel can read that row. Category buttons change Last_Fliter
 * and force a rebuild, and Check_Lock gates the tab and the buttons by the player's rank.
 * Check_New reveals items the rank now allows and sets the tab's New badge. OnGameInit must run
 * before any tab use, because it clones the slot objects and Item_Init caches their child
 * references.
 */
using System.Text;
using UnityEngine;

namespace GameLogic
{
    public class Window_Global_Laboratory_Additives : MonoBehaviour
    {
        /// <summary>
        /// Reused scratch builder for the buy-cost label; callers reset it with Length = 0 before
        /// appending, so no new builder is made per focus.
        /// </summary>
        StringBuilder strBld_tmp = new StringBuilder();

        public GameObject m_GAMELOGIC;
        /// <summary>
        /// Save-data component, fetched lazily from m_GAMELOGIC by OnGameInit or Test_Enable; every
        /// item state, counter and rank read below comes from it.
        /// </summary>
        GameLogicData_LoadSave GameData;

        public GameObject m_Item_Camera;        // Item display Camera

        public GameObject m_Scroll_Icon;

        public GameObject m_Record_Num_Label;

        // Tab
        public GameObject m_Tab;
        /// <summary>
        /// Shown and collider-disabled together by SetTab_Lock, so a locked tab is both marked and
        /// unclickable.
        /// </summary>
        public GameObject m_Tab_LockIcon;
        /// <summary>
        /// Badge driven only by Check_New, which turns it on while any visible item still has an
        /// unconfirmed new notice.
        /// </summary>
        public GameObject m_Tab_New;
        public GameObject m_Tab_Highlight_Btn;
        public GameObject m_Tab_SlicedSprite_Btn;
        public GameObject m_Tab_Content;

        // Inven
        public GameObject m_ItemContainer;              // UIPanel
        /// <summary>
        /// Moved by Container_Reposition to a base position, shifted right on screens wider than
        /// the reference width.
        /// </summary>
        public GameObject m_Camera_Container;           // GameObject

        // Category Btn
        public GameObject m_Category_1_Btn;
        /// <summary>
        /// Each lock icon's active state is set in SetLock_CategoryBtn and later read by
        /// Clear_CategoryBtn to pick the dim or the normal colour, so the icons double as the lock
        /// flag for their buttons.
        /// </summary>
        public GameObject m_Category_1_Lock_Icon;

        public GameObject m_Category_2_Btn;
        public GameObject m_Category_2_Lock_Icon;

        public GameObject m_Category_3_Btn;
        public GameObject m_Category_3_Lock_Icon;

        public GameObject m_Category_4_Btn;
        public GameObject m_Category_4_Lock_Icon;

        public GameObject m_Category_5_Btn;
        public GameObject m_Category_5_Lock_Icon;

        public GameObject m_Category_6_Btn;
        public GameObject m_Category_6_Lock_Icon;

        public GameObject m_Category_7_Btn;
        public GameObject m_Category_7_Lock_Icon;

        // Item Table
        GameObject[] m_goItem = new GameObject[30];
        /// <summary>
        /// Parallel to m_goItem: index i of every array refers to slot "Additives Item i" (two
        /// digits), filled by Item_Init.
        /// </summary>
        GameObject[] m_goItem_Label = new GameObject[30];
        GameObject[] m_goItem_New = new GameObject[30];
        GameObject[] m_goItem_Sprite = new GameObject[30];
        /// <summary>
        /// Maps a slot index to the additive table row it currently shows (0 to 139); reset to 0
        /// for every slot on each Refresh_UI, so hidden slots read as row 0.
        /// </summary>
        int[] m_goRow = new int[30];

        /// <summary>
        /// Category currently listed; it starts at core, so the first refresh shows the first
        /// category button's items.
        /// </summary>
        eGameAdditiveCategory Last_Fliter = eGameAdditiveCategory.core;

        // Select Item
        string selectItemName;
        /// <summary>
        /// Scratch string reused for the parsed slot number, localization keys, localized text and
        /// the expert star text, so its value is only meaningful right after it is set.
        /// </summary>
        public GameObject m_AdditiveItem_Info_Panel;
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
        public GameObject m_PointTotal_Value_Label;
        public GameObject m_SImple_Success;
        public GameObject m_SImple_Fail;
        /// <summary>
        /// Slot index of the focused item, used to restore that slot's colour when the focus moves.
        /// </summary>
        int selectItemId;
        /// <summary>
        /// Both hold the table row of the focused item and stay -1 until the first selection;
        /// OnClick_Additive_Build rejects anything outside 0 to 139, so building before a selection
        /// does nothing.
        /// </summary>
        int SelectItemInfo = -1;
        int SelectItemInfoId = -1;

        // Disable Control
        Vector3 Camera_Container_Position = new Vector3(1152.294f, 9073.827f, 0.0f);      // iPhone4' origin position : 1820
        Vector3 Camera_Container_tmpPosition = new Vector3(0, 0, 0);
        int m_BG_Glow_Width = 1152;                                                       // iPhone4' origin width : 2184

        // ItemContainer Scroll Controll
        public GameObject m_BG_Glow;
        /// <summary>
        /// Flag and frame counter for a deferred reposition: Container_Reposition_Pending arms them
        /// and Update_Container_Reposition counts calls before acting.
        /// </summary>
        bool isRepositionScroll = false;
        int RepositionScrollTime = 0;

        public GameObject m_Additive_Item_InstantObject;
        public GameObject m_Additive_ItemTable_Offset;



        // *** UI On Off ***

        public void SetOnOff_ItemCamera(bool p_Flag)
        {
            // Both the GameObject and the Camera component are switched so the camera neither
            // renders nor stays active when turned off.
            m_Item_Camera.SetActive(p_Flag);
            m_Item_Camera.GetComponent<Camera>().enabled = p_Flag;
        }

        // *** UI On Off ***
        void Test_Disable()
        {
        }

        void Test_Enable()
        {
            // GameData may still be unassigned if the tab opens before OnGameInit, so it is
            // fetched here on demand.
            if (null == GameData)
            {
                GameData = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            }

            // Nothing is rebuilt until the game data reports ready or while the item container is
            // inactive, which keeps Refresh_UI from reading an unloaded save.
            if (!m_GAMELOGIC.GetComponent<GameLogicData>().IsReady()) { return; }
            if (!m_ItemContainer.active) { return; }

            // Refresh runs before Check_Lock, so the grid is rebuilt first and the category
            // colours are then reapplied by Check_Lock's final highlight.
            Refresh_UI();
            Check_Lock();
        }

        public void SetTab_New(bool p_bFlag)
        {
            m_Tab_New.SetActive(p_bFlag);
        }

        public void SetTab_Lock(bool p_bFlag)
        {
            if (p_bFlag)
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

            // After the tab is closed, a shared memory housekeeping routine is called.
            GameCommonStruct.Manage_Memory();
        }

        public void Item_Init()
        {
            // Finds each slot by its two-digit name under m_ItemContainer, for example "Additives
            // Item 07" for index 7; a name that is not found leaves that slot null.
            Transform t_transform;

            for (int i = 0; i < 30; i++)
            {
                string tmpName = string.Format("Additives Item {0:D2}", i);
                t_transform = m_ItemContainer.transform.FindChild(tmpName);
                if (t_transform)
                {
                    m_goItem[i] = (GameObject)t_transform.gameObject;
                }
            }

            GameObject t_gameObject;
            // Second pass resolves Item/Contents and its title label, New badge and icon sprite
            // for every found slot; it assumes that child path exists on each slot.
            for (int i = 0; i < 30; i++)
            {
                if (null == m_goItem[i]) { continue; }

                t_gameObject = ((GameObject)m_goItem[i].transform.FindChild("Item").transform.FindChild("Contents").gameObject);

                m_goItem_Label[i] = (GameObject)t_gameObject.transform.FindChild("UILabel_Title").gameObject;
                m_goItem_New[i] = (GameObject)t_gameObject.transform.FindChild("New").gameObject;
                m_goItem_Sprite[i] = (GameObject)t_gameObject.transform.FindChild("Sprite").gameObject;
            }
        }

        public void Item_Show(int p_iItemNum)
        {
            // Requires Item_Init to have found this slot; the index must be 0 to 29.
            m_goItem[p_iItemNum].SetActive(true);
        }

        public void Item_Hide(int p_iItemNum)
        {
            m_goItem[p_iItemNum].SetActive(false);
        }

        /// <summary>
        /// Resets all seven category buttons to their resting colour, dim when the lock icon is
        /// showing and normal otherwise, on both the sprite and UIButtonColor's default so hover
        /// effects return to the same colour.
        /// </summary>
        void Clear_CategoryBtn()
        {
            if (m_Category_1_Lock_Icon.active)
            {
                m_Category_1_Btn.GetComponent<UISprite>().color = GameCommonStruct.RGBA_color_1_1_1_30;
                m_Category_1_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.RGBA_color_1_1_1_30;
            }
            else
            {
                m_Category_1_Btn.GetComponent<UISprite>().color = GameCommonStruct.RGBA_color_4_4_4_200;
                m_Category_1_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.RGBA_color_4_4_4_200;
            }
            if (m_Category_2_Lock_Icon.active)
            {
                m_Category_2_Btn.GetComponent<UISprite>().color = GameCommonStruct.RGBA_color_1_1_1_30;
                m_Category_2_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.RGBA_color_1_1_1_30;
            }
            else
            {
                m_Category_2_Btn.GetComponent<UISprite>().color = GameCommonStruct.RGBA_color_4_4_4_200;
                m_Category_2_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.RGBA_color_4_4_4_200;
            }
            if (m_Category_3_Lock_Icon.active)
            {
                m_Category_3_Btn.GetComponent<UISprite>().color = GameCommonStruct.RGBA_color_1_1_1_30;
                m_Category_3_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.RGBA_color_1_1_1_30;
            }
            else
            {
                m_Category_3_Btn.GetComponent<UISprite>().color = GameCommonStruct.RGBA_color_4_4_4_200;
                m_Category_3_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.RGBA_color_4_4_4_200;
            }
            if (m_Category_4_Lock_Icon.active)
            {
                m_Category_4_Btn.GetComponent<UISprite>().color = GameCommonStruct.RGBA_color_1_1_1_30;
                m_Category_4_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.RGBA_color_1_1_1_30;
            }
            else
            {
                m_Category_4_Btn.GetComponent<UISprite>().color = GameCommonStruct.RGBA_color_4_4_4_200;
                m_Category_4_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.RGBA_color_4_4_4_200;
            }
            if (m_Category_5_Lock_Icon.active)
            {
                m_Category_5_Btn.GetComponent<UISprite>().color = GameCommonStruct.RGBA_color_1_1_1_30;
                m_Category_5_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.RGBA_color_1_1_1_30;
            }
            else
            {
                m_Category_5_Btn.GetComponent<UISprite>().color = GameCommonStruct.RGBA_color_4_4_4_200;
                m_Category_5_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.RGBA_color_4_4_4_200;
            }
            if (m_Category_6_Lock_Icon.active)
            {
                m_Category_6_Btn.GetComponent<UISprite>().color = GameCommonStruct.RGBA_color_1_1_1_30;
                m_Category_6_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.RGBA_color_1_1_1_30;
            }
            else
            {
                m_Category_6_Btn.GetComponent<UISprite>().color = GameCommonStruct.RGBA_color_4_4_4_200;
                m_Category_6_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.RGBA_color_4_4_4_200;
            }
            if (m_Category_7_Lock_Icon.active)
            {
                m_Category_7_Btn.GetComponent<UISprite>().color = GameCommonStruct.RGBA_color_1_1_1_30;
                m_Category_7_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.RGBA_color_1_1_1_30;
            }
            else
            {
                m_Category_7_Btn.GetComponent<UISprite>().color = GameCommonStruct.RGBA_color_4_4_4_200;
                m_Category_7_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.RGBA_color_4_4_4_200;
            }
        }

        /// <summary>
        /// The seven handlers differ only in the category value and button they pass; button 1 is
        /// core and button 7 is the last letter group.
        /// </summary>
        public void OnSelectCategory_1(GameObject go)
        {
            SelectCategory(eGameAdditiveCategory.core, ref go, ref m_Category_1_Btn);
        }

        public void OnSelectCategory_2(GameObject go)
        {
            SelectCategory(eGameAdditiveCategory.a_b, ref go, ref m_Category_2_Btn);
        }
        
        public void OnSelectCategory_3(GameObject go)
        {
            SelectCategory(eGameAdditiveCategory.c, ref go, ref m_Category_3_Btn);
        }

        public void OnSelectCategory_4(GameObject go)
        {
            SelectCategory(eGameAdditiveCategory.d_e_f_g_h_i_j_k, ref go, ref m_Category_4_Btn);
        }

        public void OnSelectCategory_5(GameObject go)
        {
            SelectCategory(eGameAdditiveCategory.l_m, ref go, ref m_Category_5_Btn);
        }
        
        public void OnSelectCategory_6(GameObject go)
        {
            SelectCategory(eGameAdditiveCategory.n_o_p_q_r, ref go, ref m_Category_6_Btn);
        }

        public void OnSelectCategory_7(GameObject go)
        {
            SelectCategory(eGameAdditiveCategory.s_t_u_v_w_x_y_z, ref go, ref m_Category_7_Btn);
        }

        void SelectCategory(eGameAdditiveCategory p_Filter, ref GameObject p_parent, ref GameObject p_child)
        {
            // The click is forwarded to the parent laboratory window's shared click handling
            // before the category is processed.
            if (null != p_parent) { GetComponent<Window_Global_Laboratory>().OnClick_UIArea(p_parent); }

            // Clearing must come before the highlight below, otherwise the previously selected
            // button would keep its highlight colour.
            Clear_CategoryBtn();

            // The grid is rebuilt only when the category actually changes, so clicking the active
            // button just recolours the buttons.
            if (Last_Fliter != p_Filter) {
                Last_Fliter = p_Filter;
                Refresh_UI();
            }

            Refresh_CategoryBtn_Color(); 
        }

        /// <summary>
        /// Only the active filter's button gets the highlight colour; the others keep whatever
        /// Clear_CategoryBtn or SetLock_CategoryBtn left on them.
        /// </summary>
        void Refresh_CategoryBtn_Color()
        {
            switch (Last_Fliter)
            {
                case eGameAdditiveCategory.core:
                    m_Category_1_Btn.GetComponent<UISprite>().color = GameCommonStruct.RGBA_color_185_217_235_255;
                    m_Category_1_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.RGBA_color_185_217_235_255;
                    break;

                case eGameAdditiveCategory.a_b:
                    m_Category_2_Btn.GetComponent<UISprite>().color = GameCommonStruct.RGBA_color_185_217_235_255;
                    m_Category_2_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.RGBA_color_185_217_235_255;
                    break;

                case eGameAdditiveCategory.c:
                    m_Category_3_Btn.GetComponent<UISprite>().color = GameCommonStruct.RGBA_color_185_217_235_255;
                    m_Category_3_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.RGBA_color_185_217_235_255;
                    break;

                case eGameAdditiveCategory.d_e_f_g_h_i_j_k:
                    m_Category_4_Btn.GetComponent<UISprite>().color = GameCommonStruct.RGBA_color_185_217_235_255;
                    m_Category_4_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.RGBA_color_185_217_235_255;
                    break;

                case eGameAdditiveCategory.l_m:
                    m_Category_5_Btn.GetComponent<UISprite>().color = GameCommonStruct.RGBA_color_185_217_235_255;
                    m_Category_5_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.RGBA_color_185_217_235_255;
                    break;

                case eGameAdditiveCategory.n_o_p_q_r:
                    m_Category_6_Btn.GetComponent<UISprite>().color = GameCommonStruct.RGBA_color_185_217_235_255;
                    m_Category_6_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.RGBA_color_185_217_235_255;
                    break;

                case eGameAdditiveCategory.s_t_u_v_w_x_y_z:
                    m_Category_7_Btn.GetComponent<UISprite>().color = GameCommonStruct.RGBA_color_185_217_235_255;
                    m_Category_7_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.RGBA_color_185_217_235_255;
                    break;
            }
        }

        /// <summary>
        /// Locking dims only the sprite colour, disables the collider so the button cannot be
        /// clicked, and shows the lock icon that Clear_CategoryBtn later reads; the UIButtonColor
        /// default is left as is.
        /// </summary>
        void SetLock_CategoryBtn(bool p_Lock,
                                     ref GameObject p_go_1, ref GameObject p_go_2)
        {
            if (!p_Lock)
            {
                p_go_1.GetComponent<UISprite>().color = GameCommonStruct.RGBA_color_4_4_4_200;
            }
            else
            {
                p_go_1.GetComponent<UISprite>().color = GameCommonStruct.RGBA_color_1_1_1_30;
            }
            p_go_1.GetComponent<BoxCollider>().enabled = !p_Lock;
            p_go_2.SetActive(p_Lock);
        }

        public void OnItem_Press_Additives(GameObject p_go)
        {
            // Press handling is forwarded to the parent laboratory window first.
            GetComponent<Window_Global_Laboratory>().OnPress_UIArea(p_go);

            // The slot number is read from the pressed object's name: "Additives Item 12" gives
            // the two characters "12", which parse to slot 12; the name must follow that pattern
            // or int.Parse throws.
            selectItemName = ((GameObject)p_go.gameObject).name.Substring("Additives Item ".Length, 2);
            int tmp_Number = int.Parse(selectItemName);
            SetFocus_Item(tmp_Number);

            m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Button);

            // The scroll hint icon is hidden once the player has pressed any item.
            m_Scroll_Icon.SetActive(false);
        }

        void SetFocus_Item(int p_Item_num)
        {
            // Before moving focus, the old slot gets back its resting colour from its row's state
            // (value 0 draws dim, anything else normal), and its New badge is cleared because it
            // has now been viewed.
            if (-1 != SelectItemInfo)
            {
                if (0 == GameData.m_vS_Additive_Value[SelectItemInfo])
                {
                    m_goItem[selectItemId].GetComponent<UISprite>().color = GameCommonStruct.RGBA_color_1_1_1_30;
                }
                else
                {
                    m_goItem[selectItemId].GetComponent<UISprite>().color = GameCommonStruct.RGBA_color_4_4_4_200;
                }

                m_goItem_New[selectItemId].SetActive(false);
            }

            // 아이템 선택.
            selectItemId = p_Item_num;

            // 정보.
            GameData.m_S_LastFocus_Additive = SelectItemInfo = SelectItemInfoId = m_goRow[p_Item_num];
            // The table row comes from m_goRow, so the panel always shows whichever row Refresh_UI
            // last placed in this slot; the row is also stored in save data as the last focused
            // additive.
            m_AdditiveItem_Info_Panel.SetActive(true);
            m_Text_Label.SetActive(true);
            m_Desc_Label.SetActive(true);
            m_New_Sprite.SetActive(true);
            
            // The name is resolved by setting the localize component's key and then asking it for
            // the localized string, which is written straight into the label.
            selectItemName = GameConstData.Instance.m_Const_lstAdditives[SelectItemInfoId].GetLocalizationKey_Name(SelectItemInfoId);
            m_Text_Label.GetComponent<Custom_UILocalize>().key = selectItemName;
            m_Text_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref selectItemName);
            m_Text_Label.GetComponent<UILabel>().text = selectItemName;

            selectItemName = GameConstData.Instance.m_Const_lstAdditives[SelectItemInfoId].GetLocalizationKey_Desc(SelectItemInfoId);
            m_Desc_Label.GetComponent<Custom_UILocalize>().key = selectItemName;
            m_Desc_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref selectItemName);
            m_Desc_Label.GetComponent<UILabel>().text = selectItemName;

            // Value 0 means not yet built: the slot is drawn in the orange focus colour and the
            // buy button is offered; otherwise the slot gets the focus highlight and the buy
            // button is hidden.
            if (0 == GameData.m_vS_Additive_Value[SelectItemInfoId])
            {
                m_goItem[p_Item_num].GetComponent<UISprite>().color = GameCommonStruct.RGBA_color_255_128_0_255;
                // 구매 버튼 [CASE 0].
                m_Buy_Btn.SetActive(true);
                GameCommonStruct.SetSprite_COSTTYPE(GameConstData.Instance.m_Const_lstAdditives[SelectItemInfoId].m_vCostType, ref m_BuyType_Icon);
                // The label uses NGUI colour tags: cost with thousands separators, then the item's
                // own success rate in yellow and the global bonus in green; for example cost
                // 12000, rate 5 and bonus 0.035 show 12,000, 5.0% and +3.5%.
                strBld_tmp.Length = 0;
                strBld_tmp.Append(string.Format("{0:n0} [ffff00][{1:F1}%[-]",
                                                GameConstData.Instance.m_Const_lstAdditives[SelectItemInfoId].m_vCostValue,
                                                GameConstData.Instance.m_Const_lstAdditives[SelectItemInfoId].m_vRatio_Buy));
                strBld_tmp.Append(string.Format("[00ff00]+{0:F1}%[-]",
                                                GameConstData.Instance.m_Const_Calculate_Total[0].m_vRatio_Totoal * 100.0f));
                strBld_tmp.Append("[ffff00]][-]");
                // With at least one level of the theory_5 expert skill, star text is appended; the
                // same skill triggers the half-cost refund in OnClick_Additive_Build.
                if (1 <= GameData.m_vS_ExpertItems_Value[(int)eSpecialSkillList.theory_5])
                {
                    GameCommonStruct.Get_SpecialSkill_Star((int)eSpecialSkillList.theory_5, ref selectItemName);
                    strBld_tmp.Append(selectItemName);
                }
                m_BuyValue_Label.GetComponent<UILabel>().text = strBld_tmp.ToString();
                // Passes the cost type and value so GameData can style the buy button.
                GameData.SET_CostButtonColor(GameConstData.Instance.m_Const_lstAdditives[SelectItemInfoId].m_vCostType,
                                                 GameConstData.Instance.m_Const_lstAdditives[SelectItemInfoId].m_vCostValue,
                                                 ref m_Buy_Btn);
            }
            else
            {
                m_goItem[p_Item_num].GetComponent<UISprite>().color = GameCommonStruct.RGBA_color_185_217_235_255;
                // 구매 버튼 [CASE 1].
                m_Buy_Btn.SetActive(false);
            }

            // Shows the item's point value in red, then the global completeness factor to one
            // decimal and its integer form, for example "1.5 | 42.4 (42)".
            m_PointTotal_Value_Label.GetComponent<UILabel>().text = 
                string.Format("[ff0000]{0:F1}[-] | {1:F1} ({2})",
                              GameConstData.Instance.m_Const_lstAdditives[SelectItemInfoId].m_vPoint,
                              GameConstData.Instance.m_Const_Calculate_Total[0].m_CompleteFactors,
                              GameConstData.Instance.m_Const_Calculate_Total[0].m_CompleteFactors_int);

            // New Notify
            if (0 == GameData.m_vS_Additive_NewNotify[SelectItemInfoId])
            {
                m_goItem_New[p_Item_num].SetActive(true);
                m_New_Sprite.SetActive(true);
            }
            else
            {
                m_goItem_New[p_Item_num].SetActive(false);
                m_New_Sprite.SetActive(false);
            }
            // Whatever the notice state was, it becomes Confirm here, so the New badge on the
            // panel and slot appears only on the first focus; Check_New then updates the tab
            // badge.
            GameData.m_vS_Additive_NewNotify[SelectItemInfoId] = eNewNotify.Confirm;
            Check_New();
        }

        public void OnClick_Additive_Build(GameObject p_go)
        {
            // 예외처리.
            if (0 > SelectItemInfoId || 140 <= SelectItemInfoId)
            {
                return;
            }
            // 이미 가지고 있는 Item 이다.
            if (0 != GameData.m_vS_Additive_Value[SelectItemInfoId])
            {
                return;
            }

            // 자원이 충분한가?
            if (GameData.Get_ResearchPower_UIValue() < GameConstData.Instance.m_Const_lstAdditives[SelectItemInfoId].m_vCostValue)
            {
                // The insufficiency message box is opened only if no such box is already visible,
                // so repeated clicks do not stack boxes.
                if (false == m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
                {
                    m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK,
                                                                                               eUIMessageBox_Y_TypeValue.OK_Insufficient_Research,
                                                                                               true,
                                                                                               eGameCostType.None,
                                                                                               eGamePrizeType.None,
                                                                                               0,
                                                                                               0,
                                                                                               0.0f);
                }
                return;
            }

            // The cost is charged before the roll, so a failed attempt still spends research
            // power.
            m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Research(-GameConstData.Instance.m_Const_lstAdditives[SelectItemInfoId].m_vCostValue,
                                                                                   eSpecialPayType.None);
            // 전문가 판별.
            if (1 <= GameData.m_vS_ExpertItems_Value[(int)eSpecialSkillList.theory_5])
            {
                // Expert payback returns half the cost after the full charge; for a cost of 1000
                // the net spend is 500.
                m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Research(GameConstData.Instance.m_Const_lstAdditives[SelectItemInfoId].m_vCostValue / 2, 
                                                                                       eSpecialPayType.PayBack);
            }

            // 개발 결과.
            float tmpRatio = GameConstData.Instance.m_Const_lstAdditives[SelectItemInfoId].m_vRatio_Buy
                             * GameData.m_vS_Addtive_DevAccCnt[SelectItemInfoId];
            bool isSuccess = false;
            if (tmpRatio > 150)
            {
                isSuccess = true;
            }
            else
            {
                // Otherwise the success chance in percent is the item rate plus the global bonus
                // times 100; a rate of 20 and a bonus of 0.035 give 23.5, compared against a roll
                // from 0 to 100.
                float tmp = GameConstData.Instance.m_Const_lstAdditives[SelectItemInfoId].m_vRatio_Buy
                            + GameConstData.Instance.m_Const_Calculate_Total[0].m_vRatio_Totoal * 100.0f;
                if (Random.Range(0.0f, 100.0f) <= tmp)
                {
                    isSuccess = true;
                }
            }

            if (isSuccess)
            {
                Set_Simple_Success();
                m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Simple_Success);

                // Marking the item as had comes before the completeness recalculation and refocus,
                // so both see the new state and the refocus hides the buy button.
                GameData.m_vS_Additive_Value[SelectItemInfoId] = eHaveStatus.Have;
                GameConstData.Instance.m_Const_Calculate_Total[0].Calculate_Completeness(ref GameData);

                SetFocus_Item(selectItemId);
                Refresh_RecordCounting_UI();

                m_GAMELOGIC.GetComponent<GameOnOffManager>().OnNotify_Do_DevelopAdditive(SelectItemInfoId);
            }
            else
            {
                Set_Simple_Fail();
                m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Simple_Fail);

                // Only failures increase the pity counter; it is not reset on success because a
                // built item cannot be attempted again.
                GameData.m_vS_Addtive_DevAccCnt[SelectItemInfoId] += 1;
            }

            // The save is written after every attempt that reached the charge, success or failure.
            m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile(false);
        }

        void Set_Simple_Success()
        {
            m_SImple_Success.SetActive(true);    // Simple_Success Frame

            m_SImple_Fail.SetActive(false);
            
            // The alpha tween is rewound before being enabled so the flash replays from the start
            // even when the same result repeats.
            m_SImple_Success.GetComponent<TweenAlpha>().ResetToBeginning();
            m_SImple_Success.GetComponent<TweenAlpha>().enabled = true;   // Simple_Success Frame TweenAlpha On
        }

        void Set_Simple_Fail()
        {
            m_SImple_Success.SetActive(false);
            m_SImple_Fail.SetActive(true);     // Simple_Fail Frame
            
            m_SImple_Fail.GetComponent<TweenAlpha>().ResetToBeginning();
            m_SImple_Fail.GetComponent<TweenAlpha>().enabled = true;      // Simple_Fail Frame TweenAlpha On
        }

        void Container_Reposition()
        {
            // The item table is reset to its start position before the camera container is placed.
            m_ItemContainer.GetComponent<ItemTable_ResetPosition>().ResetPosition();

            Camera_Container_tmpPosition = Camera_Container_Position;

            // 해상도가 iPhone4보다 넓으면 위치 보정.
            int tmp_width = m_BG_Glow.GetComponent<UISprite>().width;
            // On backgrounds wider than the reference, the container moves right by half the extra
            // width using integer division: a width of 1353 shifts x by 100.
            if (tmp_width > m_BG_Glow_Width)
            {
                Camera_Container_tmpPosition.x += (tmp_width - m_BG_Glow_Width) / 2;
            }

            m_Camera_Container.transform.localPosition = Camera_Container_tmpPosition;
        }

        void Container_Reposition_Pending()
        {
            isRepositionScroll = true;
            RepositionScrollTime = 0;
        }

        void Update_Container_Reposition()
        {
            // The post-increment delays the reposition: with the counter at 0 the first and second
            // calls only count, and the third call (2 > 1) repositions and disarms.
            if (isRepositionScroll)
            {
                if (RepositionScrollTime++ > 1)
                {
                    isRepositionScroll = false;
                    RepositionScrollTime = 0;

                    Container_Reposition();
                }
            }
        }

        void Refresh_UI()
        {
            // All 30 slots are hidden and unmapped first, so slots left over from a larger
            // previous category do not remain visible.
            for (int i = 0; i < 30; i++)
            {
                Item_Hide(i);
                m_goRow[i] = 0;
            }
            m_AdditiveItem_Info_Panel.SetActive(false);

            // 아이템 테이블 정렬.
            int iRow = 0;
            {
                // Rows are scanned from 139 down to 0, so slots fill in descending row order; rows
                // of other categories and still-hidden items are skipped.
                for (int row = 139; row >= 0; row--)
                {
                    if (Last_Fliter != GameConstData.Instance.m_Const_lstAdditives[row].m_vCategory)
                    {
                        continue;
                    }

                    // 가려진 아이템이다.. 안보여 준다..
                    if (GameData.m_vS_Additive_Value[row] == eHaveStatus.NotHave_NotSee)
                    {
                        continue;
                    }

                    // Only the first 30 matching rows get a slot; any further matches are skipped
                    // while the loop keeps scanning.
                    if (iRow >= 30)
                    {
                        continue;
                    }
                    else
                    {
                        Item_Show(iRow);
                    }

                    // Item 정보.
                    m_goRow[iRow] = row;

                    selectItemName = GameConstData.Instance.m_Const_lstAdditives[row].GetLocalizationKey_Name_EN(row);
                    m_goItem_Label[iRow].GetComponent<Custom_UILocalize>().key = selectItemName;
                    m_goItem_Label[iRow].GetComponent<Custom_UILocalize>().GetLocalizeString(ref selectItemName);
                    m_goItem_Label[iRow].GetComponent<UILabel>().text = selectItemName;

                    switch (GameConstData.Instance.m_Const_lstAdditives[row].m_vType)
                    {
                        case eGameAdditiveType.Additive:
                            m_goItem_Sprite[iRow].GetComponent<UISprite>().spriteName = "iconmonstr-eyedropper-8";
                            break;
                        case eGameAdditiveType.Filter:
                            m_goItem_Sprite[iRow].GetComponent<UISprite>().spriteName = "iconmonstr-filter-3";
                            break;
                    }

                    // Resting slot colour follows ownership: value 0 draws the dim colour, other
                    // visible values the normal one; SetFocus_Item restores the same colours when
                    // focus leaves.
                    if (0 == GameData.m_vS_Additive_Value[row])
                    {
                        m_goItem[iRow].GetComponent<UISprite>().color = GameCommonStruct.RGBA_color_1_1_1_30;
                    }
                    else
                    {
                        m_goItem[iRow].GetComponent<UISprite>().color = GameCommonStruct.RGBA_color_4_4_4_200;
                    }

                    if (0 == GameData.m_vS_Additive_NewNotify[row])
                    {
                        m_goItem_New[iRow].SetActive(true);
                    }
                    else
                    {
                        m_goItem_New[iRow].SetActive(false);
                    }

                    iRow += 1;
                }
            }

            // After the grid is filled, the counter, the tab New badge and the container position
            // are updated.
            Refresh_RecordCounting_UI();

            Check_New();
            Container_Reposition();
        }

        void Refresh_RecordCounting_UI()
        {
            // Counts the current category's visible rows as the maximum and those with a state
            // value of 1 or more as owned; for example 12 visible with 5 owned shows "5 / 12", and
            // a category with nothing visible hides the label.
            int Record_Cnt_x = 0;
            int Record_Max_z = 0;

            for (int row = 139; row >= 0; row--)
            {
                if (Last_Fliter != GameConstData.Instance.m_Const_lstAdditives[row].m_vCategory)
                {
                    continue;
                }

                if (GameData.m_vS_Additive_Value[row] != eHaveStatus.NotHave_NotSee)
                {
                    Record_Max_z += 1;
                    if (1 <= (int)GameData.m_vS_Additive_Value[row])
                    {
                        Record_Cnt_x += 1;
                    }
                }
            }

            if (0 == Record_Max_z)
            {
                m_Record_Num_Label.SetActive(false);
            }
            else
            {
                m_Record_Num_Label.SetActive(true);
                m_Record_Num_Label.GetComponent<UILabel>().text = string.Format("{0} / {1}", Record_Cnt_x, Record_Max_z);
            }
        }

        // 활성화 조건.
        public void Check_Lock()
        {
            // Below rank 1 the whole tab is locked and the method returns before any category
            // button or highlight is touched.
            if (1 > GameData.m_S_Rank)
            {
                // Global_Laboratory 문 Lock.
                SetTab_Lock(true);
                return;
            }
            else
            {
                // Global_Laboratory 문 Unlock.
                SetTab_Lock(false);
            }

            // Check Category Lock.
            if (1 > GameData.m_S_Rank)
            {
                SetLock_CategoryBtn(true, ref m_Category_1_Btn, ref m_Category_1_Lock_Icon);
            }
            else
            {
                SetLock_CategoryBtn(false, ref m_Category_1_Btn, ref m_Category_1_Lock_Icon);
            }

            if (2 > GameData.m_S_Rank)
            {
                SetLock_CategoryBtn(true, ref m_Category_2_Btn, ref m_Category_2_Lock_Icon);
            }
            else
            {
                SetLock_CategoryBtn(false, ref m_Category_2_Btn, ref m_Category_2_Lock_Icon);
            }

            if (3 > GameData.m_S_Rank)
            {
                SetLock_CategoryBtn(true, ref m_Category_3_Btn, ref m_Category_3_Lock_Icon);
            }
            else
            {
                SetLock_CategoryBtn(false, ref m_Category_3_Btn, ref m_Category_3_Lock_Icon);
            }

            if (4 > GameData.m_S_Rank)
            {
                SetLock_CategoryBtn(true, ref m_Category_4_Btn, ref m_Category_4_Lock_Icon);
            }
            else
            {
                SetLock_CategoryBtn(false, ref m_Category_4_Btn, ref m_Category_4_Lock_Icon);
            }

            if (5 > GameData.m_S_Rank)
            {
                SetLock_CategoryBtn(true, ref m_Category_5_Btn, ref m_Category_5_Lock_Icon);
            }
            else
            {
                SetLock_CategoryBtn(false, ref m_Category_5_Btn, ref m_Category_5_Lock_Icon);
            }

            if (6 > GameData.m_S_Rank)
            {
                SetLock_CategoryBtn(true, ref m_Category_6_Btn, ref m_Category_6_Lock_Icon);
            }
            else
            {
                SetLock_CategoryBtn(false, ref m_Category_6_Btn, ref m_Category_6_Lock_Icon);
            }

            if (7 > GameData.m_S_Rank)
            {
                SetLock_CategoryBtn(true, ref m_Category_7_Btn, ref m_Category_7_Lock_Icon);
            }
            else
            {
                SetLock_CategoryBtn(false, ref m_Category_7_Btn, ref m_Category_7_Lock_Icon);
            }
            // Reapplies the active filter's highlight, which SetLock_CategoryBtn may have
            // overwritten.
            Refresh_CategoryBtn_Color();
        }

        public bool Check_New()
        {
            if(!m_GAMELOGIC.GetComponent<GameLogicData>().IsReady()) { return false; }

            // First pass reveals every hidden item whose minimum rank the player has reached by
            // moving it from NotHave_NotSee to NotHave in the save data, so this check also
            // changes state.
            for (int i = 0; i < 140; i++)
            {
                if (GameData.m_S_Rank < GameConstData.Instance.m_Const_lstAdditives[i].m_vMinRank)
                {
                    continue;
                }
                if (GameData.m_vS_Additive_Value[i] == eHaveStatus.NotHave_NotSee)
                {
                    GameData.m_vS_Additive_Value[i] = eHaveStatus.NotHave;
                }
            }

            // Second pass stops at the first visible item whose notice is still 0, turns the tab
            // badge on and returns true; if there is none, the badge is cleared and false is
            // returned.
            for (int i = 0; i < 140; i++)
            {
                if (GameData.m_vS_Additive_Value[i] != eHaveStatus.NotHave_NotSee)
                {
                    if (0 == GameData.m_vS_Additive_NewNotify[i])
                    {
                        SetTab_New(true);
                        return true;
                    }
                }
            }

            SetTab_New(false);
            return false;
        }

        public void OnGameInit()
        {
            if (null == GameData)
            {
                GameData = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            }

            m_SImple_Success.SetActive(false);
            m_SImple_Fail.SetActive(false);

            if (null != m_Additive_Item_InstantObject)
            {
                // Clones the template 29 times as slots 01 to 29 under the table offset, copying
                // the template's local position and the offset's scale; slot 00 is not created
                // here.
                for (int i = 1; i < 30; i++)
                {
                    int tmp = i;

                    GameObject tmp_go = (GameObject)Instantiate(m_Additive_Item_InstantObject, m_Additive_Item_InstantObject.transform.position, Quaternion.identity) ;
                    tmp_go.name = string.Format("Additives Item {0:D2}", tmp);
                    tmp_go.transform.parent = m_Additive_ItemTable_Offset.transform;
                    tmp_go.transform.localPosition = new Vector3(m_Additive_Item_InstantObject.transform.localPosition.x,
                                      m_Additive_Item_InstantObject.transform.localPosition.y,
                                      m_Additive_Item_InstantObject.transform.localPosition.z);
                    tmp_go.transform.localScale = m_Additive_ItemTable_Offset.transform.localScale;
                }
            }

            // Item_Init must follow the cloning, since it finds slots by name and caches their
            // children.
            Item_Init();
        }

        public void OnGameLoaded()
        {
            // After a save loads, the rank-based locks are reapplied, which also restores the
            // category highlight when the tab is unlocked.
            Check_Lock();
        }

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
    }
}
