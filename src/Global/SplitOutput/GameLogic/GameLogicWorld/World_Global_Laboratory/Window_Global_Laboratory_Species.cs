/*
 * Drives the species tab of a laboratory window, with up to 20 species taken from save data
 * (GameLogicData_LoadSave) and constant tables (GameConstData). OnGameInit caches the child
 * objects of each "Species Item NN" slot. Refresh_UI then fills the visible slots and records in
 * itemMappingContainer which species index each slot shows. Pressing a slot focuses it: this fills
 * the info panel and confirms its new marker. The build button checks research power and hands the
 * purchase to a Zoltar event; when the tab is enabled again after that event, Test_Enable
 * refocuses the reported species instead of rebuilding the list. Tab_Enable and Tab_Disable attach
 * and release the sprite atlas.
 */
using UnityEngine;
using System;
using System.Text;

namespace GameLogic
{
    public class Window_Global_Laboratory_Species : MonoBehaviour
    {
        public GameObject m_GAMELOGIC;

        public GameObject m_Item_Camera;
        public GameObject m_Scroll_Icon;
        public GameObject m_Record_Num_Label;

        /// <summary>
        /// Save data cached lazily from m_GAMELOGIC; nearly every method reads or writes species
        /// status and new-notify arrays through it.
        /// </summary>
        GameLogicData_LoadSave m_Data_LoadSave;

        public GameObject m_Tab;
        public GameObject m_Tab_LockIcon;
        public GameObject m_Tab_New;
        public GameObject m_Tab_Highlight_Btn;
        public GameObject m_Tab_SlicedSprite_Btn;
        public GameObject m_Tab_Content;
        UIAtlas atlas;
        bool m_Init_Item;

        public GameObject m_ItemContainer;
        String str_Species_Key;
        StringBuilder strBuilder_Value = new StringBuilder();
        /// <summary>
        /// Per-slot caches filled by Item_Init, indexed by slot position rather than species index;
        /// a slot whose object was not found stays null.
        /// </summary>
        GameObject[] itemPrefabContainer = new GameObject[20];
        GameObject[] itemIconContainer = new GameObject[20];
        GameObject[] itemNewNotifyContainer = new GameObject[20];
        GameObject[] itemLabelContainer = new GameObject[20];
        GameObject[] itemCurtainContainer = new GameObject[20];
        /// <summary>
        /// Maps slot index to species index, rebuilt by Refresh_UI; hidden slots are reset to 0.
        /// </summary>
        int[] itemMappingContainer = new int[20];

        public GameObject m_SpeciesItem_Info_Panel;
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
        public GameObject m_PointTotal_Value_Label;
        /// <summary>
        /// Slot index of the focused item, used to restore that slot's colour when focus moves.
        /// </summary>
        int m_CurrentItemIndex;

        /// <summary>
        /// Species index of the focused item, or -1 before anything has been focused; SetFocus_Item
        /// always assigns both fields the same value.
        /// </summary>
        int m_FocusOrigin = -1;
        int m_FocusMapping = -1;

        /// <summary>
        /// Base local position for the item camera; Container_Reposition copies it and shifts only
        /// x.
        /// </summary>
        Vector3 cacheScrollViewPosition = new Vector3(1152.294f, 9073.827f, 0.0f);
        Vector3 contentPosition = new Vector3(0.0f, 0.0f, 0.0f);
        int m_BGGlowWidthBoundary = 1390;
        public GameObject m_BG_Glow;

        /// <summary>
        /// Deferred reposition request, counted down in Update_Container_Reposition.
        /// </summary>
        bool pendingReposition;
        int pendingRepositionWaitCnt;

        public void SetOnOff_ItemCamera(bool OnOff)
        {
            m_Item_Camera.SetActive(OnOff);
            m_Item_Camera.GetComponent<Camera>().enabled = OnOff;
        }

        void Test_Disable()
        {
        }

