/*
 * Plays background music with a timed fade between tracks, and plays one-shot sound effects
 * through NGUI. Set_BGM only records the request and a pending AudioSource. Update_BGM runs each
 * frame from Update: it fades the current source out over m_CONST_BGM_FADETIME seconds, stops it,
 * then starts the pending one. The BGM on/off flag is read from the GameLogicData_LoadSave
 * component on m_GAMELOGIC, and Changed_UseBGM must be called after that flag changes so playback
 * stops or resumes. Pickup effects that repeat within half a second share a counter that lowers
 * their volume, and Update_CheckOverlappingCnt clears the counter once they stop.
 */
namespace GameLogic
{
    using System;
    using UnityEngine;

    public class GameWorld_CustomSoundManager : MonoBehaviour
    {
        /// <summary>
        /// Seconds since the last volume-stepped effect played; once this passes 0.5 the overlap
        /// counter is cleared.
        /// </summary>
        private float m_CheckSoundOverlappingCntCoolTime;
        /// <summary>
        /// Number of volume-stepped effects played in the current burst;
        /// Get_CheckSoundOverlappingOutput turns it into a volume.
        /// </summary>
        private int m_CheckSoundOverlappingCnt;
        /// <summary>
        /// Length of the fade-out in seconds. Update_BGM divides by it, so it must stay above zero.
        /// </summary>
        public float m_CONST_BGM_FADETIME = 3f;
        [HideInInspector]
        public UnityEngine.AudioSource m_BGM_GameMain;
        [HideInInspector]
        public UnityEngine.AudioSource m_BGM_GameTitleAndEnd_01;
        [HideInInspector]
        public UnityEngine.AudioSource m_BGM_GameTitleAndEnd_02;
        [HideInInspector]
        public UnityEngine.AudioSource m_BGM_Global_Farm;
        [HideInInspector]
        public UnityEngine.AudioSource m_BGM_Global_Lab;
        [HideInInspector]
        public UnityEngine.AudioSource m_BGM_Rotary_01;
        [HideInInspector]
        public UnityEngine.AudioSource m_BGM_Rotary_02;
        [HideInInspector]
        public UnityEngine.AudioSource m_BGM_Zoltar_01;
        public GameObject m_GAMELOGIC;
        /// <summary>
        /// Last BGM type requested. It is kept even while BGM is off, so turning BGM back on
        /// resumes the same kind of track.
        /// </summary>
        private eGameBGMType m_CurrentPlayF;
        /// <summary>
        /// The source now playing, or null when nothing is playing. m_WillPlayClip holds the source
        /// queued to start when the fade ends.
        /// </summary>
        private UnityEngine.AudioSource m_CurrentPlayClip;
        private UnityEngine.AudioSource m_WillPlayClip;
        /// <summary>
        /// True while a fade is running; m_BgmChangingCnt holds the seconds elapsed in that fade.
        /// </summary>
        private bool m_BgmChanging;
        private float m_BgmChangingCnt;
        public AudioClip m_CustomDebug_audioClip;
        public AudioClip m_CustomRegionSelect_audioClip;
        public AudioClip m_AudioClip_Button;
        public AudioClip m_AudioClip_TabButton;
        public AudioClip m_AudioClip_Close;
        public AudioClip m_AudioClip_Event_Dispatch_Rotary;
        public AudioClip m_AudioClip_Task_GetReward;
        public AudioClip m_AudioClip_Open;
        public AudioClip m_AudioClip_Open_Insufficient;
        public AudioClip m_AudioClip_Rotary_Attach_00;
        public AudioClip m_AudioClip_Rotary_Attach_01;
        public AudioClip m_AudioClip_Rotary_Fail_00;
        public AudioClip m_AudioClip_Rotary_Fail_01;
        public AudioClip m_AudioClip_Rotary_Fire_00;
        public AudioClip m_AudioClip_Rotary_Fire_01;
        public AudioClip m_AudioClip_Rotary_Success_00;
        public AudioClip m_AudioClip_Rotary_Success_01;
        public AudioClip m_AudioClip_Simple_Fail;
        public AudioClip m_AudioClip_Simple_Success;
        public AudioClip m_AudioClip_Warning_Insufficient_Leaf;
        public AudioClip m_AudioClip_World_Get_Diamond;
        public AudioClip m_AudioClip_World_Get_Money_High;
        public AudioClip m_AudioClip_World_Get_Money_Low;
        public AudioClip m_AudioClip_World_Get_Research;
        public AudioClip m_AudioClip_Zoltar_Add_Batting_Success;
        public AudioClip m_AudioClip_Zoltar_Judgment;
        public AudioClip m_AudioClip_Zoltar_Success_00;
        public AudioClip m_AudioClip_Zoltar_Success_01;
        public AudioClip m_AudioClip_Zoltar_Cheat_Laugh;
        public AudioClip m_AudioClip_Cash_Bill_Counter;
        public AudioClip m_AudioClip_Cash_Register;

