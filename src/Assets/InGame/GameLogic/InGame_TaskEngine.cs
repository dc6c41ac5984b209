/*
 * Runs a single chain of tasks kept in save data: an index into the constant task list and a
 * per-task state that moves from NotSee to See to Complete to AlreadyGet. CheckUpdate is the
 * polling entry point. It first gives way to the game start and end message boxes, then acts on
 * the stored state: it redraws the panel, tests completion through GameLogicData or the tutorial,
 * or moves to the next task. Receive_Reward pays out and stores AlreadyGet, and the next
 * CheckUpdate advances the index. Index 61 is the end marker, where the panel shows the finished
 * text. OnGameLoaded has to run before any member that uses the cached component references.
 */
using System;
using UnityEngine;

namespace GameLogic
{
    public class InGame_TaskManager : MonoBehaviour
    {
        // -------------------------------------------------------
        private GameLogicData m_GameLogicData;
        /// <summary>
        /// Save-backed state that this class reads and writes: task index, task state, new-task
        /// notify flag and game status.
        /// </summary>
        private GameLogicData_LoadSave m_GameLogicData_LoadSave;
        /// <summary>
        /// Supplies message boxes, window and time-stop checks, reward application and sound
        /// effects.
        /// </summary>
        private GameOnOffManager m_GameOnOffManager;

        // -------------------------------------------------------
        public GameObject m_GameObject_Panel_Task;
        /// <summary>
        /// Fetched from m_GameObject_Panel_Task in OnGameLoaded; every visual change to the task
        /// panel goes through it.
        /// </summary>
        private Panel_Task m_Panel_Task;
        /// <summary>
        /// Holds the content key last passed by ref to SetTask_Content, either "Task_" plus a
        /// four-digit index or "Task_Completed".
        /// </summary>
        private string m_RandomRingText;

        public void OnGameInit()
        {

        }

        public void OnGameLoaded()
        {
            // Components are looked up on this same GameObject, so the data, save and on/off
            // managers must sit beside this component.
            m_GameLogicData = GetComponent<GameLogicData>();
            m_GameLogicData_LoadSave = GetComponent<GameLogicData_LoadSave>();
            m_GameOnOffManager = GetComponent<GameOnOffManager>();
            m_Panel_Task = m_GameObject_Panel_Task.GetComponent<Panel_Task>();
            // For an unfinished task, Refresh_CurrentTask_UI replaces whatever task state was
            // saved with See, so the CheckUpdate that follows goes to the completion test.
            Refresh_CurrentTask_UI();
            CheckUpdate();
        }

        /// <summary>
        /// Call after anything that could complete or advance a task. It does nothing until
        /// OnGameLoaded has cached GameLogicData, and nothing while the task panel reports itself
        /// shown.
        /// </summary>
        public void CheckUpdate()
        {
            if (null == m_GameLogicData) { return; }
            if (m_Panel_Task.IsShow()) { return; }
            // Task handling is skipped entirely while the start or end box is the current Y box.
            if ((eUIMessageBox_Y.GameStart == m_GameOnOffManager.m_CurrentMessageBox_Y) ||
                (eUIMessageBox_Y.GameEnd == m_GameOnOffManager.m_CurrentMessageBox_Y))
            {
                return;
            }
            // The start and end boxes are raised only when time is running and no window is open;
            // otherwise the code falls through to task handling.
            if ((false == m_GameOnOffManager.IsTimeStopMode()) && (false == m_GameOnOffManager.IsVisible_Window()))
            {
                // Status 0 raises the GameStart box. Status 2 raises GameEnd only if no Y box is
                // already visible. Any other status goes on to task handling.
                if (0 == m_GameLogicData_LoadSave.m_S_Game_Status)
                {
                    m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.GameStart, eUIMessageBox_Y_TypeValue.None, true);
                    return;
                }
                else if ((2 == m_GameLogicData_LoadSave.m_S_Game_Status) && (false == m_GameOnOffManager.IsVisible_Y_MessageBox()))
                {
                    m_GameOnOffManager.SetOnOff_Y_MessageBox(eUIMessageBox_Y.GameEnd, eUIMessageBox_Y_TypeValue.None, true);
                    return;
                }
            }

