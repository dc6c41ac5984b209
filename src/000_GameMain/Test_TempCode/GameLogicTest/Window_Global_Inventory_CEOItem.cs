/*
 * Runs the CEO item tab of the global inventory window. It shows up to 15 items of the chosen
 * category in fixed slots, fills a details panel for the focused item and passes a purchase on to
 * the Zoltar event. Item data comes from the 30-entry table GameConstData.baw.m_Const_lstCEOItems.
 * Saved state (have-values, new-notify flags, rank, last focus) lives on the
 * GameLogicData_LoadSave component of m_GAMELOGIC. OnGameInit must run before anything else,
 * because it fetches that component and binds the slot objects, and Refresh_UI does nothing until
 * Item_Init has run. m_ItemIndex maps each visible slot back to its table index, so clicks, focus
 * and purchases all resolve to table entries.
 */
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace GameLogic
{
    /// <summary>
    /// Needs a Window_Global_Inventory on the same GameObject, because it gets the area press and
    /// click effects and the inventory-wide new check from here.
    /// </summary>
    public class Window_Global_Inventory_CEOItem : MonoBehaviour
    {
        //===============================================================================
        //변수
        //===============================================================================
        //
        public UnityEngine.GameObject m_GAMELOGIC;
        //
        public UnityEngine.GameObject m_Item_Camera;

        /// <summary>
        /// Hidden as soon as any item slot is pressed in OnItem_Press_CEO.
        /// </summary>
        public UnityEngine.GameObject m_Scroll_Icon;
        /// <summary>
        /// Shows "owned / shown" for the current category and is hidden when the category shows
        /// nothing.
        /// </summary>
        public UnityEngine.GameObject m_Record_Num_Label;

        /// <summary>
        /// Fetched lazily from m_GAMELOGIC by OnGameInit or Test_Enable. The refresh, focus, lock
        /// and buy methods use it without a null check, so one of those two must have run first.
        /// </summary>
        private GameLogicData_LoadSave m_LoadSave;


        //------------------------------
        //Tab
        //------------------------------
        public UnityEngine.GameObject m_Tab;
        /// <summary>
        /// SetTab_Lock shows this icon and disables the tab's BoxCollider together, so a locked tab
        /// cannot be clicked.
        /// </summary>
        public UnityEngine.GameObject m_Tab_LockIcon;
        /// <summary>
        /// Badge switched by SetTab_New, driven by the result of Check_New.
        /// </summary>
        public UnityEngine.GameObject m_Tab_New;
        public UnityEngine.GameObject m_Tab_Highlight_Btn;
        public UnityEngine.GameObject m_Tab_SlicedSprite_Btn;
        public UnityEngine.GameObject m_Tab_Content;
        //
        private UIAtlas m_Atlas;
        /// <summary>
        /// Set by Item_Init. Until then Refresh_UI returns at once, because the slot arrays are
        /// still empty.
        /// </summary>
        private bool m_bInitialized;

        //------------------------------
        //Category
        //------------------------------
        //
        private eGameCEOItemCategory m_eCategory = eGameCEOItemCategory.Document;
        //
        public UnityEngine.GameObject m_ItemContainer;
        /// <summary>
        /// Its localPosition is rewritten by Container_Reposition each time the list is rebuilt.
        /// </summary>
        public UnityEngine.GameObject m_Camera_Container;
        /// <summary>
        /// Each category button is paired with a lock icon. Clear_CategoryBtn reads the icon's
        /// active flag to decide whether to reset the button color, so Check_Lock must have set the
        /// icons first.
        /// </summary>
        public UnityEngine.GameObject m_Category_1_Document_Btn;
        public UnityEngine.GameObject m_Category_1_Document_Lock_Icon;
        public UnityEngine.GameObject m_Category_2_Computer_Btn;
        public UnityEngine.GameObject m_Category_2_Computer_Lock_Icon;
        public UnityEngine.GameObject m_Category_3_Peripheral_Btn;
        public UnityEngine.GameObject m_Category_3_Peripheral_Lock_Icon;
        public UnityEngine.GameObject m_Category_4_Luxury_Btn;
        public UnityEngine.GameObject m_Category_4_Luxury_Lock_Icon;
        public UnityEngine.GameObject m_Category_5_Accessory_Btn;
        public UnityEngine.GameObject m_Category_5_Accessory_Lock_Icon;

        //------------------------------
        //ceoItem'sInfo
        //------------------------------
        //
        private string m_strTemp = "";
        //
        public UnityEngine.GameObject m_CEOItem_Info_Panel;
        /// <summary>
        /// This field and the ones below make up the details panel. SetFocus_Item fills them from
        /// the table entry of the focused item.
        /// </summary>
        public UnityEngine.GameObject m_BG_Icon;
        public UnityEngine.GameObject m_Text_Label;
        public UnityEngine.GameObject m_Desc_Label;
        public UnityEngine.GameObject m_New_Sprite;
        /// <summary>
        /// Active only while the focused item's have-value is 0. OnClick_CEOItem_Buy also refuses
        /// any other value.
        /// </summary>
        public UnityEngine.GameObject m_Buy_Btn;
        public UnityEngine.GameObject m_BuyType_Icon;
        public UnityEngine.GameObject m_BuyValue_Label;

        //------------------------------
        //Item
        //------------------------------
        private UnityEngine.GameObject[] m_Items = new UnityEngine.GameObject[15];
        /// <summary>
        /// Item_Init fills these per-slot children from each "CEO Item NN" object. All four slot
        /// arrays use the slot index 0..14, not the table index 0..29.
        /// </summary>
        private UnityEngine.GameObject[] m_Item_Sprites = new UnityEngine.GameObject[15];
        private UnityEngine.GameObject[] m_Item_News = new UnityEngine.GameObject[15];
        private UnityEngine.GameObject[] m_Item_Curtains = new UnityEngine.GameObject[15];

        //------------------------------
        //Focus
        //------------------------------
        //
        private int m_iFocusSlot = 0;
        /// <summary>
        /// Table index of the focused item, or -1 when nothing is focused. m_iFocusSlot holds the
        /// matching slot index, which SetFocus_Item needs to restore the previous slot's color.
        /// </summary>
        private int m_iFocusItem = -1;
        /// <summary>
        /// Always set together with m_iFocusItem. OnClick_CEOItem_Buy treats any value outside
        /// 0..29 as nothing selected, so the -1 left by Clear_CategoryBtn blocks buying.
        /// </summary>
        private int m_iSelectedItem = -1;

        //------------------------------
        //Local Data
        //------------------------------
        private int[] m_ItemIndex = new int[15];

        //------------------------------
        //ER_StatusEffect
        //------------------------------
        public UnityEngine.GameObject m_BG_Glow;//잘못만들었다..BG 배경도그림이아니라 Glow그림만 넣고 띄우게한다..;
        //
        private UnityEngine.Vector3 m_vCameraBasePos = new UnityEngine.Vector3(1152.294f, 9073.827f, 0f);
        /// <summary>
        /// Working copy rebuilt from m_vCameraBasePos on every Container_Reposition, so repeated
        /// calls never stack their shifts.
        /// </summary>
        private UnityEngine.Vector3 m_vCameraPos = new UnityEngine.Vector3(0f, 0f, 0f);
        /// <summary>
        /// Glow width at or below which the camera container gets no horizontal shift.
        /// </summary>
        private int m_iBaseWidth = 1390;
        //
        private bool m_bRepositionPending = false;
        private int m_iRepositionFrame;

        //
        private StringBuilder m_StrBuilder = new StringBuilder();


        //===============================================================================
        //함수
        //===============================================================================
        // Initialization
        public Window_Global_Inventory_CEOItem()
        {
        }

        /// <summary>
        /// Sets the GameObject's active flag and the Camera component's enabled flag to the same
        /// value. OnClick_CEOItem_Buy turns off the same pair.
        /// </summary>
        public void SetOnOff_ItemCamera(bool bOn)
        {
            this.m_Item_Camera.SetActive(bOn);
            this.m_Item_Camera.GetComponent<Camera>().enabled = bOn;
        }

        //------------------------------
        //
        //------------------------------
        private void Test_Disable()
        {
            // Runs from Tab_Disable. The null check lets it run even when no panel is assigned.
            if (this.m_CEOItem_Info_Panel)
            {
                this.m_CEOItem_Info_Panel.SetActive(false);
            }

        }
        //
        private void Test_Enable()
        {
            // Fetched here as well, so enabling the tab works even if OnGameInit has not run yet.
            if (null == m_LoadSave)
            {
                m_LoadSave = this.m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            }

            // Returns before touching any saved state while the game data is not ready.
            if (this.m_GAMELOGIC.GetComponent<GameLogicData>().IsReady() == false)
            {
                return;
            }

            //
            if (this.m_ItemContainer.active == false)
            {
                // Nothing is refreshed while the item container is inactive. Past this point, a
                // return from the event world only refocuses and recounts. Any other enable
                // rebuilds the list and rechecks the category locks.
                return;
            }

            //
            if (this.m_GAMELOGIC.GetComponent<GameOnOffManager>().Check_EventWorld_From_Return_NeedCheck())
            {
                ////
                //CEO Item Panel
                this.m_CEOItem_Info_Panel.SetActive(true);

                //Zoltar에서 돌아온 것
                bool bSuccess = false;
                // Get_EventWorld_Zoltar_Result fills this together with the success flag. The -1
                // start value only matters if the call leaves it unset.
                long lCEO_InventoryID = -1;
                //
                this.m_GAMELOGIC.GetComponent<GameOnOffManager>().Get_EventWorld_Zoltar_Result(ref bSuccess, ref lCEO_InventoryID);
                // On success, m_ItemIndex is scanned for the slot that shows the returned table
                // index. For example, with m_ItemIndex = {29, 17, 4, ...} and an ID of 17, i
                // becomes 1 and slot 1 gets focus.
                if (bSuccess)
                {
                    int i = -1;
                    for (int k = 0; k < 15; ++k)
                    {
                        if (lCEO_InventoryID == m_ItemIndex[k])
                        {
                            i = k;
                            break;
                        }
                    }

                    // If the returned item is not in a visible slot of the current category, i
                    // stays -1 and the focus is left as it was.
                    if (i != -1)
                    {
                        this.SetFocus_Item(i);
                    }

                    //
                    GameConstData.baw.m_Const_Calculate_Total[0].Calculate_Ability_Value(ref m_LoadSave);
                    // These calls recompute values through the first entry of
                    // m_Const_Calculate_Total and pass the load-save data by ref. They run before
                    // the counter refresh and the inventory-wide new check.
                    GameConstData.baw.m_Const_Calculate_Total[0].Calculate_Facility_Value_Farm(ref m_LoadSave);
                    GameConstData.baw.m_Const_Calculate_Total[0].Calculate_Facility_Value_Lab(ref m_LoadSave);
                    //
                    this.Refresh_RecordCounting_UI();
                    //
                    base.GetComponent<Window_Global_Inventory>().Check_New();
                }
            }
            else
            {
                //
                this.Refresh_UI();

                //Category 상태 체크
                this.Check_Lock();
            }
        }

        public void SetTab_New(bool bNew)
        {
            this.m_Tab_New.SetActive(bNew);
        }

        /// <summary>
        /// Locking hides nothing but disables the tab's BoxCollider, so clicks on the tab stop
        /// while the lock icon shows.
        /// </summary>
        public void SetTab_Lock(bool bLock)
        {
            if (bLock)
            {
                this.m_Tab_LockIcon.SetActive(true);
                this.m_Tab.GetComponent<BoxCollider>().enabled = false;
            }
            else {
                this.m_Tab_LockIcon.SetActive(false);
                this.m_Tab.GetComponent<BoxCollider>().enabled = true;
            }
        }

        /// <summary>
        /// Loads the atlas only while m_Atlas is null and binds it to every bound slot sprite and
        /// the background icon. Later enables reuse the loaded atlas until Tab_Disable clears it.
        /// </summary>
        public void Tab_Enable()
        {
            //
            if (null == m_Atlas)
            {
                //
                if (StaticDataSingleton.atk)
                {
                };
                // The as-cast gives null if nothing of type UIAtlas is found at this Resources
                // path.
                m_Atlas = Resources.Load("Atlas/UI_InGame_Various_Atlas", typeof(UIAtlas)) as UIAtlas;
                if (null == m_Atlas)
                {
                    // If the load fails, Test_Enable is skipped too, so the list is not refreshed
                    // on this enable.
                    return;
                }
                //
                for (var i = 0; i < m_Item_Sprites.Length; ++i)
                {
                    // Slots that Item_Init could not bind stay null and are skipped.
                    if (m_Item_Sprites[i])
                    {
                        m_Item_Sprites[i].GetComponent<UISprite>().atlas = m_Atlas;
                    }
                }
                //
                if (this.m_BG_Icon)
                {
                    this.m_BG_Icon.GetComponent<UISprite>().atlas = m_Atlas;
                }
            }
            //
            this.Test_Enable();
        }

        /// <summary>
        /// Undoes Tab_Enable. It detaches the atlas from every slot sprite and the background icon,
        /// then drops the reference so the next Tab_Enable loads it again. After that it hides the
        /// details panel and calls GameCommonStruct.Manage_Memory.
        /// </summary>
        public void Tab_Disable()
        {
            //
            if (StaticDataSingleton.atk)
            {
            }
            //
            for (var i = 0; i < m_Item_Sprites.Length; ++i)
            {
                if (m_Item_Sprites[i])
                {
                    // With the atlas set to null here, the cleared m_Atlas reference is the only
                    // thing left to release.
                    m_Item_Sprites[i].GetComponent<UISprite>().atlas = null;
                }
            }
            //
            if (this.m_BG_Icon)
            {
                this.m_BG_Icon.GetComponent<UISprite>().atlas = null;
            }

            //============================================================================
            //
            m_Atlas = null;

            //
            this.Test_Disable();

            //
            GameCommonStruct.Manage_Memory();
        }
        //
        //UNITY INIT
        //
        public void Item_Init()
        {
            //
            m_bInitialized = true;

            //
            for (int i = 0; i < 15; ++i)
            {
                // Builds zero-padded child names such as "CEO Item 07" for i = 7. OnItem_Press_CEO
                // relies on this exact format when it reads the slot number back from the name.
                string s = string.Format("CEO Item {0:D2}", i);
                //
                Transform trItem = this.m_ItemContainer.transform.FindChild(s);
                // A missing child leaves m_Items[i] null, and the second loop skips that slot.
                if (trItem)
                {
                    this.m_Items[i] = trItem.gameObject;
                }
                //
                if (null == this.m_Items[i])
                {
                    if (StaticDataSingleton.atk)
                    {
                    }
                }
            }

            //
            for (var i = 0; i < 15; ++i)
            {
                // Only slots bound in the first loop get their children looked up.
                if (null == this.m_Items[i])
                {
                    continue;
                }

                //
                GameObject goContents = this.m_Items[i].transform.FindChild("Item").transform.FindChild("Contents").gameObject;
                // Expects the hierarchy Item/Contents and Item/UISprite_Curtain under each slot
                // object.
                this.m_Item_Curtains[i] = this.m_Items[i].transform.FindChild("Item").transform.FindChild("UISprite_Curtain").gameObject;
                //
                if (null == goContents)
                {
                    if (StaticDataSingleton.atk)
                    {
                    }
                }
                //
                if (null == this.m_Item_Curtains[i])
                {
                    if (StaticDataSingleton.atk)
                    {
                    }
                }

                //
                m_Item_Sprites[i] = goContents.transform.FindChild("UISprite").gameObject;
                // Under Contents, "UISprite" becomes the slot's icon and "New" becomes the slot's
                // new badge.
                m_Item_News[i] = goContents.transform.FindChild("New").gameObject;
                //
                if (null == m_Item_Sprites[i])
                {
                    if (StaticDataSingleton.atk)
                    {
                    }
                }
                if (null == m_Item_News[i])
                {
                    if (StaticDataSingleton.atk)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// iIndex is a slot index 0..14, not a table index.
        /// </summary>
        public void Item_Show(int iIndex)
        {
            this.m_Items[iIndex].SetActive(true);
        }

        public void Item_Hide(int iIndex)
        {
            this.m_Items[iIndex].SetActive(false);
        }

        //------------------------------
        //
        //------------------------------
        //Category Info.
        private void Clear_CategoryBtn()
        {
            // Resets focus so that the next SetFocus_Item does not try to recolor a slot from an
            // earlier list. -1 means no item is focused.
            this.m_iFocusSlot = 0;
            this.m_iFocusItem = -1;
            this.m_iSelectedItem = -1;
            
            //Category 
            if (!m_Category_1_Document_Lock_Icon.active)
            {
                // Only unlocked buttons are reset to the normal color. Locked ones keep the color
                // SetLock_CategoryBtn gave them.
                this.m_Category_1_Document_Btn.GetComponent<UISprite>().color = GameCommonStruct.acq;
                this.m_Category_1_Document_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.acq;
            }
            if (!m_Category_2_Computer_Lock_Icon.active)
            {
                this.m_Category_2_Computer_Btn.GetComponent<UISprite>().color = GameCommonStruct.acq;
                this.m_Category_2_Computer_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.acq;
            }
            if (!m_Category_3_Peripheral_Lock_Icon.active)
            {
                this.m_Category_3_Peripheral_Btn.GetComponent<UISprite>().color = GameCommonStruct.acq;
                this.m_Category_3_Peripheral_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.acq;
            }
            if (!m_Category_4_Luxury_Lock_Icon.active)
            {
                this.m_Category_4_Luxury_Btn.GetComponent<UISprite>().color = GameCommonStruct.acq;
                this.m_Category_4_Luxury_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.acq;
            }
            if (!m_Category_5_Accessory_Lock_Icon.active)
            {
                this.m_Category_5_Accessory_Btn.GetComponent<UISprite>().color = GameCommonStruct.acq;
                this.m_Category_5_Accessory_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.acq;
            }
        }

        /// <summary>
        /// Each handler passes its fixed category and matching button to SelectCategory. go may be
        /// null, and then the area effect is skipped.
        /// </summary>
        public void OnSelectCategory_1_Document(GameObject go)
        {
            SelectCategory(eGameCEOItemCategory.Document, ref go, ref m_Category_1_Document_Btn);
        }

        public void OnSelectCategory_2_Computer(GameObject go)
        {
            SelectCategory(eGameCEOItemCategory.Computer, ref go, ref m_Category_2_Computer_Btn);
        }

        public void OnSelectCategory_3_Peripheral(GameObject go)
        {
            SelectCategory(eGameCEOItemCategory.Peripheral, ref go, ref m_Category_3_Peripheral_Btn);
        }

        public void OnSelectCategory_4_Luxury(GameObject go)
        {
            SelectCategory(eGameCEOItemCategory.Luxury, ref go, ref m_Category_4_Luxury_Btn);
        }

        public void OnSelectCategory_5_Accessory(GameObject go)
        {
            SelectCategory(eGameCEOItemCategory.Accessory, ref go, ref m_Category_5_Accessory_Btn);
        }

        /// <summary>
        /// Plays the area click effect, clears every unlocked button and the focus, rebuilds the
        /// list only if the category changed, and then highlights the current category's button.
        /// </summary>
        private void SelectCategory(eGameCEOItemCategory _inType, ref GameObject _inGameObject, ref GameObject _inBtnGameObject)
        {
            // A null sender skips only the click effect. The category switch still happens.
            if (null != _inGameObject)
            {
                base.GetComponent<Window_Global_Inventory>().OnClick_UIArea(_inGameObject);
            }

            //
            this.Clear_CategoryBtn();

            //
            if (this.m_eCategory != _inType)
            {
                // Picking the category that is already shown skips the rebuild, but the focus is
                // still cleared by Clear_CategoryBtn above.
                this.m_eCategory = _inType;
                this.Refresh_UI();
            }

            //
            this.Refresh_CategoryBtn_Color();
        }

        /// <summary>
        /// Must run after Clear_CategoryBtn, which resets the unlocked buttons. It sets both the
        /// sprite color and UIButtonColor.defaultColor, so the button's own color changes return to
        /// this highlight color.
        /// </summary>
        private void Refresh_CategoryBtn_Color()
        {
            switch (this.m_eCategory)
            {
                //
                case eGameCEOItemCategory.Document:
                    this.m_Category_1_Document_Btn.GetComponent<UISprite>().color = GameCommonStruct.ࠕ;
                    this.m_Category_1_Document_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.ࠕ;
                    break;
                //
                case eGameCEOItemCategory.Computer:
                    this.m_Category_2_Computer_Btn.GetComponent<UISprite>().color = GameCommonStruct.ࠕ;
                    this.m_Category_2_Computer_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.ࠕ;
                    break;
                //
                case eGameCEOItemCategory.Peripheral:
                    this.m_Category_3_Peripheral_Btn.GetComponent<UISprite>().color = GameCommonStruct.ࠕ;
                    this.m_Category_3_Peripheral_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.ࠕ;
                    break;
                //
                case eGameCEOItemCategory.Luxury:
                    this.m_Category_4_Luxury_Btn.GetComponent<UISprite>().color = GameCommonStruct.ࠕ;
                    this.m_Category_4_Luxury_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.ࠕ;
                    break;
                //
                case eGameCEOItemCategory.Accessory:
                    this.m_Category_5_Accessory_Btn.GetComponent<UISprite>().color = GameCommonStruct.ࠕ;
                    this.m_Category_5_Accessory_Btn.GetComponent<UIButtonColor>().defaultColor = GameCommonStruct.ࠕ;
                    break;
                //
                default:
                    break;
            }
        }

        /// <summary>
        /// A true flag locks the button: color acs, BoxCollider off, lock icon shown. A false flag
        /// gives color acr, collider on, icon hidden. Clear_CategoryBtn later reads the icon state.
        /// </summary>
        private void SetLock_CategoryBtn(bool _inFLAG, ref GameObject _inHighlightGameObject, ref GameObject _inLockIconGameObject)
        {
            //Highlight 결정
            if (!_inFLAG)
            {
                _inHighlightGameObject.GetComponent<UISprite>().color = GameCommonStruct.acr;
            }
            else
            {
                _inHighlightGameObject.GetComponent<UISprite>().color = GameCommonStruct.acs;
            }

            //Collider
            _inHighlightGameObject.GetComponent<BoxCollider>().enabled = !_inFLAG;

            //
            _inLockIconGameObject.SetActive(_inFLAG);
        }

        /// <summary>
        /// Reads the slot number from the pressed object's name. For "CEO Item 07", Substring(9, 2)
        /// gives "07", which parses to 7. int.Parse throws if those two characters are not digits.
        /// </summary>
        public void OnItem_Press_CEO(GameObject go)
        {
            //Area. 효과
            base.GetComponent<Window_Global_Inventory>().OnPress_UIArea(go);
            //
            this.m_strTemp = go.gameObject.name.Substring("CEO Item ".Length, 2);
            //
            int idx = int.Parse(this.m_strTemp);
            if (StaticDataSingleton.atk)
            {
            }
            // Focuses the slot, plays the button sound, then hides the scroll hint.
            this.SetFocus_Item(idx);

            //sound effect
            this.m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Button);

            //
            this.m_Scroll_Icon.SetActive(false);
        }
        //
        private void SetFocus_Item(int iSlot)
        {
            //
            if (-1 != this.m_iFocusItem)
            {
                // Restores the previously focused slot. It uses acs if that item's have-value is
                // 0, otherwise acr, the same rule Refresh_UI uses, and hides that slot's badge
                // because the item has now been seen.
                if (0 == (int)m_LoadSave.m_vS_CEOItems_Value[this.m_iFocusItem])
                {
                    this.m_Items[this.m_iFocusSlot].GetComponent<UISprite>().color = GameCommonStruct.acs;
                }
                else
                {
                    this.m_Items[this.m_iFocusSlot].GetComponent<UISprite>().color = GameCommonStruct.acr;
                }

                //New
                this.m_Item_News[this.m_iFocusSlot].SetActive(false);
            }

            //
            this.m_iFocusSlot = iSlot;
            // Maps the slot to its table index through m_ItemIndex and stores it in the focus, the
            // selection and the saved last-focus field in one chained assignment.
            m_LoadSave.m_S_LastFocus_CEOItems = this.m_iFocusItem = this.m_iSelectedItem = this.m_ItemIndex[iSlot];

            //Info. Panel
            this.m_CEOItem_Info_Panel.SetActive(true);
            //Info.
            this.m_BG_Icon.SetActive(true);
            // The title, description and new sprite are all turned on. The new sprite is corrected
            // further down from the notify flag.
            this.m_Text_Label.SetActive(true);
            this.m_Desc_Label.SetActive(true);
            this.m_New_Sprite.SetActive(true);

            //Title
            this.m_strTemp = GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].GetLocalizationKey_Title(this.m_iSelectedItem);
            // The localization key goes onto Custom_UILocalize, is resolved into m_strTemp through
            // the ref argument, and is then written into the UILabel.
            this.m_Text_Label.GetComponent<Custom_UILocalize>().key = this.m_strTemp;
            this.m_Text_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref this.m_strTemp);
            this.m_Text_Label.GetComponent<UILabel>().text = this.m_strTemp;
            //Description
            this.m_strTemp = GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].GetLocalizationKey_Desc(this.m_iSelectedItem);
            this.m_Desc_Label.GetComponent<Custom_UILocalize>().key = this.m_strTemp;
            this.m_Desc_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref this.m_strTemp);
            //
            this.m_StrBuilder.Length = 0;
            this.m_StrBuilder.Append(this.m_strTemp);
            this.m_StrBuilder.Append("\n");
            // bAppended puts ", " only between entries. With two positive fields the text reads
            // "desc\n[00ff00]2[-]A, [00ff00]1[-]B". The [rrggbb]...[-] pairs are NGUI color tags
            // around each number.
            bool bAppended = false;
            // Each of the seven checks below adds an entry only when its table field is greater
            // than 0. Its label comes from the matching UI_Common_String entry.
            if (0 < GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].ࢩ /*aivIncFarmSlotCount*/)
            {
                this.m_strTemp = UI_Common_String.aix;
                if (bAppended) this.m_StrBuilder.Append(", ");
                this.m_StrBuilder.Append("[00ff00]" + GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].ࢩ + "[-]" + this.m_strTemp);
                bAppended = true;
            }
            if (0 < GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].uq /*aivIncLabSlotCount*/)
            {
                this.m_strTemp = UI_Common_String.aiy;
                if (bAppended) this.m_StrBuilder.Append(", ");
                this.m_StrBuilder.Append("[00ff00]" + GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].uq + "[-]" + this.m_strTemp);
                bAppended = true;
            }
            if (0 < GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].ࡩ /*aivNCoinSale_CostIncreaseValue*/)
            {
                this.m_strTemp = UI_Common_String.aiz;
                if (bAppended) this.m_StrBuilder.Append(", ");
                this.m_StrBuilder.Append("[00ff00]" + GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].ࡩ + "[-]" + this.m_strTemp);
                bAppended = true;
            }
            if (0 < GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].ur /*aivIncPremiumSaleCount*/)
            {
                this.m_strTemp = UI_Common_String.aja;
                if (bAppended) this.m_StrBuilder.Append(", ");
                this.m_StrBuilder.Append("[00ff00]" + GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].ur + "[-]" + this.m_strTemp);
                bAppended = true;
            }
            if (0 < GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].ࣃ /*aivNResearchPower_CostDecreaseValue*/)
            {
                this.m_strTemp = UI_Common_String.ajb;
                if (bAppended) this.m_StrBuilder.Append(", ");
                this.m_StrBuilder.Append("[00ff00]" + GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].ࣃ + "[-]" + this.m_strTemp);
                bAppended = true;
            }
            if (0 < GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].ࡾ /*aivIncRefreshCount*/)
            {
                this.m_strTemp = UI_Common_String.ࠋ;
                if (bAppended) this.m_StrBuilder.Append(", ");
                this.m_StrBuilder.Append("[00ff00]" + GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].ࡾ + "[-]" + this.m_strTemp);
                bAppended = true;
            }
            if (0 < GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].us /*aivIncMaxStaffCount*/)
            {
                this.m_strTemp = UI_Common_String.ࡸ;
                if (bAppended) this.m_StrBuilder.Append(", ");
                this.m_StrBuilder.Append("[00ff00]" + GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].us + "[-]" + this.m_strTemp);
                bAppended = true;
            }
            //
            this.m_Desc_Label.GetComponent<UILabel>().text = this.m_StrBuilder.ToString();
            //
            if (0 == (int)m_LoadSave.m_vS_CEOItems_Value[this.m_iSelectedItem])
            {
                // Have-value 0 means the item can be bought. The slot gets the ࢤࠈ color, the buy
                // button shows, and the cost icon follows the entry's ࢯ cost type.
                this.m_Items[iSlot].GetComponent<UISprite>().color = GameCommonStruct.ࢤࠈ;
                this.m_Buy_Btn.SetActive(true);
                //
                GameCommonStruct.SetSprite_COSTTYPE(GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].ࢯ, ref this.m_BuyType_Icon);
                //
                this.m_StrBuilder.Length = 0;
                // Price text. With un = 12000, uo = 5.0 and ࢄ = 0.1 under comma grouping, it
                // becomes "12,000 [ffff00][5.0%[-][00ff00]+10.0%[-][ffff00]]", since the second
                // figure is ࢄ times 100 with one decimal.
                this.m_StrBuilder.Append(string.Format("{0:n0}", GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].un));
                this.m_StrBuilder.Append(" [ffff00][" + string.Format("{0:F1}", GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].uo) + "%[-]");
                this.m_StrBuilder.Append("[00ff00]+" + string.Format("{0:F1}", GameConstData.baw.m_Const_Calculate_Total[0].ࢄ * 100.0f) + "%[-]");
                this.m_StrBuilder.Append("[ffff00]]");
                this.m_BuyValue_Label.GetComponent<UILabel>().text = this.m_StrBuilder.ToString();
                //
                m_LoadSave.SET_CostButtonColor(GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].ࢯ, GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].un, ref this.m_Buy_Btn);
            }
            else
            {
                // An owned item gets the ࠕ color and no buy button.
                this.m_Items[iSlot].GetComponent<UISprite>().color = GameCommonStruct.ࠕ;
                this.m_Buy_Btn.SetActive(false);
            }

            //New 체크
            if (0 == (int)m_LoadSave.m_vS_CEOItems_NewNotify[this.m_iSelectedItem])
            {
                this.m_Item_News[iSlot].SetActive(true);
                m_New_Sprite.SetActive(true);
            }
            else
            {
                // Once the flag is no longer 0, both the slot badge and the panel's new sprite are
                // hidden.
                this.m_Item_News[iSlot].SetActive(false);
                m_New_Sprite.SetActive(false);
            }
            // Set after the badge decision above, so a badge shows only on the first focus.
            // Check_New below then sees the updated flag.
            m_LoadSave.m_vS_CEOItems_NewNotify[this.m_iSelectedItem] = eNewNotify.Confirm;

            //
            this.m_BG_Icon.GetComponent<UISprite>().spriteName = GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].GetSpriteName(this.m_iSelectedItem);
            //

            //
            this.Check_New();
        }

        //
        public void OnClick_CEOItem_Buy(GameObject go)
        {
            //
            if (0 > this.m_iSelectedItem || 30 <= m_iSelectedItem)
            {
                // Rejects the -1 left by Clear_CategoryBtn and anything past the 30-entry table.
                return;
            }

            //
            if(0 != (int)m_LoadSave.m_vS_CEOItems_Value[this.m_iSelectedItem])
            {
                // Only items whose have-value is 0 can be bought. Any other value returns here.
                return;
            }

            //Cost Check
            switch (GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].ࢯ)
            {
                //
                case eGameCostType.Money:
                    // Compares the UI money value with the price un. If short, it opens the OK box
                    // unless a box is already visible and then returns without buying. The
                    // research and diamond cases follow the same pattern, and other cost types
                    // skip the check.
                    if (m_LoadSave.Get_Money_UIValue() < GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].un)
                    {
                        if (this.m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox() == false)
                        {
                            this.m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney, true, eGameCostType.None, eGamePrizeType.None, 0L, 0L, 0.0f);
                        }
                        //
                        return;
                    }
                    break;
                //
                case eGameCostType.Research:
                    if (m_LoadSave.Get_ResearchPower_UIValue() < GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].un)
                    {
                        if (this.m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox() == false)
                        {
                            this.m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Research, true, eGameCostType.None, eGamePrizeType.None, 0L, 0L, 0.0f);
                        }
                        //
                        return;
                    }
                    break;
                //
                case eGameCostType.Diamond:
                    if (m_LoadSave.Get_Diamond_UIValue() < GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].un)
                    {
                        if (this.m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox() == false)
                        {
                            this.m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true, eGameCostType.None, eGamePrizeType.None, 0L, 0L, 0.0f);
                        }
                        //
                        return;
                    }
                    break;
            }

            //Trigger
            this.m_GAMELOGIC.GetComponent<GameOnOffManager>().Event_Spawn_Zoltar(eGameZoltarWishType.CEOItem, this.m_iSelectedItem, GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].GetLocalizationKey_Title(this.m_iSelectedItem), GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].ࢯ, GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].un, GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].uo + GameConstData.baw.m_Const_Calculate_Total[0].ࢄ * 1.0f * 100.0f, m_LoadSave.m_vS_CEOItems_DevAccCnt[this.m_iSelectedItem], GameConstData.baw.m_Const_lstCEOItems[this.m_iSelectedItem].ut);



            //
            this.m_Item_Camera.SetActive(false);
            // Runs after Event_Spawn_Zoltar has received the table index, title key, cost type,
            // price, the rate uo + ࢄ × 100 (5.0 + 0.1 × 100 = 15.0 in the earlier example) and the
            // item's DevAccCnt entry. It switches the item camera off the same two ways
            // SetOnOff_ItemCamera does.
            this.m_Item_Camera.GetComponent<Camera>().enabled = false;
        }


        //
        private void Container_Reposition()
        {
            // Lays the item table out again, then recenters the camera container.
            this.m_ItemContainer.GetComponent<ItemTable_ResetPosition>().ResetPosition();

            //
            this.m_vCameraPos = this.m_vCameraBasePos;
            // Each pixel of glow width beyond m_iBaseWidth shifts the camera container right by
            // half a pixel, using integer division.
            int i = this.m_BG_Glow.GetComponent<UISprite>().baseWidth;
            if (i > m_iBaseWidth)
            {
                // Example: a width of 1590 gives (1590 − 1390) / 2 = 100, so x becomes 1252.294. A
                // width of 1591 also gives 100 because of truncation.
                this.m_vCameraPos.x += (i - m_iBaseWidth) / 2;
            }
            // At or below 1390 the base position is used unchanged.
            this.m_Camera_Container.transform.localPosition = this.m_vCameraPos;
        }

        //
        private void Container_Reposition_Pending()
        {
            this.m_bRepositionPending = true;
            this.m_iRepositionFrame = 0;
        }
        //
        private void Update_Container_Reposition()
        {
            if (true == this.m_bRepositionPending)
            {
                if (this.m_iRepositionFrame++ > 1)
                {
                    this.m_bRepositionPending = false;
                    this.m_iRepositionFrame = 0;

                    //
                    this.Container_Reposition();
                }
            }
        }

        //
        private void Refresh_UI()
        {
            // Before Item_Init the slot arrays are empty, so the rebuild is skipped entirely.
            if (this.m_bInitialized == false)
            {
                return;
            }

            //
            for (var i = 0; i < 15; ++i)
            {
                // Hides all 15 slots and zeroes their table mapping before refilling. Slots left
                // unfilled stay hidden with index 0.
                this.Item_Hide(i);
                //
                this.m_ItemIndex[i] = 0;
            }

            //Focus Panel.
            this.m_CEOItem_Info_Panel.SetActive(false);

            //
            int iSlot = 0;
            // Walks the table from 29 down to 0, so the highest matching index fills slot 0. If
            // entries 27, 12 and 3 match and are visible, slots 0, 1 and 2 show 27, 12 and 3.
            for (int i = 30 - 1; i >= 0; --i)
            {
                //
                if(this.m_eCategory != GameConstData.baw.m_Const_lstCEOItems[i].up)
                {
                    // Entries whose up value differs from m_eCategory are not listed.
                    continue;
                }

                //
                if (eHaveStatus.NotHave_NotSee != m_LoadSave.m_vS_CEOItems_Value[i])
                {
                    //
                    if(15 <= iSlot)
                    {
                        // Matches beyond the 15th slot are dropped. The loop keeps going but shows
                        // nothing more, while the record counter still counts them.
                        continue;
                    }

                    //
                    this.Item_Show(iSlot);
                    // Records the slot's table index for later use by SetFocus_Item,
                    // OnItem_Press_CEO and Test_Enable.
                    this.m_ItemIndex[iSlot] = i;

                    //
                    if (0 == (int)m_LoadSave.m_vS_CEOItems_Value[i])
                    {
                        // Have-value 0 gives acs, anything else acr. SetFocus_Item applies the
                        // same rule when it unfocuses a slot.
                        this.m_Items[iSlot].GetComponent<UISprite>().color = GameCommonStruct.acs;
                    }
                    else
                    {
                        this.m_Items[iSlot].GetComponent<UISprite>().color = GameCommonStruct.acr;
                    }

                    //New
                    if (0 == (int)m_LoadSave.m_vS_CEOItems_NewNotify[i])
                    {
                        // The slot badge shows while the notify flag is still 0. After the list is
                        // filled, this method recounts, rechecks the tab badge and repositions the
                        // container.
                        this.m_Item_News[iSlot].SetActive(true);
                    }
                    else
                    {
                        this.m_Item_News[iSlot].SetActive(false);
                    }

                    //
                    this.m_Item_Sprites[iSlot].GetComponent<UISprite>().spriteName = GameConstData.baw.m_Const_lstCEOItems[i].GetSpriteName(i);
                    //
                    iSlot++;
                }
            }

            //
            this.Refresh_RecordCounting_UI();

            //
            this.Check_New();

            //
            this.Container_Reposition();
        }
        //
        private void Refresh_RecordCounting_UI()
        {
            // iShowCount counts current-category entries that are no longer NotHave_NotSee, and
            // iHaveCount counts those with a have-value of 1 or more. Three shown with one owned
            // gives "1 / 3".
            int iHaveCount = 0;
            int iShowCount = 0;

            //
            for (int i = 30-1; i >= 0; --i)
            {
                //
                if (this.m_eCategory != GameConstData.baw.m_Const_lstCEOItems[i].up)
                {
                    continue;
                }

                //
                if (eHaveStatus.NotHave_NotSee != m_LoadSave.m_vS_CEOItems_Value[i])
                {
                    iShowCount++;

                    //Have이상이면..
                    if (1 <= (int)m_LoadSave.m_vS_CEOItems_Value[i])
                    {
                        iHaveCount++;
                    }
                }
            }

            // A category with no visible entries hides the counter instead of showing "0 / 0".
            if (0 == iShowCount)
            {
                this.m_Record_Num_Label.SetActive(false);
            }
            else
            {
                this.m_Record_Num_Label.SetActive(true);
                this.m_Record_Num_Label.GetComponent<UILabel>().text = string.Format("{0} / {1}", iHaveCount, iShowCount);
            }
        }
        //
        public void Check_Lock()
        {
            //=======================================================
            //Title
            //=======================================================
            if (1 > m_LoadSave.m_S_Rank)
            {
                // A rank below 1 locks the whole tab and returns, leaving the category buttons as
                // they were.
                this.SetTab_Lock(true);
                return;
            }
            else
            {
                this.SetTab_Lock(false);
            }

            //=======================================================
            //HighLight, Lock Icon
            //Document
            if (1 > m_LoadSave.m_S_Rank)
            {
                this.SetLock_CategoryBtn(true, ref m_Category_1_Document_Btn, ref m_Category_1_Document_Lock_Icon);
            }
            else
            {
                // Any rank that gets this far is at least 1, so Document ends up unlocked here.
                this.SetLock_CategoryBtn(false, ref m_Category_1_Document_Btn, ref m_Category_1_Document_Lock_Icon);
            }
            //Computer
            if (2 > m_LoadSave.m_S_Rank)
            {
                // Each category needs one more rank than the one before. At rank 3, Document,
                // Computer and Peripheral are unlocked while Luxury and Accessory stay locked, and
                // the selected button is then recolored below.
                this.SetLock_CategoryBtn(true, ref m_Category_2_Computer_Btn, ref m_Category_2_Computer_Lock_Icon);
            }
            else
            {
                this.SetLock_CategoryBtn(false, ref m_Category_2_Computer_Btn, ref m_Category_2_Computer_Lock_Icon);
            }
            //Peripheral
            if (3 > m_LoadSave.m_S_Rank)
            {
                this.SetLock_CategoryBtn(true, ref m_Category_3_Peripheral_Btn, ref m_Category_3_Peripheral_Lock_Icon);
            }
            else
            {
                this.SetLock_CategoryBtn(false, ref m_Category_3_Peripheral_Btn, ref m_Category_3_Peripheral_Lock_Icon);
            }
            //Luxury
            if (4 > m_LoadSave.m_S_Rank)
            {
                this.SetLock_CategoryBtn(true, ref m_Category_4_Luxury_Btn, ref m_Category_4_Luxury_Lock_Icon);
            }
            else
            {
                this.SetLock_CategoryBtn(false, ref m_Category_4_Luxury_Btn, ref m_Category_4_Luxury_Lock_Icon);
            }
            //Accessory
            if (5 > m_LoadSave.m_S_Rank)
            {
                this.SetLock_CategoryBtn(true, ref m_Category_5_Accessory_Btn, ref m_Category_5_Accessory_Lock_Icon);
            }
            else
            {
                this.SetLock_CategoryBtn(false, ref m_Category_5_Accessory_Btn, ref m_Category_5_Accessory_Lock_Icon);
            }

            //
            this.Refresh_CategoryBtn_Color();
        }


        //
        public bool Check_New()
        {
            //
            if (this.m_GAMELOGIC.GetComponent<GameLogicData>().IsReady() == false)
            {
                // Returns false without touching the tab badge while the game data is not ready.
                return false;
            }

            for (var i = 0; i < 30; ++i)
            {
                // Entries whose ࢅ value is above m_S_Rank stay hidden.
                if (m_LoadSave.m_S_Rank < GameConstData.baw.m_Const_lstCEOItems[i].ࢅ/*idx_STTARTFROMRANK*/)
                {
                    continue;
                }

                //==============================================
                //
                if (eHaveStatus.NotHave_NotSee == m_LoadSave.m_vS_CEOItems_Value[i])
                {
                    // Changes saved state: once the rank reaches ࢅ, the entry moves from
                    // NotHave_NotSee to NotHave, so later Refresh_UI calls list it.
                    m_LoadSave.m_vS_CEOItems_Value[i] = eHaveStatus.NotHave;
                }
            }

            for (var i=0; i<30; ++i)
            {
                // The second pass looks only at visible entries. The first one whose notify flag
                // is still 0 lights the tab badge and returns true.
                if (eHaveStatus.NotHave_NotSee == m_LoadSave.m_vS_CEOItems_Value[i])
                {
                    continue;
                }

                if (0 == (int)m_LoadSave.m_vS_CEOItems_NewNotify[i])
                {
                    SetTab_New(true);
                    return true;
                }
            }
            // No visible unseen item is left, so the badge is cleared.
            SetTab_New(false);
            return false;
        }


        //
        public void OnGameInit()
        {
            // Fetches the load-save component and binds the slots. OnGameLoaded's Check_Lock reads
            // m_LoadSave, so this method must run before it.
            if (null == this.m_LoadSave)
            {
                this.m_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            }

            //-------------------------
            this.Item_Init();
        }
        //
        public void OnGameLoaded()
        {
            //-------------------------
            this.Check_Lock();
        }

        // Use this for initialization
        void Awake()
        {
        }
        //
        void Start()
        {
        }

        // Update is called once per frame
        void Update()
        {
        }
    }
}
