/*
 * Runs a step-by-step tutorial whose current step is a short sequence number in save data,
 * confined to the world-map region TEST_REGION. SetStatus_Tutorial switches every guide object
 * off, skips steps the saved world already satisfies, then shows the guide and applies the map
 * lock for the stored step. Other components report player actions through OnTutorial_Trigger,
 * which advances the sequence by one when the action matches the current step; for local-panel
 * steps the focused region must also be TEST_REGION. The message-box step stores Tutorial_End and
 * saves. Check_Tutorial_Task_Condition also decides completion of task 0 for InGame_TaskManager.
 * OnGameLoaded must run first to cache the components.
 */
using System;
using UnityEngine;

namespace GameLogic
{
    public class InGame_Tutorial : MonoBehaviour
    {

        /// <summary>
        /// Region index that the map is locked to, and whose local start and lab slots are checked.
        /// </summary>
        public const int TEST_REGION = 105;
        /// <summary>
        /// Index into m_vS_Product_Value that is checked when skipping past the develop step.
        /// </summary>
        public const int TEST_LAB = 1;

        private GameLogicData m_GameLogicData;
        /// <summary>
        /// Holds the tutorial sequence, the regions, the products, the focused region and the map
        /// lock flag.
        /// </summary>
        private GameLogicData_LoadSave m_GameLogicData_LoadSave;
        private GameOnOffManager m_GameOnOffManager;

        /// <summary>
        /// Carries the WorldViewControl that is told which region to lock.
        /// </summary>
        public GameObject m_GameWorld;
        /// <summary>
        /// Carries the Panel_MainControl that is asked to recheck its locks after the map lock flag
        /// changes.
        /// </summary>
        public GameObject m_Panel_MainControl;

        /// <summary>
        /// Task-panel guides: each is switched on for its own step and all of them are switched off
        /// by Reset_Tutorial.
        /// </summary>
        public GameObject m_Task_Open;
        public GameObject m_Task_Task_Press;
        public GameObject m_Task_Close;
        public GameObject m_Task_Task_Get_Reward;

        /// <summary>
        /// Main-control local select and open guides; also hidden directly whenever a step leaves
        /// the local panel.
        /// </summary>
        public GameObject m_PanelMainControl_LocalSelect;
        public GameObject m_PanelMainControl_LocalOpen;
        public GameObject m_Local_Advance;
        public GameObject m_Local_Tab_Product;
        public GameObject m_Local_Product_Selection;
        public GameObject m_Local_Product_Development;
        public GameObject m_Local_Product_AddProductLine;
        public GameObject m_Local_Close;

        public void OnGameInit()
        {

        }

        public void OnGameLoaded()
        {
            m_GameLogicData = GetComponent<GameLogicData>();
            m_GameLogicData_LoadSave = GetComponent<GameLogicData_LoadSave>();
            m_GameOnOffManager = GetComponent<GameOnOffManager>();
            // A save whose region already meets the task goal jumps straight to Tutorial_End, so
            // the guide steps are not replayed.
            if (m_GameLogicData_LoadSave.IsTutorialStatus() && Check_Tutorial_Task_Condition())
            {
                m_GameLogicData_LoadSave.m_S_Tutorial_Seq = (short)eTutorialSeq.Tutorial_End;
            }
            SetStatus_Tutorial();
        }

        /// <summary>
        /// True when TEST_REGION has started locally and at least one of its first
        /// m_iCompany_SlotNum_Lab lab slots is Have; false while save data is not cached.
        /// </summary>
        public bool Check_Tutorial_Task_Condition()
        {
            if (null == m_GameLogicData_LoadSave) { return false; }
            GameLogicData_LoadSave_Part___Region _check = m_GameLogicData_LoadSave.m_lstRegions[TEST_REGION];

            if (false == _check.IsLocalStart()) { return false; }

            bool _is_bs = false;
            // The scan stops at the first owned slot; a slot count of zero gives false.
            for (int i = 0; i < _check.m_iCompany_SlotNum_Lab; i++)
            {
                if (_check.m_lstCompany_Labs_Flag[i] == eHaveStatus.Have)
                {
                    _is_bs = true;
                    break;
                }
            }
            if (false == _is_bs) { return false; }

            // On success both local guides are hidden as a side effect, including when the task
            // manager calls this for task 0.
            m_PanelMainControl_LocalSelect.SetActive(false);
            m_PanelMainControl_LocalOpen.SetActive(false);

            return true;
        }