            // An index of 61 or more means the chain is finished; the refresh then shows the
            // finished text instead of a task.
            int _CurrentIndex = (int)m_GameLogicData_LoadSave.m_S_Task_CurrentIndex;
            if (_CurrentIndex >= 61)
            {
                Refresh_CurrentTask_UI();
                return;
            }
            else
            {
                switch (m_GameLogicData_LoadSave.m_S_Task_Value)
                {
                    // Unseen task: redraw it, which also stores See.
                    case eTask_Value.NotSee:
                        {
                            Refresh_CurrentTask_UI();
                        }
                        break;
                    // Seen task: test its condition. On success Check_Task_Completion has already
                    // stored Complete, so only the reward UI is left to show.
                    case eTask_Value.See:
                        {
                            if (Check_Task_Completion())
                            {
                                m_Panel_Task.SetVisible_Task_Complete(true);
                                Refresh_CompletedCurrentTask_Reward_UI();
                            }
                        }
                        break;
                    // Completed but unclaimed: keep the claim button and the complete marks up.
                    case eTask_Value.Complete:
                        {
                            m_Panel_Task.SetVisible_Task_Complete(true);
                            Refresh_CompletedCurrentTask_Reward_UI();
                        }
                        break;
                    // Reward already taken: show the received mark, hide the rest and advance.
                    // Set_NextTask stores NotSee, so the next call redraws the new task.
                    case eTask_Value.AlreadyGet:
                        {
                            m_Panel_Task.SetVisible_ShowButton_CompleteTask_Icon(false);
                            m_Panel_Task.SetVisible_Task_Complete(false);
                            m_Panel_Task.SetVisible_Task_Complete_Receive_Reward(true);
                            m_Panel_Task.SetVisible_Task_Get_Reward_Btn(false);
                            Set_NextTask();
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Returns true and stores Complete when the current task's condition holds. Returns false
        /// and leaves the state unchanged when the condition fails or save data is not cached.
        /// </summary>
        public bool Check_Task_Completion()
        {
            if (null == m_GameLogicData_LoadSave) { return false; }
            // Task 0 is judged by InGame_Tutorial's region-and-lab check instead of a table
            // condition.
            if (m_GameLogicData_LoadSave.m_S_Task_CurrentIndex == 0)
            {
                if (gameObject.GetComponent<InGame_Tutorial>().Check_Tutorial_Task_Condition())
                {
                    m_GameLogicData_LoadSave.m_S_Task_Value = eTask_Value.Complete;
                    return true;
                }
            }
            else
            {
                // Every other task reads its type, two values and a comparison from the constant
                // list at the same index, so the list needs an entry for each index below 61.
                GameConstData_Task _CurrentTask = GameConstData.I.m_Const_lstTasks[(int)m_GameLogicData_LoadSave.m_S_Task_CurrentIndex];
                if (m_GameLogicData.Check_Condition(_CurrentTask.m_ConditionCheck_Type, _CurrentTask.m_ConditionCheck_Value1,
                                                    _CurrentTask.m_ConditionCheck_Value2, _CurrentTask.m_ConditionCheck_Condition))
                {
                    m_GameLogicData_LoadSave.m_S_Task_Value = eTask_Value.Complete;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Clears the panel, then fills it for the current task or for the finished state.
        /// </summary>
        public void Refresh_CurrentTask_UI()
        {
            //------------- (PART1) --------------------
            m_Panel_Task.SetTask_RegionFlag(0);
            // Part 1 clears every flag and mark, so region flags or reward buttons from the
            // previous task do not carry over.
            m_Panel_Task.Hide_Task_Content();
            m_Panel_Task.SetVisible_Task_Get_Reward_Btn(false);
            m_Panel_Task.SetVisible_Task_Complete(false);
            m_Panel_Task.SetVisible_Task_Complete_Receive_Reward(false);
            m_Panel_Task.SetVisible_ShowButton_CompleteTask_Icon(false);
            //------------- (PART2) --------------------
            if (m_GameLogicData_LoadSave.m_S_Task_CurrentIndex < 61)
            {
                // Once the player has confirmed the notice through OnClick_Task_Show_Btn, the
                // new-task icon stays hidden.
                if (m_GameLogicData_LoadSave.m_S_Task_NewNotify_Current == eNewNotify.Confirm)
                {
                    m_Panel_Task.SetVisible_ShowButton_NewTask_Icon(false);
                }
                else
                {
                    m_Panel_Task.SetVisible_ShowButton_NewTask_Icon(true);
                }

                // Displaying a task counts as seeing it, whatever state was stored before.
                m_GameLogicData_LoadSave.m_S_Task_Value = eTask_Value.See;
                GameConstData_Task _CurrentTask = GameConstData.I.m_Const_lstTasks[(int)m_GameLogicData_LoadSave.m_S_Task_CurrentIndex];
                // Only the local condition types pass a region to the panel, taken from
                // m_ConditionCheck_Value2. For example, a Local_Build task with Value2 of 12 sets
                // region flag 12, while world and global types keep the 0 set in part 1.
                switch (_CurrentTask.m_ConditionCheck_Type)
                {
                    case eGameConditionCheckType.LocalMarket_1st: { m_Panel_Task.SetTask_RegionFlag((int)_CurrentTask.m_ConditionCheck_Value2); } break;
                    case eGameConditionCheckType.WorldMarket_1st: { } break;
                    case eGameConditionCheckType.WorldMarket_2nd: { } break;
                    case eGameConditionCheckType.WorldMarket_3rd: { } break;
                    case eGameConditionCheckType.Build_Product: { } break;
                    case eGameConditionCheckType.Build_Species: { } break;
                    case eGameConditionCheckType.Build_Additive: { } break;
                    case eGameConditionCheckType.Rank: { } break;
                    case eGameConditionCheckType.BuyDiamond: { } break;
                    case eGameConditionCheckType.ProductNum: { } break;
                    case eGameConditionCheckType.BranchNum: { } break;
                    case eGameConditionCheckType.Local_SmokingRate: { } break;
                    case eGameConditionCheckType.Global_SmokingRate: { } break;
                    case eGameConditionCheckType.Local_MarketShare: { m_Panel_Task.SetTask_RegionFlag((int)_CurrentTask.m_ConditionCheck_Value2); } break;
                    case eGameConditionCheckType.Global_MarketShare: { } break;
                    case eGameConditionCheckType.Local_Employee: { m_Panel_Task.SetTask_RegionFlag((int)_CurrentTask.m_ConditionCheck_Value2); } break;
                    case eGameConditionCheckType.Global_Employee: { } break;
                    case eGameConditionCheckType.Local_DaySales: { m_Panel_Task.SetTask_RegionFlag((int)_CurrentTask.m_ConditionCheck_Value2); } break;
                    case eGameConditionCheckType.Global_DaySales: { } break;
                    case eGameConditionCheckType.Local_DayProduceProduct: { m_Panel_Task.SetTask_RegionFlag((int)_CurrentTask.m_ConditionCheck_Value2); } break;
                    case eGameConditionCheckType.Global_DayProduceProduct: { } break;
                    case eGameConditionCheckType.Completeness_Species: { } break;
                    case eGameConditionCheckType.Completeness_Additive: { } break;
                    case eGameConditionCheckType.ProduceLeaf: { } break;
                    case eGameConditionCheckType.ProduceResearch: { } break;
                    case eGameConditionCheckType.Ability_charisma: { } break;
                    case eGameConditionCheckType.Ability_farm_management: { } break;
                    case eGameConditionCheckType.Ability_laboratory_management: { } break;
                    case eGameConditionCheckType.Ability_asset_management: { } break;
                    case eGameConditionCheckType.Ability_information_gathering: { } break;
                    case eGameConditionCheckType.Ability_lobbying_activity: { } break;
                    case eGameConditionCheckType.Ability_luck: { } break;
                    case eGameConditionCheckType.Hire_banker: { } break;
                    case eGameConditionCheckType.Hire_fund_manager: { } break;
                    case eGameConditionCheckType.Hire_real_estate_agent: { } break;
                    case eGameConditionCheckType.Hire_tax_accountant: { } break;
                    case eGameConditionCheckType.Hire_lawyer: { } break;
                    case eGameConditionCheckType.Hire_body_guard: { } break;
                    case eGameConditionCheckType.Hire_spy: { } break;
                    case eGameConditionCheckType.Hire_fortune_teller: { } break;
                    case eGameConditionCheckType.Hire_agriculture_consultant: { } break;
                    case eGameConditionCheckType.Hire_fertilizer_scientist: { } break;
                    case eGameConditionCheckType.Hire_pesticides_scientist: { } break;
                    case eGameConditionCheckType.Local_Build: { m_Panel_Task.SetTask_RegionFlag((int)_CurrentTask.m_ConditionCheck_Value2); } break;
                    case eGameConditionCheckType.Local_Upgrade: { m_Panel_Task.SetTask_RegionFlag((int)_CurrentTask.m_ConditionCheck_Value2); } break;
                    case eGameConditionCheckType.Local_Hire_MA: { m_Panel_Task.SetTask_RegionFlag((int)_CurrentTask.m_ConditionCheck_Value2); } break;
                    case eGameConditionCheckType.Local_Hire_LO: { m_Panel_Task.SetTask_RegionFlag((int)_CurrentTask.m_ConditionCheck_Value2); } break;
                    case eGameConditionCheckType.Local_Hire_WO: { m_Panel_Task.SetTask_RegionFlag((int)_CurrentTask.m_ConditionCheck_Value2); } break;
                    case eGameConditionCheckType.GlobalFarm_Build: { } break;
                    case eGameConditionCheckType.GlobalFarm_Upgrade: { } break;
                    case eGameConditionCheckType.GlobalFarm_Hire: { } break;
                    case eGameConditionCheckType.GlobalLab_Build: { } break;
                    case eGameConditionCheckType.GlobalLab_Upgrade: { } break;
                    case eGameConditionCheckType.GlobalLab_Hire: { } break;
                    case eGameConditionCheckType.Setup_CompanyName: { } break;
                    case eGameConditionCheckType.Ending: { } break;
                    case eGameConditionCheckType.Elapsed_Date: { } break;
                    case eGameConditionCheckType.Have_CEOItem: { } break;
                }
                // The content key pads the index to four digits: index 7 gives "Task_0007" and
                // index 60 gives "Task_0060".
                m_RandomRingText = String.Format("Task_{0:D4}", m_GameLogicData_LoadSave.m_S_Task_CurrentIndex);
                m_Panel_Task.SetTask_Content(ref m_RandomRingText);
            }
            else
            {
                // At the end marker the finished key replaces any task text and the new-task icon
                // is hidden.
                m_RandomRingText = "Task_Completed";
                m_Panel_Task.SetTask_Content(ref m_RandomRingText);
                m_Panel_Task.SetVisible_ShowButton_NewTask_Icon(false);
            }
        }

        /// <summary>
        /// Moves to the next task, marks it unseen, updates the new-task icon and saves.
        /// </summary>
        public void Set_NextTask()
        {
            m_GameLogicData_LoadSave.m_S_Task_CurrentIndex++;
            m_GameLogicData_LoadSave.m_S_Task_Value = eTask_Value.NotSee;

            // Stepping past 61 is pulled back to 61, so repeated calls at the end stay on the
            // finished marker. Going from 60 to 61 still takes the icon branch below.
            if (m_GameLogicData_LoadSave.m_S_Task_CurrentIndex > 61)
            {
                m_GameLogicData_LoadSave.m_S_Task_CurrentIndex = 61;
            }
            else
            {
                // With the panel closed, the new task is flagged unconfirmed, which lights the
                // icon until the player opens the panel.
                if (false == m_Panel_Task.IsShow())
                {
                    m_GameLogicData_LoadSave.m_S_Task_NewNotify_Current = eNewNotify.Not_Confirm;
                }
                if (m_GameLogicData_LoadSave.m_S_Task_NewNotify_Current == eNewNotify.Confirm)
                {
                    m_Panel_Task.SetVisible_ShowButton_NewTask_Icon(false);
                }
                else
                {
                    m_Panel_Task.SetVisible_ShowButton_NewTask_Icon(true);
                }
            }

            // Saving at once keeps the advanced index across a restart.
            gameObject.GetComponent<GameLogicData>().GameSaveFile();
        }

        /// <summary>
        /// Shows the claim button together with both complete marks; used both when a seen task
        /// passes its check and when a stored Complete is found.
        /// </summary>
        public void Refresh_CompletedCurrentTask_Reward_UI()
        {
            m_Panel_Task.SetVisible_Task_Get_Reward_Btn(true);
            m_Panel_Task.SetVisible_ShowButton_CompleteTask_Icon(true);
            m_Panel_Task.SetVisible_Task_Complete(true);
        }

        /// <summary>
        /// Pays the current task's reward once. It acts only on Complete, and storing AlreadyGet
        /// afterwards turns repeated clicks into no-ops.
        /// </summary>
        public void Receive_Reward()
        {
            if (61 <= m_GameLogicData_LoadSave.m_S_Task_CurrentIndex) { return; }
            if (m_GameLogicData_LoadSave.m_S_Task_Value != eTask_Value.Complete) { return; }

            GameConstData_Task _CurrentTask = GameConstData.I.m_Const_lstTasks[(int)m_GameLogicData_LoadSave.m_S_Task_CurrentIndex];
            // Only the Money, Research and Diamond reward types pay out; any other type is still
            // marked as claimed below.
            switch (_CurrentTask.m_Reward_Type)
            {
                case eGameCostType.Money: m_GameOnOffManager.Apply_Value_Money(_CurrentTask.m_Reward_Value, eSpecialPayType.None); break;
                case eGameCostType.Research: m_GameOnOffManager.Apply_Value_Research(_CurrentTask.m_Reward_Value, eSpecialPayType.None); break;
                case eGameCostType.Diamond: m_GameOnOffManager.Apply_Value_Diamond(_CurrentTask.m_Reward_Value, eSpecialPayType.None); break;
            }
            // The index is not advanced here; the next CheckUpdate sees AlreadyGet and calls
            // Set_NextTask.
            m_GameLogicData_LoadSave.m_S_Task_Value = eTask_Value.AlreadyGet;
            m_Panel_Task.SetVisible_ShowButton_CompleteTask_Icon(false);
            m_Panel_Task.SetVisible_Task_Complete(false);
            m_Panel_Task.SetVisible_Task_Complete_Receive_Reward(true);
            m_Panel_Task.SetVisible_Task_Get_Reward_Btn(false);
            m_Panel_Task.Hide_Task_Content();
            m_Panel_Task.SetTask_RegionFlag(0);
            m_GameOnOffManager.Spawn_SoundEffect(eGameSoundEffectType.Task_GetReward);
            // Saving right after payment writes the reward and the claimed state in the same save.
            gameObject.GetComponent<GameLogicData>().GameSaveFile();
        }


        /// <summary>
        /// Reports the opening to the tutorial, clears the new-task notice if it still holds the
        /// enum's default value, then runs CheckUpdate.
        /// </summary>
        public void OnClick_Task_Show_Btn()
        {
            if (m_GameLogicData_LoadSave.IsTutorialStatus())
            {
                gameObject.GetComponent<InGame_Tutorial>().OnTutorial_Trigger(eTutorial_Trigger.Do_Open_Task_Panel);
            }
            if (default(eNewNotify) == m_GameLogicData_LoadSave.m_S_Task_NewNotify_Current)
            {
                m_GameLogicData_LoadSave.m_S_Task_NewNotify_Current = eNewNotify.Confirm;
                m_Panel_Task.SetVisible_ShowButton_NewTask_Icon(false);
            }
            CheckUpdate();
        }

        /// <summary>
        /// Only forwards the press to the tutorial while it is running.
        /// </summary>
        public void OnPress_Task_Panel()
        {
            if (m_GameLogicData_LoadSave.IsTutorialStatus())
            {
                gameObject.GetComponent<InGame_Tutorial>().OnTutorial_Trigger(eTutorial_Trigger.Do_Press_Task_Panel);
            }
        }

        public void OnClick_Task_Hide_Btn()
        {
            if (m_GameLogicData_LoadSave.IsTutorialStatus())
            {
                gameObject.GetComponent<InGame_Tutorial>().OnTutorial_Trigger(eTutorial_Trigger.Do_Close_Task_Panel);
            }
        }

        /// <summary>
        /// The tutorial hears the click before Receive_Reward runs, so its reward step advances
        /// even when nothing is payable.
        /// </summary>
        public void OnClick_Task_Reward_Btn()
        {
            if (m_GameLogicData_LoadSave.IsTutorialStatus())
            {
                gameObject.GetComponent<InGame_Tutorial>().OnTutorial_Trigger(eTutorial_Trigger.Do_GetReward);
            }
            Receive_Reward();
        }

        // Use this for initialization
        void Start()
        {
        }

        void Awake()
        {
        }

        // Update is called once per frame
        void Update()
        {
        }

    }
}
