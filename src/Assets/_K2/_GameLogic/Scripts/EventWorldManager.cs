/*
 * Runs the two event scenes, a spinning wheel with a shot ball (Rotary) and a wish machine
 * (Zoltar), as a small state machine held in m_eEventWorldType. Spawn_Rotary or Spawn_Zoltar
 * instantiates the scene prefab, records which main UI groups are visible and starts a curtain
 * fade. When that fade finishes, Notify_OnFinish_FadeIn swaps to the event camera, hides the main
 * UI and fades in the event UI. End_Event flips the state to an Off value, so the next fade-in
 * callback destroys the instances and restores the main UI. Notify_OnFinish_FadeOut then returns
 * the state to None, and only from None can a new event start.
 */
using UnityEngine;
using GameLogic;

//////////////////////////////////////////////////////////////////////////
// 이벤트 월드 매니져 ( 별도 창은 이벤트 떄문에 State 적용을 안함. )
// ( 가샤를 가챠 State 를 별도로 다루는것처럼 , 룰렛은 룰렛 State 를 별도로 다루어야 함. )

namespace GameLogic
{
    public class EventWorldManager : MonoBehaviour
    {
        /// <summary>
        /// The On values last from spawn until End_Event, and the Off values last from End_Event
        /// until the fade-out callback. The same two fade callbacks do different work depending on
        /// which of these values is current.
        /// </summary>
        enum eEventWorldType
        {
            None,
            Rotary_On,
            Rotary_Off,
            Zoltar_On,
            Zoltar_Off,
        }

        /// <summary>
        /// Object carrying the GameOnOffManager, used here for window visibility, the window block
        /// panel, sound effects and the Zoltar panel refresh.
        /// </summary>
        public GameObject m_GAMELOGIC = null;
        public GameObject m_MainCamera = null;
        public GameObject m_EventCamera = null;
        public GameObject m_EventWorld = null;
        public GameObject m_EventWorld_Base = null;
        /// <summary>
        /// Live scene instances. Each is set by its Start_Event_ method and destroyed and nulled
        /// during teardown, so it is null whenever that event is not running.
        /// </summary>
        GameObject m_EventWorld_Rotary = null;
        GameObject m_EventWorld_Zoltar = null;
        public GameObject m_Prefab_Rotary = null;
        public GameObject m_Prefab_Zoltar = null;
        public GameObject m_UI_Root = null;
        public GameObject m_UI_EventWorld = null;
        public GameObject m_UI_Fade_Curtain = null;
        public GameObject m_UI_Rotary = null;
        public GameObject m_UI_Zoltar = null;
        public GameObject m_UI_Rotary_Prize = null;
        public GameObject m_UI_Rotary_Question = null;
        public GameObject m_UI_Show_Spot = null;
        public GameObject m_UI_Show_MainPanels = null;
        public GameObject m_UI_Show_Windows = null;
        public GameObject m_UI_Show_Y_Windows = null;
        /// <summary>
        /// Visibility of the four main UI groups, recorded by Start_Event before they are hidden
        /// and written back during teardown.
        /// </summary>
        bool m_isShow_Show_Spot = false;
        bool m_isShow_MainPanels = false;
        bool m_isShow_Windows = false;
        bool m_isShow_Y_Windows = false;
        /// <summary>
        /// Current event phase. It is shared by every fade and notify method, and None means no
        /// event is running.
        /// </summary>
        eEventWorldType m_eEventWorldType = eEventWorldType.None;
        /// <summary>
        /// Added to m_EventWorld_Base's world position to place each spawned scene. With a base at
        /// (0,0,0) and an offset of (5,0,0), the instance appears at (5,0,0).
        /// </summary>
        public Vector3 m_vOffset_Rotary_Position = new Vector3(0.0f, 0.0f, 0.0f);
        public Vector3 m_vOffset_Zoltar_Position = new Vector3(0.0f, 0.0f, 0.0f);
        /// <summary>
        /// Window that opened a Zoltar event. It is stored by Spawn_Zoltar, and its item camera is
        /// switched back on and the reference cleared once the final fade-out ends.
        /// </summary>
        GameObject m_This_Window_Instance = null;
        GameObject m_Call_Butten_GameObject = null;