        /// <summary>
        /// Index 0 hides the local guides and sets the map lock flag; any other index shows them
        /// and clears the flag. Both paths then pass the index to the main control and the world
        /// view.
        /// </summary>
        public void SetFocusLockRegion_WorldMap(int _focusRegionIndex)
        {
            if (_focusRegionIndex == 0)
            {
                m_PanelMainControl_LocalSelect.SetActive(false);
                m_PanelMainControl_LocalOpen.SetActive(false);
                m_GameLogicData_LoadSave.m_Tutorial_Map_Lock = true;
            }
            else
            {
                m_PanelMainControl_LocalSelect.SetActive(true);
                m_PanelMainControl_LocalOpen.SetActive(true);
                m_GameLogicData_LoadSave.m_Tutorial_Map_Lock = false;
            }
            // Panel_MainControl rereads the lock state, so this call comes after the flag
            // assignment above.
            m_Panel_MainControl.GetComponent<Panel_MainControl>().Check_Lock();
            m_GameWorld.GetComponent<WorldViewControl>().Set_Tutorial_Region_Lock(_focusRegionIndex);
        }

        /// <summary>
        /// Rebuilds the guides from scratch for the stored step, starting with Reset_Tutorial, so
        /// repeated calls do not stack guides.
        /// </summary>
        public void SetStatus_Tutorial()
        {
            Reset_Tutorial();
            // Catch-up: once TEST_REGION has started locally, the market-advance step is passed
            // and the product tab becomes current.
            if ((m_GameLogicData_LoadSave.m_S_Tutorial_Seq == (short)eTutorialSeq.Click_LocalMarketAdvance_Btn) &&
                (m_GameLogicData_LoadSave.m_lstRegions[TEST_REGION].IsLocalStart()))
            {
                m_GameLogicData_LoadSave.m_S_Tutorial_Seq = (short)eTutorialSeq.Click_ProductTab_Btn;
            }
            // Catch-up: a product entry at TEST_LAB that casts to 1 or more skips the develop
            // step.
            if ((m_GameLogicData_LoadSave.m_S_Tutorial_Seq == (short)eTutorialSeq.Click_Develop_Btn) &&
                (1 <= (int)m_GameLogicData_LoadSave.m_vS_Product_Value[TEST_LAB]))
            {
                m_GameLogicData_LoadSave.m_S_Tutorial_Seq = (short)eTutorialSeq.Click_AddProductLine_Btn;
            }
            // Steps that are not listed here, such as Tutorial_End, leave every guide hidden.
            switch ((eTutorialSeq)m_GameLogicData_LoadSave.m_S_Tutorial_Seq)
            {
                case eTutorialSeq.Open_Task_Panel:
                    {
                        m_Task_Open.SetActive(true);
                        SetFocusLockRegion_WorldMap(TEST_REGION);
                    }
                    break;
                case eTutorialSeq.Press_Task_Panel:
                    {
                        m_Task_Task_Press.SetActive(true);
                        SetFocusLockRegion_WorldMap(TEST_REGION);
                    }
                    break;
                case eTutorialSeq.Close_Task_Panel:
                    {
                        m_Task_Close.SetActive(true);
                        SetFocusLockRegion_WorldMap(TEST_REGION);
                    }
                    break;
                case eTutorialSeq.Select_Region:
                    {
                        m_Task_Open.SetActive(false);
                        SetFocusLockRegion_WorldMap(TEST_REGION);
                    }
                    break;
                case eTutorialSeq.Click_Local_Btn:
                    {
                        SetFocusLockRegion_WorldMap(TEST_REGION);
                        // SetFocusLockRegion_WorldMap has just shown both local guides for a
                        // nonzero index; LocalOpen is set again here explicitly.
                        m_PanelMainControl_LocalOpen.SetActive(true);
                    }
                    break;
                case eTutorialSeq.Click_LocalMarketAdvance_Btn:
                    {
                        SetFocusLockRegion_WorldMap(TEST_REGION);
                        m_Local_Advance.SetActive(true);
                    }
                    break;
                case eTutorialSeq.Click_ProductTab_Btn:
                    {
                        SetFocusLockRegion_WorldMap(TEST_REGION);
                        m_Local_Tab_Product.SetActive(true);
                    }
                    break;
                case eTutorialSeq.Click_SelectProduct_Item:
                    {
                        SetFocusLockRegion_WorldMap(TEST_REGION);
                        m_Local_Product_Selection.SetActive(true);
                        // Hides the product-tab guide and shows it again only while TEST_REGION
                        // has started, no product is owned and the product tab is not focused.
                        Check_Product_Develop();
                    }
                    break;
                case eTutorialSeq.Click_Develop_Btn:
                    {
                        SetFocusLockRegion_WorldMap(TEST_REGION);
                        m_Local_Product_Development.SetActive(true);
                        Check_Product_Develop();
                    }
                    break;
                case eTutorialSeq.Click_AddProductLine_Btn:
                    {
                        SetFocusLockRegion_WorldMap(TEST_REGION);
                        m_Local_Product_AddProductLine.SetActive(true);
                        Check_Product_AddLine();
                    }
                    break;
                case eTutorialSeq.Click_Close_Local:
                    {
                        SetFocusLockRegion_WorldMap(TEST_REGION);
                        m_PanelMainControl_LocalSelect.SetActive(false);
                        m_PanelMainControl_LocalOpen.SetActive(false);
                        m_Local_Close.SetActive(true);
                    }
                    break;
                case eTutorialSeq.Reward_Open_Task:
                    {
                        SetFocusLockRegion_WorldMap(TEST_REGION);
                        m_PanelMainControl_LocalSelect.SetActive(false);
                        m_PanelMainControl_LocalOpen.SetActive(false);
                        m_Task_Open.SetActive(true);
                    }
                    break;
                case eTutorialSeq.Reward_Click_Btn:
                    {
                        SetFocusLockRegion_WorldMap(TEST_REGION);
                        m_PanelMainControl_LocalSelect.SetActive(false);
                        m_PanelMainControl_LocalOpen.SetActive(false);
                        m_Task_Task_Get_Reward.SetActive(true);
                        m_Task_Open.SetActive(true);
                    }
                    break;
                // Final step: unlock the map, open the OK box of the tutorial-end type, store
                // Tutorial_End and save, all in one pass.
                case eTutorialSeq.Tutorial_MessageBox:
                    {
                        SetFocusLockRegion_WorldMap(0);
                        m_Task_Open.SetActive(false);
                        m_Task_Task_Get_Reward.SetActive(false);
                        m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Tutorial_End, true);
                        // Stored before the save below, so the ended state is what gets written.
                        m_GameLogicData_LoadSave.m_S_Tutorial_Seq = (short)eTutorialSeq.Tutorial_End;
                        m_Panel_MainControl.GetComponent<Panel_MainControl>().Check_Lock();
                        m_GameLogicData.GameSaveFile();
                    }
                    break;
            }
        }
        /// <summary>
        /// Moves to the eTutorialSeq member with the next numeric value, so the enum order must
        /// match the step order.
        /// </summary>
        public void SetNextStatus_Tutorial()
        {
            m_GameLogicData_LoadSave.m_S_Tutorial_Seq++;
            SetStatus_Tutorial();
        }

