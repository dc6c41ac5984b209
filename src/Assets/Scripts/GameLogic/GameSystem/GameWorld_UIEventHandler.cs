/*
 * Receives NGUI callbacks from the world screen and passes them on to the game's panels, the sound
 * manager and the GameOnOffManager. It sets the UI language from a button, or on load from the
 * saved setting or the device language, then asks the localized panels and shared strings to
 * refresh. It also records whether the current touch landed on UI or on a map point, so other code
 * can query that, and LateUpdate clears those flags once no finger is down. OnGameInit must run
 * before any press or rename handler, since those handlers use the GameOnOffManager it fetches.
 */
namespace GameLogic
{
    using System;
    using UnityEngine;

    public class GameWorld_UIEventHandler : MonoBehaviour
    {
        [HideInInspector]
        public GameObject m_CustomSoundManager;
        [HideInInspector]
        public GameObject m_Panel_Company;
        [HideInInspector]
        public GameObject m_Panel_MainControl;
        [HideInInspector]
        public GameObject m_Panel_News;
        [HideInInspector]
        public GameObject m_Panel_Status;
        [HideInInspector]
        public GameObject m_Panel_Task;
        [HideInInspector]
        public GameObject m_Window_MessageBlock;
        public GameObject m_String_Object;
        public GameObject m_GAMELOGIC;
        /// <summary>
        /// Last three characters of the pressed point's parent name; this is only a scratch value
        /// between extracting the text and parsing it.
        /// </summary>
        private string m_idxTemp;
        /// <summary>
        /// Set by a press on a UI area and held until a frame with no touches; read through
        /// GetClickedUIArea.
        /// </summary>
        private bool m_ClickThis_UIArea;
        /// <summary>
        /// Set by a press on an event or region point and cleared the same way; read through
        /// GetClicked_Point.
        /// </summary>
        private bool m_ClickThis_Point;
        private GameOnOffManager pOnOffMng;

        private void Awake()
        {
            UI_Common_String.Set_UI_STRING_OBJECT(ref this.m_String_Object);
        }

        public void ChangeLocalization_Chinese_Simplified()
        {
            Localization.instance.language = "Lang_Chinese_Simplified";
            this.ChangeLocalization();
        }

        public void ChangeLocalization_Chinese_Traditional()
        {
            Localization.instance.language = "Lang_Chinese_Traditional";
            this.ChangeLocalization();
        }

        public void ChangeLocalization_English()
        {
            Localization.instance.language = "Lang_English";
            this.ChangeLocalization();
        }

        public void ChangeLocalization_Japanese()
        {
            Localization.instance.language = "Lang_Japanese";
            this.ChangeLocalization();
        }

        public void ChangeLocalization_Korean()
        {
            Localization.instance.language = "Lang_Korean";
            this.ChangeLocalization();
        }

        /// <summary>
        /// Pushes the selected language to the news and task panels, the shared strings and the
        /// main control board. Each ChangeLocalization_* method sets Localization.instance.language
        /// first, so these refreshes read the new language. The choice is not written to
        /// m_S_Language here.
        /// </summary>
        private void ChangeLocalization()
        {
            this.m_Panel_News.GetComponent<Panel_News>().OnLocalize();
            this.m_Panel_Task.GetComponent<Panel_Task>().OnLocalize();
            UI_Common_String.Changed_Localize();
            this.m_Panel_MainControl.GetComponent<Panel_MainControl>().Refresh_UI();
        }

        public void ChangeLocalization_Spanish()
        {
            Localization.instance.language = "Lang_Spanish";
            this.ChangeLocalization();
        }

        public void ChangeLocalization_Test()
        {
            this.ChangeLocalization_Korean();
        }

