/*
 * Runs the per-region product list inside the local status window. OnGameInit clones a template
 * into 40 slots named "Products Item NN" and Item_Init caches each slot's children. When the tab
 * is enabled, Test_Enable either rebuilds the list from the current region's save data
 * (Refresh_UI, then Refresh_ItemAtlas and Check_Load_Atlas) or, after returning from an event
 * world, only reloads atlases and refocuses the resulting product. Check_Load_Atlas loads only the
 * atlases the visible slots need and sets m_bAtlasReady, so Update shows the item camera once
 * those atlases are held. Item clicks go through SetFocus_Item, which keeps three focus indices in
 * step with the save data, fills the detail panel and marks products as seen; Tab_Disable drops
 * the atlas references again.
 */
using UnityEngine;
using System.Text;

namespace GameLogic
{
    public class Window_Local_Status_Product : MonoBehaviour
    {
        /// <summary>
        /// Components such as GameOnOffManager, GameLogicData, GameLogicData_LoadSave and
        /// InGame_Tutorial are fetched from this object with GetComponent at each use rather than
        /// cached.
        /// </summary>
        public GameObject m_GAMELOGIC;

        /// <summary>
        /// Shown and hidden together with m_ItemContainer and m_BG_Glow, both here and in Update.
        /// </summary>
        public GameObject m_Item_Camera;

        public GameObject m_Scroll_Icon;

        /// <summary>
        /// Receives the "have / seen ( max )" text built by Refresh_RecordCounting_UI.
        /// </summary>
        public GameObject m_Title_Label;

        /// <summary>
        /// Set true at the end of Check_Load_Atlas. While it is true, Update polls the needed
        /// atlases and SetOnOff_ItemCamera ignores requests to turn the camera on. Update clears it
        /// once every needed atlas is held, and Test_Disable clears it as well.
        /// </summary>
        private bool m_bAtlasReady;

        /// <summary>
        /// The five atlas fields match atlas index 0 to 4 in the product table. They are also
        /// passed by ref to the sales detail window, so that window can fill or reuse them.
        /// </summary>
        private UIAtlas m_Atlas_ItemA;

        private UIAtlas m_Atlas_ItemB;

        private UIAtlas m_Atlas_ItemC;

        private UIAtlas m_Atlas_ItemD;

        private UIAtlas m_Atlas_ItemE;

        /// <summary>
        /// Recomputed by Check_Load_Atlas: each flag is true when at least one slot uses that atlas
        /// index.
        /// </summary>
        private bool m_Atlas_Has_A;

        private bool m_Atlas_Has_B;

        private bool m_Atlas_Has_C;

        private bool m_Atlas_Has_D;

        private bool m_Atlas_Has_E;

        /// <summary>
        /// Scratch string reused for the parsed slot number, localization keys, localized text and
        /// the title suffix.
        /// </summary>
        private string m_LocalizeString;

        /// <summary>
        /// Reused for the price text; SetFocus_Item resets Length to 0 before each build.
        /// </summary>
        private StringBuilder m_StringBuilder = new StringBuilder();

        /// <summary>
        /// Opened in product detail mode by the double-click and detail button handlers, after it
        /// has received the focused product and the atlas references.
        /// </summary>
        public GameObject m_X_Window_Product_Sales_Detail;

        public GameObject m_Tab;

        /// <summary>
        /// SetTab_Lock shows this icon exactly when the tab's BoxCollider is disabled.
        /// </summary>
        public GameObject m_Tab_LockIcon;

        public GameObject m_Tab_New;

        public GameObject m_Tab_Highlight_Btn;

        public GameObject m_Tab_SlicedSprite_Btn;

        public GameObject m_Tab_Content;

        /// <summary>
        /// Item_Init looks slots up by name as direct children of this object, and
        /// Container_Reposition calls its ItemTable_ResetPosition component.
        /// </summary>
        public GameObject m_ItemContainer;

        /// <summary>
        /// Positioned by Container_Reposition from m_Pos plus a width-based offset.
        /// </summary>
        public GameObject m_Camera_Container;

        //原始位置
        Vector3 m_Pos = new Vector3(1152.294f, 9073.827f, 0);
        //實際位置
        Vector3 m_ActualPos = new Vector3(0, 0, 0);
        //基準寬度
        int m_BaseWidth = 1397;

        /// <summary>
        /// Shown by SetFocus_Item and hidden by ClearFocus_Item and Refresh_UI.
        /// OnItem_Click_ShowProductDetail ignores clicks while it is inactive.
        /// </summary>
        public GameObject m_ProductItem_Info_Panel;

        public GameObject m_Text_Label;

        public GameObject m_Desc_Label;

        public GameObject m_New_Sprite;

        public GameObject m_BG_Icon;

        public GameObject m_Detail_Btn;

        public GameObject m_Detail_Lock_Sprite;

        /// <summary>
        /// SetFocus_Item shows at most one of this button and m_AddProductLine_Btn at a time.
        /// </summary>
        public GameObject m_Buy_Btn;

        public GameObject m_Buy_Label;

        public GameObject m_BuyType_Icon;

        public GameObject m_BuyValue_Label;

        public GameObject m_AddProductLine_Btn;

        public GameObject m_AddProductLine_Label;

        public GameObject m_AddProductLineType_Icon;

        public GameObject m_AddProductLineValue_Label;

        /// <summary>
        /// Its UISprite width decides how far Container_Reposition shifts the camera container to
        /// the right.
        /// </summary>
        public GameObject m_BG_Glow;

        /// <summary>
        /// Deferred reposition request; Update_Container_Reposition counts calls against
        /// m_Reposition_CurrentCount before it acts.
        /// </summary>
        private bool m_Reposition_Pending;

        private int m_Reposition_CurrentCount;

        /// <summary>
        /// Template cloned by OnGameInit into slots 01 to 39; Item_Init expects slot 00 to exist
        /// already under m_ItemContainer.
        /// </summary>
        public GameObject m_Product_Item_InstantObject;

        public GameObject m_Product_ItemTable_Offset;

        /// <summary>
        /// The 40-entry arrays are parallel and indexed by slot, which equals the two-digit number
        /// in the slot's name.
        /// </summary>
        private GameObject[] m_lstProduct_Item = new GameObject[40];

        private GameObject[] m_lstProduct_Item_Sprite = new GameObject[40];
        
        private GameObject[] m_lstProduct_Item_New = new GameObject[40];

        private GameObject[] m_lstProduct_Item_Lv = new GameObject[40];

        /// <summary>
        /// Atlas index of each slot's product, or -1 for an unused slot; Check_Load_Atlas skips -1
        /// entries.
        /// </summary>
        private int[] m_lstLocalComponent_AtlasIndex = new int[40];

        /// <summary>
        /// Product index into m_Const_lstProducts for each slot; Refresh_UI resets unused slots to
        /// 0.
        /// </summary>
        private int[] m_lstLocalComponent_Index = new int[40];