        public void OnTutorial_Trigger(eTutorial_Trigger _DoType, int _triggerRegion = 0)
        {
            // Outside the tutorial, any trigger only clears the guides.
            if (false == m_GameLogicData_LoadSave.IsTutorialStatus())
            {
                Reset_Tutorial();
                return;
            }
            // Opening the product tab re-evaluates the guide before the step switch.
            // Check_Product_AddLine hides the tab guide first, so its lab check decides the final
            // state.
            if (_DoType == eTutorial_Trigger.Do_Tab_LocalProduct)
            {
                Check_Product_Develop();
                Check_Product_AddLine();
            }
            // Selecting TEST_REGION at any step before Select_Region jumps there, and the switch
            // below advances at once. For example, starting at Open_Task_Panel, one selection of
            // region 105 ends at Click_Local_Btn.
            if ((Convert.ToInt16(eTutorialSeq.Select_Region) > m_GameLogicData_LoadSave.m_S_Tutorial_Seq) &&
                (_DoType == eTutorial_Trigger.Do_Select_Region) &&
                (_triggerRegion == TEST_REGION))
            {
                m_GameLogicData_LoadSave.m_S_Tutorial_Seq = (short)eTutorialSeq.Select_Region;
            }
            switch ((eTutorialSeq)m_GameLogicData_LoadSave.m_S_Tutorial_Seq)
            {
                case eTutorialSeq.Open_Task_Panel:
                    if (_DoType == eTutorial_Trigger.Do_Open_Task_Panel)
                    {
                        SetNextStatus_Tutorial();
                    }
                    break;
                case eTutorialSeq.Press_Task_Panel:
                    if (_DoType == eTutorial_Trigger.Do_Press_Task_Panel)
                    {
                        SetNextStatus_Tutorial();
                    }
                    break;
                case eTutorialSeq.Close_Task_Panel:
                    if (_DoType == eTutorial_Trigger.Do_Close_Task_Panel)
                    {
                        SetNextStatus_Tutorial();
                    }
                    break;
                case eTutorialSeq.Select_Region:
                    if ((_DoType == eTutorial_Trigger.Do_Select_Region) &&
                       (_triggerRegion == TEST_REGION))
                    {
                        SetNextStatus_Tutorial();
                    }
                    break;
                // Local steps also require TEST_REGION to be focused, so the same action in
                // another region's panel is ignored.
                case eTutorialSeq.Click_Local_Btn:
                    if ((_DoType == eTutorial_Trigger.Do_Click_Local_Panel) &&
                        (m_GameLogicData_LoadSave.m_S_CurrentFocus_Region == TEST_REGION))
                    {
                        SetNextStatus_Tutorial();
                    }
                    break;
                case eTutorialSeq.Click_LocalMarketAdvance_Btn:
                    if ((_DoType == eTutorial_Trigger.Do_MarketAdvance) &&
                       (m_GameLogicData_LoadSave.m_S_CurrentFocus_Region == TEST_REGION))
                    {
                        SetNextStatus_Tutorial();
                    }
                    break;
                case eTutorialSeq.Click_ProductTab_Btn:
                    if ((_DoType == eTutorial_Trigger.Do_Tab_LocalProduct) &&
                      (m_GameLogicData_LoadSave.m_S_CurrentFocus_Region == TEST_REGION))
                    {
                        SetNextStatus_Tutorial();
                    }
                    break;
                case eTutorialSeq.Click_SelectProduct_Item:
                    if ((_DoType == eTutorial_Trigger.Do_SelectProduct) &&
                      (m_GameLogicData_LoadSave.m_S_CurrentFocus_Region == TEST_REGION))
                    {
                        SetNextStatus_Tutorial();
                    }
                    break;
                case eTutorialSeq.Click_Develop_Btn:
                    if ((_DoType == eTutorial_Trigger.Do_DevelopProduct) &&
                     (m_GameLogicData_LoadSave.m_S_CurrentFocus_Region == TEST_REGION))
                    {
                        SetNextStatus_Tutorial();
                    }
                    break;
                case eTutorialSeq.Click_AddProductLine_Btn:
                    if ((_DoType == eTutorial_Trigger.Do_AddProductLine) &&
                      (m_GameLogicData_LoadSave.m_S_CurrentFocus_Region == TEST_REGION))
                    {
                        // After the redraw for the next step, the local guides are hidden again.
                        SetNextStatus_Tutorial();
                        m_PanelMainControl_LocalSelect.SetActive(false);
                        m_PanelMainControl_LocalOpen.SetActive(false);
                    }
                    break;
                case eTutorialSeq.Click_Close_Local:
                    if ((_DoType == eTutorial_Trigger.Do_Close_LocalStatus) &&
                       (m_GameLogicData_LoadSave.m_S_CurrentFocus_Region == TEST_REGION))
                    {
                        SetNextStatus_Tutorial();
                        m_PanelMainControl_LocalSelect.SetActive(false);
                        m_PanelMainControl_LocalOpen.SetActive(false);
                    }
                    break;
                // The task-open guide is shown again on every trigger at this step, whether or not
                // the trigger matches.
                case eTutorialSeq.Reward_Open_Task:
                    if (_DoType == eTutorial_Trigger.Do_Open_Task_Panel)
                    {
                        SetNextStatus_Tutorial();
                        m_PanelMainControl_LocalSelect.SetActive(false);
                        m_PanelMainControl_LocalOpen.SetActive(false);
                    }
                    m_Task_Open.SetActive(true);
                    break;
                case eTutorialSeq.Reward_Click_Btn:
                    // Claiming unlocks the map, then advances to Tutorial_MessageBox, whose redraw
                    // opens the end box and stores Tutorial_End.
                    if (_DoType == eTutorial_Trigger.Do_GetReward)
                    {
                        SetFocusLockRegion_WorldMap(0);
                        SetNextStatus_Tutorial();
                    }
                    m_Task_Open.SetActive(true);
                    break;
                case eTutorialSeq.Tutorial_MessageBox:
                    m_Task_Open.SetActive(false);
                    // Closing the box unlocks the map and advances by one more step.
                    if (_DoType == eTutorial_Trigger.Do_Tutorial_MessageBox_Close)
                    {
                        SetFocusLockRegion_WorldMap(0);
                        SetNextStatus_Tutorial();
                    }
                    break;
            }
        }