        /// <summary>
        /// Applies a change to the saved BGM setting. Turning BGM off stops the current source at
        /// once and drops any pending fade, but keeps m_CurrentPlayF. Turning it on replays that
        /// last requested type, or the main theme if nothing has been requested yet.
        /// </summary>
        public void Changed_UseBGM()
        {
            if (!this.m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>().m_S_UseBGMSound)
            {
                this.m_BgmChanging = false;
                this.m_BgmChangingCnt = 0f;
                if (null != this.m_CurrentPlayClip)
                {
                    this.m_CurrentPlayClip.Stop();
                    this.m_CurrentPlayClip = null;
                }
                this.m_WillPlayClip = null;
            }
            else if (eGameBGMType.None == this.m_CurrentPlayF)
            {
                this.Set_BGM(eGameBGMType.GameMain);
            }
            else
            {
                this.Set_BGM(this.m_CurrentPlayF);
            }
        }

        public void Changed_UseEffect()
        {
        }

        /// <summary>
        /// Turns the overlap counter into a volume. The first sound in a burst plays at 1, the next
        /// three at 0.7, 0.5 and 0.3, and the fifth and every later one at 0.2 until the counter
        /// resets.
        /// </summary>
        private float Get_CheckSoundOverlappingOutput()
        {
            switch (this.m_CheckSoundOverlappingCnt)
            {
                case 0:
                    return 1f;

                case 1:
                    return 0.7f;

                case 2:
                    return 0.5f;

                case 3:
                    return 0.3f;
            }
            return 0.2f;
        }

        public void OnGameInit()
        {
        }

        public void OnGameLoaded()
        {
            if (this.m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>().m_S_UseBGMSound)
            {
                this.Set_BGM(eGameBGMType.GameMain);
            }
        }

        public void Pause_BGM()
        {
            if (null != this.m_CurrentPlayClip)
            {
                this.m_CurrentPlayClip.Pause();
            }
        }

        public void Resume_BGM()
        {
            if (null != this.m_CurrentPlayClip)
            {
                this.m_CurrentPlayClip.Play();
            }
        }