        /// <summary>
        /// Refreshes the company panel first. Then, on Android or in the Windows editor, it checks
        /// the lowercased name against fixed substrings. Because of the else-if chain, only the
        /// first matching substring counts. Each substring has its own slot in
        /// m_vS_InternetCommunityEvent, which is set to 1 once its reward is granted, so each
        /// reward is given at most once. The reward is 100 through Apply_Value_Diamond for the
        /// first four substrings and 200 for the last, each with a success sound.
        /// </summary>
        public void Change_CompanyName(string strNewName)
        {
            this.m_Panel_Company.GetComponent<Panel_Company>().Refresh_CompanyName();
            if ((Application.platform == RuntimePlatform.Android) || (Application.platform == RuntimePlatform.WindowsEditor))
            {
                GameLogicData_LoadSave component = this.m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
                // Lowercasing makes the match ignore case.
                string str = strNewName.ToLower();
                if (str.Contains("jean nicot"))
                {
                    if (0 == component.m_vS_InternetCommunityEvent[4])
                    {
                        this.pOnOffMng.Apply_Value_Diamond(100L, eSpecialPayType.None);
                        this.pOnOffMng.Spawn_SoundEffect(eGameSoundEffectType.Simple_Success);
                        component.m_vS_InternetCommunityEvent[4] = 1;
                    }
                }
                else if (str.Contains("ppomppu"))
                {
                    if (0 == component.m_vS_InternetCommunityEvent[0x1c])
                    {
                        this.pOnOffMng.Apply_Value_Diamond(100L, eSpecialPayType.None);
                        this.pOnOffMng.Spawn_SoundEffect(eGameSoundEffectType.Simple_Success);
                        component.m_vS_InternetCommunityEvent[0x1c] = 1;
                    }
                }
                else if (str.Contains("parkoz"))
                {
                    if (0 == component.m_vS_InternetCommunityEvent[0x1d])
                    {
                        this.pOnOffMng.Apply_Value_Diamond(100L, eSpecialPayType.None);
                        this.pOnOffMng.Spawn_SoundEffect(eGameSoundEffectType.Simple_Success);
                        component.m_vS_InternetCommunityEvent[0x1d] = 1;
                    }
                }
                else if (str.Contains("ruliweb"))
                {
                    if (0 == component.m_vS_InternetCommunityEvent[30])
                    {
                        this.pOnOffMng.Apply_Value_Diamond(100L, eSpecialPayType.None);
                        this.pOnOffMng.Spawn_SoundEffect(eGameSoundEffectType.Simple_Success);
                        component.m_vS_InternetCommunityEvent[30] = 1;
                    }
                }
                else if ((str.Contains("8668") || str.Contains("rgrong")) && (0 == component.m_vS_InternetCommunityEvent[0x1f]))
                {
                    this.pOnOffMng.Apply_Value_Diamond(200L, eSpecialPayType.None);
                    this.pOnOffMng.Spawn_SoundEffect(eGameSoundEffectType.Simple_Success);
                    component.m_vS_InternetCommunityEvent[0x1f] = 1;
                }
            }
        }

        public bool GetClicked_Point()
        {
            return this.m_ClickThis_Point;
        }

        public bool GetClickedUIArea()
        {
            return this.m_ClickThis_UIArea;
        }

        /// <summary>
        /// The flags are cleared only when no touch is active, so they stay true for the whole
        /// gesture. Without a touchscreen, Input.touchCount is 0, so they are cleared at the end of
        /// the same frame they were set in.
        /// </summary>
        private void LateUpdate()
        {
            if (0 == Input.touchCount)
            {
                if (this.m_ClickThis_UIArea)
                {
                    this.m_ClickThis_UIArea = false;
                }
                if (this.m_ClickThis_Point)
                {
                    this.m_ClickThis_Point = false;
                }
            }
        }

        public void OnClick_UIArea(GameObject _thisUIobject)
        {
            this.m_ClickThis_UIArea = true;
        }

        public void OnClicked_UIArea(GameObject _thisUIobject)
        {
            this.TestDebugSound();
        }

        public void OnGameInit()
        {
            this.pOnOffMng = this.m_GAMELOGIC.GetComponent<GameOnOffManager>();
        }

