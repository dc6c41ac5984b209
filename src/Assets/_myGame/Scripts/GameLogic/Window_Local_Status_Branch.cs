/*
 * Builds and drives a branch-status tab for the region in focus. It reads that region's save data
 * and constant data through the m_GAMELOGIC object, then fills NGUI labels for branch level,
 * description, upgrade cost and three staff groups, which the code names WO, MA and LO. It also
 * sets the add and remove buttons for each group. Tab_Enable fetches the save-data component and,
 * once GameLogicData reports ready, runs Refresh_UI and then Check_Lock. Every button handler
 * changes region data or resources and then calls Refresh_UI(false), so m_GameData must already be
 * set by OnGameInit or Tab_Enable before any handler fires. Refresh_UI reuses one StringBuilder
 * and the temp_txt field for every label.
 */
using UnityEngine;
using System.Text;


namespace GameLogic
{
public class Window_Local_Status_Branch : MonoBehaviour {
	/// <summary>
	/// Save-data component taken from m_GAMELOGIC. It stays null until OnGameInit or Test_Enable
	/// assigns it, and Refresh_UI and every click handler dereference it without a check.
	/// </summary>
	private GameLogicData_LoadSave m_GameData;

	/// <summary>
	/// Holder of the GameLogicData, GameLogicData_LoadSave and GameOnOffManager components. This
	/// class reaches all three through GetComponent on this object.
	/// </summary>
	public GameObject m_GAMELOGIC;

    /// <summary>
    /// SetTab_Lock switches this object's BoxCollider, so it must carry one.
    /// </summary>
    public GameObject m_Tab;
    public GameObject m_Tab_LockIcon;
    public GameObject m_Tab_New;
    public GameObject m_Tab_Highlight_Btn;
    public GameObject m_Tab_SlicedSprite_Btn;

    public GameObject m_Tab_Content;
	/// <summary>
	/// Scratch string, overwritten before each label: with a UI_Common_String prefix, the
	/// localisation key and its result, or a star string filled by ref. Its value matters only
	/// until the next assignment inside the same method.
	/// </summary>
	private string temp_txt;

    public GameObject m_Branch_BG_Icon;	public GameObject m_Branch_WO_Icon;
	public GameObject m_Branch_MA_Icon;	public GameObject m_Branch_LO_Icon;

	public GameObject m_Branch_Lv;
	public GameObject m_Branch_Desc;

    public GameObject m_Branch_Upgrade_Btn;
	public GameObject m_Branch_Upgrade_MoneyType_Icon;
	public GameObject m_Branch_Upgrade_Money_Label;
    public GameObject m_Branch_UpgradeAccomplished_Btn;

    /// <summary>
    /// Upgrade result overlays. Each one needs a TweenAlpha, and Set_Simple_Success or
    /// Set_Simple_Fail shows exactly one of them.
    /// </summary>
    public GameObject m_SImple_Success; public GameObject m_SImple_Fail;


    public GameObject m_Branch_FactoryWorker_Item;
    public GameObject m_Branch_FactoryWorker_Add_Btn;
    public GameObject m_Branch_FactoryWorker_Remove_Btn;
    public GameObject m_Branch_FactoryWorker_Persons_Label;
    public GameObject m_Branch_FactoryWorker_Payment_Label;
    public GameObject m_Branch_FactoryWorker_Output_Label;	
    public GameObject m_Branch_FactoryWorker_Output_Enough_Label;
    public GameObject m_Branch_FactoryWorker_Consumption_Label;

    public GameObject m_Branch_Marketer_Item;
    public GameObject m_Branch_Marketer_Add_Btn;
    public GameObject m_Branch_Marketer_Remove_Btn;
    public GameObject m_Branch_Marketer_Persons_Label;
    public GameObject m_Branch_Marketer_Payment_Label;
    public GameObject m_Branch_Marketer_MarketPower_Label;
    public GameObject m_Branch_Marketer_MarketShare_Label;

    public GameObject m_Branch_Lobbyist_Item;
    public GameObject m_Branch_Lobbyist_Add_Btn;
    public GameObject m_Branch_Lobbyist_Remove_Btn;
    public GameObject m_Branch_Lobbyist_Persons_Label;
    public GameObject m_Branch_Lobbyist_Payment_Label;
    public GameObject m_Branch_Lobbyist_LobbyingPower_Label;
    public GameObject m_Branch_Lobbyist_SmokingRate_Label;
    public GameObject m_Item_Camera;
    public GameObject m_ItemContainer;
    public GameObject m_BG_Glow;
    /// <summary>
    /// Shared builder for multi-line labels. Refresh_UI sets Length to 0 before each label so text
    /// from the previous label is not carried over.
    /// </summary>
    StringBuilder m_stringBuilder = new StringBuilder();
    /// <summary>
    /// When true, Update_Container_Reposition counts calls and then runs Container_Reposition.
    /// </summary>
    private bool m_Pending_Camera_Position = false;
    /// <summary>
    /// Call counter for the pending reposition. It is reset to 0 both when a reposition is
    /// requested and when it runs.
    /// </summary>
    private int m_Container_Reposition_Delay_Count = 0;

    public GameObject m_Scroll_Icon;

    public GameObject m_BranchUpgrade_Btn;
    public GameObject m_BranchUpgrade_Lock;

    public GameObject m_Branch_BG;
    public GameObject m_Control_BG;


    /// <summary>
    /// Switches both the GameObject and its Camera component, so m_Item_Camera must carry a Camera
    /// or GetComponent returns null here.
    /// </summary>
    public void SetOnOff_ItemCamera(bool onoff)
    {
        m_Item_Camera.SetActive(onoff);
        m_Item_Camera.GetComponent<Camera>().enabled = onoff;
    }

    /// <summary>
    /// Hides both backgrounds only when both references are assigned. If either is missing, neither
    /// one is changed.
    /// </summary>
    void Test_Disable()
    {
        if (m_Branch_BG && m_Control_BG)
        {
            m_Branch_BG.SetActive(false);
            m_Control_BG.SetActive(false);
        }
    }

    /// <summary>
    /// Assigns m_GameData on first use, then quits without touching the UI while GameLogicData is
    /// not ready. Refresh_UI runs with its default of true, so the item camera is repositioned.
    /// Check_Lock runs after it so the tab lock reflects the state just read.
    /// </summary>
    void Test_Enable()
    {
        if (null == m_GameData)
        { m_GameData = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>(); }

        if (false == m_GAMELOGIC.GetComponent<GameLogicData>().IsReady())
        { return; }


        Refresh_UI();
        Check_Lock();

    }


    /// <summary>
    /// Shows or hides the New badge on the tab. Check_New drives it from the current level's notify
    /// field.
    /// </summary>
    public void SetTab_New(bool onoff)
    {
        m_Tab_New.SetActive(onoff);
    }