        void Test_Enable()
        {
            // Cached here too because Test_Enable can run before OnGameInit has fetched it.
            if (null == m_Data_LoadSave)
            {
                m_Data_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            }

            if (m_GAMELOGIC.GetComponent<GameLogicData>().IsReady() == false)
            {
                return;
            }

            // Nothing is refreshed while the item list is inactive.
            if (m_ItemContainer.active == false)
            {
                return;
            }

            // Returning from the event world keeps the current list and only refocuses the species
            // reported by the event. A normal enable rebuilds the whole list instead.
            if (m_GAMELOGIC.GetComponent<GameOnOffManager>().Check_EventWorld_From_Return_NeedCheck())
            {
                m_SpeciesItem_Info_Panel.SetActive(true);

                bool Zoltar_Bone_Cracked = false;
                Int64 Zoltar_Bone_Cost = -1;
                m_GAMELOGIC.GetComponent<GameOnOffManager>().Get_EventWorld_Zoltar_Result(ref Zoltar_Bone_Cracked, ref Zoltar_Bone_Cost);

                // Totals are recalculated before refocusing, because SetFocus_Item reads
                // m_Const_Calculate_Total[0] for the labels it fills.
                GameConstData.Instance.m_Const_Calculate_Total[0].Calculate_Completeness(ref m_Data_LoadSave);

                if (Zoltar_Bone_Cracked)
                {
                    int ItemIndex = -1;
                    // The value returned in Zoltar_Bone_Cost is matched against
                    // itemMappingContainer, so it is treated as a species index and mapped back to
                    // the slot showing it. If no slot matches, the focus is left unchanged.
                    for (int loop = 0; loop < 20; ++loop)
                    {
                        if (Zoltar_Bone_Cost == itemMappingContainer[loop])
                        {
                            ItemIndex = loop;
                            break;
                        }
                    }

                    if (ItemIndex != -1)
                    {
                        SetFocus_Item(ItemIndex);
                    }
                    Refresh_RecordCounting_UI();
                }
            }
            else
            {
                Refresh_UI();

                Check_Lock();
            }
        }

        #region For Tab Button
        public void SetTab_New(bool OnOff)
        {
            m_Tab_New.SetActive(OnOff);
        }

        public void SetTab_Lock(bool Lock)
        {
            if (Lock)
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
            // The atlas is loaded only once per enable cycle. If loading fails, the method returns
            // before Test_Enable, so the list is not refreshed.
            if (null == atlas)
            {
                atlas = Resources.Load("Atlas/UI_InGame_Various_Atlas", typeof(UIAtlas)) as UIAtlas;

                if (null == atlas)
                {
                    return;
                }

                // Only slots cached by Item_Init get the atlas; null entries are skipped.
                for (int loop = 0; loop < itemIconContainer.Length; ++loop)
                {
                    if (itemIconContainer[loop])
                    {
                        itemIconContainer[loop].GetComponent<UISprite>().atlas = atlas;
                    }
                }

                if (m_BG_Icon)
                {
                    m_BG_Icon.GetComponent<UISprite>().atlas = atlas;
                }
            }

            Test_Enable();
        }

        public void Tab_Disable()
        {
            // Detaches the atlas from every cached icon and the detail icon, and drops this
            // component's own reference, before GameCommonStruct.Manage_Memory runs.
            for (int loop = 0; loop < itemIconContainer.Length; ++loop)
            {
                if (itemIconContainer[loop])
                {
                    itemIconContainer[loop].GetComponent<UISprite>().atlas = null;
                }
            }

            if (m_BG_Icon)
            {
                m_BG_Icon.GetComponent<UISprite>().atlas = null;
            }

            atlas = null;

            Test_Disable();

            GameCommonStruct.Manage_Memory();
        }
        #endregion

        #region For Item
        public void Item_Init()
        {
            // Set before the lookups so Refresh_UI stops returning early from now on.
            m_Init_Item = true;

            for (int loop = 0; loop < 20; ++loop)
            {
                // Slot names use two-digit indices, e.g. loop 3 looks for "Species Item 03";
                // OnItem_Press_Species parses this same format back into an index.
                Transform itemOrigin = m_ItemContainer.transform.FindChild(String.Format("Species Item {0:D2}", loop));

                if (itemOrigin)
                {
                    itemPrefabContainer[loop] = itemOrigin.gameObject;
                }
            }

            for (int loop = 0; loop < 20; ++loop)
            {
                if (null == itemPrefabContainer[loop])
                {
                    continue;
                }

                // Each found slot is expected to hold Item/Contents and Item/UISprite_Curtain
                // children, with icon, new marker and title under Contents.
                GameObject contents = itemPrefabContainer[loop].transform.FindChild("Item").transform.FindChild("Contents").gameObject;
                itemCurtainContainer[loop] = itemPrefabContainer[loop].transform.FindChild("Item").transform.FindChild("UISprite_Curtain").gameObject;

                itemIconContainer[loop] = contents.transform.FindChild("UISprite").gameObject;
                itemNewNotifyContainer[loop] = contents.transform.FindChild("New").gameObject;
                itemLabelContainer[loop] = contents.transform.FindChild("UILabel_Title").gameObject;
            }
        }