        /// <summary>
        /// Switches all twelve guide objects off; each step then turns on only its own guide.
        /// </summary>
        private void Reset_Tutorial()
        {
            m_Task_Open.SetActive(false);
            m_Task_Task_Press.SetActive(false);
            m_Task_Close.SetActive(false);
            m_Task_Task_Get_Reward.SetActive(false);

            m_PanelMainControl_LocalSelect.SetActive(false);
            m_PanelMainControl_LocalOpen.SetActive(false);
            m_Local_Advance.SetActive(false);
            m_Local_Tab_Product.SetActive(false);
            m_Local_Product_Selection.SetActive(false);
            m_Local_Product_Development.SetActive(false);
            m_Local_Product_AddProductLine.SetActive(false);
            m_Local_Close.SetActive(false);
        }
        /// <summary>
        /// Shows the product-tab guide only while TEST_REGION has started and no product is owned
        /// yet; otherwise it stays hidden.
        /// </summary>
        private void Check_Product_Develop()
        {
            m_Local_Tab_Product.SetActive(false);
            GameLogicData_LoadSave_Part___Region _check = m_GameLogicData_LoadSave.m_lstRegions[TEST_REGION];
            if (false == _check.IsLocalStart()) { return; }

            bool _is_pd = false;
            // Scans the first m_S_ProductNum product entries and stops at the first owned one.
            for (int i = 0; i < m_GameLogicData_LoadSave.m_S_ProductNum; i++)
            {
                if (m_GameLogicData_LoadSave.m_vS_Product_Value[i] == eHaveStatus.Have)
                {
                    _is_pd = true;
                    break;
                }
            }
            if (false == _is_pd)
            {
                // The guide is shown unless the local status window is visible with its focus tab
                // at 2.
                if ((false == m_GameOnOffManager.IsVisible_Window_Local_Status()) ||
                    (2 != m_GameOnOffManager.Get_FocusTab_Window_Local_Status()))
                {
                    m_Local_Tab_Product.SetActive(true);
                }
                return;
            }
        }
        /// <summary>
        /// Same guide logic as Check_Product_Develop, but based on TEST_REGION's lab slots. This is
        /// the same test as Check_Tutorial_Task_Condition, without hiding the local guides.
        /// </summary>
        private void Check_Product_AddLine()
        {
            m_Local_Tab_Product.SetActive(false);
            GameLogicData_LoadSave_Part___Region _check = m_GameLogicData_LoadSave.m_lstRegions[TEST_REGION];
            if (false == _check.IsLocalStart()) { return; }

            bool _is_pd = false;
            // Zero lab slots counts as no lab, so the guide can still appear.
            for (int i = 0; i < _check.m_iCompany_SlotNum_Lab; i++)
            {
                if (_check.m_lstCompany_Labs_Flag[i] == eHaveStatus.Have)
                {
                    _is_pd = true;
                    break;
                }
            }
            if (false == _is_pd)
            {
                // Same window and tab-2 condition as in Check_Product_Develop.
                if ((false == m_GameOnOffManager.IsVisible_Window_Local_Status()) ||
                    (2 != m_GameOnOffManager.Get_FocusTab_Window_Local_Status()))
                {
                    m_Local_Tab_Product.SetActive(true);
                }
                return;
            }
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