        /// <summary>
        /// Slot index of the focused item, or -1 when nothing is focused.
        /// </summary>
        private int m_S_LastFocus_ProductItem_Index_Current = -1;

        /// <summary>
        /// SetFocus_Item assigns the focused product index here, the same value as
        /// m_S_LastFocus_Product. On the next focus change it is read back to find the previous
        /// product's have status.
        /// </summary>
        private int m_S_LastFocus_ProductItem_Index_Last = -1;

        /// <summary>
        /// Product index of the focused item, or -1; copied into the save data before detail or
        /// purchase actions.
        /// </summary>
        private int m_S_LastFocus_Product = -1;

        /// <summary>
        /// Set by Item_Init; until then Refresh_UI returns at once.
        /// </summary>
        private bool m_LocalData_IsReady;

        /// <summary>
        /// Fetched lazily from m_GAMELOGIC by OnGameInit or Test_Enable.
        /// </summary>
        private GameLogicData_LoadSave m_LocalData;

        /// <summary>
        /// Turning the item view off always applies. Turning it on is ignored while atlases are
        /// still pending, because Update turns the view on once they are all held.
        /// </summary>
        public void SetOnOff_ItemCamera(bool bOnOff)
        {
            bool value = bOnOff;
            if (this.m_bAtlasReady && value)
            {
                return;
            }
            this.m_Item_Camera.SetActive(value);
            this.m_Item_Camera.GetComponent<Camera>().enabled = value;
            this.m_ItemContainer.SetActive(value);
            this.m_BG_Glow.SetActive(value);
        }

		/// <summary>
		/// Clears only the three focus indices; slot colours and the info panel are left as they
		/// are.
		/// </summary>
		public void Reset_FocusItem()
		{
			this.m_S_LastFocus_ProductItem_Index_Current = -1;
			this.m_S_LastFocus_ProductItem_Index_Last = -1;
			this.m_S_LastFocus_Product = -1;
		}

        public void SetTab_New(bool bNew)
        {
            this.m_Tab_New.SetActive(bNew);
        }

        /// <summary>
        /// Disabling the BoxCollider stops the tab from receiving clicks while the lock icon is
        /// shown.
        /// </summary>
        public void SetTab_Lock(bool bLock)
        {
            if (bLock)
            {
                this.m_Tab_LockIcon.SetActive(true);
                this.m_Tab.GetComponent<BoxCollider>().enabled = false;
            }
            else
            {
                this.m_Tab_LockIcon.SetActive(false);
                this.m_Tab.GetComponent<BoxCollider>().enabled = true;
            }
        }