        public void Item_Show(int ItemIndex)
        {
            itemPrefabContainer[ItemIndex].SetActive(true);
        }

        public void Item_Hide(int ItemIndex)
        {
            itemPrefabContainer[ItemIndex].SetActive(false);
        }

        public void OnItem_Press_Species(GameObject go)
        {
            this.GetComponent<Window_Global_Laboratory>().OnPress_UIArea(go);
            // Takes the two characters after the prefix, e.g. "Species Item 07" gives "07" and
            // slot 7. This is a slot index, which SetFocus_Item maps to a species. str_Species_Key
            // is only scratch space here.
            str_Species_Key = go.gameObject.name.Substring("Species Item ".Length, 2);
            int itemIndex = int.Parse(str_Species_Key);

            SetFocus_Item(itemIndex);

            m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Button);

            // Hides the scroll hint once any item has been pressed.
            m_Scroll_Icon.SetActive(false);
        }

        /// <summary>
        /// go is a slot index, not a GameObject. The species index comes from itemMappingContainer,
        /// so Refresh_UI must have run for the mapping to be meaningful.
        /// </summary>
        void SetFocus_Item(int go)
        {
            // Restores the previously focused slot to its list colour (NORMAL if not owned,
            // PURCHASED otherwise) and hides its new marker. The status is looked up by species
            // index while the slot is found by m_CurrentItemIndex.
            if (m_FocusOrigin != -1)
            {
                if (eHaveStatus.NotHave == m_Data_LoadSave.m_vS_Species_Value[m_FocusOrigin])
                {
                    itemPrefabContainer[m_CurrentItemIndex].GetComponent<UISprite>().color = GameCommonStruct.SPRITE_COLOR_NORMAL;
                }
                else
                {
                    itemPrefabContainer[m_CurrentItemIndex].GetComponent<UISprite>().color = GameCommonStruct.SPRITE_COLOR_PURCHASED;
                }
                itemNewNotifyContainer[m_CurrentItemIndex].SetActive(false);
            }

            m_CurrentItemIndex = go;
            // The focused species is also written to save data as the last focus.
            m_Data_LoadSave.m_S_LastFocus_Species = m_FocusOrigin = m_FocusMapping = itemMappingContainer[go];

            m_SpeciesItem_Info_Panel.SetActive(true);
            m_BG_Icon.SetActive(true);
            m_Text_Label.SetActive(true);
            m_Desc_Label.SetActive(true);
            m_New_Sprite.SetActive(true);

            // str_Species_Key is reused: first as the localization key, then overwritten in place
            // with the localized text.
            str_Species_Key = GameConstData.Instance.m_Const_lstSpecies[m_FocusMapping].GetLocalizationKey_Name(m_FocusMapping);
            m_Text_Label.GetComponent<Custom_UILocalize>().key = str_Species_Key;
            m_Text_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref str_Species_Key);
            m_Text_Label.GetComponent<UILabel>().text = str_Species_Key;