        public void OnGameLoaded()
        {
            GameLogicData_LoadSave component = this.m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
            // A stored language of 0 means none has been chosen yet, so the device language
            // decides. Only the Chinese branch saves a value (4). The other branches leave 0, so
            // detection runs again on the next load. Device languages not listed fall back to
            // English.
            if (0 == component.m_S_Language)
            {
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.Chinese:
                        Localization.instance.language = "Lang_Chinese_Simplified";
                        component.m_S_Language = 4;
                        break;

                    case SystemLanguage.English:
                        Localization.instance.language = "Lang_English";
                        break;

                    case SystemLanguage.Japanese:
                        Localization.instance.language = "Lang_Japanese";
                        break;

                    case SystemLanguage.Korean:
                        Localization.instance.language = "Lang_Korean";
                        break;

                    default:
                        Localization.instance.language = "Lang_English";
                        break;
                }
            }
            else
            {
                // A saved value that matches none of these cases leaves
                // Localization.instance.language unchanged. UI_Common_String is refreshed after
                // either path.
                switch (((eGameLanguage) component.m_S_Language))
                {
                    case eGameLanguage.English:
                        Localization.instance.language = "Lang_English";
                        break;

                    case eGameLanguage.Japanese:
                        Localization.instance.language = "Lang_Japanese";
                        break;

                    case eGameLanguage.Chinese_Traditional:
                        Localization.instance.language = "Lang_Chinese_Traditional";
                        break;

                    case eGameLanguage.Chinese_Simplified:
                        Localization.instance.language = "Lang_Chinese_Simplified";
                        break;

                    case eGameLanguage.Korean:
                        Localization.instance.language = "Lang_Korean";
                        break;

                    case eGameLanguage.Spanish:
                        Localization.instance.language = "Lang_Spanish";
                        break;
                }
            }
            UI_Common_String.Changed_Localize();
        }

        public void OnPress_EventPointArea(GameObject _thisUIobject)
        {
            this.m_ClickThis_Point = true;
            // Takes the index from the last three characters of the parent object's name; a parent
            // name ending in "007" gives 7. A name shorter than three characters makes Substring
            // throw, and an ending that is not an integer makes int.Parse throw.
            this.m_idxTemp = _thisUIobject.transform.parent.gameObject.name.Substring(_thisUIobject.transform.parent.gameObject.name.Length - 3, 3);
            int num = int.Parse(this.m_idxTemp);
            this.pOnOffMng.OnPress_EventPoint(num);
        }

        public void OnPress_RegionPointArea(GameObject _thisUIobject)
        {
            this.m_ClickThis_Point = true;
            this.m_idxTemp = _thisUIobject.transform.parent.gameObject.name.Substring(_thisUIobject.transform.parent.gameObject.name.Length - 3, 3);
            int num = int.Parse(this.m_idxTemp);
            this.pOnOffMng.OnPress_RegionPoint(num);
        }

        public void OnPress_UIArea(GameObject _thisUIobject)
        {
            this.m_ClickThis_UIArea = true;
        }

        public void OnSelectedButton(GameObject _thisUIobject)
        {
            this.TestDebugSound();
        }

        /// <summary>
        /// Tag 0 hides the global statistics view. Any other tag opens the main control board if it
        /// is not already open.
        /// </summary>
        public void SelectWorldMapRegion(int iTagNum)
        {
            if (0 == iTagNum)
            {
                this.m_Panel_MainControl.GetComponent<Panel_MainControl>().SetVisible_GlobalVisualStatistics(false);
            }
            else if (!this.m_Panel_MainControl.GetComponent<Panel_MainControl>().IsShow_MainControlBoard())
            {
                this.m_Panel_MainControl.GetComponent<Panel_MainControl>().Show_MainControlBoard();
            }
        }

        private void Start()
        {
        }

        /// <summary>
        /// Plays the sound manager's region-select clip, the same call TestRegionSelectSound makes.
        /// OnClicked_UIArea and OnSelectedButton both go through here.
        /// </summary>
        public void TestDebugSound()
        {
            this.m_CustomSoundManager.GetComponent<GameWorld_CustomSoundManager>().TestRegionSelectSound();
        }

        public void TestRegionSelectSound()
        {
            this.m_CustomSoundManager.GetComponent<GameWorld_CustomSoundManager>().TestRegionSelectSound();
        }

        private void Update()
        {
        }
    }
}