        /// <summary>
        /// Restarts one of the two TweenAlpha components on the curtain. The choice depends on
        /// whether the first tween's current value is above 0.01, and the other tween is disabled
        /// so the two never run together. The curtain needs at least two TweenAlpha components.
        /// </summary>
        void FadeIn()
        {
            m_UI_Fade_Curtain.SetActive(true);

            TweenAlpha[] pPanelTweenAlphas = m_UI_Fade_Curtain.GetComponents<TweenAlpha>();

            // 0.01 is treated as fully transparent. A value of 0.5 restarts tween 0, and a value
            // of 0.0 restarts tween 1.
            if (0.01 < pPanelTweenAlphas[0].value)
            {
                pPanelTweenAlphas[0].ResetToBeginning();
                pPanelTweenAlphas[0].enabled = true;
                pPanelTweenAlphas[1].enabled = false;
            }
            else
            {
                pPanelTweenAlphas[1].ResetToBeginning();
                pPanelTweenAlphas[1].enabled = true;
                pPanelTweenAlphas[0].enabled = false;
            }
        }

        /// <summary>
        /// Mirror of FadeIn. For the same tween-0 value it restarts the other tween, so calling
        /// FadeIn and then FadeOut plays opposite tweens.
        /// </summary>
        void FadeOut()
        {
            m_UI_Fade_Curtain.SetActive(true);

            TweenAlpha[] pPanelTweenAlphas = m_UI_Fade_Curtain.GetComponents<TweenAlpha>();

            if (0.01 < pPanelTweenAlphas[0].value)
            {
                pPanelTweenAlphas[1].ResetToBeginning();
                pPanelTweenAlphas[1].enabled = true;
                pPanelTweenAlphas[0].enabled = false;
            }
            else
            {
                pPanelTweenAlphas[0].ResetToBeginning();
                pPanelTweenAlphas[0].enabled = true;
                pPanelTweenAlphas[1].enabled = false;
            }
        }

        /// <summary>
        /// Fades in the event UI panel that matches the current event, using the same two-tween
        /// choice as FadeIn. Here the choice reads tween 1's alpha on the panel itself, and in the
        /// None state only the curtain is activated.
        /// </summary>
        void FadeIn_Object()
        {
            m_UI_Fade_Curtain.SetActive(true);

            switch (m_eEventWorldType)
            {
                case eEventWorldType.Rotary_On:
                case eEventWorldType.Rotary_Off:
                    {
                        TweenAlpha[] pPanelTweenAlphas = m_UI_Rotary.GetComponents<TweenAlpha>();

                        if (0.01 < pPanelTweenAlphas[1].alpha)
                        {
                            pPanelTweenAlphas[0].ResetToBeginning();
                            pPanelTweenAlphas[0].enabled = true;
                            pPanelTweenAlphas[1].enabled = false;
                        }
                        else
                        {
                            pPanelTweenAlphas[1].ResetToBeginning();
                            pPanelTweenAlphas[1].enabled = true;
                            pPanelTweenAlphas[0].enabled = false;
                        }
                    }
                    break;

                case eEventWorldType.Zoltar_On:
                case eEventWorldType.Zoltar_Off:
                    {
                        TweenAlpha[] pPanelTweenAlphas = m_UI_Zoltar.GetComponents<TweenAlpha>();

                        if (0.01 < pPanelTweenAlphas[1].alpha)
                        {
                            pPanelTweenAlphas[0].ResetToBeginning();
                            pPanelTweenAlphas[0].enabled = true;
                            pPanelTweenAlphas[1].enabled = false;
                        }
                        else
                        {
                            pPanelTweenAlphas[1].ResetToBeginning();
                            pPanelTweenAlphas[1].enabled = true;
                            pPanelTweenAlphas[0].enabled = false;
                        }
                    }
                    break;
            }
        }