        /// <summary>
        /// Detaches all atlases from the slot sprites and the background icon, works out which
        /// atlas indices the slots need, and drops references to the rest. It then unloads unused
        /// assets and loads only the needed atlases that are not yet held. Finally it reassigns
        /// atlas and sprite name per slot and for the focused product, then arms m_bAtlasReady.
        /// </summary>
        private void Check_Load_Atlas()
        {
            // Slot 0 stands in for "Item_Init has cached the sprites"; the loop then touches all
            // 40 entries.
            if (this.m_lstProduct_Item_Sprite[0])
            {
                for (int i = 0; i < this.m_lstProduct_Item_Sprite.Length; i++)
                {
                    this.m_lstProduct_Item_Sprite[i].GetComponent<UISprite>().atlas = null;
                }
            }
            if (this.m_BG_Icon)
            {
                this.m_BG_Icon.GetComponent<UISprite>().atlas = null;
            }
            this.m_Atlas_Has_A = false;
            this.m_Atlas_Has_B = false;
            this.m_Atlas_Has_C = false;
            this.m_Atlas_Has_D = false;
            this.m_Atlas_Has_E = false;
            // Example: atlas indices {0, 0, 2, -1, ...} set only Has_A and Has_C. A value of -1
            // matches no case.
            for (int i = 0; i < this.m_lstLocalComponent_AtlasIndex.Length; i++)
            {
                switch (this.m_lstLocalComponent_AtlasIndex[i])
                {
                case 0:
                    this.m_Atlas_Has_A = true;
                    break;
                case 1:
                    this.m_Atlas_Has_B = true;
                    break;
                case 2:
                    this.m_Atlas_Has_C = true;
                    break;
                case 3:
                    this.m_Atlas_Has_D = true;
                    break;
                case 4:
                    this.m_Atlas_Has_E = true;
                    break;
                }
            }
            // References are cleared before Resources.UnloadUnusedAssets, because an atlas still
            // held in a field would stay loaded.
            if (!this.m_Atlas_Has_A)
            {
                this.m_Atlas_ItemA = null;
            }
            if (!this.m_Atlas_Has_B)
            {
                this.m_Atlas_ItemB = null;
            }
            if (!this.m_Atlas_Has_C)
            {
                this.m_Atlas_ItemC = null;
            }
            if (!this.m_Atlas_Has_D)
            {
                this.m_Atlas_ItemD = null;
            }
            if (!this.m_Atlas_Has_E)
            {
                this.m_Atlas_ItemE = null;
            }
            Resources.UnloadUnusedAssets();
            // An atlas that is needed and already held is kept, so only newly needed atlases are
            // loaded.
            if (this.m_Atlas_Has_A && null == this.m_Atlas_ItemA)
            {
                this.m_Atlas_ItemA = (Resources.Load("Atlas/UI_InGame_Products_A_Atlas", typeof(UIAtlas)) as UIAtlas);
            }
            if (this.m_Atlas_Has_B && null == this.m_Atlas_ItemB)
            {
                this.m_Atlas_ItemB = (Resources.Load("Atlas/UI_InGame_Products_B_Atlas", typeof(UIAtlas)) as UIAtlas);
            }
            if (this.m_Atlas_Has_C && null == this.m_Atlas_ItemC)
            {
                this.m_Atlas_ItemC = (Resources.Load("Atlas/UI_InGame_Products_C_Atlas", typeof(UIAtlas)) as UIAtlas);
            }
            if (this.m_Atlas_Has_D && null == this.m_Atlas_ItemD)
            {
                this.m_Atlas_ItemD = (Resources.Load("Atlas/UI_InGame_Products_D_Atlas", typeof(UIAtlas)) as UIAtlas);
            }
            if (this.m_Atlas_Has_E && null == this.m_Atlas_ItemE)
            {
                this.m_Atlas_ItemE = (Resources.Load("Atlas/UI_InGame_Products_E_Atlas", typeof(UIAtlas)) as UIAtlas);
            }
            for (int i = 0; i < this.m_lstProduct_Item_Sprite.Length; i++)
            {
                // Unused slots keep the null atlas set at the start of this method.
                if (-1 == this.m_lstLocalComponent_AtlasIndex[i])
                {
                    continue;
                }
                switch (this.m_lstLocalComponent_AtlasIndex[i])
                {
                case 0:
                    this.m_lstProduct_Item_Sprite[i].GetComponent<UISprite>().atlas = this.m_Atlas_ItemA;
                    break;
                case 1:
                    this.m_lstProduct_Item_Sprite[i].GetComponent<UISprite>().atlas = this.m_Atlas_ItemB;
                    break;
                case 2:
                    this.m_lstProduct_Item_Sprite[i].GetComponent<UISprite>().atlas = this.m_Atlas_ItemC;
                    break;
                case 3:
                    this.m_lstProduct_Item_Sprite[i].GetComponent<UISprite>().atlas = this.m_Atlas_ItemD;
                    break;
                case 4:
                    this.m_lstProduct_Item_Sprite[i].GetComponent<UISprite>().atlas = this.m_Atlas_ItemE;
                    break;
                }
                // The slot's product index selects both the table entry and the argument to
                // GetSpriteName.
                int productIndex = this.m_lstLocalComponent_Index[i];
                this.m_lstProduct_Item_Sprite[i].GetComponent<UISprite>().spriteName = GameConstData.Instance.m_Const_lstProducts[productIndex].GetSpriteName(productIndex);
            }
            // The background icon lost its atlas at the top of this method, so the focused
            // product's icon is restored here.
            if (-1 != this.m_S_LastFocus_Product)
            {
                switch (GameConstData.Instance.m_Const_lstProducts[this.m_S_LastFocus_Product].m_AtlasIndex)
                {
                case 0:
                    this.m_BG_Icon.GetComponent<UISprite>().atlas = this.m_Atlas_ItemA;
                    break;
                case 1:
                    this.m_BG_Icon.GetComponent<UISprite>().atlas = this.m_Atlas_ItemB;
                    break;
                case 2:
                    this.m_BG_Icon.GetComponent<UISprite>().atlas = this.m_Atlas_ItemC;
                    break;
                case 3:
                    this.m_BG_Icon.GetComponent<UISprite>().atlas = this.m_Atlas_ItemD;
                    break;
                case 4:
                    this.m_BG_Icon.GetComponent<UISprite>().atlas = this.m_Atlas_ItemE;
                    break;
                }
                this.m_BG_Icon.GetComponent<UISprite>().spriteName = GameConstData.Instance.m_Const_lstProducts[this.m_S_LastFocus_Product].GetSpriteName(this.m_S_LastFocus_Product);
            }
            this.m_bAtlasReady = true;
        }
        /// <summary>
        /// Does nothing until Item_Init has cached slot 0's sprite, which means OnGameInit has run.
        /// </summary>
        public void Tab_Enable()
        {
            if (null == this.m_lstProduct_Item_Sprite[0])
            {
                return;
            }

            this.Test_Enable();
        }
        /// <summary>
        /// Acts only when at least one atlas is held. It hides the info panel, detaches and drops
        /// every atlas, hides the glow and detail button, and then calls
        /// GameCommonStruct.Manage_Memory. When no atlas is held, nothing changes.
        /// </summary>
        public void Tab_Disable()
        {
            if (this.m_Atlas_ItemA || this.m_Atlas_ItemB || this.m_Atlas_ItemC || this.m_Atlas_ItemD || this.m_Atlas_ItemE)
            {
                this.ClearFocus_Item();
                if (this.m_lstProduct_Item_Sprite[0])
                {
                    for (int i = 0; i < this.m_lstProduct_Item_Sprite.Length; i++)
                    {
                        this.m_lstProduct_Item_Sprite[i].GetComponent<UISprite>().atlas = null;
                    }
                }
                if (this.m_BG_Icon)
                {
                    this.m_BG_Icon.GetComponent<UISprite>().atlas = null;
                }
                this.m_Atlas_ItemA = null;
                this.m_Atlas_ItemB = null;
                this.m_Atlas_ItemC = null;
                this.m_Atlas_ItemD = null;
                this.m_Atlas_ItemE = null;
                this.Test_Disable();
                GameCommonStruct.Manage_Memory();
            }
        }
        /// <summary>
        /// Marks the local data as ready, sets every atlas index to -1 and caches each slot's
        /// Item/Contents children (UISprite, New, UILabel_Lv). Example: i = 7 looks up "Products
        /// Item 07". A slot that is not found stays null, and the second loop skips it.
        /// </summary>
        public void Item_Init()
        {
            this.m_LocalData_IsReady = true;
            for (int i = 0; i < this.m_lstLocalComponent_AtlasIndex.Length; i++)
            {
                this.m_lstLocalComponent_AtlasIndex[i] = -1;
            }
            for (int i = 0; i < this.m_lstProduct_Item.Length; i++)
            {
                string itemName = string.Format("Products Item {0:D2}", i);
                Transform itemTransform = this.m_ItemContainer.transform.FindChild(itemName);
                if (itemTransform)
                {
                    this.m_lstProduct_Item[i] = itemTransform.gameObject;
                }
            }
            for (int i = 0; i < this.m_lstProduct_Item.Length; i++)
            {
                if (!this.m_lstProduct_Item[i])
                {
                    continue;
                }
                GameObject contents = this.m_lstProduct_Item[i].transform.FindChild("Item").transform.FindChild("Contents").gameObject;
                this.m_lstProduct_Item_Sprite[i] = contents.transform.FindChild("UISprite").gameObject;
                this.m_lstProduct_Item_New[i] = contents.transform.FindChild("New").gameObject;
                this.m_lstProduct_Item_Lv[i] = contents.transform.FindChild("UILabel_Lv").gameObject;
            }
        }
        /// <summary>
        /// The index is a slot position, 0 to 39, in m_lstProduct_Item.
        /// </summary>
        public void Item_Show(int index)
        {
            this.m_lstProduct_Item[index].SetActive(true);
        }
        public void Item_Hide(int index)
        {
            this.m_lstProduct_Item[index].SetActive(false);
        }

