/*
 * Drives the management panel for the nine global labs. It shows one focused lab at a time,
 * redraws its labels, buttons and worker sprites from save data and constant tables, and turns
 * button presses into changes to that save data. SetLab is the central redraw: it stores the focus
 * index in the shared GameLogicData_LoadSave and calls each Refresh_UI_ step, then Check_New. The
 * click handlers for buying, upgrading, hiring, opening, shutting down and paging read that focus
 * index, change currency or lab state through GameOnOffManager or the save object, and then
 * refresh only the parts they touched. Update runs two timers: one animates a random worker every
 * second and the other cycles conversation lines every three seconds. A small random event can
 * mark one worker as clickable for a diamond reward.
 */
using System;
using System.Text;
using UnityEngine;

namespace GameLogic
{
    /// <summary>
    /// Lab indices run from 0 to 8 throughout: the loops, the bound checks and the Prev/Next logic
    /// all assume exactly nine labs.
    /// </summary>
    public class Window_Global_Laboratory_Management : MonoBehaviour
    {
        public GameObject m_GAMELOGIC;
        /// <summary>
        /// Cached save-data component from m_GAMELOGIC, set by OnGameInit or Tab_Enable. Every
        /// refresh and click handler, and Update, read it without a null check, so one of those two
        /// must run first.
        /// </summary>
        private GameLogicData_LoadSave m_LoadSave;

        public GameObject m_Tab;
        public GameObject m_Tab_LockIcon;
        public GameObject m_Tab_New;
        public GameObject m_Tab_Highlight_Btn;
        public GameObject m_Tab_SlicedSprite_Btn;
        public GameObject m_Content_Root;

        /// <summary>
        /// Non-null only while the tab is enabled. Tab_Enable loads it on first use, and
        /// Tab_Disable clears it so the next enable loads it again.
        /// </summary>
        private UIAtlas m_LabAtlas;

        public GameObject m_LabRoot;
        public GameObject m_Next;
        public GameObject m_Next_Icon;
        public GameObject m_Next_Label;
        public GameObject m_Prev;
        public GameObject m_Prev_Icon;
        public GameObject m_Prev_Label;
        public GameObject m_Buy;
        public GameObject m_Buy_Icon;
        public GameObject m_Buy_Label;
        public GameObject m_Buy_Money_Label;
        public GameObject m_Lock;
        public GameObject m_Curtain;
        public GameObject m_Lab_BG;
        public GameObject m_Lab_Conversation_L_Label;
        public GameObject m_Lab_Conversation_R_Label;
        public GameObject m_Lab_Lv_Label;
        public GameObject m_Lab_Title_Label;
        public GameObject m_Lab_Workers_Label;
        public GameObject m_Lab_Workers_Value_Label;
        /// <summary>
        /// The eight worker slots. The free-diamond position 1..8 and the random slot 0..7 in
        /// Update_Worker both map onto them in this order.
        /// </summary>
        public GameObject m_Lab_Sprite_1;
        public GameObject m_Lab_Sprite_2;
        public GameObject m_Lab_Sprite_3;
        public GameObject m_Lab_Sprite_4;
        public GameObject m_Lab_Sprite_5;
        public GameObject m_Lab_Sprite_6;
        public GameObject m_Lab_Sprite_7;
        public GameObject m_Lab_Sprite_8;
        public GameObject m_Lab_Operation_Open;
        public GameObject m_Lab_Operation_Shutdown;
        public GameObject m_Lab_Worker_Buy;
        public GameObject m_Lab_Worker_Buy_Icon;
        public GameObject m_Lab_Worker_Buy_Label;
        public GameObject m_Lab_Worker_Buy_Money_Label;
        public GameObject m_Lab_Worker_Buy_MAX;
        public GameObject m_Lab_Upgrade;
        public GameObject m_Lab_Upgrade_Icon;
        public GameObject m_Lab_Upgrade_Label;
        public GameObject m_Lab_Upgrade_Money_Label;
        public GameObject m_Lab_Upgrade_Accomplished;
        public GameObject m_New;
        public GameObject m_Desc_Info_Label;
        public GameObject m_Maintenance_Label;
        public GameObject m_Maintenance_Value_Label;
        public GameObject m_Output_Label;
        public GameObject m_Output_Value_Label;

        /// <summary>
        /// Reused for every composed label; each use first sets Length to 0 so text from the
        /// previous build is not left in it.
        /// </summary>
        private StringBuilder m_StrBuilder = new StringBuilder();
        /// <summary>
        /// Scratch string shared by many methods. It holds a localization key or sprite prefix and
        /// is then overwritten in place by GetLocalizeString, so its value is only meaningful right
        /// after it is set.
        /// </summary>
        private string m_TempString;
        /// <summary>
        /// Starts true so the first Reset_FreeDiamondEvent, on the first SetLab, really clears the
        /// worker tweens; after that it is true only while a spawned event is waiting.
        /// </summary>
        private bool m_IsFreeDiamondEvent = true;
        /// <summary>
        /// The worker slot (1..8) that pays out when pressed. A value of 0 means no event is
        /// active, and no OnPress_Worker_ handler matches it.
        /// </summary>
        private int m_WorkerCharPos;
        /// <summary>
        /// Diamonds granted on a successful press; Spawn_FreeDiamondEvent sets it to 1..4.
        /// </summary>
        private int m_RewardDiamond;
        private string m_WorkerSpriteName;
        /// <summary>
        /// Position in the focused lab's conversation list. It wraps back to 0 at m_ConversationNum
        /// and is reset to 0 by SetLab.
        /// </summary>
        private int m_ConversationIndex;
        /// <summary>
        /// Side of the current speech bubble. None makes the next Update_Conversation pick a side
        /// at random; otherwise the side alternates each tick.
        /// </summary>
        private eGameFacilityConversation_Target m_ConversationTarget;
        /// <summary>
        /// Seconds since the last worker sprite change. m_ConversationTimer does the same for
        /// conversation lines; Update advances both.
        /// </summary>
        private float m_WorkerTimer;
        private float m_ConversationTimer;

        /// <summary>
        /// Clears both speech bubbles and hides the lock overlay, so no stale text shows before the
        /// first conversation tick.
        /// </summary>
        private void Awake()
        {
            m_Lab_Conversation_L_Label.GetComponent<UILabel>().Text = string.Empty;
            m_Lab_Conversation_R_Label.GetComponent<UILabel>().Text = string.Empty;
            m_Lock.SetActive(false);
        }

        /// <summary>
        /// Only when the content root is already shown at start does the tab load its atlas and
        /// draw the focused lab; otherwise that waits for an explicit Tab_Enable.
        /// </summary>
        private void Start()
        {
            if (m_Content_Root.active)
            {
                Tab_Enable();
            }
        }

        /// <summary>
        /// Both timers grow by the frame time every frame, and each fires its step once it passes
        /// its threshold.
        /// </summary>
        private void Update()
        {
            m_WorkerTimer += Time.deltaTime;
            m_ConversationTimer += Time.deltaTime;

            // Worker Sprite Update
            if (m_WorkerTimer > 1.0f)
            {
                // The timer is set back to zero rather than reduced by 1, so any overshoot past
                // one second is dropped and the next tick counts from this frame.
                m_WorkerTimer = 0.0f;

                Update_Worker();
            }

            // Conversation Sprite Update
            if (m_ConversationTimer > 3.0f)
            {
                m_ConversationTimer = 0.0f;

                Update_Conversation();
            }
        }



        /* PUBLIC 함수 */
        // 총 Value 재계산 및 갱신
        public void Refresh_UI_Management_Total_Production()
        {
            // Delegates the recomputation of the labs' total value to the first entry of the
            // constant calculation table, passing the save object by reference. Called after any
            // change that alters output or maintenance.
            GameConstData.Instance.m_Const_Calculate_Total[0].Calculate_Facility_Value_Lab(ref m_LoadSave);
        }

        // New 경고 표시 설정
        public void SetTab_New(bool _bool)
        {
            m_Tab_New.SetActive(_bool);
        }