        void FadeOut_Object()
        {
            m_UI_Fade_Curtain.SetActive(true);

            switch (m_eEventWorldType)
            {
                case eEventWorldType.Rotary_On:
                case eEventWorldType.Rotary_Off:
                    {
                        TweenAlpha[] pPanelTweenAlphas = m_UI_Rotary.GetComponents<TweenAlpha>();

                        if (0.01 < pPanelTweenAlphas[1].alpha)
                        {
                            pPanelTweenAlphas[1].ResetToBeginning();
                            pPanelTweenAlphas[1].enabled = true;
                            pPanelTweenAlphas[0].enabled = false;
                        }
                        else
                        {
                            pPanelTweenAlphas[0].ResetToBeginning();
                            pPanelTweenAlphas[0].enabled = true;
                            pPanelTweenAlphas[1].enabled = false;
                        }
                    }
                    break;
                case eEventWorldType.Zoltar_On:
                case eEventWorldType.Zoltar_Off:
                    {
                        TweenAlpha[] pPanelTweenAlphas = m_UI_Zoltar.GetComponents<TweenAlpha>();

                        if (0.01 < pPanelTweenAlphas[1].alpha)
                        {
                            pPanelTweenAlphas[1].ResetToBeginning();
                            pPanelTweenAlphas[1].enabled = true;
                            pPanelTweenAlphas[0].enabled = false;
                        }
                        else
                        {
                            pPanelTweenAlphas[0].ResetToBeginning();
                            pPanelTweenAlphas[0].enabled = true;
                            pPanelTweenAlphas[1].enabled = false;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns true from spawn until Notify_OnFinish_FadeOut resets the state, including the
        /// teardown phase after End_Event.
        /// </summary>
        public bool IsEventStatus()
        {
            if (eEventWorldType.None == m_eEventWorldType)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The saved visibility must be captured before Notify_OnFinish_FadeIn hides the groups.
        /// Both event panels start at alpha 0 so the object fade-in begins from transparent.
        /// </summary>
        void Start_Event()
        {
            m_isShow_Show_Spot = m_UI_Show_Spot.active;
            m_isShow_MainPanels = m_UI_Show_MainPanels.active;
            m_isShow_Windows = m_UI_Show_Windows.active;
            m_isShow_Y_Windows = m_UI_Show_Y_Windows.active;

            m_UI_Rotary.GetComponent<UIWidget>().alpha = 0.0f;
            m_UI_Zoltar.GetComponent<UIWidget>().alpha = 0.0f;
        }

        /// <summary>
        /// Starts the wheel event only when no event is running. Any call during another event or
        /// its teardown is ignored.
        /// </summary>
        public void Start_Event_Rotary()
        {
            if (eEventWorldType.None != m_eEventWorldType)
                return;

            // The instance is placed at the base position plus the offset and then parented to the
            // base, so it follows the base afterwards.
            Vector3 vEventWorld_Rotary_TargetPosition = m_EventWorld_Base.transform.position;
            vEventWorld_Rotary_TargetPosition += m_vOffset_Rotary_Position;

            m_EventWorld_Rotary = Instantiate(m_Prefab_Rotary, vEventWorld_Rotary_TargetPosition, Quaternion.identity) as GameObject;
            m_EventWorld_Rotary.transform.parent = m_EventWorld_Base.transform;
            // Gives the spawned root a path back to this object, so its SendMessage notifications
            // reach the Notify_OnRotary_ methods below.
            m_EventWorld_Rotary.GetComponent<EventWorld_Root_Rotary>().m_EventWorld = this.gameObject;

            // The state must be set before FadeIn, because the fade-in callback reads it to decide
            // to build the scene.
            m_eEventWorldType = eEventWorldType.Rotary_On;

            Start_Event();

            m_UI_EventWorld.SetActive(true);
            m_UI_Rotary.SetActive(true);
            FadeIn();
        }

        /// <summary>
        /// Zoltar counterpart of Start_Event_Rotary, with the same guard, placement, back reference
        /// and state order.
        /// </summary>
        public void Start_Event_Zoltar()
        {
            if (eEventWorldType.None != m_eEventWorldType)
                return;

            Vector3 vEventWorld_Zoltar_TargetPosition = m_EventWorld_Base.transform.position;
            vEventWorld_Zoltar_TargetPosition += m_vOffset_Zoltar_Position;

            m_EventWorld_Zoltar = Instantiate(m_Prefab_Zoltar, vEventWorld_Zoltar_TargetPosition, Quaternion.identity) as GameObject;
            m_EventWorld_Zoltar.transform.parent = m_EventWorld_Base.transform;
            m_EventWorld_Zoltar.GetComponent<EventWorld_Root_Zoltar>().m_EventWorld = this.gameObject;

            m_eEventWorldType = eEventWorldType.Zoltar_On;

            Start_Event();

            m_UI_EventWorld.SetActive(true);
            m_UI_Zoltar.SetActive(true);
            FadeIn();
        }

        /// <summary>
        /// Only an On state moves to its Off value. From None or an Off state the value stays the
        /// same, but the curtain fade still starts.
        /// </summary>
        public void End_Event()
        {
            switch (m_eEventWorldType)
            {
                case eEventWorldType.Rotary_On:
                    m_eEventWorldType = eEventWorldType.Rotary_Off;
                    break;
                case eEventWorldType.Zoltar_On:
                    m_eEventWorldType = eEventWorldType.Zoltar_Off;
                    break;
            }

            m_UI_Fade_Curtain.SetActive(true);
            FadeIn();
        }

        /// <summary>
        /// Second half of each transition. In an On state it enters the scene, and in an Off state
        /// it tears the scene down and restores the main UI.
        /// </summary>
        public void Notify_OnFinish_FadeIn()
        {
            // 현재 애니메이션이랑 겹치지 않게.. 조심 요함.
            switch (m_eEventWorldType)
            {
                // The event world and camera are switched on while the curtain covers the screen.
                // Then the curtain fades out, the main UI groups are hidden and the event panel
                // fades in.
                case eEventWorldType.Rotary_On:
                    m_EventWorld.SetActive(true);
                    m_MainCamera.SetActive(false);
                    m_EventCamera.SetActive(true);
                    m_EventWorld_Rotary.SetActive(true);
                    m_UI_Rotary_Prize.SetActive(true);
                    m_UI_Rotary_Question.SetActive(true);
                    FadeOut();
                    m_UI_Show_Spot.SetActive(false);
                    m_UI_Show_MainPanels.SetActive(false);
                    m_UI_Show_Windows.SetActive(false);
                    m_UI_Show_Y_Windows.SetActive(false);
                    FadeIn_Object();

                    // Puts the wheel and sphere into their starting pose each time the scene is
                    // entered.
                    Do_Rotary_Begin_Reset();

                    break;
                case eEventWorldType.Zoltar_On:
                    m_EventWorld.SetActive(true);
                    m_MainCamera.SetActive(false);
                    m_EventCamera.SetActive(true);
                    m_EventWorld_Zoltar.SetActive(true);
                    FadeOut();
                    m_UI_Show_Spot.SetActive(false);
                    m_UI_Show_MainPanels.SetActive(false);
                    m_UI_Show_Windows.SetActive(false);
                    m_UI_Show_Y_Windows.SetActive(false);
                    FadeIn_Object();
                    break;
                // Teardown for the wheel. The instances are destroyed here rather than in the
                // fade-out callback, while the curtain still hides the scene.
                case eEventWorldType.Rotary_Off:
                    m_EventWorld.SetActive(false);

                    // The main camera comes back only when GameOnOffManager reports that no window
                    // is visible.
                    if (false == m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Window())
                        m_MainCamera.SetActive(true);

                    m_EventCamera.SetActive(false);
                    m_UI_Rotary.SetActive(false);
                    m_UI_Rotary_Prize.SetActive(false);
                    m_UI_Rotary_Question.SetActive(false);
                    FadeOut();

                    // Both instances are checked and destroyed whichever event ended, so no
                    // spawned scene survives teardown. GameCommonStruct.Manage_Memory runs
                    // afterwards.
                    if (null != m_EventWorld_Rotary)
                    {
                        // Start - 오브젝트 메모리 정리.
                        Destroy(m_EventWorld_Rotary);

                        m_EventWorld_Rotary = null;
                        // End - 오브젝트 메모리 정리.
                    }
                    if (null != m_EventWorld_Zoltar)
                    {
                        // Start - 오브젝트 메모리 정리.
                        Destroy(m_EventWorld_Zoltar);

                        m_EventWorld_Zoltar = null;
                        // End - 오브젝트 메모리 정리.
                    }

                    // 메모리 정리 !
                    GameCommonStruct.Manage_Memory();

                    // 원래대로 UI 복구...
                    m_UI_Show_Spot.SetActive(m_isShow_Show_Spot);
                    // Puts each main UI group back to the visibility recorded by Start_Event,
                    // rather than showing all four.
                    m_UI_Show_MainPanels.SetActive(m_isShow_MainPanels);
                    m_UI_Show_Windows.SetActive(m_isShow_Windows);
                    m_UI_Show_Y_Windows.SetActive(m_isShow_Y_Windows);
                    break;
                // Same teardown as Rotary_Off, except that only the Zoltar panel is hidden. The
                // Rotary prize and question panels are not touched here.
                case eEventWorldType.Zoltar_Off:
                    m_EventWorld.SetActive(false);

                    if (false == m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Window())
                        m_MainCamera.SetActive(true);

                    m_EventCamera.SetActive(false);
                    m_UI_Zoltar.SetActive(false);
                    FadeOut();

                    if (null != m_EventWorld_Rotary)
                    {
                        // Start - 오브젝트 메모리 정리.
                        Destroy(m_EventWorld_Rotary);

                        m_EventWorld_Rotary = null;
                        // End - 오브젝트 메모리 정리.
                    }
                    if (null != m_EventWorld_Zoltar)
                    {
                        // Start - 오브젝트 메모리 정리.
                        Destroy(m_EventWorld_Zoltar);

                        m_EventWorld_Zoltar = null;
                        // End - 오브젝트 메모리 정리.
                    }

                    // 메모리 정리 !
                    GameCommonStruct.Manage_Memory();

                    // 원래대로 UI 복구...
                    m_UI_Show_Spot.SetActive(m_isShow_Show_Spot);
                    m_UI_Show_MainPanels.SetActive(m_isShow_MainPanels);
                    m_UI_Show_Windows.SetActive(m_isShow_Windows);
                    m_UI_Show_Y_Windows.SetActive(m_isShow_Y_Windows);
                    break;
            }
        }

        /// <summary>
        /// Called when the curtain fade-out ends. In an On state it only hides the curtain. In an
        /// Off state it hides all event UI and resets the state to None, which allows the next
        /// event to start.
        /// </summary>
        public void Notify_OnFinish_FadeOut()
        {
            switch (m_eEventWorldType)
            {
                case eEventWorldType.Rotary_On:
                    break;
                case eEventWorldType.Zoltar_On:
                    break;
                case eEventWorldType.Rotary_Off:
                case eEventWorldType.Zoltar_Off:
                    m_UI_EventWorld.SetActive(false);
                    m_UI_Rotary.SetActive(false);
                    m_UI_Zoltar.SetActive(false);

                    m_eEventWorldType = eEventWorldType.None;
                    break;
            }

            // This step and the steps after it run in every state, including after entering a
            // scene.
            m_UI_Fade_Curtain.SetActive(false);

            // 메인 박스UI 의 Zoltar 관련 창 닫혔다가 열기... ( 관련 시간 재정리 )
            m_GAMELOGIC.GetComponent<GameOnOffManager>().Refresh_Panel_Status_ZoltarDay();

            // Only a still-active window stored by Spawn_Zoltar is handled. Its item camera is
            // turned back on according to the Zoltar panel's wish type, and MarketAdvance and
            // Product need no change.
            if (m_This_Window_Instance && m_This_Window_Instance.active)
            {
                // 원래 차일드( 창 ) 로 돌아가기 - 코스치 테이밍 ( 특별처리 )

                switch (m_UI_Zoltar.GetComponent<UI_Event_Zoltar>().m_WishType)
                {
                    case eGameZoltarWishType.MarketAdvance:
                        break;
                    case eGameZoltarWishType.Product:
                        break;
                    case eGameZoltarWishType.CEOItem:
                        m_This_Window_Instance.GetComponent<Window_Global_Inventory_CEOItem>().SetOnOff_ItemCamera(true);
                        break;
                    case eGameZoltarWishType.Species:
                        m_This_Window_Instance.GetComponent<Window_Global_Laboratory_Species>().SetOnOff_ItemCamera(true);
                        break;
                    case eGameZoltarWishType.Expert:
                        m_This_Window_Instance.GetComponent<Window_Global_Inventory_Specialist>().SetOnOff_ItemCamera(true);
                        break;
                }

                // Cleared so the camera is restored only once per stored window.
                m_This_Window_Instance = null;
            }

            // The window block panel is released only when GameOnOffManager reports that no window
            // is open.
            if (false == m_GAMELOGIC.GetComponent<GameOnOffManager>().IsVisible_Window())
            {
                m_GAMELOGIC.GetComponent<GameOnOffManager>().SetWindowBlockPanel(false);
            }
        }

        public void Notify_OnStart_Rotary()
        {
        }

        public void Notify_OnStart_Zoltar()
        {
        }

        /// <summary>
        /// Reached by SendMessage from the spawned root, which the manager's back reference wires
        /// up. These calls pass wheel events on to the UI_Event_Rotary panel.
        /// </summary>
        public void Notify_OnRotary_MaxRotateSpeed()
        {
            m_UI_Rotary.GetComponent<UI_Event_Rotary>().Notify_OnRotary_MaxRotateSpeed();
        }

        public void Notify_OnRotary_RotateStop(float fStopRotateValue)
        {
            m_UI_Rotary.GetComponent<UI_Event_Rotary>().Notify_OnRotary_RotateStop(fStopRotateValue);
        }

        /// <summary>
        /// Plays the attach sound when the wheel reports that the ball has stuck.
        /// </summary>
        public void Notify_OnRotary_AttachedBall()
        {
            m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Rotary_Attach);
        }

        /// <summary>
        /// These commands SendMessage to the spawned instance, so they need the matching event to
        /// be running. Between teardown and the next spawn the field is null.
        /// </summary>
        public void Do_Zoltar_Success()
        {
            m_EventWorld_Zoltar.SendMessage("Set_Success");
        }

        public void Do_Zoltar_Init()
        {
            m_EventWorld_Zoltar.SendMessage("Set_Init");
        }

        public void Do_Rotary_Begin_Reset()
        {
            m_EventWorld_Rotary.SendMessage("Begin_Reset");
        }

        public void Do_Rotary_Begin_Rotate()
        {
            m_EventWorld_Rotary.SendMessage("Begin_Rotate");
        }

        /// <summary>
        /// The fire sound plays even if the sphere ignores the shot because the wheel is not yet at
        /// full speed.
        /// </summary>
        public void Do_Rotary_Begin_Shoot()
        {
            m_EventWorld_Rotary.SendMessage("Begin_Shoot");
            m_GAMELOGIC.GetComponent<GameOnOffManager>().Spawn_SoundEffect(eGameSoundEffectType.Rotary_Fire);
        }

        public void Do_Rotary_End()
        {
            m_EventWorld_Rotary.SendMessage("End");
        }

        /// <summary>
        /// The mode is passed to the root, which sends it on to the clap object.
        /// </summary>
        public void Set_Rotary_ReadyMode()
        {
            m_EventWorld_Rotary.SendMessage("Set_ReadyMode");
        }

        public void Set_Rotary_GoodMode()
        {
            m_EventWorld_Rotary.SendMessage("Set_GoodMode");
        }

        public void Set_Rotary_BadMode()
        {
            m_EventWorld_Rotary.SendMessage("Set_BadMode");
        }

        /// <summary>
        /// Starts with the event camera, event world and both event panels inactive, so only the
        /// main camera renders.
        /// </summary>
        void Start()
        {
            m_EventCamera.SetActive(false);
            m_EventWorld.SetActive(false);
            m_UI_Rotary.SetActive(false);
            m_UI_Zoltar.SetActive(false);
        }

        void Update()
        {
        }

        //////////////////////////////////////////////////////////////////////////
        // 돌림판
        //////////////////////////////////////////////////////////////////////////
        public void Spawn_Zoltar(eGameZoltarWishType eZoltarWishType, int nWishItemID, string sWishItemName,
                                                eGameCostType eCostType, long lCostValue, float fCostTimeValue,byte bCostWeekday, int nCostWeekAlarm, ref GameObject this_instance)
        {
            // Setup_Zoltar and the window reference are applied after Start_Event_Zoltar returns,
            // including when it returned early because another event was running.
            Start_Event_Zoltar();
            m_UI_Zoltar.GetComponent<UI_Event_Zoltar>().Setup_Zoltar(eZoltarWishType, nWishItemID, sWishItemName, eCostType, lCostValue, fCostTimeValue, bCostWeekday, nCostWeekAlarm);

            m_This_Window_Instance = this_instance;
        }

        /// <summary>
        /// Rotary counterpart of Spawn_Zoltar. The passed object goes into
        /// m_Call_Butten_GameObject, not into m_This_Window_Instance.
        /// </summary>
        public void Spawn_Rotary(eGameLocalGameType eLocalGameType, uint unBasePrizeID, ref GameObject this_instance)
        {
            Start_Event_Rotary();
            m_UI_Rotary.GetComponent<UI_Event_Rotary>().Setup_Rotary(eLocalGameType, unBasePrizeID);
            m_Call_Butten_GameObject = this_instance;
        }
    }
}