        /// <summary>
        /// Ignored while an event is running. The slot number is the two characters after the
        /// prefix, so "Products Item 12" gives "12" and then 12. After the focus change it plays
        /// the button sound, hides the scroll hint and sends the select-product tutorial trigger.
        /// </summary>
        public void OnItem_Press_Product(GameObject item)
        {
            if (this.m_GAMELOGIC.GetComponent<GameOnOffManager>().IsEventStatus())
            {
                return;
            }
            base.GetComponent<Window_Local_Status>().OnPress_UIArea(item);
            this.m_LocalizeString = item.gameObject.name.Substring("Products Item ".Length, 2);
            int itemIndex = int.Parse(this.m_LocalizeString);

            this.SetFocus_Item(itemIndex);
            this.m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Button);
            this.m_Scroll_Icon.SetActive(false);
            if (this.m_LocalData.IsTutorialStatus())
            {
                this.m_GAMELOGIC.GetComponent<InGame_Tutorial>().OnTutorial_Trigger(eTutorial_Trigger.Do_SelectProduct, 0);
            }
        }
        /// <summary>
        /// Parses the slot in the same way as a single press and focuses it, then opens the sales
        /// detail window directly for the focused product, with true as the mode flag.
        /// </summary>
        public void OnItem_DoubleClick_Product(GameObject item)
        {
            if (this.m_GAMELOGIC.GetComponent<GameOnOffManager>().IsEventStatus())
            {
                return;
            }
            base.GetComponent<Window_Local_Status>().OnPress_UIArea(item);
            this.m_LocalizeString = item.gameObject.name.Substring("Products Item ".Length, 2);
            int itemIndex = int.Parse(this.m_LocalizeString);

            this.SetFocus_Item(itemIndex);
            this.m_Scroll_Icon.SetActive(false);
            this.m_LocalData.m_S_LastFocus_Product = this.m_S_LastFocus_Product;
            // The atlas fields go by ref, so the detail window can load an atlas into them or
            // reuse one this panel already holds.
            this.m_X_Window_Product_Sales_Detail.GetComponent<X_Window_Product_Sales_Detail>().Set_Atlas_Resource(GameConstData.Instance.m_Const_lstProducts[this.m_S_LastFocus_Product].m_AtlasIndex, this.m_S_LastFocus_Product, true, ref this.m_Atlas_ItemA, ref this.m_Atlas_ItemB, ref this.m_Atlas_ItemC, ref this.m_Atlas_ItemD, ref this.m_Atlas_ItemE);
            this.m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_X_Window(eUIWindowType_X.Product_Sales_Detail, 0, true, true);
        }
        /// <summary>
        /// Opens the same detail window as a double-click but passes false as the mode flag. It
        /// needs a visible info panel and a focused product.
        /// </summary>
        public void OnItem_Click_ShowProductDetail(GameObject button)
        {
            if (this.m_GAMELOGIC.GetComponent<GameOnOffManager>().IsEventStatus())
            {
                return;
            }
            base.GetComponent<Window_Local_Status>().OnClick_UIArea(button);
            if (!this.m_ProductItem_Info_Panel.active)
            {
                return;
            }
            if (-1 == this.m_S_LastFocus_Product)
            {
                return;
            }

            this.m_LocalData.m_S_LastFocus_Product = this.m_S_LastFocus_Product;
            this.m_X_Window_Product_Sales_Detail.GetComponent<X_Window_Product_Sales_Detail>().Set_Atlas_Resource(GameConstData.Instance.m_Const_lstProducts[this.m_S_LastFocus_Product].m_AtlasIndex, this.m_S_LastFocus_Product, false, ref this.m_Atlas_ItemA, ref this.m_Atlas_ItemB, ref this.m_Atlas_ItemC, ref this.m_Atlas_ItemD, ref this.m_Atlas_ItemE);
            this.m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_X_Window(eUIWindowType_X.Product_Sales_Detail, 0, true, true);
        }
        /// <summary>
        /// Needs a focused product and slot, and the product must belong to the current region. A
        /// developed product (value 1 or more) costs 10% of its base cost for a new production
        /// line. Otherwise the full base cost is checked and a development event is started. Each
        /// cost type is checked against its own UI balance.
        /// </summary>
        public void OnItem_Click_DevelopeOrAddProductLine(GameObject button)
        {
            if (this.m_GAMELOGIC.GetComponent<GameOnOffManager>().IsEventStatus())
            {
                return;
            }
            base.GetComponent<Window_Local_Status>().OnClick_UIArea(button);
            if (-1 == this.m_S_LastFocus_Product)
            {
                return;
            }
            if (-1 == this.m_S_LastFocus_ProductItem_Index_Current)
            {
                return;
            }

            this.m_LocalData.m_S_LastFocus_Product = this.m_S_LastFocus_Product;
            long money = this.m_LocalData.Get_Money_UIValue();
            long research = this.m_LocalData.Get_ResearchPower_UIValue();
            long diamond = this.m_LocalData.Get_Diamond_UIValue();
            // -1 means the product is not in this region's product list, and the click does
            // nothing.
            int localIndex = GameConstData.Instance.m_Const_lstRegions[(int)this.m_LocalData.m_S_CurrentFocus_Region].GetLocalProductIndex(this.m_S_LastFocus_Product);
            if (-1 == localIndex)
            {
                return;
            }
            eGameCostType costType = GameConstData.Instance.m_Const_lstProducts[this.m_S_LastFocus_Product].m_CostType;
            long baseCost = GameConstData.Instance.m_Const_lstProducts[this.m_S_LastFocus_Product].m_BaseCost;
            float taxRate = GameConstData.Instance.m_Const_lstProducts[this.m_S_LastFocus_Product].m_TaxRate;
            long cost = 0;
            // Example: base cost 2,500 on a developed product gives (long)(2500 * 0.1) = 250. The
            // cast truncates any fraction.
            if (1 <= (int)this.m_LocalData.m_vS_Product_Value[(int)this.m_S_LastFocus_Product])
            {
                cost = (long)((double)baseCost * 0.1);
            }
            else
            {
                cost = baseCost;
            }
            switch (costType)
            {
            case eGameCostType.Money:
                if (money < cost)
                {
                    // The insufficiency message is shown only when no Y message box is visible
                    // yet; either way the purchase stops.
                    if (!this.m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
                    {
                        this.m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0);
                    }
                    return;
                }
                break;
            case eGameCostType.Research:
                if (research < cost)
                {
                    if (!this.m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
                    {
                        this.m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Research, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0);
                    }
                    return;
                }
                break;
            case eGameCostType.Diamond:
                if (diamond < cost)
                {
                    if (!this.m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
                    {
                        this.m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true, eGameCostType.None, eGamePrizeType.None, 0, 0, 0);
                    }
                    return;
                }
                break;
            }
            // Only this branch spends the resources itself; the event branch below receives the
            // full cost as a parameter.
            if (1 <= (int)this.m_LocalData.m_vS_Product_Value[(int)this.m_S_LastFocus_Product])
            {
                switch (costType)
                {
                case eGameCostType.Money:
                    this.m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Money(-cost, eSpecialPayType.None);
                    break;
                case eGameCostType.Research:
                    this.m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Research(-cost, eSpecialPayType.None);
                    break;
                case eGameCostType.Diamond:
                    this.m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Diamond(-cost, eSpecialPayType.None);
                    break;
                }
                this.m_LocalData.m_lstRegions[(int)this.m_LocalData.m_S_CurrentFocus_Region].AddProductLine(localIndex);
                // Refocusing the same slot rebuilds the buttons for the new line count before the
                // game is saved.
                this.SetFocus_Item(this.m_S_LastFocus_ProductItem_Index_Current);
                this.m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile(false);
                if (this.m_LocalData.IsTutorialStatus())
                {
                    this.m_GAMELOGIC.GetComponent<InGame_Tutorial>().OnTutorial_Trigger(eTutorial_Trigger.Do_AddProductLine, 0);
                }
            }
            else
            {
                // The tax argument adds the product's percentage to the global rate times 100; for
                // example, 5.0 plus 0.03 * 100 gives 8.0. The item camera is switched off here,
                // and Update turns it back on once Check_WindowCameraOffMode returns false.
                this.m_GAMELOGIC.GetComponent<GameOnOffManager>().Event_Spawn_Zoltar(eGameZoltarWishType.Product, this.m_S_LastFocus_Product, GameConstData.Instance.m_Const_lstProducts[this.m_S_LastFocus_Product].GetLocalizationKey_Name(this.m_S_LastFocus_Product), costType, baseCost, taxRate + GameConstData.Instance.m_Const_Calculate_Total[0].m_4_TotalTaxRate * 100f, this.m_LocalData.m_vS_Product_DevAccCnt[(int)this.m_S_LastFocus_Product], GameConstData.Instance.m_Const_lstProducts[this.m_S_LastFocus_Product].mLv);
                this.m_Item_Camera.SetActive(false);
                this.m_Item_Camera.GetComponent<Camera>().enabled = false;
            }
        }
        /// <summary>
        /// First restores the previous slot's colour and hides its new mark. It then updates all
        /// focus indices, fills the name and description, and chooses among the buy button, the
        /// add-line button or neither. Last it sets the background icon, marks the product as seen
        /// and refreshes the tab's new mark through Check_New.
        /// </summary>
        private void SetFocus_Item(int itemIndex)
        {
            int m_S_CurrentFocus_Region = (int)this.m_LocalData.m_S_CurrentFocus_Region;
            if (-1 != this.m_S_LastFocus_ProductItem_Index_Current)
            {
                int localProductIndex = GameConstData.Instance.m_Const_lstRegions[(int)this.m_LocalData.m_S_CurrentFocus_Region].GetLocalProductIndex(this.m_S_LastFocus_ProductItem_Index_Last);
                // The previous product comes from m_S_LastFocus_ProductItem_Index_Last. A have
                // status of 0 or less turns the slot orange, otherwise white, as in Refresh_UI.
                if (0 >= (int)this.m_LocalData.m_lstRegions[m_S_CurrentFocus_Region].m_lst_eHaveStatus[localProductIndex])
                {
                    this.m_lstProduct_Item[this.m_S_LastFocus_ProductItem_Index_Current].GetComponent<UISprite>().color = GameCommonStruct.CommonColor_Orange;
                }
                else
                {
                    this.m_lstProduct_Item[this.m_S_LastFocus_ProductItem_Index_Current].GetComponent<UISprite>().color = GameCommonStruct.CommonColor_White;
                }
                this.m_lstProduct_Item_New[this.m_S_LastFocus_ProductItem_Index_Current].SetActive(false);
            }
            this.m_S_LastFocus_ProductItem_Index_Current = itemIndex;
            // One chained assignment sets the focused product, the "last" copy and the save data
            // focus to the slot's product index.
            this.m_LocalData.m_S_LastFocus_Product = (this.m_S_LastFocus_ProductItem_Index_Last = (this.m_S_LastFocus_Product = (int)this.m_lstLocalComponent_Index[itemIndex]));
            this.m_ProductItem_Info_Panel.SetActive(true);
            this.m_Text_Label.SetActive(true);
            this.m_Desc_Label.SetActive(true);
            this.m_New_Sprite.SetActive(true);
            this.m_BG_Icon.SetActive(true);
            this.m_Detail_Btn.SetActive(true);
            this.m_LocalizeString = GameConstData.Instance.m_Const_lstProducts[this.m_S_LastFocus_Product].GetLocalizationKey_Name(this.m_S_LastFocus_Product);
            this.m_Text_Label.GetComponent<Custom_UILocalize>().key = this.m_LocalizeString;
            this.m_Text_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref this.m_LocalizeString);
            this.m_Text_Label.GetComponent<UILabel>().text = this.m_LocalizeString;
            this.m_LocalizeString = GameConstData.Instance.m_Const_lstProducts[this.m_S_LastFocus_Product].GetLocalizationKey_Desc(this.m_S_LastFocus_Product);
            this.m_Desc_Label.GetComponent<Custom_UILocalize>().key = this.m_LocalizeString;
            this.m_Desc_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref this.m_LocalizeString);
            this.m_Desc_Label.GetComponent<UILabel>().text = this.m_LocalizeString;
            int localIndex = GameConstData.Instance.m_Const_lstRegions[(int)this.m_LocalData.m_S_CurrentFocus_Region].GetLocalProductIndex(this.m_S_LastFocus_Product);
            // A product value of 0 or less means the product is not yet developed, so the buy
            // button is shown with the full base cost.
            if (0 >= (int)this.m_LocalData.m_vS_Product_Value[(int)this.m_S_LastFocus_Product])
            {
                this.m_lstProduct_Item[itemIndex].GetComponent<UISprite>().color = GameCommonStruct.CommonColor_White_50p;
                this.m_Buy_Btn.SetActive(true);
                this.m_AddProductLine_Btn.SetActive(false);
                this.m_Buy_Btn.GetComponent<TweenAlpha>().enabled = false;
                this.m_LocalizeString = UI_Common_String.INGAME_LOCAL_STATUS_BUTTON_BUY;
                this.m_Buy_Label.GetComponent<UILabel>().text = this.m_LocalizeString;
                GameCommonStruct.SetSprite_COSTTYPE(GameConstData.Instance.m_Const_lstProducts[this.m_S_LastFocus_Product].m_CostType, ref this.m_BuyType_Icon);
                this.m_StringBuilder.Length = 0;
                // With base cost 1000, a product rate of 5 and a global rate of 0.03, this gives
                // "1,000 [ffff00][5.0%[-]". The next two appends add "[00ff00]+3.0%[-]" and a
                // closing bracket; the bracketed hex codes are NGUI colour tags.
                this.m_StringBuilder.Append(string.Format("{0:n0} [ffff00][{1:F1}%[-]", GameConstData.Instance.m_Const_lstProducts[this.m_S_LastFocus_Product].m_BaseCost, GameConstData.Instance.m_Const_lstProducts[this.m_S_LastFocus_Product].m_TaxRate));
                this.m_StringBuilder.Append(string.Format("[00ff00]+{0:F1}%[-]", GameConstData.Instance.m_Const_Calculate_Total[0].m_4_TotalTaxRate * 100f));
                this.m_StringBuilder.Append("[ffff00]][-]");
                this.m_BuyValue_Label.GetComponent<UILabel>().text = this.m_StringBuilder.ToString();
                this.m_LocalData.SET_CostButtonColor(GameConstData.Instance.m_Const_lstProducts[this.m_S_LastFocus_Product].m_CostType, GameConstData.Instance.m_Const_lstProducts[this.m_S_LastFocus_Product].m_BaseCost, ref this.m_Buy_Btn);
                // Undeveloped products use the product-level notify flag, where 0 shows the new
                // marks.
                if (0 == (int)this.m_LocalData.m_vS_Product_NewNotify[this.m_S_LastFocus_Product])
                {
                    this.m_lstProduct_Item_New[itemIndex].SetActive(true);
                    this.m_New_Sprite.SetActive(true);
                }
                else
                {
                    this.m_lstProduct_Item_New[itemIndex].SetActive(false);
                    this.m_New_Sprite.SetActive(false);
                }
            }
            else
            {
                // A developed product missing from this region hides the buy button and returns
                // early. This skips the background icon update and the region notify confirmation,
                // but also the product-level confirmation.
                if (-1 == localIndex)
                {
                    this.m_Buy_Btn.SetActive(false);
                    return;
                }
                // Region status 0 offers another production line at 10% of the base cost, and
                // restarts the button's alpha tween from the beginning.
                if (0 == (int)this.m_LocalData.m_lstRegions[(int)this.m_LocalData.m_S_CurrentFocus_Region].m_lst_eHaveStatus[localIndex])
                {
                    this.m_lstProduct_Item[itemIndex].GetComponent<UISprite>().color = GameCommonStruct.CommonColor_White_50p;
                    this.m_AddProductLine_Btn.SetActive(true);
                    this.m_Buy_Btn.SetActive(false);
                    this.m_AddProductLine_Btn.GetComponent<TweenAlpha>().enabled = true;
                    this.m_AddProductLine_Btn.GetComponent<TweenAlpha>().ResetToBeginning();
                    this.m_LocalizeString = UI_Common_String.INGAME_LOCAL_STATUS_BUTTON_ADDPRODUCTLINE;
                    this.m_AddProductLine_Label.GetComponent<UILabel>().text = this.m_LocalizeString;
                    GameCommonStruct.SetSprite_COSTTYPE(GameConstData.Instance.m_Const_lstProducts[this.m_S_LastFocus_Product].m_CostType, ref this.m_AddProductLineType_Icon);
                    this.m_StringBuilder.Length = 0;
                    this.m_StringBuilder.Append(string.Format("{0:n0}", (long)((double)GameConstData.Instance.m_Const_lstProducts[this.m_S_LastFocus_Product].m_BaseCost * 0.1)));
                    this.m_AddProductLineValue_Label.GetComponent<UILabel>().text = this.m_StringBuilder.ToString();
                    this.m_LocalData.SET_CostButtonColor(GameConstData.Instance.m_Const_lstProducts[this.m_S_LastFocus_Product].m_CostType, (long)((double)GameConstData.Instance.m_Const_lstProducts[this.m_S_LastFocus_Product].m_BaseCost * 0.1), ref this.m_AddProductLine_Btn);
                }
                else
                {
                    this.m_Buy_Btn.SetActive(false);
                    this.m_AddProductLine_Btn.SetActive(false);
                    this.m_lstProduct_Item[itemIndex].GetComponent<UISprite>().color = GameCommonStruct.CommonColor_White_l;
                }
                // Developed products use the region's notify flag instead of the product-level
                // one.
                if (0 == (int)this.m_LocalData.m_lstRegions[(int)this.m_LocalData.m_S_CurrentFocus_Region].m_lst_eNewNotifyStatus[localIndex])
                {
                    this.m_lstProduct_Item_New[itemIndex].SetActive(true);
                    this.m_New_Sprite.SetActive(true);
                }
                else
                {
                    this.m_lstProduct_Item_New[itemIndex].SetActive(false);
                    this.m_New_Sprite.SetActive(false);
                }
            }
            if (-1 != this.m_S_LastFocus_Product)
            {
                switch (GameConstData.Instance.m_Const_lstProducts[this.m_S_LastFocus_Product].m_AtlasIndex)
                {
                case 0:
                    this.m_BG_Icon.GetComponent<UISprite>().atlas = this.m_Atlas_ItemA;
                    break;
                case 1:
                    this.m_BG_Icon.GetComponent<UISprite>().atlas = this.m_Atlas_ItemB;
                    break;
                case 2:
                    this.m_BG_Icon.GetComponent<UISprite>().atlas = this.m_Atlas_ItemC;
                    break;
                case 3:
                    this.m_BG_Icon.GetComponent<UISprite>().atlas = this.m_Atlas_ItemD;
                    break;
                case 4:
                    this.m_BG_Icon.GetComponent<UISprite>().atlas = this.m_Atlas_ItemE;
                    break;
                }
                this.m_BG_Icon.GetComponent<UISprite>().spriteName = GameConstData.Instance.m_Const_lstProducts[this.m_S_LastFocus_Product].GetSpriteName(this.m_S_LastFocus_Product);
            }
            // Confirming here clears the new mark the next time Refresh_UI or Check_New runs.
            if (-1 != localIndex)
            {
                this.m_LocalData.m_lstRegions[(int)this.m_LocalData.m_S_CurrentFocus_Region].m_lst_eNewNotifyStatus[localIndex] = eNewNotify.Confirm;
            }
            this.m_LocalData.m_vS_Product_NewNotify[this.m_S_LastFocus_Product] = eNewNotify.Confirm;
            this.Check_New();
        }
        /// <summary>
        /// Only hides the panel; the focus indices stay set.
        /// </summary>
        private void ClearFocus_Item()
        {
            this.m_ProductItem_Info_Panel.SetActive(false);
        }
        /// <summary>
        /// Resets the item table layout, then moves the camera container from m_Pos to the right by
        /// half of the amount by which the glow sprite is wider than m_BaseWidth. The result is
        /// stored in m_ActualPos.
        /// </summary>
        private void Container_Reposition()
        {
            this.m_ItemContainer.GetComponent<ItemTable_ResetPosition>().ResetPosition();

            //更新原始位置
            Vector3 position = m_Pos;
            //取得BG的寬度
            int bgWidth = m_BG_Glow.GetComponent<UISprite>().width;
            //判斷BG的寬度是否超過基準寬度
            if (bgWidth > m_BaseWidth)
            {
                // Integer division: a width of 1597 or 1598 gives 100, so x becomes 1252.294.
                position.x += (bgWidth - m_BaseWidth) / 2;
            }
            //套用更新後的位置
            this.m_Camera_Container.transform.localPosition = position;
            m_ActualPos = position;
        }
        /// <summary>
        /// Arms a reposition that Update_Container_Reposition performs a few calls later, with the
        /// count restarting at 0.
        /// </summary>
        private void Container_Reposition_Pending()
        {
            this.m_Reposition_Pending = true;
            this.m_Reposition_CurrentCount = 0;
        }
        private void Update_Container_Reposition()
        {
            if (this.m_Reposition_Pending)
            {
                // The post-increment lets the reposition run on the third call after arming, when
                // the count read is 2.
                if (this.m_Reposition_CurrentCount++ > 1)
                {
                    this.m_Reposition_Pending = false;
                    this.m_Reposition_CurrentCount = 0;
                    this.Container_Reposition();
                }
            }
        }

        /// <summary>
        /// Hides every slot and resets the slot indices, then packs the region's seen products into
        /// consecutive slots from 0. For example, region statuses [NotSee, 0, 1] fill slot 0 with
        /// region product 1 and slot 1 with region product 2. Products past 40 are skipped. Counts,
        /// atlases and layout are refreshed afterwards in that order.
        /// </summary>
        private void Refresh_UI()
        {
            if (!this.m_LocalData_IsReady)
            {
                return;
            }
            for (int i = 0; i < this.m_lstProduct_Item.Length; i++)
            {
                this.Item_Hide(i);
                this.m_lstLocalComponent_Index[i] = 0;
                this.m_lstLocalComponent_AtlasIndex[i] = -1;
            }
            this.m_ProductItem_Info_Panel.SetActive(false);
            int m_S_CurrentFocus_Region = (int)this.m_LocalData.m_S_CurrentFocus_Region;
            int maxProducts = (int)this.m_LocalData.m_lstRegions[m_S_CurrentFocus_Region].m_Data_MaxProducts;
            int itemCount = 0;
            for (int i = 0; i < maxProducts; i++)
            {
                if (this.m_LocalData.m_lstRegions[m_S_CurrentFocus_Region].m_lst_eHaveStatus[i] == eHaveStatus.NotHave_NotSee)
                {
                    continue;
                }
                int productIndex = GameConstData.Instance.m_Const_lstRegions[m_S_CurrentFocus_Region].m_Ary_Product_Index[i];
                if (itemCount >= this.m_lstProduct_Item.Length)
                {
                    continue;
                }
                this.Item_Show(itemCount);
                this.m_lstLocalComponent_Index[itemCount] = productIndex;
                // Status value 0 is drawn orange and any other seen status white; SetFocus_Item
                // restores the same colours.
                if (0 == (int)this.m_LocalData.m_lstRegions[m_S_CurrentFocus_Region].m_lst_eHaveStatus[i])
                {
                    this.m_lstProduct_Item[itemCount].GetComponent<UISprite>().color = GameCommonStruct.CommonColor_Orange;
                }
                else
                {
                    this.m_lstProduct_Item[itemCount].GetComponent<UISprite>().color = GameCommonStruct.CommonColor_White;
                }
                if (0 == (int)this.m_LocalData.m_lstRegions[m_S_CurrentFocus_Region].m_lst_eNewNotifyStatus[i])
                {
                    this.m_lstProduct_Item_New[itemCount].SetActive(true);
                }
                else
                {
                    this.m_lstProduct_Item_New[itemCount].SetActive(false);
                }
                itemCount++;
            }
            this.Refresh_RecordCounting_UI();
            this.Refresh_ItemAtlas();
            this.Container_Reposition();
        }

        /// <summary>
        /// Counts seen products (any status except NotHave_NotSee) and held products (status value
        /// 1 or more). For example, 3 held, 5 seen and a maximum of 12 gives "3 / 5 [505050]( 12
        /// )[-]" followed by the plural suffix. With no seen products, only the zero text is shown.
        /// </summary>
        private void Refresh_RecordCounting_UI()
        {
            int m_S_CurrentFocus_Region = (int)this.m_LocalData.m_S_CurrentFocus_Region;
            int maxProducts = (int)this.m_LocalData.m_lstRegions[m_S_CurrentFocus_Region].m_Data_MaxProducts;
            int haveCount = 0;
            int seenCount = 0;
            for (int i = 0; i < maxProducts; i++)
            {
                if (this.m_LocalData.m_lstRegions[m_S_CurrentFocus_Region].m_lst_eHaveStatus[i] == eHaveStatus.NotHave_NotSee)
                {
                    continue;
                }
                seenCount++;
                if (1 <= (int)this.m_LocalData.m_lstRegions[m_S_CurrentFocus_Region].m_lst_eHaveStatus[i])
                {
                    haveCount++;
                }
            }
            if (1 >= seenCount)
            {
                if (seenCount == 0)
                {
                    this.m_LocalizeString = UI_Common_String.INGAME_LOCAL_STATUS_COLLECT_ZERO;
                    this.m_Title_Label.GetComponent<UILabel>().text = this.m_LocalizeString;
                }
                else
                {
                    this.m_LocalizeString = UI_Common_String.INGAME_LOCAL_STATUS_COLLECT_ONE;
                    this.m_Title_Label.GetComponent<UILabel>().text = string.Format("{0} / {1} [505050]( {2} )[-] {3}", haveCount, seenCount, maxProducts, this.m_LocalizeString);
                }
            }
            else
            {
                this.m_LocalizeString = UI_Common_String.INGAME_LOCAL_STATUS_COLLECT_MORE;
                this.m_Title_Label.GetComponent<UILabel>().text = string.Format("{0} / {1} [505050]( {2} )[-] {3}", haveCount, seenCount, maxProducts, this.m_LocalizeString);
            }
        }

        /// <summary>
        /// Uses the same skip rule and order as Refresh_UI, so each atlas index lands in the slot
        /// that holds its product. It then hands over to Check_Load_Atlas.
        /// </summary>
        private void Refresh_ItemAtlas()
        {
            int m_S_CurrentFocus_Region = (int)this.m_LocalData.m_S_CurrentFocus_Region;
            int maxProducts = (int)this.m_LocalData.m_lstRegions[m_S_CurrentFocus_Region].m_Data_MaxProducts;
            int itemCount = 0;
            for (int i = 0; i < maxProducts; i++)
            {
                if (this.m_LocalData.m_lstRegions[m_S_CurrentFocus_Region].m_lst_eHaveStatus[i] == eHaveStatus.NotHave_NotSee)
                {
                    continue;
                }
                int productIndex = GameConstData.Instance.m_Const_lstRegions[m_S_CurrentFocus_Region].m_Ary_Product_Index[i];
                this.m_lstLocalComponent_AtlasIndex[itemCount] = GameConstData.Instance.m_Const_lstProducts[productIndex].m_AtlasIndex;
                itemCount++;
            }
            this.Check_Load_Atlas();
        }
        /// <summary>
        /// The tab stays locked until the current region reports IsLocalStart.
        /// </summary>
        public void Check_Lock()
        {
            if (!this.m_LocalData.m_lstRegions[(int)this.m_LocalData.m_S_CurrentFocus_Region].IsLocalStart())
            {
                this.SetTab_Lock(true);
            }
            else
            {
                this.SetTab_Lock(false);
            }
        }
        /// <summary>
        /// Returns false without changes when game data is not ready or the region index is 0 or
        /// less. Otherwise it first reveals every product the player's rank allows by moving it
        /// from NotHave_NotSee to NotHave in the save data. It then shows the tab's new mark if any
        /// seen product still has notify value 0.
        /// </summary>
        public bool Check_New()
        {
            if (!this.m_GAMELOGIC.GetComponent<GameLogicData>().IsReady())
            {
                return false;
            }
            int m_S_CurrentFocus_Region = (int)this.m_LocalData.m_S_CurrentFocus_Region;
            if (0 >= m_S_CurrentFocus_Region)
            {
                return false;
            }
            int maxProducts = (int)this.m_LocalData.m_lstRegions[m_S_CurrentFocus_Region].m_Data_MaxProducts;
            for (int i = 0; i < maxProducts; i++)
            {
                int productIndex = GameConstData.Instance.m_Const_lstRegions[m_S_CurrentFocus_Region].m_Ary_Product_Index[i];
                if ((int)this.m_LocalData.m_S_Rank < (int)GameConstData.Instance.m_Const_lstProducts[productIndex].m_RankLimit)
                {
                    continue;
                }
                if (this.m_LocalData.m_lstRegions[m_S_CurrentFocus_Region].m_lst_eHaveStatus[i] == eHaveStatus.NotHave_NotSee)
                {
                    this.m_LocalData.m_lstRegions[m_S_CurrentFocus_Region].m_lst_eHaveStatus[i] = eHaveStatus.NotHave;
                }
            }
            for (int i = 0; i < maxProducts; i++)
            {
                if (this.m_LocalData.m_lstRegions[m_S_CurrentFocus_Region].m_lst_eHaveStatus[i] != eHaveStatus.NotHave_NotSee && 
                    0 == (int)this.m_LocalData.m_lstRegions[m_S_CurrentFocus_Region].m_lst_eNewNotifyStatus[i])
                {
                    this.SetTab_New(true);
                    return true;
                }
            }
            this.SetTab_New(false);
            return false;
        }

        /// <summary>
        /// Clones the template for slots 01 to 39 and then caches all slots through Item_Init.
        /// Without a template only existing slots are cached.
        /// </summary>
        public void OnGameInit()
        {
            if (null == this.m_LocalData)
            {
                this.m_LocalData = this.m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            }
            if (null != this.m_Product_Item_InstantObject)
            {
                for (int i = 1; i < this.m_lstProduct_Item.Length; i++)
                {
                    int itemIndex = i;
                    GameObject newItem = Object.Instantiate(this.m_Product_Item_InstantObject, this.m_Product_Item_InstantObject.transform.position, Quaternion.identity) as GameObject;
                    newItem.name = string.Format("Products Item {0:D2}", itemIndex);
                    // The parent is set before localPosition, so the copied coordinates are
                    // relative to the table offset object.
                    newItem.transform.parent = this.m_Product_ItemTable_Offset.transform;
                    newItem.transform.localPosition = new Vector3(this.m_Product_Item_InstantObject.transform.localPosition.x, this.m_Product_Item_InstantObject.transform.localPosition.y, this.m_Product_Item_InstantObject.transform.localPosition.z);
                    newItem.transform.localScale = this.m_Product_ItemTable_Offset.transform.localScale;
                }
            }
            this.Item_Init();
        }
        public void OnGameLoaded()
        {
        }
        private void Awake()
        {
        }
        private void Start()
        {
        }
        /// <summary>
        /// While m_bAtlasReady is set, it waits until every needed atlas field is non-null, then
        /// shows the item view and clears the flag. At other times it re-enables a disabled item
        /// camera as soon as the manager is not in window camera-off mode.
        /// </summary>
        private void Update()
        {
            if (this.m_bAtlasReady)
            {
                bool allLoaded = true;
                if (this.m_Atlas_Has_A && null == this.m_Atlas_ItemA)
                {
                    allLoaded = false;
                }
                if (this.m_Atlas_Has_B && null == this.m_Atlas_ItemB)
                {
                    allLoaded = false;
                }
                if (this.m_Atlas_Has_C && null == this.m_Atlas_ItemC)
                {
                    allLoaded = false;
                }
                if (this.m_Atlas_Has_D && null == this.m_Atlas_ItemD)
                {
                    allLoaded = false;
                }
                if (this.m_Atlas_Has_E && null == this.m_Atlas_ItemE)
                {
                    allLoaded = false;
                }
                if (allLoaded)
                {
                    this.m_Item_Camera.SetActive(true);
                    this.m_Item_Camera.GetComponent<Camera>().enabled = true;
                    this.m_ItemContainer.SetActive(true);
                    this.m_BG_Glow.SetActive(true);
                    this.m_bAtlasReady = false;
                }
            }
            else if (!this.m_Item_Camera.GetComponent<Camera>().enabled && !this.m_GAMELOGIC.GetComponent<GameOnOffManager>().Check_WindowCameraOffMode())
            {
                this.m_Item_Camera.SetActive(true);
                this.m_Item_Camera.GetComponent<Camera>().enabled = true;
                this.m_ItemContainer.SetActive(true);
                this.m_BG_Glow.SetActive(true);
            }
        }
        /// <summary>
        /// Clearing the ready flag stops Update from waiting on atlases that Tab_Disable has just
        /// dropped.
        /// </summary>
        private void Test_Disable()
        {
            this.m_bAtlasReady = false;
            if (this.m_Detail_Btn)
            {
                this.m_Detail_Btn.SetActive(false);
            }
            if (this.m_BG_Glow)
            {
                this.m_BG_Glow.SetActive(false);
            }
        }
        /// <summary>
        /// Runs only when game data is ready. After an event world returns, it reloads atlases and
        /// region statistics and then focuses the slot holding the event's resulting product; on
        /// failure it refocuses the previous slot. That path returns before Refresh_UI and
        /// Check_Lock, so the slot list is not rebuilt.
        /// </summary>
        private void Test_Enable()
        {
            if (null == this.m_LocalData)
            {
                this.m_LocalData = this.m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            }
            if (this.m_GAMELOGIC.GetComponent<GameLogicData>().IsReady())
            {
                if (this.m_GAMELOGIC.GetComponent<GameOnOffManager>().Check_EventWorld_From_Return_NeedCheck())
                {
                    this.Refresh_ItemAtlas();
                    bool bSuccess = false;
                    long resultProduct = -1;
                    this.m_GAMELOGIC.GetComponent<GameOnOffManager>().Get_EventWorld_Zoltar_Result(ref bSuccess, ref resultProduct);
                    this.m_LocalData.m_lstRegions[(int)this.m_LocalData.m_S_CurrentFocus_Region].Calculate_RegionStatistics(true);
                    if (bSuccess)
                    {
                        int focusIndex = -1;
                        // The search covers all 40 slots and stops at the first slot whose product
                        // index matches the result.
                        for (int i = 0; i < 40; i++)
                        {
                            if (resultProduct == this.m_lstLocalComponent_Index[i])
                            {
                                focusIndex = i;
                                break;
                            }
                        }
                        if (-1 != focusIndex)
                        {
                            this.SetFocus_Item(focusIndex);
                        }
                        this.Refresh_RecordCounting_UI();
                        if (this.m_LocalData.IsTutorialStatus())
                        {
                            this.m_GAMELOGIC.GetComponent<InGame_Tutorial>().OnTutorial_Trigger(eTutorial_Trigger.Do_DevelopProduct, 0);
                        }
                    }
                    else if (-1 != this.m_S_LastFocus_ProductItem_Index_Current)
                    {
                        this.SetFocus_Item(this.m_S_LastFocus_ProductItem_Index_Current);
                    }
                    return;
                }
                this.Refresh_UI();
                this.Check_Lock();
            }
        }
    }
}