        // 탭 잠금여부 설정
        public void SetTab_Lock(bool _bool)
        {
            // Locking hides the lock icon's opposite state and disables the tab's BoxCollider.
            // NGUI routes clicks through colliders, so a locked tab cannot be pressed at all.
            if (_bool)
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

        // 탭 활성화/비활성화
        public void Tab_Enable()
        {
            // 탭 활성화(아틀라스 로딩)
            if (null == m_LabAtlas)
            {
                // Loaded from Resources only when no atlas is cached. A disable and re-enable
                // cycle therefore reloads it.
                m_LabAtlas = Resources.Load("Atlas/UI_InGame_Facility_Atlas", typeof(UIAtlas)) as UIAtlas;

                if (null == m_LabAtlas)
                {
                    // If the atlas cannot be loaded, the method stops here: sprites stay without
                    // an atlas and SetLab is not called, so the panel is not redrawn.
                    return;
                }

                m_Lab_BG.GetComponent<UISprite>().atlas = m_LabAtlas;
                m_Lab_Sprite_1.GetComponent<UISpriteAnimation>().enabled = true;
                m_Lab_Sprite_2.GetComponent<UISpriteAnimation>().enabled = true;
                m_Lab_Sprite_3.GetComponent<UISpriteAnimation>().enabled = true;
                m_Lab_Sprite_4.GetComponent<UISpriteAnimation>().enabled = true;
                m_Lab_Sprite_5.GetComponent<UISpriteAnimation>().enabled = true;
                m_Lab_Sprite_6.GetComponent<UISpriteAnimation>().enabled = true;
                m_Lab_Sprite_7.GetComponent<UISpriteAnimation>().enabled = true;
                m_Lab_Sprite_8.GetComponent<UISpriteAnimation>().enabled = true;
                // Animations are enabled and then restarted, so every worker starts from its first
                // frame after the atlas is reattached.
                m_Lab_Sprite_1.GetComponent<UISpriteAnimation>().Reset();
                m_Lab_Sprite_2.GetComponent<UISpriteAnimation>().Reset();
                m_Lab_Sprite_3.GetComponent<UISpriteAnimation>().Reset();
                m_Lab_Sprite_4.GetComponent<UISpriteAnimation>().Reset();
                m_Lab_Sprite_5.GetComponent<UISpriteAnimation>().Reset();
                m_Lab_Sprite_6.GetComponent<UISpriteAnimation>().Reset();
                m_Lab_Sprite_7.GetComponent<UISpriteAnimation>().Reset();
                m_Lab_Sprite_8.GetComponent<UISpriteAnimation>().Reset();
            }

            // 비어 있으면 초기화
            if (null == m_LoadSave)
            {
                // Fetched here as well as in OnGameInit, so enabling the tab before game init
                // still has save data to read.
                m_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            }

            // Redraws the lab that was focused last, as stored in the save data.
            SetLab(m_LoadSave.m_nCurrent_FocusIndex_GlobalLab);
        }

        public void Tab_Disable()
        {
            // Undoes Tab_Enable: the background loses its atlas, worker animations stop, and the
            // cached atlas reference is dropped before GameCommonStruct.Manage_Memory is called.
            m_Lab_BG.GetComponent<UISprite>().atlas = null;
            m_Lab_Sprite_1.GetComponent<UISpriteAnimation>().enabled = false;
            m_Lab_Sprite_2.GetComponent<UISpriteAnimation>().enabled = false;
            m_Lab_Sprite_3.GetComponent<UISpriteAnimation>().enabled = false;
            m_Lab_Sprite_4.GetComponent<UISpriteAnimation>().enabled = false;
            m_Lab_Sprite_5.GetComponent<UISpriteAnimation>().enabled = false;
            m_Lab_Sprite_6.GetComponent<UISpriteAnimation>().enabled = false;
            m_Lab_Sprite_7.GetComponent<UISpriteAnimation>().enabled = false;
            m_Lab_Sprite_8.GetComponent<UISpriteAnimation>().enabled = false;
            m_LabAtlas = null;
            GameCommonStruct.Manage_Memory();
        }

        // Set Lab
        public void AddNewLab(int _index)
        {
            // Invalid Check
            if (0 > _index)
            {
                // Only indices 0..8 reach SetLab; anything outside the nine labs is ignored
                // silently.
                return;
            }
            else if (_index >= 9)
            {
                return;
            }

            // 추가된 랩으로 셋
            SetLab(_index);
        }

        public void Set_ShowLab()
        {
            // Marks the currently focused lab's new-notice as seen. It does not hide the tab
            // badge; Check_New recomputes that.
            int _index = m_LoadSave.m_nCurrent_FocusIndex_GlobalLab;

            m_LoadSave.m_vS_GlobalLab_NewNotify[_index] = eNewNotify.Confirm;
        }



        /* PRIVATE 함수 */
        // 스트링 & 수치 갱신
        private void Refresh_UI_TitleDescWorkerName(int _index)
        {
            // Title
            m_TempString = GameConstData.Instance.m_Const_GlobalLab[_index].GetLocalizationKey_Title(_index);

            // Same three-step pattern for each text: store the key on Custom_UILocalize, resolve
            // it into m_TempString by reference, then show the resolved text on the UILabel.
            m_Lab_Title_Label.GetComponent<Custom_UILocalize>().key = m_TempString;
            m_Lab_Title_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_TempString);
            m_Lab_Title_Label.GetComponent<UILabel>().Text = m_TempString;

            // Description
            m_TempString = GameConstData.Instance.m_Const_GlobalLab[_index].GetLocalizationKey_Desc(_index);

            m_Desc_Info_Label.GetComponent<Custom_UILocalize>().key = m_TempString;
            m_Desc_Info_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_TempString);
            m_Desc_Info_Label.GetComponent<UILabel>().Text = m_TempString;

            //Worker Name
            m_TempString = GameConstData.Instance.m_Const_GlobalLab[_index].GetLocalizationKey_WorkerName(_index);