        /// <summary>
        /// Only queues the change. The type is stored first, so it survives while BGM is off. The
        /// matching source then becomes m_WillPlayClip, and Update_BGM carries out the fade. Types
        /// with two tracks pick one at random on each call.
        /// </summary>
        public void Set_BGM(eGameBGMType eBGM)
        {
            this.m_CurrentPlayF = eBGM;
            if (!this.m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>().m_S_UseBGMSound)
            {
                return;
            }
            switch (eBGM)
            {
                case eGameBGMType.None:
                    this.m_WillPlayClip = null;
                    break;

                case eGameBGMType.GameMain:
                    this.m_WillPlayClip = this.m_BGM_GameMain;
                    break;

                case eGameBGMType.GameTitleAndEnd:
                    // Random.Range with integer bounds excludes the maximum, so this yields 0 or 1
                    // and each track has an even chance.
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        this.m_WillPlayClip = this.m_BGM_GameTitleAndEnd_01;
                        break;
                    }
                    this.m_WillPlayClip = this.m_BGM_GameTitleAndEnd_02;
                    break;

                case eGameBGMType.Global_Farm:
                    this.m_WillPlayClip = this.m_BGM_Global_Farm;
                    break;

                case eGameBGMType.Global_Lab:
                    this.m_WillPlayClip = this.m_BGM_Global_Lab;
                    break;

                case eGameBGMType.Rotary:
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        this.m_WillPlayClip = this.m_BGM_Rotary_01;
                        break;
                    }
                    this.m_WillPlayClip = this.m_BGM_Rotary_02;
                    break;

                case eGameBGMType.Zoltar:
                    this.m_WillPlayClip = this.m_BGM_Zoltar_01;
                    break;