    /// <summary>
    /// Locking shows the lock icon and disables the tab's collider so the tab cannot be clicked.
    /// Unlocking reverses both.
    /// </summary>
    public void SetTab_Lock(bool lock_yn)
    {
        if (lock_yn)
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



    /// <summary>
    /// Public entry used to open the tab. It runs the same sequence as Test_Enable.
    /// </summary>
    public void Tab_Enable()
    {
        Test_Enable();
    }

    /// <summary>
    /// Public entry used to close the tab. It hides the backgrounds that Refresh_UI shows.
    /// </summary>
    public void Tab_Disable()
    {
        Test_Disable();
    }

    /// <summary>
    /// Hides the fail overlay and rewinds the tween before enabling it, so on repeated upgrades the
    /// fade restarts from its first frame instead of staying at its end.
    /// </summary>
    void Set_Simple_Success()
    {
        m_SImple_Success.SetActive(true);
        m_SImple_Fail.SetActive(false);
        m_SImple_Success.GetComponent<TweenAlpha>().ResetToBeginning();
        m_SImple_Success.GetComponent<TweenAlpha>().enabled = true;
    }

    /// <summary>
    /// Mirror of Set_Simple_Success for the fail overlay, with the same reset-then-enable order.
    /// </summary>
    void Set_Simple_Fail()
    {
        m_SImple_Success.SetActive(false);
        m_SImple_Fail.SetActive(true);
        m_SImple_Fail.GetComponent<TweenAlpha>().ResetToBeginning();
        m_SImple_Fail.GetComponent<TweenAlpha>().enabled = true;
    }


    /// <summary>
    /// Base local position of the item camera. Container_Reposition copies it on each call and
    /// shifts only x.
    /// </summary>
    Vector3 m_out_item_camera_new = new Vector3(1079.0f, 9073.827f, 0.0f);
    /// <summary>
    /// Scratch position rebuilt from m_out_item_camera_new on every reposition, so earlier shifts
    /// do not pile up.
    /// </summary>
    Vector3 m_vItem_Camera_Newpos = new Vector3(0, 0, 0);


    /// <summary>
    /// Glow sprite width at or below which the item camera keeps its base x.
    /// </summary>
    private int minimum_width = 880;
    /// <summary>
    /// Resets the item table and then centres the camera on wider glow sprites. The shift is half
    /// of the extra width, using integer division. For example, width 1000 gives diff 120 and x
    /// 1079 + 60 = 1139. Width 1001 gives diff 121, which still adds 60. Width 880 or less adds
    /// nothing.
    /// </summary>
    void Container_Reposition()
    {
        m_ItemContainer.GetComponent<ItemTable_ResetPosition>().ResetPosition();
        m_vItem_Camera_Newpos = m_out_item_camera_new;

        int container_width = m_BG_Glow.GetComponent<UISprite>().width;

        if (container_width > minimum_width)
        {
            int diff = container_width - minimum_width;
            m_vItem_Camera_Newpos.x += (diff) / 2;
        }

        m_Item_Camera.transform.localPosition = m_vItem_Camera_Newpos;
    }

    /// <summary>
    /// Only requests a reposition. The move happens a few calls later in
    /// Update_Container_Reposition, once the table layout has had calls to settle.
    /// </summary>
    void Container_Reposition_Pending()
    {
        m_Pending_Camera_Position = true;
        m_Container_Reposition_Delay_Count = 0;


    }

    void Update_Container_Reposition()
    {

        if (m_Pending_Camera_Position)
        {

            // The post-increment compares the old value. Counter 0 fails and becomes 1, counter 1
            // fails and becomes 2, and counter 2 passes. So the third call after a request
            // repositions, after the flag and counter are cleared.
            if (m_Container_Reposition_Delay_Count++ > 1)
            {
                m_Pending_Camera_Position = false;
                m_Container_Reposition_Delay_Count = 0;

                Container_Reposition();
            }

        }
    }

    /// <summary>
    /// Rebuilds every label and button for the focused region, in this order: level, description,
    /// upgrade cost, WO, MA and LO panels, then the backgrounds and New notifications. Click
    /// handlers pass false so the item camera does not move while the player edits staff. The
    /// method returns before changing anything when no region is focused (id 0 or below) or when
    /// the flag lookup gives 0. In those cases the backgrounds keep their earlier state.
    /// </summary>
    public void Refresh_UI(bool container_reposition = true)
    {
        // The first entry of the total-calculation table supplies the expert cost reduction
        // factor, the expert extra success chance and the lobby bonus used below.
        GameConstData_Calculate_Total item = GameConstData.Instace.m_Const_Calculate_Total[0];

        int reg_id = m_GameData.m_S_CurrentFocus_Region;

        if (reg_id <= 0)
        {
            return;
        }

        // Constant region data and save region data are both indexed by the same focused region
        // id.
        GameConstData_Region const_region_data = GameConstData.Instace.m_Const_lstRegions[ m_GameData.m_S_CurrentFocus_Region];
        GameLogicData_LoadSave_Part___Region my_region_data = m_GameData.m_lstRegions[reg_id];


        // Runs before any of the region values below are read.
        my_region_data.Calculate_RegionStatistics ( false);

        // The shared region-name array is passed by ref. Its first element later builds the
        // description localisation key, so this call comes before that step.
        int flag_info = RegionDataSingleton.GetFlagInfo_From_RegionID(ref RegionDataSingleton.m_sLocal_Region_Name, reg_id);
        if (flag_info == 0)
        {
            return;
        }

    

        long Money = m_GameData.Get_Money_UIValue();
        long ResearchPower = m_GameData.Get_ResearchPower_UIValue();
        long Diamond = m_GameData.Get_Diamond_UIValue();

        // Branch level. Cases 1 to 3 drive the upgrade section, background icon, panel visibility
        // and notify fields. Other values skip those switches.
        byte level = my_region_data.m_LOCATIONLEVEL;

        int WO_Payment_Day = my_region_data.Get_ALL_WO_Payment_Day();
        int MA_Payment_Day = my_region_data.Get_ALL_MA_Payment_Day();
        int LO_Payment_Day = my_region_data.Get_ALL_LO_Payment_Day();

        // These per-person figures come from the Day getters. Multiplying by days_of_month gives
        // the 30-day per-person payment. For example, 40 per day gives 1,200. That figure is
        // compared with money for the add buttons and shown as the actual payment.
        int WO_OnePerson_Payment_Month = my_region_data.Get_WO_OnePerson_Payment_Day();
        int MA_OnePerson_Payment_Month = my_region_data.Get_MA_OnePerson_Payment_Day();
        int LO_OnePerson_Payment_Month = my_region_data.Get_LO_OnePerson_Payment_Day();

        const int days_of_month = 30;
        int WO_OnePerson_Payment = WO_OnePerson_Payment_Month * days_of_month;
        int MA_OnePerson_Payment = MA_OnePerson_Payment_Month * days_of_month;
        int LO_OnePerson_Payment = LO_OnePerson_Payment_Month * days_of_month;

        // The reduction is the 30-day payment times ExpertProtection_protect_costs, truncated to
        // int. For example, 1,200 × 0.25 = 300. The clamps below keep it at or under the payment
        // when the factor exceeds 1, so the displayed reduction never exceeds what it reduces.
        int WO_EXPERT_REDUCE = (int)((float)WO_OnePerson_Payment * item.ExpertProtection_protect_costs);
        int MA_EXPERT_REDUCE = (int)((float)MA_OnePerson_Payment * item.ExpertProtection_protect_costs);
        int LO_EXPERT_REDUCE = (int)((float)LO_OnePerson_Payment * item.ExpertProtection_protect_costs);

        if (WO_EXPERT_REDUCE > WO_OnePerson_Payment) { WO_EXPERT_REDUCE = WO_OnePerson_Payment ; }
        if (MA_EXPERT_REDUCE > MA_OnePerson_Payment) { MA_EXPERT_REDUCE = MA_OnePerson_Payment; }
        if (LO_EXPERT_REDUCE > LO_OnePerson_Payment) { LO_EXPERT_REDUCE = LO_OnePerson_Payment; }


        int Total_PersonNum = my_region_data.Get_Total_PersonNum();

        int Total_Day_Payment = my_region_data.Get_Total_Payment_Day();
        long CompnayProductVal_per_day = my_region_data.GetMyCompnay_NeedProductValue_Per_Day();
     
  

        // Casting to int drops any fraction of the expected sales and lobby values before they are
        // formatted.
        int currentMarketPower = (int)my_region_data.m_EXPECTEDSALES;
        int currentLobbyPower = (int)my_region_data.m_EXPECTEDLOBBY;
        long Current_Output = my_region_data.m_COMPANYPRODUCTION;


        float MarketShare = my_region_data.GetMyCompany_MarketShare();
        long CompanySales = my_region_data.GetMyCompany_Sales();

 
        long now_Daily_Total_Money = my_region_data.Get_Profit_Per_Day();



        float SmokingRate = my_region_data.m_EXPECTEDVANDALISM;

        // Level label: the level prefix followed by the number, for example the prefix plus 2.
        m_stringBuilder.Length = 0;
        temp_txt = UI_Common_String.BRANCH_LEVEL_NAME;
        m_stringBuilder.Append(string.Format("{0}{1}", temp_txt, level));

        // Level 3 is the last level handled here, so it gets a second line with the max-level
        // text. The upgrade section below shows the accomplished button for it.
        if (3 == level)
        {
            m_stringBuilder.Append("\n");
            temp_txt = UI_Common_String.BRANCH_LEVEL_NAME_MAX;
            m_stringBuilder.Append(temp_txt);
        }

        m_Branch_Lv.GetComponent<UILabel>().text = m_stringBuilder.ToString();

        m_stringBuilder.Length = 0;

        // Builds the key from the first region-name element plus "_com" and stores it on the
        // localiser. GetLocalizeString then writes the localised text back into temp_txt through
        // ref.
        temp_txt = string.Format("{0}_com", RegionDataSingleton.m_sLocal_Region_Name[0]);
        m_Branch_Desc.GetComponent<Custom_UILocalize>().key = temp_txt;
        m_Branch_Desc.GetComponent<Custom_UILocalize>().GetLocalizeString( ref temp_txt);

        m_stringBuilder.Append(temp_txt);
        m_stringBuilder.Append("\n");

        temp_txt = UI_Common_String.BRANCH_PERSON_100_;
        m_stringBuilder.Append(temp_txt);
        // The n0 format adds group separators and no decimals, so 12345 prints as 12,345 in the
        // current culture.
        m_stringBuilder.Append(string.Format(" {0:n0}", Total_PersonNum));


        m_stringBuilder.Append("\n");
        temp_txt = UI_Common_String.BRANCH_PERSION_PAYMENT_;
        m_stringBuilder.Append(temp_txt);
        m_stringBuilder.Append(string.Format(" {0:n0} $", Total_Day_Payment));


        m_stringBuilder.Append("\n");
        temp_txt = UI_Common_String.BRANCH_PROFIT_;
        m_stringBuilder.Append(temp_txt);

        // NGUI colour markup: [rrggbb] starts a colour and [-] ends it. Profit above 0 is green.
        // Zero or a loss is red.
        if (now_Daily_Total_Money > 0)
        {
            m_stringBuilder.Append(string.Format(" [00ff00]{0:n0} $[-]", now_Daily_Total_Money));

        }
        else
        {
            m_stringBuilder.Append(string.Format(" [ff0000]{0:n0} $[-]", now_Daily_Total_Money));

        }
        m_stringBuilder.Append("\n");
        m_Branch_Desc.GetComponent<UILabel>().text = m_stringBuilder.ToString();

        // At levels 1 and 2, the cost type, cost value and success percent for the next upgrade
        // come from arrays indexed by the current level. The label reads cost, then [base% +
        // expert%]. For example, base 40 and extra 0.05 give [40.0%+5.0%]. Level 3 swaps in the
        // accomplished button. Any other level leaves both buttons as they were.
        switch (level)
        {
            case 1:
            case 2:

                GameCommonStruct.SetSprite_COSTTYPE( const_region_data.m_COST_TYPE[level],ref m_Branch_Upgrade_MoneyType_Icon);
                m_stringBuilder.Length = 0;
                m_stringBuilder.Append(string.Format("{0:n0}\n[ffff00][{1:F1}%[-]", const_region_data.m_COST_VALUE[level], const_region_data.m_STORYTELLINGIDEA[level]));
                m_stringBuilder.Append(string.Format("[00ff00]+{0:F1}%[-]", GameConstData.Instace.m_Const_Calculate_Total[0].ExpertProtection_extra_chance * 100.0f));
                m_stringBuilder.Append("[ffff00]][-]");

                // Expert item slot 3 at 1 or more adds its star. The same slot makes the upgrade
                // handler refund half the cost.
                if ((int)m_GameData.m_vS_ExpertItems_Value[3] >= 1)
                {
                    GameCommonStruct.Get_SpecialSkill_Star( 3,ref temp_txt);
                    m_stringBuilder.Append(temp_txt);
                }

                m_Branch_Upgrade_Money_Label.GetComponent<UILabel>().text = m_stringBuilder.ToString();

                m_Branch_UpgradeAccomplished_Btn.SetActive(false);
                m_Branch_Upgrade_Btn.SetActive(true);
                // Recolours the upgrade button from the same cost type and value shown in the
                // label, passing the button by ref.
                m_GameData.SET_CostButtonColor( const_region_data.m_COST_TYPE[level], const_region_data.m_COST_VALUE[level], ref m_Branch_Upgrade_Btn);
                break;
            case 3:

                m_Branch_UpgradeAccomplished_Btn.SetActive(true);
                m_Branch_Upgrade_Btn.SetActive(false);
                break;
        }

        // Background sprite index by level. A level outside 1 to 3 keeps index 0.
        byte used_bg_icon_index = 0;
        switch (level)
        {
            case 1:

                used_bg_icon_index = const_region_data.m_FACTORYBGINDEX;
                break;
            case 2:
                used_bg_icon_index = const_region_data.m_MARKETERBGINDEX ;
                break;
            case 3:
                used_bg_icon_index = const_region_data.m_LOBBYISTBGINDEX ;
                break;
        }
        GameCommonStruct.SetSprite_BranchBG(ref m_Branch_BG_Icon ,  used_bg_icon_index  ) ;


        // Worker icons are set whatever the level, so hidden panels still show the right icons
        // when they appear.
        GameCommonStruct.SetSprite_Worker( ref m_Branch_WO_Icon,  const_region_data.m_FACTORYICONINDEX);
        GameCommonStruct.SetSprite_Worker(ref m_Branch_MA_Icon, const_region_data.m_MARKETERICONINDEX);
        GameCommonStruct.SetSprite_Worker(ref m_Branch_LO_Icon, const_region_data.m_LOBBYISTICONINDEX);





        //工廠人員與產出 start
        m_Branch_FactoryWorker_Item.SetActive(true);

        // Current WO count and the cap for the current level. Both are shown as now/max and decide
        // which buttons work.
        int nowWO_People = my_region_data.Get_Department_WO_People_UIValue();
        int maxWO_People =(int) GameConstData.Instace.m_Const_lstRegions[reg_id].Get_Const_WO_MAX_Person(level);

        bool addButtonVisible = false;
        bool decButtonVisible = false;

        // Button rule, repeated for MA and LO: at or above the cap only remove works, below the
        // cap with staff both work, and with zero staff only add works. After that, add is
        // disabled whenever the 30-day payment before expert reduction exceeds current money.
        if (nowWO_People >= maxWO_People)
        {
            addButtonVisible = false;
            decButtonVisible = true;
        }
        else
        {
            if (nowWO_People > 0)
            {
                addButtonVisible = true;
                decButtonVisible = true;
            }
            else
            {
                addButtonVisible = true;
                decButtonVisible = false;
            }
        }

        if (WO_OnePerson_Payment > Money)
        {
            addButtonVisible = false;

        }


        //button安排
        if (addButtonVisible)
        {
            // An enabled button gets the full colour and an active collider. A disabled one is
            // greyed and its collider turned off, so clicks never reach the matching handler.
            m_Branch_FactoryWorker_Add_Btn.GetComponent<UIWidget>().color = GameCommonStruct.color_0_255_255_255;
            m_Branch_FactoryWorker_Add_Btn.GetComponent<BoxCollider>().enabled = true ;
        }
        else
        {
            m_Branch_FactoryWorker_Add_Btn.GetComponent<UIWidget>().color = GameCommonStruct.color_0_127_127_127;
            m_Branch_FactoryWorker_Add_Btn.GetComponent<BoxCollider>().enabled = false ;
        }
        
        if(decButtonVisible)
        { 
            m_Branch_FactoryWorker_Remove_Btn.GetComponent<UIWidget>().color = GameCommonStruct.color_0_255_255_255; 
            m_Branch_FactoryWorker_Remove_Btn.GetComponent<BoxCollider>().enabled = true ;

        }
        else
        { 
            m_Branch_FactoryWorker_Remove_Btn.GetComponent<UIWidget>().color = GameCommonStruct.color_0_127_127_127;
            m_Branch_FactoryWorker_Remove_Btn.GetComponent<BoxCollider>().enabled = false ; 
        }

        
        //m_Branch_FactoryWorker_Persons_Label
        m_Branch_FactoryWorker_Persons_Label.GetComponent<UILabel>().text = string.Format("{0}/{1}", nowWO_People, maxWO_People);


        //end

        //工廠薪資部分 start

        //	m_Branch_FactoryWorker_Payment_Label

        m_stringBuilder.Length = 0;
        temp_txt = UI_Common_String.BRANCH_PERSION_PAYMENT_100;

        // Payment label: the group's total day payment, a grey per-person figure, then a yellow
        // actual 30-day payment with the expert reduction in green. For example: 1,200 (-300) $.
        m_stringBuilder.Append(string.Format("{0}\n{1:n0} $", temp_txt.ToString() ,WO_Payment_Day));
        m_stringBuilder.Append(string.Format("[808080] / {0:n0} $[-]",WO_OnePerson_Payment_Month));
        m_stringBuilder.Append("\n");

        temp_txt = UI_Common_String.BRANCH_ACTUAL_PAYMENT;
        m_stringBuilder.Append(string.Format("[ffff00]{0}\n{1:n0}[-] [00ff00](-{2:n0})[-] [ffff00]$[-]", temp_txt.ToString() , WO_OnePerson_Payment,  WO_EXPERT_REDUCE));

        m_Branch_FactoryWorker_Payment_Label.GetComponent<UILabel>().text = m_stringBuilder.ToString();

        //m_Branch_FactoryWorker_Output_Label
    

        temp_txt = UI_Common_String.BRANCH_PRODUCTION;
        // When daily demand exceeds output, the shortage label shows with its alpha tween running
        // and the enough label is hidden. Otherwise the tween is rewound and stopped and the
        // enough label shows. Both labels get text below, so whichever is visible is current.
        if (CompnayProductVal_per_day > Current_Output)
        {
            m_Branch_FactoryWorker_Output_Label.GetComponent<TweenAlpha>().ResetToBeginning();
            m_Branch_FactoryWorker_Output_Label.GetComponent<TweenAlpha>().enabled = true;

            m_Branch_FactoryWorker_Output_Label.SetActive(true);
            m_Branch_FactoryWorker_Output_Enough_Label.SetActive(false);
        }
        else
        {
            m_Branch_FactoryWorker_Output_Label.GetComponent<TweenAlpha>().ResetToBeginning();
            m_Branch_FactoryWorker_Output_Label.GetComponent<TweenAlpha>().enabled = false ;
            
            m_Branch_FactoryWorker_Output_Label.SetActive(false);
            m_Branch_FactoryWorker_Output_Enough_Label.SetActive(true);
        }

        // Output above 1000 is shown in thousands with two decimals, so 2500 prints as 2.50 K.
        // Exactly 1000 takes the else branch and prints 1000. The shortage label text turns red
        // when demand exceeds output.
        if (Current_Output > 1000)
        {
            float real_production_value = (Current_Output) / 1000.0f;


            if (CompnayProductVal_per_day > Current_Output)
            {
                m_Branch_FactoryWorker_Output_Label.GetComponent<UILabel>().text = string.Format("[ff0000]{0}\n{1:f2} K[-]", temp_txt.ToString(), real_production_value);
            }
            else
            {
                m_Branch_FactoryWorker_Output_Label.GetComponent<UILabel>().text = string.Format("[ffffff]{0}\n{1:f2} K[-]", temp_txt.ToString(), real_production_value);
            }

            m_Branch_FactoryWorker_Output_Enough_Label.GetComponent<UILabel>().text = string.Format("[ffffff]{0}\n{1:f2} K[-]", temp_txt.ToString(), real_production_value);
            
        }
        else
        {
            if (CompnayProductVal_per_day > Current_Output)
            {
                m_Branch_FactoryWorker_Output_Label.GetComponent<UILabel>().text = string.Format("[ff0000]{0}\n{1}[-]", temp_txt.ToString(), Current_Output);
            }
            else
            {
                m_Branch_FactoryWorker_Output_Label.GetComponent<UILabel>().text = string.Format("[ffffff]{0}\n{1}[-]", temp_txt.ToString(), Current_Output);
            }
            m_Branch_FactoryWorker_Output_Enough_Label.GetComponent<UILabel>().text = string.Format("[ffffff]{0}\n{1}[-]", temp_txt.ToString(), Current_Output);
        }

        //m_Branch_FactoryWorker_Consumption_Label
        temp_txt = UI_Common_String.BRANCH_DEMAND;
        // Demand uses the same threshold: 1500 prints as 1.50K, and 1000 or less prints as a whole
        // number.
        if (CompnayProductVal_per_day > 1000)
        {
            float real_daily_demand = (CompnayProductVal_per_day) / 1000.0f;

            m_Branch_FactoryWorker_Consumption_Label.GetComponent<UILabel>().text = string.Format("{0}\n{1:f2}K", temp_txt.ToString(), real_daily_demand);

        }
        else
        {
            m_Branch_FactoryWorker_Consumption_Label.GetComponent<UILabel>().text = string.Format("{0}\n{1}", temp_txt.ToString(), CompnayProductVal_per_day);
        
        }


        //工廠薪資部分 end

        //業務人員與市場佔有率 start

        if (level < 2)
        {
            // The MA panel shows from level 2. Its counts, buttons and labels are still computed
            // while it is hidden.
            m_Branch_Marketer_Item.SetActive(false);
        }
        else
        {
            m_Branch_Marketer_Item.SetActive(true);
        }


        // The MA cap also comes from the current level, so it can change after an upgrade.
        int nowMA_People = my_region_data.Get_Department_MA_People_UIValue();
        int maxMA_People = (int)GameConstData.Instace.m_Const_lstRegions[reg_id].Get_Const_MA_MAX_Person(level);


        // Same add/remove rule as WO, reusing the two flags, which are fully reassigned here.
        if (nowMA_People >= maxMA_People)
        {
            addButtonVisible = false;
            decButtonVisible = true;
        }
        else
        {
            if (nowMA_People > 0)
            {
                addButtonVisible = true;
                decButtonVisible = true;
            }
            else
            {
                addButtonVisible = true;
                decButtonVisible = false;
            }
        }

        if (MA_OnePerson_Payment > Money)
        {
            addButtonVisible = false;

        }


        //button安排
        if (addButtonVisible)
        {
            m_Branch_Marketer_Add_Btn.GetComponent<UIWidget>().color = GameCommonStruct.color_0_255_255_255;
            m_Branch_Marketer_Add_Btn.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            m_Branch_Marketer_Add_Btn.GetComponent<UIWidget>().color = GameCommonStruct.color_0_127_127_127;
            m_Branch_Marketer_Add_Btn.GetComponent<BoxCollider>().enabled = false;
        }

        if (decButtonVisible)
        {
            m_Branch_Marketer_Remove_Btn.GetComponent<UIWidget>().color = GameCommonStruct.color_0_255_255_255;
            m_Branch_Marketer_Remove_Btn.GetComponent<BoxCollider>().enabled = true;

        }
        else
        {
            m_Branch_Marketer_Remove_Btn.GetComponent<UIWidget>().color = GameCommonStruct.color_0_127_127_127;
            m_Branch_Marketer_Remove_Btn.GetComponent<BoxCollider>().enabled = false;
        }


        //m_Branch_Marketer_Persons_Label
        m_Branch_Marketer_Persons_Label.GetComponent<UILabel>().text = string.Format("{0}/{1}", nowMA_People, maxMA_People);


        //end

        //業務薪資 start

        //	m_Branch_Marketer_Payment_Label

        m_stringBuilder.Length = 0;
        temp_txt = UI_Common_String.BRANCH_PERSION_PAYMENT_100;
        // Same three-part payment layout as the WO label, using the MA figures.
        m_stringBuilder.Append(string.Format("{0}\n{1:n0} $", temp_txt, MA_Payment_Day));

        m_stringBuilder.Append(string.Format("[808080] / {0:n0} $[-]", MA_OnePerson_Payment_Month));

        m_stringBuilder.Append("\n");

        temp_txt = UI_Common_String.BRANCH_ACTUAL_PAYMENT;
        m_stringBuilder.Append(string.Format("[ffff00]{0}\n{1:n0}[-] [00ff00](-{2:n0})[-] [ffff00]$[-]", temp_txt.ToString(), MA_OnePerson_Payment, MA_EXPERT_REDUCE));

        m_Branch_Marketer_Payment_Label.GetComponent<UILabel>().text = m_stringBuilder.ToString();


        temp_txt = UI_Common_String.BRANCH_MARKETPOWER;
        // Market power above 1000 is shown in K with two decimals, for example 3400 as 3.40 K.
        if (currentMarketPower > 1000)
        {
            float real_currentMarketPower = (currentMarketPower) / 1000.0f;
            m_Branch_Marketer_MarketPower_Label.GetComponent<UILabel>().text = string.Format("{0}\n{1:f2} K", temp_txt.ToString(), real_currentMarketPower);

        }
        else
        {
            m_Branch_Marketer_MarketPower_Label.GetComponent<UILabel>().text = string.Format("{0}\n{1}", temp_txt.ToString(), currentMarketPower);

        }


        //	m_Branch_Marketer_MarketShare_Label

        temp_txt = UI_Common_String.BRANCH_MARKETSHARE;
        // MarketShare is printed as-is with three decimals and a % sign. No scaling by 100 happens
        // here.
        m_Branch_Marketer_MarketShare_Label.GetComponent<UILabel>().text = string.Format("{0}\n{1:f3} %", temp_txt.ToString(), MarketShare);

        //業務人員與市場佔有率 end


        //政治人員與遊說總值 start

        if (level < 3)
        {
            // The LO panel shows only from level 3. Below that it is hidden but still filled.
            m_Branch_Lobbyist_Item.SetActive(false);
        }
        else
        {
            m_Branch_Lobbyist_Item.SetActive(true);

        }


        int nowLO_People = my_region_data.Get_Department_LO_People_UIValue();
        int maxLO_People = (int)GameConstData.Instace.m_Const_lstRegions[reg_id].Get_Const_LO_MAX_Person(level);

        
        // Same add/remove rule as WO and MA, for the LO count and cap.
        if (nowLO_People >= maxLO_People)
        {
            addButtonVisible = false;
            decButtonVisible = true;
        }
        else
        {
            if (nowLO_People > 0)
            {
                addButtonVisible = true;
                decButtonVisible = true;
            }
            else
            {
                addButtonVisible = true;
                decButtonVisible = false;
            }
        }

        if (LO_OnePerson_Payment > Money)
        {
            addButtonVisible = false;

        }


        //button安排
        if (addButtonVisible)
        {
            m_Branch_Lobbyist_Add_Btn.GetComponent<UIWidget>().color = GameCommonStruct.color_0_255_255_255;
            m_Branch_Lobbyist_Add_Btn.GetComponent<BoxCollider>().enabled = true;
        }
        else
        {
            m_Branch_Lobbyist_Add_Btn.GetComponent<UIWidget>().color = GameCommonStruct.color_0_127_127_127;
            m_Branch_Lobbyist_Add_Btn.GetComponent<BoxCollider>().enabled = false;
        }

        if (decButtonVisible)
        {
            m_Branch_Lobbyist_Remove_Btn.GetComponent<UIWidget>().color = GameCommonStruct.color_0_255_255_255;
            m_Branch_Lobbyist_Remove_Btn.GetComponent<BoxCollider>().enabled = true;

        }
        else
        {
            m_Branch_Lobbyist_Remove_Btn.GetComponent<UIWidget>().color = GameCommonStruct.color_0_127_127_127;
            m_Branch_Lobbyist_Remove_Btn.GetComponent<BoxCollider>().enabled = false;
        }


        //m_Branch_Lobbyist_Persons_Label
        m_Branch_Lobbyist_Persons_Label.GetComponent<UILabel>().text = string.Format("{0}/{1}", nowLO_People, maxLO_People);


        //end


        //政治人員 start

        //	m_Branch_Lobbyist_Payment_Label

        m_stringBuilder.Length = 0;
        temp_txt = UI_Common_String.BRANCH_PERSION_PAYMENT_100;
        // Same three-part payment layout, using the LO figures.
        m_stringBuilder.Append(string.Format("{0}\n{1:n0} $", temp_txt.ToString(), LO_Payment_Day));

        m_stringBuilder.Append(string.Format("[808080] / {0:n0} $[-]", LO_OnePerson_Payment_Month));

        m_stringBuilder.Append("\n");

        temp_txt = UI_Common_String.BRANCH_ACTUAL_PAYMENT;
        m_stringBuilder.Append(string.Format("[ffff00]{0}\n{1:n0}[-] [00ff00](-{2:n0})[-] [ffff00]$[-]", temp_txt.ToString(), LO_OnePerson_Payment, LO_EXPERT_REDUCE));

        // Expert item slot 4 at 1 or more adds its star here. The LO add handlers refund half the
        // charged payment for the same slot.
        if ((int)m_GameData.m_vS_ExpertItems_Value[4] >= 1)
        {
            GameCommonStruct.Get_SpecialSkill_Star( 4,ref temp_txt);
            m_stringBuilder.Append(temp_txt);
        }

        m_Branch_Lobbyist_Payment_Label.GetComponent<UILabel>().text = m_stringBuilder.ToString();




        temp_txt = UI_Common_String.BRANCH_LOBBYPOWER;
        // The lobby power line adds Music_Party_LobbyExtra_Total as a percentage. For example,
        // 0.12 shows as +12.0%, and 2500 power shows as 2.50 K.
        if (currentLobbyPower > 1000)
        {
            float real_currentLobbyPower = (currentLobbyPower) / 1000.0f;
            m_Branch_Lobbyist_LobbyingPower_Label.GetComponent<UILabel>().text = string.Format("{0}\n{1:f2} K [00ff00](+{2:f1}%)[-]", temp_txt.ToString(), real_currentLobbyPower, item.Music_Party_LobbyExtra_Total * 100);

        }
        else
        {

            m_Branch_Lobbyist_LobbyingPower_Label.GetComponent<UILabel>().text = string.Format("{0}\n{1} [00ff00](+{2:f1}%)[-]", temp_txt.ToString(), currentLobbyPower, item.Music_Party_LobbyExtra_Total * 100);
        }


        //	m_Branch_Lobbyist_SmokingRate_Label

        temp_txt = UI_Common_String.BRANCH_SMOKINGRATE;
        // Smoking rate is printed as stored, with three decimals and a % sign.
        m_Branch_Lobbyist_SmokingRate_Label.GetComponent<UILabel>().text = string.Format("{0}\n{1:f3} %", temp_txt.ToString(), SmokingRate);

 

        //政治人員與遊說總值 end


        m_Branch_BG.SetActive(true);
        // Both backgrounds appear only after a full refresh. Awake and Test_Disable hide them, and
        // the early returns above leave them unchanged.
        m_Control_BG.SetActive(true);

        // Marks the notify fields for the current level and every lower level as Confirm.
        // Check_New then recomputes the tab badge from the current level's field.
        switch (m_GameData.m_lstRegions[reg_id].m_LOCATIONLEVEL)
        {
            case 1:
                m_GameData.m_lstRegions[reg_id].BranchLevel1_NewNotify = eNewNotify.Confirm;
                break;
            case 2:
                m_GameData.m_lstRegions[reg_id].BranchLevel1_NewNotify = eNewNotify.Confirm;
                m_GameData.m_lstRegions[reg_id].BranchLevel2_NewNotify = eNewNotify.Confirm;
                break;
            case 3:
                m_GameData.m_lstRegions[reg_id].BranchLevel1_NewNotify = eNewNotify.Confirm;
                m_GameData.m_lstRegions[reg_id].BranchLevel2_NewNotify = eNewNotify.Confirm;
                m_GameData.m_lstRegions[reg_id].BranchLevel3_NewNotify = eNewNotify.Confirm;
                break;
        }
        Check_New();

        // Skipped when handlers pass false, so the camera only moves on a full tab open.
        if (container_reposition)

            Container_Reposition();
    }


    #region 購買 "員工"物件



    /// <summary>
    /// Forwards the press to the Window_Local_Status on this same object and hides the scroll hint
    /// icon.
    /// </summary>
    public void OnItemPress_BranchControl(GameObject objHandler)
    {
        base.GetComponent<Window_Local_Status>().OnPress_UIArea(objHandler);

        m_Scroll_Icon.SetActive(false);
    }


    /// <summary>
    /// Upgrade flow: forward the click, read the next cost by the current level, and check the
    /// matching resource. If it falls short, the handler opens an OK message box only when none is
    /// visible and returns without charging, rolling or saving. Otherwise it charges, rolls for
    /// success, updates the level or the fail counter, and saves.
    /// </summary>
    public void OnItem_Click_Branch_Upgrade(GameObject touch_target)
    {
        base.GetComponent<Window_Local_Status>().OnClick_UIArea(touch_target);

        int reg_id = m_GameData.m_S_CurrentFocus_Region;
        GameConstData_Region const_region_data = GameConstData.Instace.m_Const_lstRegions[reg_id];
        GameLogicData_LoadSave_Part___Region my_region_data = m_GameData.m_lstRegions[reg_id];

        long Gamemoney = m_GameData.Get_Money_UIValue();
        long ResearchPower = m_GameData.Get_ResearchPower_UIValue();
        long Diamond = m_GameData.Get_Diamond_UIValue();
        byte level = my_region_data.m_LOCATIONLEVEL;

        eGameCostType cost_type = eGameCostType.Money;
        long cost_value = 0;

        cost_type = const_region_data.m_COST_TYPE[level];

        
        // The cost value is cast to long so it can be compared with and subtracted from the long
        // resource totals.
        cost_value = (long)(const_region_data.m_COST_VALUE[level]);
        switch (cost_type)
        {
            case eGameCostType.Money:
                if (Gamemoney < cost_value)
                {
                    if (!m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
                    {
                        m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(
                             eUIMessageBox_Y.OK,
                             eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney,
                             true);
                    }

                    return ;
                }
                else
                {
                    // The full cost is charged first. With expert slot 3, half is then returned as
                    // a PayBack using integer division, so a cost of 1001 refunds 500.
                    m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Money(-cost_value,eSpecialPayType.None);

                    if ((int)m_GameData.m_vS_ExpertItems_Value[3] >= 1)
                    {
                        m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Money(cost_value/2, eSpecialPayType.PayBack);

                    }
                }
                break;
            case eGameCostType.Research:
                if (ResearchPower < cost_value)
                {
                    if (!m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
                    {
                        m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(
                             eUIMessageBox_Y.OK,
                             eUIMessageBox_Y_TypeValue.OK_Insufficient_Research,
                             true);
                    }

                    return ;
                }
                else
                {
                    m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Research(-cost_value,eSpecialPayType.None);

                    if ((int)m_GameData.m_vS_ExpertItems_Value[3] >= 1)
                    {
                        m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Research(cost_value/2, eSpecialPayType.PayBack);

                    }
                }
                break;
            case eGameCostType.Diamond:
                if (Diamond < cost_value)
                {
                    if (!m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
                    {
                        m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(
                             eUIMessageBox_Y.OK,
                             eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond,
                             true);
                    }

                    return ;
                }
                else
                {
                    m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Diamond(-cost_value,eSpecialPayType.None);

                    if ((int)m_GameData.m_vS_ExpertItems_Value[3] >= 1)
                    {
                        m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Diamond(cost_value/2, eSpecialPayType.PayBack);

                    }
                }
                break;
        }


        //start 新增成功機率部分

        float fail_value = 0;
        // Fail streak bonus: success percent times that level's fail count, for levels 1 and 2
        // only. For example, 40 × 4 = 160, which passes the 150 test and guarantees success. 40 ×
        // 3 = 120 still rolls. Other levels keep 0 and always roll.
        switch (level)
        {
            case 1:
                fail_value = const_region_data.m_STORYTELLINGIDEA[level] * my_region_data.m_FactoryFailCount;
                break;
            case 2:
                fail_value = const_region_data.m_STORYTELLINGIDEA[level] * my_region_data.m_MarketerFailCount;
                break;
        }


        bool is_Success = false;
        // Strictly above 150. A product of exactly 150 still rolls.
        if (fail_value > 150)
        {
            is_Success = true;
        }
        else
        {

            // The chance is in percent: the base percent plus the expert extra chance times 100.
            // For example, 40 + 0.05 × 100 = 45.
            float final_success_chance = const_region_data.m_STORYTELLINGIDEA[level] + GameConstData.Instace.m_Const_Calculate_Total[0].ExpertProtection_extra_chance * 100.0f;


            // Random.Range with floats can return 100 itself, and the test uses <=, so a chance of
            // 100 or more always succeeds.
            if (UnityEngine.Random.Range(0f, 100f) <= final_success_chance)
            {
                is_Success = true;
            }
        }

        if (is_Success)
        {
            Set_Simple_Success();
            m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType .Simple_Success);
            // The level is written through the focused-region index, the same value as reg_id, and
            // the byte is incremented. The fail counters are left as they are.
            m_GameData.m_lstRegions[m_GameData.m_S_CurrentFocus_Region].m_LOCATIONLEVEL = (byte)(level + 1);

            // Refreshes without repositioning so the next level's cost, panels and caps show at
            // once. The save below runs after this on both the success and failure paths.
            Refresh_UI(false);


        }
        else
        {
            Set_Simple_Fail();
            m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Simple_Fail);
            switch (level)
            {
                case 1:
                    // Each failure raises the counter for that level, which raises fail_value on
                    // the next attempt.
                    my_region_data.m_FactoryFailCount += 1;
                    break;
                case 2:
                    my_region_data.m_MarketerFailCount += 1;
                    break;
            }
        }
        //end

        m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile(false);

    }


    /// <summary>
    /// Hires one WO. A full department returns silently. Otherwise the charge is the 30-day payment
    /// minus the clamped expert reduction. For example, 40 per day gives 1,200 with 300 off, so 900
    /// is charged. The head count rises by 1 and the UI refreshes without repositioning. This
    /// handler does not save.
    /// </summary>
    public void OnItem_Click_WO_Add(GameObject objHandler)
    {

        Window_Local_Status m_Window_Local_Status = base.GetComponent<Window_Local_Status>();
        m_Window_Local_Status.OnClick_UIArea(objHandler);

        GameConstData_Calculate_Total item = GameConstData.Instace.m_Const_Calculate_Total[0];



        int reg_id = m_GameData.m_S_CurrentFocus_Region;

        byte level = m_GameData.m_lstRegions[reg_id].m_LOCATIONLEVEL;
        int nowWO_People = m_GameData.m_lstRegions[reg_id].Get_Department_WO_People_UIValue();
        int maxWO_People = (int)GameConstData.Instace.m_Const_lstRegions[reg_id].Get_Const_WO_MAX_Person(level);

        // Cap check repeated here because the handler can be reached by a fallback call even when
        // the button would be disabled.
        if (nowWO_People >= maxWO_People)
        {
            return;//超過硬體上限XD
        }

        long now_money = m_GameData.Get_Money_UIValue();
        int WO_OnePerson_Payment_Month = m_GameData.m_lstRegions[reg_id].Get_WO_OnePerson_Payment_Day();
        const int DAYS_OF_MOUNTH = 30;

        int WO_OnePerson_Payment = WO_OnePerson_Payment_Month * DAYS_OF_MOUNTH;
        int WO_EXPERT_REDUCE = (int)((float)WO_OnePerson_Payment * item.ExpertProtection_protect_costs);

        if (WO_EXPERT_REDUCE > WO_OnePerson_Payment) { WO_EXPERT_REDUCE = WO_OnePerson_Payment; }

        WO_OnePerson_Payment -= WO_EXPERT_REDUCE;
        // The affordability test uses the reduced payment, so it passes for some money values
        // where Refresh_UI's unreduced check greys the button.
        if (now_money < WO_OnePerson_Payment)
        {


            if (!m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
            {
                m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(
                     eUIMessageBox_Y.OK,
                     eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney,
                     true);
            }

            return;
        }

        m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Money(-WO_OnePerson_Payment , eSpecialPayType.None  );

        m_GameData.m_lstRegions[reg_id].AddSub_Department_WO_People(1);


        Refresh_UI(false);



    }

    /// <summary>
    /// MA version of the single hire: same cap check, reduced 30-day charge and +1 head count, with
    /// no refund.
    /// </summary>
    public void OnItem_Click_MA_Add(GameObject objHandler)
    {

        Window_Local_Status m_Window_Local_Status = base.GetComponent<Window_Local_Status>();
        m_Window_Local_Status.OnClick_UIArea(objHandler);

        GameConstData_Calculate_Total item = GameConstData.Instace.m_Const_Calculate_Total[0];


        int reg_id = m_GameData.m_S_CurrentFocus_Region;

        byte level = m_GameData.m_lstRegions[reg_id].m_LOCATIONLEVEL;
        int nowMA_People = m_GameData.m_lstRegions[reg_id].Get_Department_MA_People_UIValue();
        int maxMA_People = (int)GameConstData.Instace.m_Const_lstRegions[reg_id].Get_Const_MA_MAX_Person(level);

        if (nowMA_People >= maxMA_People)
        {
            return;//超過硬體上限XD
        }

        long now_money = m_GameData.Get_Money_UIValue();
        int MA_OnePerson_Payment_Month = m_GameData.m_lstRegions[reg_id].Get_MA_OnePerson_Payment_Day();
        const int DAYS_OF_MOUNTH = 30;

        int MA_OnePerson_Payment = MA_OnePerson_Payment_Month * DAYS_OF_MOUNTH;
        int MA_EXPERT_REDUCE = (int)((float)MA_OnePerson_Payment * item.ExpertProtection_protect_costs);

        if (MA_EXPERT_REDUCE > MA_OnePerson_Payment) { MA_EXPERT_REDUCE = MA_OnePerson_Payment; }

        MA_OnePerson_Payment -= MA_EXPERT_REDUCE;

        if (now_money < MA_OnePerson_Payment)
        {
            if (!m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
            {
                m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(
                     eUIMessageBox_Y.OK,
                     eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney,
                     true);
            }

            return;
        }

        m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Money(-MA_OnePerson_Payment ,eSpecialPayType.None );

        m_GameData.m_lstRegions[reg_id].AddSub_Department_MA_People(1);

        Refresh_UI(false);

    }


    /// <summary>
    /// LO version of the single hire. After the reduced charge, expert slot 4 returns half of that
    /// charged amount, so a 900 charge refunds 450 with integer division.
    /// </summary>
    public void OnItem_Click_LO_Add(GameObject objHandler)
    {

        Window_Local_Status m_Window_Local_Status = base.GetComponent<Window_Local_Status>();
        m_Window_Local_Status.OnClick_UIArea(objHandler);

        GameConstData_Calculate_Total item = GameConstData.Instace.m_Const_Calculate_Total[0];

   

        int reg_id = m_GameData.m_S_CurrentFocus_Region;

        byte level = m_GameData.m_lstRegions[reg_id].m_LOCATIONLEVEL;
        int nowLO_People = m_GameData.m_lstRegions[reg_id].Get_Department_LO_People_UIValue();
        int maxLO_People = (int)GameConstData.Instace.m_Const_lstRegions[reg_id].Get_Const_LO_MAX_Person(level);

        if (nowLO_People >= maxLO_People)
        {
            return;//超過硬體上限XD
        }

        long now_money = m_GameData.Get_Money_UIValue();
        int LO_OnePerson_Payment_Month = m_GameData.m_lstRegions[reg_id].Get_LO_OnePerson_Payment_Day();
        const int DAYS_OF_MOUNTH = 30;

        int LO_OnePerson_Payment = LO_OnePerson_Payment_Month * DAYS_OF_MOUNTH;
        int LO_EXPERT_REDUCE = (int)((float)LO_OnePerson_Payment * item.ExpertProtection_protect_costs);

        if (LO_EXPERT_REDUCE > LO_OnePerson_Payment) { LO_EXPERT_REDUCE = LO_OnePerson_Payment; }

        LO_OnePerson_Payment -= LO_EXPERT_REDUCE;

        if (now_money < LO_OnePerson_Payment)
        {
            if (!m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Y_MessageBox())
            {
                m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(
                     eUIMessageBox_Y.OK,
                     eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney,
                     true);
            }


            return;
        }


        m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Money(-LO_OnePerson_Payment,eSpecialPayType.None);

        // The refund is based on the already reduced payment, not the full 30-day figure.
        if ((int)m_GameData.m_vS_ExpertItems_Value[4] >= 1)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Money(LO_OnePerson_Payment / 2, eSpecialPayType.PayBack);

        }

        m_GameData.m_lstRegions[reg_id].AddSub_Department_LO_People(1);

        Refresh_UI(false);

    }


    /// <summary>
    /// Hires a WO batch. The size is 10, rising to 100 when room below the cap exceeds 5,000 and to
    /// 1,000 when it exceeds 50,000. For example, max 60,000 and now 5,000 give room 55,000 and a
    /// batch of 1,000. When the batch would reach or pass the cap, it falls back to a single hire
    /// with a null object, so a batch never fills the last slot. For example, now 90, max 100,
    /// batch 10 gives 100 ≥ 100, so a single hire.
    /// </summary>
    public void OnItem_DoubleClick_WO_Add(GameObject objHandler)
    {
        Window_Local_Status m_Window_Local_Status = base.GetComponent<Window_Local_Status>();
        m_Window_Local_Status.OnClick_UIArea(objHandler);

        GameConstData_Calculate_Total item = GameConstData.Instace.m_Const_Calculate_Total[0];



        int reg_id = m_GameData.m_S_CurrentFocus_Region;

        byte level = m_GameData.m_lstRegions[reg_id].m_LOCATIONLEVEL;
        int nowWO_People = m_GameData.m_lstRegions[reg_id].Get_Department_WO_People_UIValue();
        int maxWO_People = (int)GameConstData.Instace.m_Const_lstRegions[reg_id].Get_Const_WO_MAX_Person(level);


        int buytimes = 10; //預設10次  
        if ((maxWO_People - nowWO_People) > 50000)
        {
            buytimes = 1000;
        }
        else if ((maxWO_People - nowWO_People) > 5000)
        {
            buytimes = 100;
        }

        if (nowWO_People + buytimes >= maxWO_People)
        {
            OnItem_Click_WO_Add(null);
            return;//超過硬體上限XD
        }

        long now_money = m_GameData.Get_Money_UIValue();
        long WO_OnePerson_Payment_Month = m_GameData.m_lstRegions[reg_id].Get_WO_OnePerson_Payment_Day();
        const long DAYS_OF_MOUNTH = 30;

        // Long arithmetic keeps large batches from overflowing int. For example, 40 × 30 × 1,000 =
        // 1,200,000. The reduction is computed in double and truncated back to long.
        long WO_OnePerson_Payment = WO_OnePerson_Payment_Month * DAYS_OF_MOUNTH * (long)buytimes;

        long WO_EXPERT_REDUCE = (long)((double)WO_OnePerson_Payment * item.ExpertProtection_protect_costs);

        if (WO_EXPERT_REDUCE > WO_OnePerson_Payment) { WO_EXPERT_REDUCE = WO_OnePerson_Payment; }

        WO_OnePerson_Payment -= WO_EXPERT_REDUCE;

        // If the whole batch cannot be afforded, it tries a single hire instead. That call shows
        // the insufficient-money box only if even one worker is unaffordable.
        if (now_money < WO_OnePerson_Payment)
        {

            OnItem_Click_WO_Add(null);

            return;
        }

        m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Money(-WO_OnePerson_Payment,eSpecialPayType.None );

        // The head count is added in one call with the batch size, after the single charge for the
        // batch.
        m_GameData.m_lstRegions[reg_id].AddSub_Department_WO_People(buytimes);


        Refresh_UI(false);
    }




    /// <summary>
    /// MA batch hire with a fixed size of 10 and int arithmetic. It charges 30-day payment × 10
    /// minus the clamped reduction.
    /// </summary>
    public void OnItem_DoubleClick_MA_Add(GameObject objHandler)
    {

        Window_Local_Status m_Window_Local_Status = base.GetComponent<Window_Local_Status>();
        m_Window_Local_Status.OnClick_UIArea(objHandler);

        GameConstData_Calculate_Total item = GameConstData.Instace.m_Const_Calculate_Total[0];

   

        int reg_id = m_GameData.m_S_CurrentFocus_Region;

        byte level = m_GameData.m_lstRegions[reg_id].m_LOCATIONLEVEL;
        int nowMA_People = m_GameData.m_lstRegions[reg_id].Get_Department_MA_People_UIValue();
        int maxMA_People = (int)GameConstData.Instace.m_Const_lstRegions[reg_id].Get_Const_MA_MAX_Person(level);

        // When 10 more would reach or pass the cap, it falls back to a single MA hire with a null
        // object.
        if (nowMA_People + 10 >= maxMA_People)
        {
            OnItem_Click_MA_Add(null);
            return;//超過硬體上限XD
        }

        long now_money = m_GameData.Get_Money_UIValue();
        int MA_OnePerson_Payment_Month = m_GameData.m_lstRegions[reg_id].Get_MA_OnePerson_Payment_Day();
        const int DAYS_OF_MOUNTH = 30;

        int MA_OnePerson_Payment = MA_OnePerson_Payment_Month * DAYS_OF_MOUNTH * 10;
        int MA_EXPERT_REDUCE = (int)((float)MA_OnePerson_Payment * item.ExpertProtection_protect_costs);

        if (MA_EXPERT_REDUCE > MA_OnePerson_Payment) { MA_EXPERT_REDUCE = MA_OnePerson_Payment; }

        MA_OnePerson_Payment -= MA_EXPERT_REDUCE;

        // If the batch is unaffordable, the single hire decides whether to charge one worker or
        // show the message box.
        if (now_money < MA_OnePerson_Payment)
        {
            OnItem_Click_MA_Add(null);


            return;
        }

        m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Money(-MA_OnePerson_Payment,eSpecialPayType.None);

        m_GameData.m_lstRegions[reg_id].AddSub_Department_MA_People(10);

        Refresh_UI(false);

    }


    /// <summary>
    /// LO batch hire of 10. It charges the reduced 30-day payment × 10, then with expert slot 4
    /// refunds half of that charge. For example, a 9,000 charge refunds 4,500.
    /// </summary>
    public void OnItem_DoubleClick_LO_Add(GameObject objHandler)
    {

        Window_Local_Status m_Window_Local_Status = base.GetComponent<Window_Local_Status>();
        m_Window_Local_Status.OnClick_UIArea(objHandler);

        GameConstData_Calculate_Total item = GameConstData.Instace.m_Const_Calculate_Total[0];


        int reg_id = m_GameData.m_S_CurrentFocus_Region;

        byte level = m_GameData.m_lstRegions[reg_id].m_LOCATIONLEVEL;
        int nowLO_People = m_GameData.m_lstRegions[reg_id].Get_Department_LO_People_UIValue();
        int maxLO_People = (int)GameConstData.Instace.m_Const_lstRegions[reg_id].Get_Const_LO_MAX_Person(level);

        // When 10 more would reach or pass the cap, it falls back to a single LO hire, which
        // applies its own cap check and refund.
        if (nowLO_People + 10 >= maxLO_People)
        {
            OnItem_Click_LO_Add(null);
            return;//超過硬體上限XD
        }

        long now_money = m_GameData.Get_Money_UIValue();
        int LO_OnePerson_Payment_Month = m_GameData.m_lstRegions[reg_id].Get_LO_OnePerson_Payment_Day();
        const int DAYS_OF_MOUNTH = 30;

        int LO_OnePerson_Payment = LO_OnePerson_Payment_Month * DAYS_OF_MOUNTH * 10;
        // The reduction is subtracted here without first being capped at the payment.
        int LO_EXPERT_REDUCE = (int)((float)LO_OnePerson_Payment * item.ExpertProtection_protect_costs);

        LO_OnePerson_Payment -= LO_EXPERT_REDUCE;

        if (now_money < LO_OnePerson_Payment)
        {
            OnItem_Click_LO_Add(null);


            return;
        }

        m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Money(-LO_OnePerson_Payment, eSpecialPayType.None);
        if ((int)m_GameData.m_vS_ExpertItems_Value[4] >= 1)
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Money(LO_OnePerson_Payment / 2, eSpecialPayType.PayBack);

        }

        m_GameData.m_lstRegions[reg_id].AddSub_Department_LO_People(10);
        Refresh_UI(false);

    }




    /// <summary>
    /// Removes one WO when any are employed. No money comes back, and a count of 0 just refreshes.
    /// </summary>
    public void OnItem_Click_WO_Remove(GameObject objHandler)
    {
        Window_Local_Status m_Window_Local_Status = base.GetComponent<Window_Local_Status>();
        m_Window_Local_Status.OnClick_UIArea(objHandler);

        int reg_id = m_GameData.m_S_CurrentFocus_Region;
        if (m_GameData.m_lstRegions[reg_id].Get_Department_WO_People_UIValue()  > 0)
        {
            m_GameData.m_lstRegions[reg_id].AddSub_Department_WO_People(-1);

        }

        Refresh_UI(false);
    }
    /// <summary>
    /// WO batch removal sized by the current count: 10, 100 above 5,000, or 1,000 above 50,000. The
    /// batch is removed only when the count strictly exceeds it. Otherwise one worker goes. For
    /// example, a count of 10 with batch 10 removes 1, and 0 removes nothing.
    /// </summary>
    public void OnItem_DoubleClick_WO_Remove(GameObject objHandler)
    {
        Window_Local_Status m_Window_Local_Status = base.GetComponent<Window_Local_Status>();
        m_Window_Local_Status.OnClick_UIArea(objHandler);

        int reg_id = m_GameData.m_S_CurrentFocus_Region;

        int now_people = m_GameData.m_lstRegions[reg_id].Get_Department_WO_People_UIValue();
        int buytimes = 10; //預設10次  
        if (now_people > 50000)
        {
            buytimes = 1000;
        }
        else if (now_people > 5000)
        {
            buytimes = 100;
        }

        if (m_GameData.m_lstRegions[reg_id].Get_Department_WO_People_UIValue() > buytimes)
        {
            m_GameData.m_lstRegions[reg_id].AddSub_Department_WO_People(-buytimes);

        }
        else if (m_GameData.m_lstRegions[reg_id].Get_Department_WO_People_UIValue() > 0)
        {

            m_GameData.m_lstRegions[reg_id].AddSub_Department_WO_People(-1);

        }

        Refresh_UI(false);
    }




    /// <summary>
    /// Removes one MA when any are employed, without refund.
    /// </summary>
    public void OnItem_Click_MA_Remove(GameObject objHandler)
    {
        Window_Local_Status m_Window_Local_Status = base.GetComponent<Window_Local_Status>();
        m_Window_Local_Status.OnClick_UIArea(objHandler);

        int reg_id = m_GameData.m_S_CurrentFocus_Region;
        if (m_GameData.m_lstRegions[reg_id].Get_Department_MA_People_UIValue()  > 0)
        {
            m_GameData.m_lstRegions[reg_id].AddSub_Department_MA_People(-1);

        }

        Refresh_UI(false);
    }
    /// <summary>
    /// Removes 10 MA when more than 10 are employed, otherwise 1. A count of exactly 10 removes 1.
    /// </summary>
    public void OnItem_DoubleClick_MA_Remove(GameObject objHandler)
    {
        Window_Local_Status m_Window_Local_Status = base.GetComponent<Window_Local_Status>();
        m_Window_Local_Status.OnClick_UIArea(objHandler);

        int reg_id = m_GameData.m_S_CurrentFocus_Region;
        if (m_GameData.m_lstRegions[reg_id].Get_Department_MA_People_UIValue() > 10)
        {
            m_GameData.m_lstRegions[reg_id].AddSub_Department_MA_People(-10);

        }
        else if (m_GameData.m_lstRegions[reg_id].Get_Department_MA_People_UIValue() > 0)
        {

            m_GameData.m_lstRegions[reg_id].AddSub_Department_MA_People(-1);

        }
        Refresh_UI(false);
    }





    /// <summary>
    /// Removes one LO when any are employed, without refund.
    /// </summary>
    public void OnItem_Click_LO_Remove(GameObject objHandler)
    {
        Window_Local_Status m_Window_Local_Status = base.GetComponent<Window_Local_Status>();
        m_Window_Local_Status.OnClick_UIArea(objHandler);

        int reg_id = m_GameData.m_S_CurrentFocus_Region;
        if (m_GameData.m_lstRegions[reg_id].Get_Department_LO_People_UIValue() > 0)
        {
            m_GameData.m_lstRegions[reg_id].AddSub_Department_LO_People(-1);

        }

        Refresh_UI(false);
    }
    /// <summary>
    /// Removes 10 LO when more than 10 are employed, otherwise 1. A count of 0 only refreshes.
    /// </summary>
    public void OnItem_DoubleClick_LO_Remove(GameObject objHandler)
    {
        Window_Local_Status m_Window_Local_Status = base.GetComponent<Window_Local_Status>();
        m_Window_Local_Status.OnClick_UIArea(objHandler);

        int reg_id = m_GameData.m_S_CurrentFocus_Region;
        if (m_GameData.m_lstRegions[reg_id].Get_Department_LO_People_UIValue() > 10)
        {
            m_GameData.m_lstRegions[reg_id].AddSub_Department_LO_People(-10);

        }
        else if (m_GameData.m_lstRegions[reg_id].Get_Department_LO_People_UIValue() > 0)
        {

            m_GameData.m_lstRegions[reg_id].AddSub_Department_LO_People(-1);

        }
        Refresh_UI(false);
    }



    /// <summary>
    /// With no focused region it returns before touching anything. Otherwise the tab locks until
    /// the region reports a local start, and tutorial status locks it regardless. The upgrade
    /// button's collider is then enabled and its lock icon hidden on every call that gets past the
    /// focus check.
    /// </summary>
    public void Check_Lock()
    {
        if (0 >= m_GameData.m_S_CurrentFocus_Region)
        {
            return;
        }
        

        if (false == m_GameData.m_lstRegions[m_GameData.m_S_CurrentFocus_Region].IsLocalStart())
        {
            SetTab_Lock(true);
        }
        else
        {
            SetTab_Lock(false);
        }

        // Runs after the local-start test so the tutorial lock overrides an unlock.
        if (m_GameData.IsTutorialStatus())
        {
            SetTab_Lock(true);
        }


        m_BranchUpgrade_Btn.GetComponent<BoxCollider>().enabled = true;
        m_BranchUpgrade_Lock.SetActive(false);

    }


    /// <summary>
    /// Returns false without touching the badge when the game data is not ready or no region is
    /// focused. Otherwise the badge is on only when the current level's notify field equals 0.
    /// Levels outside 1 to 3 turn it off. Refresh_UI calls this after setting those fields.
    /// </summary>
    public bool Check_New()
    {
        if (false == m_GAMELOGIC.GetComponent<GameLogicData>().IsReady())
        { return false; }


        int reg_id = m_GameData.m_S_CurrentFocus_Region;
        if (0 >= reg_id)
        {
            return false;
        }
        


        bool new_yn = false;



        switch (m_GameData.m_lstRegions[reg_id].m_LOCATIONLEVEL)
        {
            case 1:
                if ((int)m_GameData.m_lstRegions[reg_id].BranchLevel1_NewNotify == 0)
                {
                    new_yn = true;
                }
                break;
            case 2:
                if ((int)m_GameData.m_lstRegions[reg_id].BranchLevel2_NewNotify == 0)
                {
                    new_yn = true;
                }
                break;
            case 3:
                if ((int)m_GameData.m_lstRegions[reg_id].BranchLevel3_NewNotify == 0)
                {
                    new_yn = true;
                }
                break;
        }


        SetTab_New(new_yn);
        return new_yn;

    }

    #endregion


	/// <summary>
	/// Assigns m_GameData if it is still null and hides the accomplished button and both result
	/// overlays, so nothing from the last state shows before the first refresh.
	/// </summary>
	public void OnGameInit()
	{
		if( null == m_GameData)
		{m_GameData = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>() ;}


		m_Branch_UpgradeAccomplished_Btn.SetActive( false);

        m_SImple_Success.SetActive(false);
        m_SImple_Fail.SetActive(false);
            
	}

    /// <summary>
    /// Called on load, but does nothing. Data is read when the tab opens instead.
    /// </summary>
    public void OnGameLoaded()
    {
    }

    //-----
    void Awake()
    {
        // Both backgrounds start hidden. Refresh_UI shows them after a full refresh and
        // Tab_Disable hides them again.
        m_Branch_BG.SetActive(false);
        m_Control_BG.SetActive(false);
    }

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

}