            m_Lab_Workers_Label.GetComponent<Custom_UILocalize>().key = m_TempString;
            m_Lab_Workers_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_TempString);
            m_Lab_Workers_Label.GetComponent<UILabel>().Text = m_TempString;
        }

        // BG & Worker Sprite 갱신
        private void Refresh_UI_BGWorker_Sprite(int _index)
        {
            // BG
            m_Lab_BG.GetComponent<UISprite>().spriteName = GameConstData.Instance.m_Const_GlobalLab[_index].GetSpriteName_BG(_index);

            // Worker
            m_TempString = GameConstData.Instance.m_Const_GlobalLab[_index].GetSpriteName_Worker(_index);
            // The static sprite name needs a frame number: a worker base name "Name" becomes
            // "Name_I_0", the first idle frame.
            m_TempString = m_TempString + "_I_0"; // 프레임으로 접근해야 하기 때문

            m_Lab_Sprite_1.GetComponent<UISprite>().spriteName = m_TempString;
            m_Lab_Sprite_2.GetComponent<UISprite>().spriteName = m_TempString;
            m_Lab_Sprite_3.GetComponent<UISprite>().spriteName = m_TempString;
            m_Lab_Sprite_4.GetComponent<UISprite>().spriteName = m_TempString;
            m_Lab_Sprite_5.GetComponent<UISprite>().spriteName = m_TempString;
            m_Lab_Sprite_6.GetComponent<UISprite>().spriteName = m_TempString;
            m_Lab_Sprite_7.GetComponent<UISprite>().spriteName = m_TempString;
            m_Lab_Sprite_8.GetComponent<UISprite>().spriteName = m_TempString;

            m_TempString = GameConstData.Instance.m_Const_GlobalLab[_index].GetSpriteName_Worker(_index);
            m_TempString = m_TempString + "_I_";

            // Without the frame digit, this prefix lets UISpriteAnimation step through "Name_I_0",
            // "Name_I_1" and so on on its own.
            m_Lab_Sprite_1.GetComponent<UISpriteAnimation>().namePrefix = m_TempString;
            m_Lab_Sprite_2.GetComponent<UISpriteAnimation>().namePrefix = m_TempString;
            m_Lab_Sprite_3.GetComponent<UISpriteAnimation>().namePrefix = m_TempString;
            m_Lab_Sprite_4.GetComponent<UISpriteAnimation>().namePrefix = m_TempString;
            m_Lab_Sprite_5.GetComponent<UISpriteAnimation>().namePrefix = m_TempString;
            m_Lab_Sprite_6.GetComponent<UISpriteAnimation>().namePrefix = m_TempString;
            m_Lab_Sprite_7.GetComponent<UISpriteAnimation>().namePrefix = m_TempString;
            m_Lab_Sprite_8.GetComponent<UISpriteAnimation>().namePrefix = m_TempString;
        }

        // Upgrade
        private void Refresh_UI_BuyUpgradeLv(int _index)
        {
            // The lab's have-status is read as an integer level, where zero or below means not
            // owned. Negative values are clamped to 0, so hidden and unbought labs are handled the
            // same here.
            int tempLv = (int)m_LoadSave.m_vS_GlobalLab_Value[_index];

            if (0 > tempLv)
            {
                tempLv = 0;
            }

            // 미보유 상태는 Lv.1로 표시
            if (tempLv > 0)
            {
                // An unowned lab still shows "Lv.1", the level it will have once bought.
                m_Lab_Lv_Label.GetComponent<UILabel>().Text = string.Format("Lv.{0}", tempLv);
            }
            else
            {
                m_Lab_Lv_Label.GetComponent<UILabel>().Text = string.Format("Lv.{0}", 1);
            }

            // Buy(tempLv가 Lv.원형이면 구매, Lv_1~ 이면 업그레이드)
            if (0 == tempLv)
            {
                // Set Cost을 한 후 SetCostButtonColor을 한다
                GameCommonStruct.SetSprite_COSTTYPE(GameConstData.Instance.m_Const_GlobalLab[_index].m_CostType[0], ref m_Buy_Icon);
                // Level 0 shows the purchase cost from slot 0 of the cost tables, formatted with
                // thousands separators, for example 12,500.
                m_Buy_Money_Label.GetComponent<UILabel>().Text = string.Format("{0:n0}", GameConstData.Instance.m_Const_GlobalLab[_index].m_Cost[0]);
                m_Buy.SetActive(true);
                m_Lab_Upgrade.SetActive(false);
                // The button color is set after it is activated and its cost is filled in, so it
                // reflects whether the current balance covers m_Cost[0].
                m_LoadSave.SET_CostButtonColor(GameConstData.Instance.m_Const_GlobalLab[_index].m_CostType[0], GameConstData.Instance.m_Const_GlobalLab[_index].m_Cost[0], ref m_Buy);
            }
            else
            {
                m_Buy.SetActive(false);

                // Level 9 is the top level: the upgrade button is replaced by the accomplished
                // marker, and no cost slot is read.
                if (9 == tempLv)
                {
                    m_Lab_Upgrade_Accomplished.SetActive(true);
                    m_Lab_Upgrade.SetActive(false);
                }
                else
                {
                    // For level L the next upgrade cost is slot L. For example, at level 3
                    // m_CostType[3] and m_Cost[3] are shown, the same slot OnClick_Upgrade charges
                    // as tempLv - 1 with tempLv = 4.
                    GameCommonStruct.SetSprite_COSTTYPE(GameConstData.Instance.m_Const_GlobalLab[_index].m_CostType[tempLv], ref m_Lab_Upgrade_Icon);

                    // $ 표시 스타 할인 특수스킬 적용표시
                    m_StrBuilder.Length = 0;
                    m_StrBuilder.Append(string.Format("{0:n0}", GameConstData.Instance.m_Const_GlobalLab[_index].m_Cost[tempLv]));
                    // When expert item 9 is owned, a star marker from Get_SpecialSkill_Star is
                    // appended to the price. It matches the half refund the click handlers pay for
                    // the same item.
                    if (1 <= (int)m_LoadSave.m_vS_ExpertItems_Value[9])
                    {
                        GameCommonStruct.Get_SpecialSkill_Star(9, ref m_TempString);
                        m_StrBuilder.Append(m_TempString);
                    }
                    m_Lab_Upgrade_Money_Label.GetComponent<UILabel>().Text = m_StrBuilder.ToString();

                    m_Lab_Upgrade_Accomplished.SetActive(false);
                    m_Lab_Upgrade.SetActive(true);
                    m_LoadSave.SET_CostButtonColor(GameConstData.Instance.m_Const_GlobalLab[_index].m_CostType[tempLv], GameConstData.Instance.m_Const_GlobalLab[_index].m_Cost[tempLv], ref m_Lab_Upgrade);
                }
            }
        }

        // Worker HireMax
        private void Refresh_UI_WorkerHire(int _index)
        {
            // The level is clamped to at least 1 because m_MaxWorkerNum is indexed by level minus
            // one; an unowned lab uses the level-1 capacity.
            int tempLv = (int)m_LoadSave.m_vS_GlobalLab_Value[_index];

            if (0 >= tempLv)
            {
                tempLv = 1;
            }

            // Hire(최대인원에 도달하기 전까지는 Hire가 보이도록 수정)
            if (m_LoadSave.m_vS_GlobalLabWorkerNum[_index] < GameConstData.Instance.m_Const_GlobalLab[_index].m_MaxWorkerNum[tempLv - 1])
            {
                // While below capacity, both hire buttons show the per-worker money cost, and each
                // is colored by whether the balance covers one worker.
                GameCommonStruct.SetSprite_COSTTYPE(eGameCostType.Money, ref m_Lab_Worker_Buy_Icon);
                m_Lab_Worker_Buy_Money_Label.GetComponent<UILabel>().Text = string.Format("{0:n0}", GameConstData.Instance.m_Const_GlobalLab[_index].m_WorkerCost);
                m_Lab_Worker_Buy.SetActive(true);
                m_Lab_Worker_Buy_MAX.SetActive(true);
                m_LoadSave.SET_CostButtonColor(eGameCostType.Money, GameConstData.Instance.m_Const_GlobalLab[_index].m_WorkerCost, ref m_Lab_Worker_Buy);
                m_LoadSave.SET_CostButtonColor(eGameCostType.Money, GameConstData.Instance.m_Const_GlobalLab[_index].m_WorkerCost, ref m_Lab_Worker_Buy_MAX);
            }
            else
            {
                m_Lab_Worker_Buy.SetActive(false);
                m_Lab_Worker_Buy_MAX.SetActive(false);
            }

            int tempCurWorkerNum = m_LoadSave.m_vS_GlobalLabWorkerNum[_index];
            // The capacity for the current level, used both for the "current/max" text and for the
            // sprite thresholds below.
            int tempMaxWorkerNum = GameConstData.Instance.m_Const_GlobalLab[_index].m_MaxWorkerNum[tempLv - 1];

            // For example, 12 workers with a capacity of 16 shows "12/16".
            m_Lab_Workers_Value_Label.GetComponent<UILabel>().Text = string.Format("{0}/{1}", tempCurWorkerNum, tempMaxWorkerNum);

            // Worker Sprite 갱신
            m_Lab_Worker_Buy.SetActive(true);
            m_Lab_Worker_Buy_MAX.SetActive(true);
            // One to eight sprites are shown by the fraction of capacity filled, with each
            // threshold truncated to an int. With capacity 16 and 12 workers: 12 is not equal to
            // 16, 14 (0.875) fails, 12 (0.75) passes, so six sprites show. Only a full lab shows
            // the eighth sprite, and only a full lab hides both hire buttons here.
            if (tempCurWorkerNum == tempMaxWorkerNum)
            {
                m_Lab_Worker_Buy.SetActive(false);
                m_Lab_Worker_Buy_MAX.SetActive(false);
                m_Lab_Sprite_1.SetActive(true);
                m_Lab_Sprite_2.SetActive(true);
                m_Lab_Sprite_3.SetActive(true);
                m_Lab_Sprite_4.SetActive(true);
                m_Lab_Sprite_5.SetActive(true);
                m_Lab_Sprite_6.SetActive(true);
                m_Lab_Sprite_7.SetActive(true);
                m_Lab_Sprite_8.SetActive(true);
            }
            else if (tempCurWorkerNum >= (int)(tempMaxWorkerNum * 0.875f))
            {
                m_Lab_Sprite_1.SetActive(true);
                m_Lab_Sprite_2.SetActive(true);
                m_Lab_Sprite_3.SetActive(true);
                m_Lab_Sprite_4.SetActive(true);
                m_Lab_Sprite_5.SetActive(true);
                m_Lab_Sprite_6.SetActive(true);
                m_Lab_Sprite_7.SetActive(true);
                m_Lab_Sprite_8.SetActive(false);
            }
            else if (tempCurWorkerNum >= (int)(tempMaxWorkerNum * 0.75f))
            {
                m_Lab_Sprite_1.SetActive(true);
                m_Lab_Sprite_2.SetActive(true);
                m_Lab_Sprite_3.SetActive(true);
                m_Lab_Sprite_4.SetActive(true);
                m_Lab_Sprite_5.SetActive(true);
                m_Lab_Sprite_6.SetActive(true);
                m_Lab_Sprite_7.SetActive(false);
                m_Lab_Sprite_8.SetActive(false);
            }
            else if (tempCurWorkerNum >= (int)(tempMaxWorkerNum * 0.625f))
            {
                m_Lab_Sprite_1.SetActive(true);
                m_Lab_Sprite_2.SetActive(true);
                m_Lab_Sprite_3.SetActive(true);
                m_Lab_Sprite_4.SetActive(true);
                m_Lab_Sprite_5.SetActive(true);
                m_Lab_Sprite_6.SetActive(false);
                m_Lab_Sprite_7.SetActive(false);
                m_Lab_Sprite_8.SetActive(false);
            }
            else if (tempCurWorkerNum >= (int)(tempMaxWorkerNum * 0.5f))
            {
                m_Lab_Sprite_1.SetActive(true);
                m_Lab_Sprite_2.SetActive(true);
                m_Lab_Sprite_3.SetActive(true);
                m_Lab_Sprite_4.SetActive(true);
                m_Lab_Sprite_5.SetActive(false);
                m_Lab_Sprite_6.SetActive(false);
                m_Lab_Sprite_7.SetActive(false);
                m_Lab_Sprite_8.SetActive(false);
            }
            else if (tempCurWorkerNum >= (int)(tempMaxWorkerNum * 0.375f))
            {
                m_Lab_Sprite_1.SetActive(true);
                m_Lab_Sprite_2.SetActive(true);
                m_Lab_Sprite_3.SetActive(true);
                m_Lab_Sprite_4.SetActive(false);
                m_Lab_Sprite_5.SetActive(false);
                m_Lab_Sprite_6.SetActive(false);
                m_Lab_Sprite_7.SetActive(false);
                m_Lab_Sprite_8.SetActive(false);
            }
            else if (tempCurWorkerNum >= (int)(tempMaxWorkerNum * 0.25f))
            {
                m_Lab_Sprite_1.SetActive(true);
                m_Lab_Sprite_2.SetActive(true);
                m_Lab_Sprite_3.SetActive(false);
                m_Lab_Sprite_4.SetActive(false);
                m_Lab_Sprite_5.SetActive(false);
                m_Lab_Sprite_6.SetActive(false);
                m_Lab_Sprite_7.SetActive(false);
                m_Lab_Sprite_8.SetActive(false);
            }
            else if (tempCurWorkerNum > 0)
            {
                m_Lab_Sprite_1.SetActive(true);
                m_Lab_Sprite_2.SetActive(false);
                m_Lab_Sprite_3.SetActive(false);
                m_Lab_Sprite_4.SetActive(false);
                m_Lab_Sprite_5.SetActive(false);
                m_Lab_Sprite_6.SetActive(false);
                m_Lab_Sprite_7.SetActive(false);
                m_Lab_Sprite_8.SetActive(false);
            }
            else
            {
                // With no workers, all eight sprites are hidden.
                m_Lab_Sprite_1.SetActive(false);
                m_Lab_Sprite_2.SetActive(false);
                m_Lab_Sprite_3.SetActive(false);
                m_Lab_Sprite_4.SetActive(false);
                m_Lab_Sprite_5.SetActive(false);
                m_Lab_Sprite_6.SetActive(false);
                m_Lab_Sprite_7.SetActive(false);
                m_Lab_Sprite_8.SetActive(false);
            }

            // Operation Shutdown시 Worker Sprite 비활성화
            if (m_LoadSave.m_vS_GlobalLabActivation[_index] == 0)
            {
                // A shut-down lab hides every worker sprite whatever the count. Because the eighth
                // sprite is hidden too, Update_Conversation clears its bubbles.
                m_Lab_Sprite_1.SetActive(false);
                m_Lab_Sprite_2.SetActive(false);
                m_Lab_Sprite_3.SetActive(false);
                m_Lab_Sprite_4.SetActive(false);
                m_Lab_Sprite_5.SetActive(false);
                m_Lab_Sprite_6.SetActive(false);
                m_Lab_Sprite_7.SetActive(false);
                m_Lab_Sprite_8.SetActive(false);
            }
        }

        // Maintenance & Production
        private void Refresh_UI_MaintenanceOutput(int _index)
        {
            // All values stay 0 for a shut-down lab, so its labels read 0 maintenance and 0
            // output.
            int tempTotalMaintenance = 0;
            int tempTotalOutput = 0;
            int tempPureTotalOutput = 0;
            int tempScientificOutput = 0;

            // Act 활성화 여부에 따라 값을 0 또는 적용
            if (m_LoadSave.m_vS_GlobalLabActivation[_index] == 0)
            {
                tempTotalMaintenance = 0;
                tempTotalOutput = 0;
            }
            else
            {
                int tempLv = (int)m_LoadSave.m_vS_GlobalLab_Value[_index];

                if (0 >= tempLv)
                {
                    // Clamped to 1 for the same reason as in Refresh_UI_WorkerHire: the per-level
                    // tables are indexed by level minus one.
                    tempLv = 1;
                }

                // Maintenance is the level's base cost plus the per-worker cost times the number
                // of workers, truncated to an int.
                tempTotalMaintenance = (int)GameConstData.Instance.m_Const_GlobalLab[_index].m_Maintenance[tempLv - 1];
                tempTotalMaintenance += (int)(GameConstData.Instance.m_Const_GlobalLab[_index].m_WorkerMaintenance * m_LoadSave.m_vS_GlobalLabWorkerNum[_index]);
                // Output is the per-worker output for the level times the worker count. For
                // example, 1000 per worker and 5 workers gives 5000.
                tempTotalOutput = (int)GameConstData.Instance.m_Const_GlobalLab[_index].m_Output[tempLv - 1] * m_LoadSave.m_vS_GlobalLabWorkerNum[_index];
                tempPureTotalOutput = tempTotalOutput;
                // The bonus is a fraction of the pure output. With a bonus of 0.2, 5000 gives 1000
                // extra, for a total of 6000.
                tempScientificOutput = (int)(tempTotalOutput * GameConstData.Instance.m_Const_Calculate_Total[0].m_ScientificBonus);
                tempTotalOutput += tempScientificOutput;
            }

            // Maintenance
            m_Maintenance_Value_Label.GetComponent<UILabel>().Text = string.Format("{0:n0} $", tempTotalMaintenance);

            // Output
            float tempOutput = (float)tempTotalOutput / 1000.0f;
            // Output values are divided by 1000 for display, so 5000 and 1000 become 5.000 and
            // 1.000.
            float tempPureOutput = (float)tempPureTotalOutput / 1000.0f;
            float tempScientific = (float)tempScientificOutput / 1000.0f;
            m_StrBuilder.Length = 0;
            // The square-bracket codes are NGUI color tags, and [-] closes a color. The example
            // reads "5.000 r + 1.000 r (20.0%)", with the pure and bonus part in magenta and the
            // percentage in green.
            m_StrBuilder.Append(string.Format("[ff00ff]{0:F3} r ", tempPureOutput));
            m_StrBuilder.Append(string.Format(" + {0:F3} r[-] [00ff00]({1:F1}%)[-]", tempScientific, GameConstData.Instance.m_Const_Calculate_Total[0].m_ScientificBonus * 100.0f));
            m_Output_Value_Label.GetComponent<UILabel>().Text = m_StrBuilder.ToString();
        }

        // New
        private void Refresh_UI_New(int _index)
        {
            // The lab's "new" marker shows only while its notice is still Not_Confirm.
            if (eNewNotify.Not_Confirm == m_LoadSave.m_vS_GlobalLab_NewNotify[_index])
            {
                m_New.SetActive(true);
            }
            else
            {
                m_New.SetActive(false);
            }
        }

        // Operation
        private void Refresh_UI_Activation(int _index)
        {
            // Exactly one of the two buttons shows, offering the opposite of the current state:
            // Open when shut down, Shutdown when running.
            if (m_LoadSave.m_vS_GlobalLabActivation[_index] == 0)
            {
                m_Lab_Operation_Open.SetActive(true);
                m_Lab_Operation_Shutdown.SetActive(false);
            }
            else
            {
                m_Lab_Operation_Open.SetActive(false);
                m_Lab_Operation_Shutdown.SetActive(true);
            }

            // Operate 제한
            if ( 0 >= (int)m_LoadSave.m_vS_GlobalLab_Value[_index])
            {
                // An unowned lab cannot be operated, so both buttons are hidden whatever its
                // activation flag says.
                m_Lab_Operation_Open.SetActive(false);
                m_Lab_Operation_Shutdown.SetActive(false);
            }
        }

        // PrevNext
        private void Refresh_UI_PrevNext(int _index)
        {
            // Next is shown only when the following lab is not in the NotHave_NotSee status. At
            // index 0 that is lab 1, and Prev is hidden because there is no earlier lab.
            if (0 == _index)
            {
                m_Prev.SetActive(false);

                if (eHaveStatus.NotHave_NotSee != m_LoadSave.m_vS_GlobalLab_Value[_index + 1])
                {
                    m_Next.SetActive(true);
                }
                else
                {
                    m_Next.SetActive(false);
                }
            }
            else if (8 == _index)
            {
                // The last lab, index 8, never shows Next, which also keeps the lookup from
                // reading past the nine entries.
                m_Prev.SetActive(true);
                m_Next.SetActive(false);
            }
            else
            {
                m_Prev.SetActive(true);

                if (eHaveStatus.NotHave_NotSee != m_LoadSave.m_vS_GlobalLab_Value[_index + 1])
                {
                    m_Next.SetActive(true);
                }
                else
                {
                    m_Next.SetActive(false);
                }
            }
        }

        /// <summary>
        /// Does nothing unless an event is pending. Otherwise it clears the clickable slot and the
        /// reward, and stops and rewinds every worker's TweenColor, restoring white so no highlight
        /// stays behind.
        /// </summary>
        private void Reset_FreeDiamondEvent()
        {
            // 플래그 확인
            if (false == m_IsFreeDiamondEvent)
            {
                return;
            }

            // The flag is cleared first, so a second call before the next spawn returns at once.
            m_IsFreeDiamondEvent = false;

            m_WorkerCharPos = 0;
            m_RewardDiamond = 0;

            m_Lab_Sprite_1.GetComponent<TweenColor>().ResetToBeginning();
            m_Lab_Sprite_1.GetComponent<TweenColor>().enabled = false;
            m_Lab_Sprite_1.GetComponent<UISprite>().color = Color.white;
            m_Lab_Sprite_2.GetComponent<TweenColor>().ResetToBeginning();
            m_Lab_Sprite_2.GetComponent<TweenColor>().enabled = false;
            m_Lab_Sprite_2.GetComponent<UISprite>().color = Color.white;
            m_Lab_Sprite_3.GetComponent<TweenColor>().ResetToBeginning();
            m_Lab_Sprite_3.GetComponent<TweenColor>().enabled = false;
            m_Lab_Sprite_3.GetComponent<UISprite>().color = Color.white;
            m_Lab_Sprite_4.GetComponent<TweenColor>().ResetToBeginning();
            m_Lab_Sprite_4.GetComponent<TweenColor>().enabled = false;
            m_Lab_Sprite_4.GetComponent<UISprite>().color = Color.white;
            m_Lab_Sprite_5.GetComponent<TweenColor>().ResetToBeginning();
            m_Lab_Sprite_5.GetComponent<TweenColor>().enabled = false;
            m_Lab_Sprite_5.GetComponent<UISprite>().color = Color.white;
            m_Lab_Sprite_6.GetComponent<TweenColor>().ResetToBeginning();
            m_Lab_Sprite_6.GetComponent<TweenColor>().enabled = false;
            m_Lab_Sprite_6.GetComponent<UISprite>().color = Color.white;
            m_Lab_Sprite_7.GetComponent<TweenColor>().ResetToBeginning();
            m_Lab_Sprite_7.GetComponent<TweenColor>().enabled = false;
            m_Lab_Sprite_7.GetComponent<UISprite>().color = Color.white;
            m_Lab_Sprite_8.GetComponent<TweenColor>().ResetToBeginning();
            m_Lab_Sprite_8.GetComponent<TweenColor>().enabled = false;
            m_Lab_Sprite_8.GetComponent<UISprite>().color = Color.white;
        }

        /// <summary>
        /// Rolls a float in [0, 100). Only a roll below 1, about a one-in-a-hundred chance, starts
        /// an event; this happens on each SetLab.
        /// </summary>
        private void Spawn_FreeDiamondEvent()
        {
            float tempPercent = UnityEngine.Random.Range(0.0f, 100.0f);

            // Random.Range with int arguments excludes the maximum, so the slot is 1..8 and the
            // reward is 1..4 diamonds.
            if (1.0f > tempPercent)
            {
                m_IsFreeDiamondEvent = true;

                // 어떤 일꾼이 클릭 가능할지 좌표
                m_WorkerCharPos = UnityEngine.Random.Range(1, 9);

                // 일꾼의 몇번째 다이아를 줄 것인지 결정
                m_RewardDiamond = UnityEngine.Random.Range(1, 5);

                // Only the chosen worker's TweenColor is enabled, so that one sprite is visibly
                // marked as the clickable one.
                switch (m_WorkerCharPos)
                {
                    case 1:
                        m_Lab_Sprite_1.GetComponent<TweenColor>().enabled = true;
                        break;

                    case 2:
                        m_Lab_Sprite_2.GetComponent<TweenColor>().enabled = true;
                        break;

                    case 3:
                        m_Lab_Sprite_3.GetComponent<TweenColor>().enabled = true;
                        break;

                    case 4:
                        m_Lab_Sprite_4.GetComponent<TweenColor>().enabled = true;
                        break;

                    case 5:
                        m_Lab_Sprite_5.GetComponent<TweenColor>().enabled = true;
                        break;

                    case 6:
                        m_Lab_Sprite_6.GetComponent<TweenColor>().enabled = true;
                        break;

                    case 7:
                        m_Lab_Sprite_7.GetComponent<TweenColor>().enabled = true;
                        break;

                    case 8:
                        m_Lab_Sprite_8.GetComponent<TweenColor>().enabled = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Plays the pickup sound, grants the rolled diamonds, saves the game, and then resets. The
        /// reset sets m_WorkerCharPos to 0, so further presses pay nothing until another event
        /// spawns.
        /// </summary>
        private void Get_FreeDiamondEvent()
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.World_Get_Diamond);
            m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Diamond(m_RewardDiamond, eSpecialPayType.None);
            m_GAMELOGIC.GetComponent<GameLogicData>().GameSaveFile(false);
            Reset_FreeDiamondEvent();
        }

        // OnPress_Worker
        public void OnPress_Worker_1(GameObject _go)
        {
            // Each worker handler pays out only when its own slot is the one the event chose.
            if (m_WorkerCharPos == 1)
            {
                Get_FreeDiamondEvent();
            }
        }

        public void OnPress_Worker_2(GameObject _go)
        {
            if (m_WorkerCharPos == 2)
            {
                Get_FreeDiamondEvent();
            }
        }

        public void OnPress_Worker_3(GameObject _go)
        {
            if (m_WorkerCharPos == 3)
            {
                Get_FreeDiamondEvent();
            }
        }

        public void OnPress_Worker_4(GameObject _go)
        {
            if (m_WorkerCharPos == 4)
            {
                Get_FreeDiamondEvent();
            }
        }

        public void OnPress_Worker_5(GameObject _go)
        {
            if (m_WorkerCharPos == 5)
            {
                Get_FreeDiamondEvent();
            }
        }

        public void OnPress_Worker_6(GameObject _go)
        {
            if (m_WorkerCharPos == 6)
            {
                Get_FreeDiamondEvent();
            }
        }

        public void OnPress_Worker_7(GameObject _go)
        {
            if (m_WorkerCharPos == 7)
            {
                Get_FreeDiamondEvent();
            }
        }

        public void OnPress_Worker_8(GameObject _go)
        {
            if (m_WorkerCharPos == 8)
            {
                Get_FreeDiamondEvent();
            }
        }

        // 랩 셋
        public void SetLab(int _index)
        {
            // index 범위 in Global Lab
            if (-1 == _index)
            {
                // -1 means no lab is focused, and nothing is drawn.
                return;
            }

            // The reset must come before the spawn: an event pending from the previously shown lab
            // is cleared before a new one may be rolled.
            Reset_FreeDiamondEvent();
            Spawn_FreeDiamondEvent();

            // The focus index is stored before the refreshes because Update_Worker,
            // Update_Conversation and every click handler read it from the save data instead of
            // taking a parameter.
            m_LoadSave.m_nCurrent_FocusIndex_GlobalLab = _index;

            // Title & Description & WorkerName
            Refresh_UI_TitleDescWorkerName(_index);

            // BG & Worker Sprite
            Refresh_UI_BGWorker_Sprite(_index);

            // Buy & Upgrade & Lv
            Refresh_UI_BuyUpgradeLv(_index);

            // HireMax & Worker
            Refresh_UI_WorkerHire(_index);

            // Maintenance & Output
            Refresh_UI_MaintenanceOutput(_index);

            // New
            Refresh_UI_New(_index);

            // Operation
            Refresh_UI_Activation(_index);

            // Prev 및 Next
            Refresh_UI_PrevNext(_index);

            // 총 생산성 갱신
            Refresh_UI_Management_Total_Production();

            // NEW공지 확인
            m_LoadSave.m_vS_GlobalLab_NewNotify[_index] = eNewNotify.Confirm;

            // Conversation
            m_ConversationIndex = 0;
            // Conversation restarts from its first line. The target is left as it was, so the side
            // keeps alternating from the last bubble.
            m_Lab_Conversation_L_Label.GetComponent<UILabel>().Text = string.Empty;
            m_Lab_Conversation_R_Label.GetComponent<UILabel>().Text = string.Empty;

            // New 업데이트
            Check_New();
        }

        // Update_Worker
        private void Update_Worker()
        {
            // Picks one of four looks at random (idle or working prefix, each with or without a
            // flip) and applies it to one of the eight slots picked at random.
            int tempForIndex = m_LoadSave.m_nCurrent_FocusIndex_GlobalLab;

            // Y축 180도 회전 여부
            bool isRot180 = false;

            // Range(0, 4) yields 0..3, and every value has a case, so m_TempString is always set
            // before it is used below.
            switch (UnityEngine.Random.Range(0, 4))
            {
                case 0:
                    m_TempString = GameConstData.Instance.m_Const_GlobalLab[tempForIndex].GetSpriteName_Worker(tempForIndex);
                    m_TempString = m_TempString + "_I_";
                    break;

                case 1:
                    m_TempString = GameConstData.Instance.m_Const_GlobalLab[tempForIndex].GetSpriteName_Worker(tempForIndex);
                    m_TempString = m_TempString + "_I_";
                    isRot180 = true;
                    break;

                case 2:
                    m_TempString = GameConstData.Instance.m_Const_GlobalLab[tempForIndex].GetSpriteName_Worker(tempForIndex);
                    m_TempString = m_TempString + "_W_";
                    break;

                case 3:
                    m_TempString = GameConstData.Instance.m_Const_GlobalLab[tempForIndex].GetSpriteName_Worker(tempForIndex);
                    m_TempString = m_TempString + "_W_";
                    isRot180 = true;
                    break;
            }
            // The static sprite is set to frame 0 of the chosen prefix while the animation
            // receives the bare prefix, matching the scheme in Refresh_UI_BGWorker_Sprite.
            m_WorkerSpriteName = m_TempString + "0";  // 프레임 수치가 0
            switch (UnityEngine.Random.Range(0, 8))
            {
                case 0:
                    m_Lab_Sprite_1.GetComponent<UISprite>().spriteName = m_WorkerSpriteName;
                    m_Lab_Sprite_1.GetComponent<UISpriteAnimation>().namePrefix = m_TempString;

                    if (isRot180)
                    {
                        // Rotate adds to the current rotation, so each flip turns the sprite half
                        // a turn about Y. A second flip on the same slot brings it back to its
                        // original facing.
                        m_Lab_Sprite_1.gameObject.transform.Rotate(Vector3.up * -180.0f);
                    }
                    break;

                case 1:
                    m_Lab_Sprite_2.GetComponent<UISprite>().spriteName = m_WorkerSpriteName;
                    m_Lab_Sprite_2.GetComponent<UISpriteAnimation>().namePrefix = m_TempString;

                    if (isRot180)
                    {
                        m_Lab_Sprite_2.gameObject.transform.Rotate(Vector3.up * -180.0f);
                    }
                    break;

                case 2:
                    m_Lab_Sprite_3.GetComponent<UISprite>().spriteName = m_WorkerSpriteName;
                    m_Lab_Sprite_3.GetComponent<UISpriteAnimation>().namePrefix = m_TempString;

                    if (isRot180)
                    {
                        m_Lab_Sprite_3.gameObject.transform.Rotate(Vector3.up * -180.0f);
                    }
                    break;

                case 3:
                    m_Lab_Sprite_4.GetComponent<UISprite>().spriteName = m_WorkerSpriteName;
                    m_Lab_Sprite_4.GetComponent<UISpriteAnimation>().namePrefix = m_TempString;

                    if (isRot180)
                    {
                        m_Lab_Sprite_4.gameObject.transform.Rotate(Vector3.up * -180.0f);
                    }
                    break;

                case 4:
                    m_Lab_Sprite_5.GetComponent<UISprite>().spriteName = m_WorkerSpriteName;
                    m_Lab_Sprite_5.GetComponent<UISpriteAnimation>().namePrefix = m_TempString;

                    if (isRot180)
                    {
                        m_Lab_Sprite_5.gameObject.transform.Rotate(Vector3.up * -180.0f);
                    }
                    break;

                case 5:
                    m_Lab_Sprite_6.GetComponent<UISprite>().spriteName = m_WorkerSpriteName;
                    m_Lab_Sprite_6.GetComponent<UISpriteAnimation>().namePrefix = m_TempString;

                    if (isRot180)
                    {
                        m_Lab_Sprite_6.gameObject.transform.Rotate(Vector3.up * -180.0f);
                    }
                    break;

                case 6:
                    m_Lab_Sprite_7.GetComponent<UISprite>().spriteName = m_WorkerSpriteName;
                    m_Lab_Sprite_7.GetComponent<UISpriteAnimation>().namePrefix = m_TempString;

                    if (isRot180)
                    {
                        m_Lab_Sprite_7.gameObject.transform.Rotate(Vector3.up * -180.0f);
                    }
                    break;

                case 7:
                    m_Lab_Sprite_8.GetComponent<UISprite>().spriteName = m_WorkerSpriteName;
                    m_Lab_Sprite_8.GetComponent<UISpriteAnimation>().namePrefix = m_TempString;

                    if (isRot180)
                    {
                        m_Lab_Sprite_8.gameObject.transform.Rotate(Vector3.up * -180.0f);
                    }
                    break;
            }
        }

        // Converstion
        private void Update_Conversation()
        {
            // 일꾼 활성화 여부 비교
            if (false == m_Lab_Sprite_8.active)
            {
                // The eighth sprite is active only when the lab is full and running, so
                // conversations appear only in that state; otherwise both bubbles are cleared.
                m_Lab_Conversation_L_Label.GetComponent<UILabel>().Text = string.Empty;
                m_Lab_Conversation_R_Label.GetComponent<UILabel>().Text = string.Empty;
                return;
            }

            // The conversation table and keys come from the focused lab, so changing focus also
            // changes which lines play.
            int tempForIndex = m_LoadSave.m_nCurrent_FocusIndex_GlobalLab;

            //유효 범위 검증
            if (m_ConversationIndex >= GameConstData.Instance.m_Const_GlobalLab[tempForIndex].m_ConversationNum || 0 > m_ConversationIndex)
            {
                m_ConversationIndex = 0;
                m_ConversationTarget = eGameFacilityConversation_Target.None;
            }

            // 왼/오른 Target 선정
            if (eGameFacilityConversation_Target.None == m_ConversationTarget)
            {
                // Int Range(0, 2) returns 0 or 1, an even pick between left and right.
                int tempPos = UnityEngine.Random.Range(0, 2);   // 0~1

                if (0 == tempPos)
                {
                    m_ConversationTarget = eGameFacilityConversation_Target.Target_L;
                }
                else
                {
                    m_ConversationTarget = eGameFacilityConversation_Target.Target_R;
                }
            }
            else if (eGameFacilityConversation_Target.Target_L == m_ConversationTarget)
            {
                // After the first pick the sides simply alternate, L, R, L, R, one line per tick.
                m_ConversationTarget = eGameFacilityConversation_Target.Target_R;
            }
            else if (eGameFacilityConversation_Target.Target_R == m_ConversationTarget)
            {
                m_ConversationTarget = eGameFacilityConversation_Target.Target_L;
            }

            // Conversation 출력
            m_TempString = GameConstData.Instance.m_Const_GlobalLab[tempForIndex].GetLocalizationKey_Converstion(tempForIndex, m_ConversationIndex);

            // The line goes to the chosen side's label and the other label is hidden, so only one
            // bubble shows at a time.
            switch (m_ConversationTarget)
            {
                case eGameFacilityConversation_Target.Target_L:
                    m_Lab_Conversation_L_Label.GetComponent<Custom_UILocalize>().key = m_TempString;
                    m_Lab_Conversation_L_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_TempString);
                    m_Lab_Conversation_L_Label.GetComponent<UILabel>().Text = m_TempString;
                    m_Lab_Conversation_L_Label.SetActive(true);
                    m_Lab_Conversation_R_Label.SetActive(false);
                    break;

                case eGameFacilityConversation_Target.Target_R:
                    m_Lab_Conversation_R_Label.GetComponent<Custom_UILocalize>().key = m_TempString;
                    m_Lab_Conversation_R_Label.GetComponent<Custom_UILocalize>().GetLocalizeString(ref m_TempString);
                    m_Lab_Conversation_R_Label.GetComponent<UILabel>().Text = m_TempString;
                    m_Lab_Conversation_R_Label.SetActive(true);
                    m_Lab_Conversation_L_Label.SetActive(false);
                    break;
            }

            // Conversation Index 증가
            m_ConversationIndex++;
        }

        // 게임 초기화 하자마자 불림
        public void OnGameInit()
        {
            // Only caches the save component. OnGameLoaded and the other handlers depend on this
            // having run first.
            if (null == m_LoadSave)
            {
                m_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            }
        }

        // 로드 후 Lab 보이기
        public void OnGameLoaded()
        {
            // Defaults to lab 0 when no lab has level 1 or more.
            int tempLastLab = 0;

            // 어느 랩이 마지막 해금 시설이었나?
            for (int i = 0; i < 9; i++)
            {
                // The loop keeps overwriting tempLastLab, so it ends on the highest owned index.
                // For example, with labs 0, 1 and 4 owned it picks 4.
                if (1 <= (int)m_LoadSave.m_vS_GlobalLab_Value[i])
                {
                    tempLastLab = i;
                }
            }

            // SetLab also runs Check_New, so labs unlocked by rank are revealed as soon as the
            // save is loaded.
            SetLab(tempLastLab);
        }

        // Prev
        public void OnClick_Prev(GameObject _go)
        {
            // Paging back is blocked at index 0 and when the previous lab is still NotHave_NotSee.
            int tempIndex = m_LoadSave.m_nCurrent_FocusIndex_GlobalLab;

            if (0 >= tempIndex)
            {
                return;
            }

            // Index 0 has already returned above, so tempIndex - 1 is at least 0 here.
            eHaveStatus temp = m_LoadSave.m_vS_GlobalLab_Value[tempIndex - 1];

            if (eHaveStatus.NotHave_NotSee == temp)
            {
                return;
            }

            // index 감소
            tempIndex--;
            SetLab(tempIndex);
        }

        // Next
        public void OnClick_Next(GameObject _go)
        {
            int tempIndex = m_LoadSave.m_nCurrent_FocusIndex_GlobalLab;

            // Stops at the last lab so that tempIndex + 1 never goes past index 8.
            if (9 <= tempIndex + 1)
            {
                return;
            }

            // A hidden next lab blocks paging, matching Refresh_UI_PrevNext, which hides the Next
            // button in that case.
            eHaveStatus temp = m_LoadSave.m_vS_GlobalLab_Value[tempIndex + 1];

            if (eHaveStatus.NotHave_NotSee == temp)
            {
                return;
            }

            // index 증가
            tempIndex++;
            SetLab(tempIndex);
        }

        // Buy
        public void OnClick_Buy(GameObject _go)
        {
            // Purchase applies only to a lab in the NotHave status; owned labs and not-yet-visible
            // ones are ignored.
            int tempIndex = m_LoadSave.m_nCurrent_FocusIndex_GlobalLab;

            eHaveStatus tempLab = m_LoadSave.m_vS_GlobalLab_Value[tempIndex];

            // Purchase always uses cost slot 0, the same price Refresh_UI_BuyUpgradeLv shows on
            // the buy button.
            if (eHaveStatus.NotHave != tempLab)
            {
                return;
            }

            // The cost type decides which balance is checked and charged. A type with no case
            // below leaves isBuy false, and the method returns without changes.
            eGameCostType tempType = GameConstData.Instance.m_Const_GlobalLab[tempIndex].m_CostType[0];
            long tempMoney = GameConstData.Instance.m_Const_GlobalLab[tempIndex].m_Cost[0];

            // 구매 목표가 돈이냐 연구소냐 다이아냐
            bool isBuy = false;

            switch (tempType)
            {
                case eGameCostType.Money:
                    // The full price is charged first, and the balance must cover it. For example,
                    // a price of 1000 with 1200 on hand succeeds.
                    if (m_LoadSave.Get_Money_UIValue() >= tempMoney)
                    {
                        m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Money(tempMoney * -1, eSpecialPayType.None);
                        isBuy = true;

                        // 반값 할인 결과 지급
                        if (1 <= (int)m_LoadSave.m_vS_ExpertItems_Value[9])
                        {
                            // With expert item 9 owned, half the price is paid back as PayBack
                            // afterwards. Using long division, 1000 returns 500 and an odd 1001
                            // returns 500.
                            m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Money((long)(tempMoney / 2), eSpecialPayType.PayBack);
                        }
                    }
                    else
                    {
                        // When the balance is short, an OK message box names the missing currency
                        // and nothing is charged.
                        m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney, true);
                    }
                    break;

                case eGameCostType.Research:
                    if (m_LoadSave.Get_ResearchPower_UIValue() >= tempMoney)
                    {
                        m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Research(tempMoney * -1, eSpecialPayType.None);

                        isBuy = true;

                        // 반값 할인 결과 지급
                        if (1 <= (int)m_LoadSave.m_vS_ExpertItems_Value[9])
                        {
                            m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Research((long)(tempMoney / 2), eSpecialPayType.PayBack);
                        }
                    }
                    else
                    {
                        m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Research, true);
                    }
                    break;

                case eGameCostType.Diamond:
                    if (m_LoadSave.Get_Diamond_UIValue() >= tempMoney)
                    {
                        m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Diamond(tempMoney * -1, eSpecialPayType.None);

                        isBuy = true;

                        // 반값 할인 결과 지급
                        if (1 <= (int)m_LoadSave.m_vS_ExpertItems_Value[9])
                        {
                            m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Diamond((long)(tempMoney / 2), eSpecialPayType.PayBack);
                        }
                    }
                    else
                    {
                        m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true);
                    }
                    break;
            }

            // Nothing in the save data changes unless a charge succeeded.
            if (!isBuy)
            {
                return;
            }

            // The status becomes Have, and SetLab then redraws the whole panel, including the
            // buttons, operation state and worker capacity for level 1.
            m_LoadSave.m_vS_GlobalLab_Value[tempIndex] = eHaveStatus.Have;
            SetLab(tempIndex);

            // 총 생산성 갱신
            Refresh_UI_Management_Total_Production();
        }

        // Upgrade
        public void OnClick_Upgrade(GameObject _go)
        {
            // The current level is read from the have-status value; the next level is that value
            // plus one.
            int tempIndex = m_LoadSave.m_nCurrent_FocusIndex_GlobalLab;

            eHaveStatus tempLab = m_LoadSave.m_vS_GlobalLab_Value[tempIndex];

            // Level 9 or above is the top, so no cost slot past index 8 is read.
            if (9 <= (int)tempLab)
            {
                return;
            }

            // For example, level 3 gives tempLv 4, charged at cost slot 3.
            int tempLv = (int)tempLab + 1;

            eGameCostType tempType = GameConstData.Instance.m_Const_GlobalLab[tempIndex].m_CostType[tempLv - 1];
            long tempMoney = GameConstData.Instance.m_Const_GlobalLab[tempIndex].m_Cost[tempLv - 1];

            // 구매 목표가 돈이냐 연구소냐 다이아냐
            bool isUpgrade = false;

            switch (tempType)
            {
                case eGameCostType.Money:
                    if (m_LoadSave.Get_Money_UIValue() >= tempMoney)
                    {
                        m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Money(tempMoney * -1, eSpecialPayType.None);
                        isUpgrade = true;

                        // 반값 할인 결과 지급
                        if (1 <= (int)m_LoadSave.m_vS_ExpertItems_Value[9])
                        {
                            m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Money((long)(tempMoney / 2), eSpecialPayType.PayBack);
                        }
                    }
                    else
                    {
                        m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney, true);
                    }
                    break;

                case eGameCostType.Research:
                    if (m_LoadSave.Get_ResearchPower_UIValue() >= tempMoney)
                    {
                        m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Research(tempMoney * -1, eSpecialPayType.None);
                        isUpgrade = true;

                        // 반값 할인 결과 지급
                        if (1 <= (int)m_LoadSave.m_vS_ExpertItems_Value[9])
                        {
                            m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Research((long)(tempMoney / 2), eSpecialPayType.PayBack);
                        }
                    }
                    else
                    {
                        m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Research, true);
                    }
                    break;

                case eGameCostType.Diamond:
                    if (m_LoadSave.Get_Diamond_UIValue() >= tempMoney)
                    {
                        m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Diamond(tempMoney * -1, eSpecialPayType.None);
                        isUpgrade = true;

                        // 반값 할인 결과 지급
                        if (1 <= (int)m_LoadSave.m_vS_ExpertItems_Value[9])
                        {
                            m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Diamond((long)(tempMoney / 2), eSpecialPayType.PayBack);
                        }
                    }
                    else
                    {
                        m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond, true);
                    }
                    break;
            }

            if (!isUpgrade)
            {
                return;
            }

            // Incrementing the enum moves the stored status up one level.
            m_LoadSave.m_vS_GlobalLab_Value[tempIndex]++;

            // Only the parts that depend on level are redrawn. Level-based capacity, maintenance
            // and output change, and the hire buttons and sprites follow the new capacity.
            Refresh_UI_BuyUpgradeLv(tempIndex);
            Refresh_UI_TitleDescWorkerName(tempIndex);
            Refresh_UI_MaintenanceOutput(tempIndex);
            Refresh_UI_WorkerHire(tempIndex);
            
            // 총 생산성 갱신
            Refresh_UI_Management_Total_Production();
        }

        // Shutdown
        public void OnClick_Shutdown(GameObject _go)
        {
            int tempIndex = m_LoadSave.m_nCurrent_FocusIndex_GlobalLab;

            // Setting activation to 0 makes the maintenance and output read 0, swaps the operation
            // button, and hides all worker sprites on the next refresh.
            m_LoadSave.m_vS_GlobalLabActivation[tempIndex] = 0;

            // Refresh_UI
            Refresh_UI_MaintenanceOutput(tempIndex);
            Refresh_UI_Activation(tempIndex);

            // 총 생산성 갱신
            Refresh_UI_Management_Total_Production();
            // The worker refresh runs before Update_Conversation, so the eighth sprite's state is
            // already current when the conversation check reads it. After a shutdown the bubbles
            // are cleared at once.
            Refresh_UI_WorkerHire(tempIndex);

            // Conversation
            Update_Conversation();
        }

        // Open
        public void OnClick_Open(GameObject _go)
        {
            int tempIndex = m_LoadSave.m_nCurrent_FocusIndex_GlobalLab;

            // Activation 1 restores output and maintenance. The immediate conversation tick starts
            // a line right away if the lab is full.
            m_LoadSave.m_vS_GlobalLabActivation[tempIndex] = 1;

            // Refresh_UI
            Refresh_UI_MaintenanceOutput(tempIndex);
            Refresh_UI_Activation(tempIndex);

            // 총 생산성 갱신
            Refresh_UI_Management_Total_Production();
            Refresh_UI_WorkerHire(tempIndex);

            // Conversation
            Update_Conversation();
        }

        // HireMax
        public void OnClick_HireMax(GameObject _go)
        {
            // Hires as many workers as the money allows, up to the free capacity, in one charge.
            int tempIndex = m_LoadSave.m_nCurrent_FocusIndex_GlobalLab;

            eHaveStatus tempLab = m_LoadSave.m_vS_GlobalLab_Value[tempIndex];
            // The level indexes m_MaxWorkerNum as level minus one, the same table
            // Refresh_UI_WorkerHire uses for the "current/max" text.
            int tempLv = (int)tempLab;
            int tempMax = GameConstData.Instance.m_Const_GlobalLab[tempIndex].m_MaxWorkerNum[tempLv - 1];
            int tempCurWorkerNum = m_LoadSave.m_vS_GlobalLabWorkerNum[tempIndex];

            // 최대고용 상태면 예외처리
            if (tempCurWorkerNum >= tempMax)
            {
                return;
            }

            // 최대 고용 - 현재 고용 = 총 나머지 인원
            int tempLimitHire = tempMax - tempCurWorkerNum;

            // 1인분 금액
            long tempCostPer1 = GameConstData.Instance.m_Const_GlobalLab[tempIndex].m_WorkerCost;
            //돈 확보
            long tempUserMoney = m_LoadSave.Get_Money_UIValue();

            // If even one worker is unaffordable, the insufficient-money box is shown and nothing
            // is charged.
            if (tempCostPer1 > tempUserMoney)
            {
                m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney, true);
                return;
            }

            // 살 수 있는 개체 수, 총생산비
            long tempCountHire = tempUserMoney / tempCostPer1;

            // Affordable count is capped by free places. For example, money 1050, cost 100, 3 of
            // 10 hired: 10 affordable, 7 free, so 7 are hired for 700.
            if (tempCountHire > tempLimitHire)
            {
                tempCountHire = tempLimitHire;
            }

            // 총생산비는 살 수 있는 개체수만큼 나온다.
            long tempCostTotal = tempCostPer1 * tempCountHire;

            // 인부 고용
            m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Money(tempCostTotal * -1, eSpecialPayType.None);
            // The count never exceeds the free places below capacity, so it fits in the ushort
            // worker counter before it is added.
            m_LoadSave.m_vS_GlobalLabWorkerNum[tempIndex] += (ushort)tempCountHire;

            // Update UI
            Refresh_UI_MaintenanceOutput(tempIndex);
            Refresh_UI_WorkerHire(tempIndex);

            // 총 생산성 갱신
            Refresh_UI_Management_Total_Production();
        }

        // Hire
        public void OnClick_Hire(GameObject _go)
        {
            // Same checks as OnClick_HireMax, but always hires exactly one worker at the
            // per-worker price.
            int tempIndex = m_LoadSave.m_nCurrent_FocusIndex_GlobalLab;

            eHaveStatus tempLab = m_LoadSave.m_vS_GlobalLab_Value[tempIndex];
            int tempLv = (int)tempLab;
            int tempMax = GameConstData.Instance.m_Const_GlobalLab[tempIndex].m_MaxWorkerNum[tempLv - 1];
            int tempCurWorkerNum = m_LoadSave.m_vS_GlobalLabWorkerNum[tempIndex];

            // 최대고용 상태면 예외처리
            if (tempCurWorkerNum >= tempMax)
            {
                return;
            }

            // 비용
            long tempCostPer1 = GameConstData.Instance.m_Const_GlobalLab[tempIndex].m_WorkerCost;
            //돈 확보
            long tempUserMoney = m_LoadSave.Get_Money_UIValue();

            if (tempCostPer1 > tempUserMoney)
            {
                m_GAMELOGIC.GetComponent<GameOnOffManager>().SetOnOff_Y_MessageBox(eUIMessageBox_Y.OK, eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney, true);
                return;
            }

            // 총생산비는 1인분치가 나온다.
            long tempCostTotal = tempCostPer1;

            // 인부 고용
            m_GAMELOGIC.GetComponent<GameOnOffManager>().Apply_Value_Money(tempCostTotal * -1, eSpecialPayType.None);
            // Maintenance and output are refreshed right after, since both scale with the worker
            // count.
            m_LoadSave.m_vS_GlobalLabWorkerNum[tempIndex]++;

            // Update UI
            Refresh_UI_MaintenanceOutput(tempIndex);
            Refresh_UI_WorkerHire(tempIndex);

            // 총 생산성 갱신
            Refresh_UI_Management_Total_Production();
        }

        // New
        public bool Check_New()
        {
            // Returns false without touching any state until GameLogicData reports that it is
            // ready.
            if (false == m_GAMELOGIC.GetComponent<GameLogicData>().IsReady())
            {
                return false;
            }

            // index 범위 in Global Lab
            for (int i = 0; i < 9; i++)
            {
                // Reveals every hidden lab whose open rank the player has reached. The lab moves
                // to NotHave and gets an unconfirmed notice, which makes it appear for paging and
                // purchase.
                if ((eHaveStatus.NotHave_NotSee == m_LoadSave.m_vS_GlobalLab_Value[i]) &&
                    (m_LoadSave.m_S_Rank >= GameConstData.Instance.m_Const_GlobalLab[i].m_OpenRank))
                {
                    m_LoadSave.m_vS_GlobalLab_Value[i] = eHaveStatus.NotHave;
                    m_LoadSave.m_vS_GlobalLab_NewNotify[i] = eNewNotify.Not_Confirm;
                }
            }

            bool NewNotify = false;

            for (int i = 0; i < 9; i++)
            {
                // The integer check skips labs whose status value is negative, so only labs that
                // are not hidden can raise the badge. The first unconfirmed one ends the scan.
                if ((0 <= (int)m_LoadSave.m_vS_GlobalLab_Value[i]) &&
                    (m_LoadSave.m_vS_GlobalLab_NewNotify[i] == eNewNotify.Not_Confirm))
                {
                    NewNotify = true;
                    break;
                }
            }

            // The tab badge is turned off as well as on, so confirming the last new lab clears it
            // on the next call.
            SetTab_New(NewNotify);

            return NewNotify;
        }
    }
}