                // Types without a case of their own fall back to the main theme.
                default:
                    this.m_WillPlayClip = this.m_BGM_GameMain;
                    break;
            }
            // Asking for the source already playing, with no fade running, does nothing. If a fade
            // is already running, the new target replaces the pending one and the fade keeps its
            // elapsed time instead of restarting. Otherwise a fade starts from zero. For None the
            // pending source is null, so the current track fades out and nothing follows it.
            if ((this.m_CurrentPlayClip == this.m_WillPlayClip) && !this.m_BgmChanging)
            {
                this.m_WillPlayClip = null;
            }
            else if (!this.m_BgmChanging)
            {
                this.m_BgmChanging = true;
                this.m_BgmChangingCnt = 0f;
            }
        }

        /// <summary>
        /// Plays each effect once through NGUITools.PlaySound at full volume and normal pitch. The
        /// pickup and cash-register sounds are the exception: their volume comes from the overlap
        /// counter. Types with two clip variants pick one at random with even odds. Types not
        /// listed here play nothing.
        /// </summary>
        public void Set_SoundEffect(eGameSoundEffectType eSE)
        {
            switch (eSE)
            {
                case eGameSoundEffectType.Button:
                    NGUITools.PlaySound(this.m_AudioClip_Button, 1f, 1f);
                    break;

                case eGameSoundEffectType.Button_Tab:
                    NGUITools.PlaySound(this.m_AudioClip_TabButton, 1f, 1f);
                    break;

                case eGameSoundEffectType.Close:
                    NGUITools.PlaySound(this.m_AudioClip_Close, 1f, 1f);
                    break;

                case eGameSoundEffectType.Event_Dispatch_Rotary:
                    NGUITools.PlaySound(this.m_AudioClip_Event_Dispatch_Rotary, 1f, 1f);
                    break;

                case eGameSoundEffectType.Task_GetReward:
                    NGUITools.PlaySound(this.m_AudioClip_Task_GetReward, 1f, 1f);
                    break;

                case eGameSoundEffectType.Open:
                    NGUITools.PlaySound(this.m_AudioClip_Open, 1f, 1f);
                    break;

                case eGameSoundEffectType.Open_Insufficient:
                    NGUITools.PlaySound(this.m_AudioClip_Open_Insufficient, 1f, 1f);
                    break;

                case eGameSoundEffectType.Rotary_Attach:
                    if (UnityEngine.Random.Range(0, 2) != 0)
                    {
                        NGUITools.PlaySound(this.m_AudioClip_Rotary_Attach_01, 1f, 1f);
                    }
                    else
                    {
                        NGUITools.PlaySound(this.m_AudioClip_Rotary_Attach_00, 1f, 1f);
                    }
                    break;

                case eGameSoundEffectType.Rotary_Fail:
                    if (UnityEngine.Random.Range(0, 2) != 0)
                    {
                        NGUITools.PlaySound(this.m_AudioClip_Rotary_Fail_01, 1f, 1f);
                    }
                    else
                    {
                        NGUITools.PlaySound(this.m_AudioClip_Rotary_Fail_00, 1f, 1f);
                    }
                    break;

                case eGameSoundEffectType.Rotary_Fire:
                    if (UnityEngine.Random.Range(0, 2) != 0)
                    {
                        NGUITools.PlaySound(this.m_AudioClip_Rotary_Fire_01, 1f, 1f);
                    }
                    else
                    {
                        NGUITools.PlaySound(this.m_AudioClip_Rotary_Fire_00, 1f, 1f);
                    }
                    break;

                case eGameSoundEffectType.Rotary_Success:
                    if (UnityEngine.Random.Range(0, 2) != 0)
                    {
                        NGUITools.PlaySound(this.m_AudioClip_Rotary_Success_01, 1f, 1f);
                    }
                    else
                    {
                        NGUITools.PlaySound(this.m_AudioClip_Rotary_Success_00, 1f, 1f);
                    }
                    break;

                case eGameSoundEffectType.Simple_Fail:
                    NGUITools.PlaySound(this.m_AudioClip_Simple_Fail, 1f, 1f);
                    break;

                case eGameSoundEffectType.Simple_Success:
                    NGUITools.PlaySound(this.m_AudioClip_Simple_Success, 1f, 1f);
                    break;

                case eGameSoundEffectType.Warning_Insufficient_Leaf:
                    NGUITools.PlaySound(this.m_AudioClip_Warning_Insufficient_Leaf, 1f, 1f);
                    break;

                case eGameSoundEffectType.World_Get_Diamond:
                    // The volume is read before the counter goes up, so the first sound of a burst
                    // plays at full volume. For example, three diamond pickups within half a
                    // second of each other play at 1, 0.7 and 0.5. All four World_Get types and
                    // Cash_Register share one counter, so mixing them lowers the volume too.
                    NGUITools.PlaySound(this.m_AudioClip_World_Get_Diamond, this.Get_CheckSoundOverlappingOutput(), 1f);
                    this.Up_CheckSoundOverlappingCnt();
                    break;

                case eGameSoundEffectType.World_Get_Money_High:
                    NGUITools.PlaySound(this.m_AudioClip_World_Get_Money_High, this.Get_CheckSoundOverlappingOutput(), 1f);
                    this.Up_CheckSoundOverlappingCnt();
                    break;

                case eGameSoundEffectType.World_Get_Money_Low:
                    NGUITools.PlaySound(this.m_AudioClip_World_Get_Money_Low, this.Get_CheckSoundOverlappingOutput(), 1f);
                    this.Up_CheckSoundOverlappingCnt();
                    break;

                case eGameSoundEffectType.World_Get_Research:
                    NGUITools.PlaySound(this.m_AudioClip_World_Get_Research, this.Get_CheckSoundOverlappingOutput(), 1f);
                    this.Up_CheckSoundOverlappingCnt();
                    break;

                case eGameSoundEffectType.Zoltar_Add_Batting_Success:
                    NGUITools.PlaySound(this.m_AudioClip_Zoltar_Add_Batting_Success, 1f, 1f);
                    break;

                case eGameSoundEffectType.Zoltar_Judgment:
                    NGUITools.PlaySound(this.m_AudioClip_Zoltar_Judgment, 1f, 1f);
                    break;

                case eGameSoundEffectType.Zoltar_Success:
                    if (UnityEngine.Random.Range(0, 2) == 0)
                    {
                        NGUITools.PlaySound(this.m_AudioClip_Zoltar_Success_00, 1f, 1f);
                    }
                    else
                    {
                        NGUITools.PlaySound(this.m_AudioClip_Zoltar_Success_01, 1f, 1f);
                    }
                    break;

                case eGameSoundEffectType.Zoltar_Cheat_Laugh:
                    NGUITools.PlaySound(this.m_AudioClip_Zoltar_Cheat_Laugh, 1f, 1f);
                    break;

                case eGameSoundEffectType.Cash_Bill_Counter:
                    NGUITools.PlaySound(this.m_AudioClip_Cash_Bill_Counter, 1f, 1f);
                    break;

                case eGameSoundEffectType.Cash_Register:
                    NGUITools.PlaySound(this.m_AudioClip_Cash_Register, this.Get_CheckSoundOverlappingOutput(), 1f);
                    this.Up_CheckSoundOverlappingCnt();
                    break;
            }
        }

        private void Start()
        {
        }

        public void TestDebugSound()
        {
            NGUITools.PlaySound(this.m_CustomDebug_audioClip, 1f, 1f);
        }

        public void TestRegionSelectSound()
        {
            NGUITools.PlaySound(this.m_CustomRegionSelect_audioClip, 1f, 1f);
        }

        /// <summary>
        /// Each stepped sound restarts the half-second window. A steady stream of these sounds
        /// spaced less than 0.5 s apart never clears the counter and stays at 0.2.
        /// </summary>
        private void Up_CheckSoundOverlappingCnt()
        {
            this.m_CheckSoundOverlappingCntCoolTime = 0f;
            this.m_CheckSoundOverlappingCnt++;
        }

        private void Update()
        {
            // The BGM fade and the overlap cooldown both advance only here, by frame time, so
            // neither moves unless this component's Update runs.
            this.Update_BGM();
            this.Update_CheckOverlappingCnt();
        }

        private void Update_BGM()
        {
            if (this.m_BgmChanging)
            {
                // With nothing playing there is nothing to fade, so the pending source starts at
                // once and the change ends here.
                if ((null == this.m_CurrentPlayClip) && (null != this.m_WillPlayClip))
                {
                    this.m_BgmChanging = false;
                    this.m_BgmChangingCnt = 0f;
                    this.m_CurrentPlayClip = this.m_WillPlayClip;
                    this.m_CurrentPlayClip.volume = 1f;
                    this.m_CurrentPlayClip.Play();
                    this.m_WillPlayClip = null;
                }
                // The fade is linear. With the default 3 s, after 1.5 s the volume is 1 - 1.5/3 =
                // 0.5.
                this.m_BgmChangingCnt += UnityEngine.Time.deltaTime;
                if (this.m_BgmChangingCnt < this.m_CONST_BGM_FADETIME)
                {
                    if (null != this.m_CurrentPlayClip)
                    {
                        this.m_CurrentPlayClip.volume = 1f - (this.m_BgmChangingCnt / this.m_CONST_BGM_FADETIME);
                    }
                }
                else
                {
                    // Once the fade time is reached, the old source is stopped and released before
                    // the pending one starts at full volume, so the two tracks never play
                    // together.
                    this.m_BgmChanging = false;
                    this.m_BgmChangingCnt = 0f;
                    if (null != this.m_CurrentPlayClip)
                    {
                        this.m_CurrentPlayClip.Stop();
                        this.m_CurrentPlayClip = null;
                    }
                    if (null != this.m_WillPlayClip)
                    {
                        this.m_CurrentPlayClip = this.m_WillPlayClip;
                        this.m_CurrentPlayClip.volume = 1f;
                        this.m_CurrentPlayClip.Play();
                        this.m_WillPlayClip = null;
                    }
                }
            }
        }

        private void Update_CheckOverlappingCnt()
        {
            // The cooldown runs only during a burst. After more than 0.5 s with no stepped sound,
            // the next one plays at full volume again.
            if (0 < this.m_CheckSoundOverlappingCnt)
            {
                this.m_CheckSoundOverlappingCntCoolTime += UnityEngine.Time.deltaTime;
                if (this.m_CheckSoundOverlappingCntCoolTime > 0.5f)
                {
                    this.m_CheckSoundOverlappingCnt = 0;
                    this.m_CheckSoundOverlappingCntCoolTime = 0f;
                }
            }
        }
    }
}