            str_Species_Key = GameConstData.Instance.m_Const_lstSpecies[m_FocusMapping].GetLocalizationKey_Desc(m_FocusMapping);
            m_Desc_Label.GetComponent<Custom_UILocalize>().key = str_Species_Key;
            m_Desc_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref str_Species_Key);
            m_Desc_Label.GetComponent<UILabel>().text = str_Species_Key;

            // A focused species that is not owned is tinted light gray and shows the buy button
            // with its cost; an owned one is tinted deep gray and has no buy button.
            if (eHaveStatus.NotHave == m_Data_LoadSave.m_vS_Species_Value[m_FocusMapping])
            {
                itemPrefabContainer[go].GetComponent<UISprite>().color = GameCommonStruct.SPRITE_COLOR_LIGHT_GRAY;

                m_Buy_Btn.SetActive(true);

                GameCommonStruct.SetSprite_COSTTYPE(GameConstData.Instance.m_Const_lstSpecies[m_FocusMapping].m_CostType, ref m_BuyType_Icon);

                strBuilder_Value.Length = 0;
                // Builds the cost label with colour tags. For example, SolvedTime 12345,
                // DevelopAcq 5.0 and m_Acquirement_Total 0.025 give "12,345
                // [ffff00][5.0%[-][00ff00]+2.5%[-][ffff00]][-]". The thousands separator depends
                // on the current culture.
                strBuilder_Value.Append(String.Format("{0:n0} [ffff00][{1:F1}%[-]", GameConstData.Instance.m_Const_lstSpecies[m_FocusMapping].m_SolvedTime, GameConstData.Instance.m_Const_lstSpecies[m_FocusMapping].m_DevelopAcq));
                strBuilder_Value.Append(String.Format("[00ff00]+{0:F1}%[-]", GameConstData.Instance.m_Const_Calculate_Total[0].m_Acquirement_Total * 100.0f));
                strBuilder_Value.Append("[ffff00]][-]");

                // When expert item 10 has a value of 1 or more, its star text is appended to the
                // cost label.
                if (1 <= (int)m_Data_LoadSave.m_vS_ExpertItems_Value[10])
                {
                    GameCommonStruct.Get_SpecialSkill_Star(10, ref str_Species_Key);
                    strBuilder_Value.Append(str_Species_Key);
                }

                m_BuyValue_Label.GetComponent<UILabel>().text = strBuilder_Value.ToString();

                m_Data_LoadSave.SET_CostButtonColor(GameConstData.Instance.m_Const_lstSpecies[m_FocusMapping].m_CostType, GameConstData.Instance.m_Const_lstSpecies[m_FocusMapping].m_SolvedTime, ref m_Buy_Btn);

            }
            else
            {
                itemPrefabContainer[go].GetComponent<UISprite>().color = GameCommonStruct.SPRITE_COLOR_DEEP_GRAY;

                m_Buy_Btn.SetActive(false);
            }

            // Shows the species design point in red, followed by the overall completeness point
            // and grade.
            m_PointTotal_Value_Label.GetComponent<UILabel>().text = String.Format("[ff0000]{0:F1}[-] | {1:F1} ({2})",
                GameConstData.Instance.m_Const_lstSpecies[m_FocusMapping].m_DevelopDesignPoint,
                GameConstData.Instance.m_Const_Calculate_Total[0].m_DevelopCompletenessPoint,
                GameConstData.Instance.m_Const_Calculate_Total[0].m_DevelopGrade
                );

            // The new marker shows only if the species is still marked Current. It is then set to
            // Confirm, so it appears on the first focus only, and Check_New updates the tab marker
            // to match.
            if (eNewNotify.Current == m_Data_LoadSave.m_vS_Species_NewNotify[m_FocusMapping])
            {
                itemNewNotifyContainer[go].SetActive(true);
                m_New_Sprite.SetActive(true);
            }
            else
            {
                itemNewNotifyContainer[go].SetActive(false);
                m_New_Sprite.SetActive(false);
            }
            m_Data_LoadSave.m_vS_Species_NewNotify[m_FocusMapping] = eNewNotify.Confirm;

            m_BG_Icon.GetComponent<UISprite>().spriteName = GameConstData.Instance.m_Const_lstSpecies[m_FocusMapping].GetSpriteName(m_FocusMapping);

            Check_New();
        }

        public void OnClick_Species_Build(GameObject go)
        {
            // Guards against no focus (-1) and any index outside the 20 species.
            if (0 > m_FocusMapping || 20 <= m_FocusMapping)
            {
                return;
            }

            // Only species that are seen but not owned can be built.
            if (eHaveStatus.NotHave != m_Data_LoadSave.m_vS_Species_Value[m_FocusMapping])
            {
                return;
            }

            // When research power is below the species' SolvedTime, an OK message box is shown,
            // unless one is already visible, and the build is not started.
            if (m_Data_LoadSave.Get_ResearchPower_UIValue() < GameConstData.Instance.m_Const_lstSpecies[m_FocusMapping].m_SolvedTime)
            {
                if (false == m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
                {
                    m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(
                        eUIMessageBox_Y.OK,
                        eUIMessageBox_Y_TypeValue.OK_Insufficient_Research,
                        true);
                }
                return;
            }

            // The acquisition percentage passed to the event is the same sum shown in the buy
            // label: the species' DevelopAcq plus the total acquirement times 100.
            m_GAMELOGIC.GetComponent<GameOnOffManager>().Event_Spawn_Zoltar(
                eGameZoltarWishType.Species,
                m_FocusMapping,
                GameConstData.Instance.m_Const_lstSpecies[m_FocusMapping].GetLocalizationKey_Name(m_FocusMapping),
                GameConstData.Instance.m_Const_lstSpecies[m_FocusMapping].m_CostType,
                GameConstData.Instance.m_Const_lstSpecies[m_FocusMapping].m_SolvedTime,
                GameConstData.Instance.m_Const_lstSpecies[m_FocusMapping].m_DevelopAcq + GameConstData.Instance.m_Const_Calculate_Total[0].m_Acquirement_Total * 100.0f,
                m_Data_LoadSave.m_vS_Species_DevAccCnt[m_FocusMapping],
                GameConstData.Instance.m_Const_lstSpecies[m_FocusMapping].m_WishProb);

            // The item camera is turned off while the event runs.
            m_Item_Camera.SetActive(false);
            m_Item_Camera.GetComponent<Camera>().enabled = false;
        }

        void Container_Reposition()
        {
            // Moves the item camera rather than the content. Any glow width beyond the boundary
            // shifts it right by half the excess, using integer division: width 1500 gives (1500 -
            // 1390) / 2 = 55, while width 1391 gives 0.
            m_ItemContainer.GetComponent<ItemTable_ResetPosition>().ResetPosition();

            contentPosition = cacheScrollViewPosition;

            int m_WidgetWidth = m_BG_Glow.GetComponent<UISprite>().width;
            if (m_WidgetWidth > m_BGGlowWidthBoundary)
            {
                contentPosition.x += (m_WidgetWidth - m_BGGlowWidthBoundary) / 2;
            }
            m_Item_Camera.transform.localPosition = contentPosition;
        }

        void Container_Reposition_Pending()
        {
            // Requests a reposition a few calls later instead of immediately; the counter is reset
            // on each request.
            pendingReposition = true;
            pendingRepositionWaitCnt = 0;
        }

        void Update_Container_Reposition()
        {
            if (true == pendingReposition)
            {
                // The counter is post-incremented, so the check fails at 0 and 1 and fires on the
                // third call after the request.
                if (pendingRepositionWaitCnt++ > 1)
                {
                    pendingReposition = false;
                    pendingRepositionWaitCnt = 0;
                    Container_Reposition();
                }
            }
        }
        #endregion

        #region Refresh UI
        void Refresh_UI()
        {
            // Returns until Item_Init has built the slot caches.
            if (false == m_Init_Item)
            {
                return;
            }

            // Every slot is hidden and unmapped first, so slots left over from an earlier refresh
            // do not stay visible.
            for (int loop = 0; loop < 20; ++loop)
            {
                Item_Hide(loop);
                itemMappingContainer[loop] = 0;
            }

            m_SpeciesItem_Info_Panel.SetActive(false);

            int ShowCounting = 0;

            // Species are walked from 19 down to 0 and each visible one takes the next free slot,
            // so higher indices come first. For example, visible species 0, 2 and 5 fill slot 0
            // with 5, slot 1 with 2 and slot 2 with 0.
            for (int loop = 19; loop >= 0; --loop)
            {
                if (eHaveStatus.NotHave_NotSee != m_Data_LoadSave.m_vS_Species_Value[loop])
                {
                    if (ShowCounting >= 20)
                    {
                        continue;
                    }

                    Item_Show(ShowCounting);
                    itemMappingContainer[ShowCounting] = loop;
                    str_Species_Key = GameConstData.Instance.m_Const_lstSpecies[loop].GetLocalizationKey_Name(loop);
                    itemLabelContainer[ShowCounting].GetComponent<Custom_UILocalize>().key = str_Species_Key;
                    itemLabelContainer[ShowCounting].GetComponent<Custom_UILocalize>().GetLocalizeString(ref str_Species_Key);
                    itemLabelContainer[ShowCounting].GetComponent<UILabel>().text = str_Species_Key;

                    if (eHaveStatus.NotHave == m_Data_LoadSave.m_vS_Species_Value[loop])
                    {
                        itemPrefabContainer[ShowCounting].GetComponent<UISprite>().color = GameCommonStruct.SPRITE_COLOR_NORMAL;
                    }
                    else
                    {
                        itemPrefabContainer[ShowCounting].GetComponent<UISprite>().color = GameCommonStruct.SPRITE_COLOR_PURCHASED;
                    }

                    if (eNewNotify.Current == m_Data_LoadSave.m_vS_Species_NewNotify[loop])
                    {
                        itemNewNotifyContainer[ShowCounting].SetActive(true);
                    }
                    else
                    {
                        itemNewNotifyContainer[ShowCounting].SetActive(false);
                    }

                    itemIconContainer[ShowCounting].GetComponent<UISprite>().spriteName = GameConstData.Instance.m_Const_lstSpecies[loop].GetSpriteName(loop);
                    ++ShowCounting;
                }
            }

            Refresh_RecordCounting_UI();

            Check_New();

            Container_Reposition();
        }

        void Refresh_RecordCounting_UI()
        {
            // MaxCounting counts visible species; HaveCounting counts those whose status value is
            // 1 or more. For example, 7 visible with 3 owned shows "3 / 7"; the label is hidden
            // when none are visible.
            int HaveCounting = 0;
            int MaxCounting = 0;
            for (int loop = 19; loop >= 0; --loop)
            {
                if (eHaveStatus.NotHave_NotSee != m_Data_LoadSave.m_vS_Species_Value[loop])
                {
                    ++MaxCounting;
                    if (1 <= (int)m_Data_LoadSave.m_vS_Species_Value[loop])
                    {
                        ++HaveCounting;
                    }
                }
            }
            if (0 == MaxCounting)
            {
                m_Record_Num_Label.SetActive(false);
            }
            else
            {
                m_Record_Num_Label.SetActive(true);
                m_Record_Num_Label.GetComponent<UILabel>().text = String.Format("{0} / {1}", HaveCounting, MaxCounting);
            }
        }
        #endregion

        public void Check_Lock()
        {
            // The tab stays locked, with its collider disabled, until save rank reaches 2.
            if (2 > m_Data_LoadSave.m_S_Rank)
            {
                SetTab_Lock(true);
            }
            else
            {
                SetTab_Lock(false);
            }
        }

        /// <summary>
        /// Returns false without touching the tab marker if game data is not ready.
        /// </summary>
        public bool Check_New()
        {
            if (!m_GAMELOGIC.GetComponent<GameLogicData>().IsReady())
            {
                return false;
            }

            // Writes to save data: every species whose required rank has been reached moves from
            // NotHave_NotSee to NotHave. This makes it visible to Refresh_UI and to the record
            // count.
            for (int loop = 0; loop < 20; ++loop)
            {
                if (m_Data_LoadSave.m_S_Rank < GameConstData.Instance.m_Const_lstSpecies[loop].m_RequestRank)
                {
                    continue;
                }

                if (eHaveStatus.NotHave_NotSee == m_Data_LoadSave.m_vS_Species_Value[loop])
                {
                    m_Data_LoadSave.m_vS_Species_Value[loop] = eHaveStatus.NotHave;
                }
            }

            // Returns true at the first visible species still marked Current, and sets the tab new
            // marker to match the result.
            for (int loop = 0; loop < 20; ++loop)
            {
                if (eHaveStatus.NotHave_NotSee != m_Data_LoadSave.m_vS_Species_Value[loop] &&
                    eNewNotify.Current == m_Data_LoadSave.m_vS_Species_NewNotify[loop])
                {
                    SetTab_New(true);
                    return true;
                }
            }
            SetTab_New(false);
            return false;
        }

        public void OnGameInit()
        {
            if (null == m_Data_LoadSave)
            {
                m_Data_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            }
            // Must run before any refresh, because Refresh_UI returns early until the slot caches
            // exist.
            Item_Init();
        }

        public void OnGameLoaded()
        {
            Check_Lock();
        }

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
    }
}
