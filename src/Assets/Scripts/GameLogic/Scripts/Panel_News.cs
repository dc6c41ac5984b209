/*
 * Shows queued game news in a panel that slides in from an offset, scrolls its text sideways, then
 * slides back out and removes the item from the queue. Update drives a four-state machine.
 * CheckNews pulls the next item from GameLogicData_LoadSave only while the outline is hidden, sets
 * the icons and the localized text, and ChangeText_News activates the panel in Left mode.
 * Update_ChangeNewsPanelAlpha then moves the outline's anchors in Left and Right, and
 * Update_ScrollNewsText moves the label in Stop. The SetArg helpers and CheckNews share one
 * Custom_UILocalize key and one string buffer, so argument strings must be fetched before the news
 * key is set.
 */
namespace GameLogic
{
    using UnityEngine;


    // 이 클래스에서는 매시 시작할때 하는 방송 뉴스나 어떤 이벤트성 뉴스를 표시하는 역할을 합니다.
    // NewsData에서 뉴스 데이터를 체크하고 표시해주는 역할을 합니다.
    public class Panel_News : MonoBehaviour
    {
        public GameObject m_UI_Event_Handler;
        /// <summary>
        /// Object that carries the GameOnOffManager and GameLogicData_LoadSave components read in
        /// Start; CheckNews does nothing while it is null.
        /// </summary>
        public GameObject m_GAMELOGIC;

        /// <summary>
        /// Root of the panel; its active state is what GetVisible reports, and its UIRect anchors
        /// are shifted to slide it in and out.
        /// </summary>
        public GameObject m_NewsOutline;

        public GameObject m_RegionFlag_Icon;
        public GameObject m_Emoticon_Icon;
        public GameObject m_Character_Face_BG;
        public GameObject m_Character_Face_Icon;
        public GameObject m_Character_News_Icon;

        // GameOnOffManager에서 중앙 팝업을 체크합니다.
        GameOnOffManager _GameOnOffManager;
        Custom_UILocalize _Custom_UILocalize;

        GameLogicData_LoadSave _GameLogicData_LoadSave;

        /// <summary>
        /// Label whose Custom_UILocalize key selects the news text and whose localPosition.x is
        /// scrolled while in Stop mode.
        /// </summary>
        public GameObject m_NewsLabel;

        // UISprite의 anchors로 조정 됩니다.
        enum eShowMode
        {
            None = 0,
            Right,
            Left,
            Stop,
        }
        /// <summary>
        /// Current phase: None is idle, Left slides the outline in, Stop scrolls the text, Right
        /// slides it out. Moves strictly in the order Left, Stop, Right, None.
        /// </summary>
        eShowMode _eShowMode;

        //UISprite의 Outline size를 조정합니다.
        public float m_fsprMoveWidth;
        /// <summary>
        /// Slide speed in anchor units per second; with a width of 600 and a speed of 1200, each
        /// slide takes 0.5 seconds.
        /// </summary>
        public float m_fsprMoveWidth_Speed = 1.0f;
        /// <summary>
        /// Current offset added to both original anchors; 0 means fully shown and m_fsprMoveWidth
        /// means fully hidden.
        /// </summary>
        float fSprAbsoluteCurrent;
        /// <summary>
        /// Anchor absolutes recorded in Awake before any shift, so every later position is computed
        /// from these rather than accumulated.
        /// </summary>
        int iTempLeft; int iTempRight;

        // 뉴스 관련
        public int m_NewsTextPostionOffset_CustomSet;

        /// <summary>
        /// Total distance the label travels during Stop mode before the slide-out begins.
        /// </summary>
        float fTotalTextLength;
        /// <summary>
        /// Distance travelled so far; reset to 0 by ChangeText_News and clamped to
        /// fTotalTextLength.
        /// </summary>
        float fTotalTextLength_Init;

        /// <summary>
        /// Label x at the start of the scroll; the label is placed at this value minus the distance
        /// travelled.
        /// </summary>
        float fTextFlowPosition;

        Vector2 vTemp = new Vector2(0, 0);
        /// <summary>
        /// Reused position vector, so moving the label each frame does not create new vectors.
        /// </summary>
        Vector3 vTempPos = new Vector3(0f, 0f, 0f);

        /// <summary>
        /// Shared buffer for each localized argument string before it is passed to
        /// GameplayStringDataSingleton.
        /// </summary>
        string temp_str;

        // 얼마나 빠르게 움직일지
        public float m_fNewsTextFlowSpeed = 1.0f;

        // ============================================================================== //
        // ============================================================================== //
        // ============================================================================== //

        public bool GetVisible()
        {
            return GetIsNewsActive();
        }
        public bool GetIsNewsActive()
        {
            return m_NewsOutline.activeSelf;
        }

        /// <summary>
        /// None hides the emoticon; any other value shows it and lets GameCommonStruct pick its
        /// sprite.
        /// </summary>
        public void ChangeIcon_Emoticon(eGameEmoticonFaceType e)
        {
            if (e == eGameEmoticonFaceType.None)
            {
                m_Emoticon_Icon.SetActive(false);
                return;
            }
            m_Emoticon_Icon.SetActive(true);

            GameCommonStruct.SetSprite_EMOTICONTYPE(e, ref m_Emoticon_Icon);
        }

        /// <summary>
        /// -1 hides the flag, 0 shows the global flag, and any other id is looked up in
        /// RegionDataSingleton. The lookup fills the shared static m_RegionSpriteName, and only its
        /// first entry is used. A count of 0 hides the flag.
        /// </summary>
        public void ChangeIcon_RegionFlag(int region_id)
        {
            if (region_id == -1)
            {
                m_RegionFlag_Icon.SetActive(false);
                return;
            }
            else
            if (region_id == 0) // 전세계 
            {
                m_RegionFlag_Icon.SetActive(true);
                m_RegionFlag_Icon.GetComponent<UISprite>().spriteName = "Flag_Global";
                return;
            }

            int _count = RegionDataSingleton.GetFlagInfo_From_RegionID(ref RegionDataSingleton.m_RegionSpriteName, region_id);
            if (_count == 0)
            {
                m_RegionFlag_Icon.SetActive(false);
                return;
            }
            m_RegionFlag_Icon.SetActive(true);
            m_RegionFlag_Icon.GetComponent<UISprite>().spriteName = RegionDataSingleton.m_RegionSpriteName[0];
        }

        // CEO 또는 다른 회사의 Emoticon.
        public void ChangeIcon_Face(eGameNewsFaceType e)
        {
            if (e == eGameNewsFaceType.None)
            {
                m_Character_Face_BG.SetActive(false);
                return;
            }

            m_Character_Face_BG.SetActive(true);
            m_Character_Face_Icon.SetActive(true);

            GameCommonStruct.SetSprite_NEWSFACETYPE(e, ref m_Character_Face_Icon);

            if (e == eGameNewsFaceType.NewsAnchor_1 || e == eGameNewsFaceType.NewsAnchor_2)
                m_Character_News_Icon.SetActive(true);
            else
                m_Character_News_Icon.SetActive(false);
        }

        public void OnGameInit()
        {
        }

        public void OnGameLoaded()
        {
        }

        // ============================================================================== //
        // ============================================================================== //
        // ============================================================================== //
        // ============================================================================== //

        void Awake()
        {
            m_NewsOutline.SetActive(false);

            UIRect _UIRect = m_NewsOutline.GetComponent<UIRect>();
            // 원점이 바로 왼쪽에 있는 화면 이므로 * -1 하지 않는다.
            iTempLeft = _UIRect.leftAnchor.absolute;
            iTempRight = _UIRect.rightAnchor.absolute;

            // Both anchors move by the same amount, so the outline keeps its width and only
            // changes position.
            _UIRect.leftAnchor.absolute += (int)m_fsprMoveWidth;
            _UIRect.rightAnchor.absolute += (int)m_fsprMoveWidth;

            // The field starts at 0, so after this it equals the truncated move width, matching
            // the shifted anchors.
            fSprAbsoluteCurrent += (int)m_fsprMoveWidth ;
        }


        /// <summary>
        /// Caches components used every frame; Update relies on these being set before it runs.
        /// </summary>
        void Start()
        {
            _GameOnOffManager = m_GAMELOGIC.GetComponent<GameOnOffManager>();
            _Custom_UILocalize = m_NewsLabel.GetComponent<Custom_UILocalize>();

            _GameLogicData_LoadSave = m_GAMELOGIC.GetComponent<GameLogicData_LoadSave>();
        }

        /// <summary>
        /// Per frame, the slide is advanced first, then the scroll, then a new item is looked for.
        /// Nothing moves while time is stopped or a window is open, so news pauses rather than
        /// being skipped.
        /// </summary>
        void Update()
        {
            if (_GameOnOffManager.IsTimeStopMode())
                return;
            if (_GameOnOffManager.IsVisible_Window())
                return;


            Update_ChangeNewsPanelAlpha();
            Update_ScrollNewsText();

            // Runs after the slide, so on the frame an item finishes sliding out and is removed,
            // the next queued item can already be picked up.
            CheckNews();
        }

        /// <summary>
        /// 다국어지원 변경시 m_GameSetupManager에서 호출되는 함수  
        /// </summary>
        public void OnLocalize()
        {
            ChangeText_News();
        }

        /// <summary>
        /// Measures the label, sets its start x and scroll distance, and then starts the slide-in.
        /// Both CheckNews and OnLocalize end here.
        /// </summary>
        void ChangeText_News()
        {
            // 폭이 변하기 때문에 영어 / 한국어 상관 없이  다시 계산해야 한다. 
            vTemp = m_NewsLabel.GetComponent<UILabel>().printedSize;
            // Integer width, so the halving below truncates: a width of 401 gives 200.
            int width = m_NewsLabel.GetComponent<UILabel>().width;

            // 수정 - 시작
            if (m_NewsLabel.GetComponent<UILabel>().pivot == UIWidget.Pivot.Center)
            {
                int iTextLength_Half = (int)(width / 2);
                iTextLength_Half += m_NewsTextPostionOffset_CustomSet;

                fTextFlowPosition = iTextLength_Half;
                fTotalTextLength = iTextLength_Half * 2;
            }
            else
            if (m_NewsLabel.GetComponent<UILabel>().pivot == UIWidget.Pivot.Left)
            {
                int iTextLength_Half = (int)(width / 2);
                iTextLength_Half += m_NewsTextPostionOffset_CustomSet;

                fTextFlowPosition = m_NewsTextPostionOffset_CustomSet;
                fTotalTextLength = iTextLength_Half * 2;
            }
            // 수정 - 끝

            fTotalTextLength_Init = 0;

            vTempPos.x = fTextFlowPosition;
            vTempPos.y = m_NewsLabel.transform.localPosition.y;
            vTempPos.z = m_NewsLabel.transform.localPosition.z;
            // Only x is changed; y and z are copied from the label so its vertical placement is
            // kept.
            m_NewsLabel.transform.localPosition = vTempPos;

            // Start
            m_NewsOutline.SetActive(true);
            // The slide-in continues from the current offset, so if the panel is already fully in,
            // the next frame switches straight to Stop.
            _eShowMode = eShowMode.Left;
        }

        /// <summary>
        /// Despite its name, this moves the outline's anchors rather than its alpha. Left lowers
        /// the offset toward 0, and Right raises it toward m_fsprMoveWidth.
        /// </summary>
        void Update_ChangeNewsPanelAlpha()
        {
            if (_eShowMode == eShowMode.Left)
            {
                fSprAbsoluteCurrent -= Time.deltaTime * m_fsprMoveWidth_Speed;
                float absolute_Check = 0;
                // On arrival the offset is clamped to 0 and the mode becomes Stop, which lets
                // Update_ScrollNewsText start on the next call.
                if (fSprAbsoluteCurrent < absolute_Check)
                {
                    fSprAbsoluteCurrent = absolute_Check;
                    _eShowMode = eShowMode.Stop; 
                }

                UIRect _UIRect = m_NewsOutline.GetComponent<UIRect>();
                // The float offset is truncated to int, so the anchors advance in whole units even
                // though the offset itself accumulates fractions.
                _UIRect.leftAnchor.absolute = iTempLeft + (int)fSprAbsoluteCurrent;
                _UIRect.rightAnchor.absolute = iTempRight + (int)fSprAbsoluteCurrent;
            }
            else
            if (_eShowMode == eShowMode.Right)
            {
                fSprAbsoluteCurrent += Time.deltaTime * m_fsprMoveWidth_Speed;
                // Once fully out, the outline is hidden and the item is removed. Hiding the
                // outline lets CheckNews take the next queued item.
                if (fSprAbsoluteCurrent > m_fsprMoveWidth)
                {
                    fSprAbsoluteCurrent = m_fsprMoveWidth;
                    _eShowMode = eShowMode.None;

                    m_NewsOutline.SetActive(false);
                    OnEnd_News();
                }
                UIRect _UIRect = m_NewsOutline.GetComponent<UIRect>();
                _UIRect.leftAnchor.absolute = iTempLeft + (int)fSprAbsoluteCurrent;
                _UIRect.rightAnchor.absolute = iTempRight + (int)fSprAbsoluteCurrent;
            }     
        }

        /// <summary>
        /// Scrolls only while the outline is active and the mode is Stop, so the text stays still
        /// during both slides.
        /// </summary>
        void Update_ScrollNewsText()
        {
            if (!m_NewsOutline.activeSelf)
                return;
            if (_eShowMode != eShowMode.Stop)
                return;

            fTotalTextLength_Init += Time.deltaTime * m_fNewsTextFlowSpeed;
            // The last step is clamped so the label ends exactly at fTextFlowPosition minus
            // fTotalTextLength, and the mode changes to Right to start the slide-out.
            if (fTotalTextLength_Init > fTotalTextLength)
            {
                fTotalTextLength_Init = fTotalTextLength;
                _eShowMode = eShowMode.Right;
            }

            vTempPos.x = fTextFlowPosition - fTotalTextLength_Init;
            vTempPos.y = m_NewsLabel.transform.localPosition.y;
            vTempPos.z = m_NewsLabel.transform.localPosition.z;
            m_NewsLabel.transform.localPosition = vTempPos;
        }

        /// <summary>
        /// Picks the next queued item and sets up the panel. Indices below 10000 come from the
        /// const news table. Larger indices are matched against eHardCodedNews, whose text takes
        /// arguments filled through the SetArg helpers.
        /// </summary>
        void CheckNews()
        {
            // start()와 awake() 순서문제로 인해서.
            if (null == m_GAMELOGIC)
                return;
            // Only one item is shown at a time; the next one is taken after the current one slides
            // out.
            if (GetVisible())
                return;
            if (0 >= _GameLogicData_LoadSave.GetNum_News())
                return;

            // Defaults for the values filled by Get_News. A news_index left at 0 means there is
            // nothing to show.
            ushort news_index= 0;
            byte species_index = 0;
            short target_q = -1;

            bool _getNews = _GameLogicData_LoadSave.Get_News(ref news_index, ref species_index, ref target_q);
            if (news_index == 0)
                return;

            //
            // const 파일에 매핑된 뉴스이면
            //
            ChangeIcon_RegionFlag(0);
            ChangeIcon_Emoticon(eGameEmoticonFaceType.None);

            ChangeIcon_Face(eGameNewsFaceType.None);

            if (10000 > news_index)
            {
                // The table is indexed directly by news_index.
                GameConstData_News _GameConstData_News = GameConstData.Instance.m_Const_lstNews[news_index];

                if (_GameConstData_News.m_NewsFaceType != (int)eGameNewsFaceType.None)
                    ChangeIcon_Face((eGameNewsFaceType)_GameConstData_News.m_NewsFaceType);

                // A region id of 0 keeps the global flag set just above.
                if (_GameConstData_News.m_RegionID != 0)
                    ChangeIcon_RegionFlag(_GameConstData_News.m_RegionID);

                if (_GameConstData_News.m_EmoticonType != (int)eGameEmoticonFaceType.None)
                    ChangeIcon_Emoticon((eGameEmoticonFaceType)_GameConstData_News.m_EmoticonType);

                // The key is the index padded to four digits; 42 becomes "News_0042".
                _Custom_UILocalize.key = string.Format("News_{0:D4}", news_index);
                _Custom_UILocalize.Localize();

                ChangeText_News();
                return;
            }


            //
            // 하드코딩 뉴스이면
            //
            ChangeIcon_RegionFlag(0);

            // Range with int bounds excludes the upper bound, so this is 0 or 1, picking one of
            // the two anchor faces at random. Some cases below replace it.
            int isRandom = UnityEngine.Random.Range(0, 2);
            if (isRandom == 0)
            {
                ChangeIcon_Face(eGameNewsFaceType.NewsAnchor_1);
            }
            else if (isRandom == 1)
            {
                ChangeIcon_Face(eGameNewsFaceType.NewsAnchor_2);
            }

            // The SetArg helpers overwrite _Custom_UILocalize.key to look up their argument
            // strings, so in every case the news key is assigned after them. An index with no
            // matching case leaves whatever key was set last.
            switch ((eHardCodedNews)news_index)
            {
                case eHardCodedNews.News_GSR_80:
                    _Custom_UILocalize.key = "News_GSR_80";
                    break;
                case eHardCodedNews.News_GSR_75:
                    _Custom_UILocalize.key = "News_GSR_75";
                    break;
                case eHardCodedNews.News_GSR_70:
                    _Custom_UILocalize.key = "News_GSR_70";
                    break;
                case eHardCodedNews.News_LSR_100:
                    // species_index goes to SetArg1001, which treats it as a region id for both
                    // the argument text and the flag.
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_LSR_100";
                    break;
                case eHardCodedNews.News_LSR_95_P:
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_LSR_95_P";
                    break;
                case eHardCodedNews.News_LSR_95_M:
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_LSR_95_M";
                    break;
                case eHardCodedNews.News_LSR_90:
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_LSR_90";
                    break;
                case eHardCodedNews.News_LSR_89:
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_LSR_89";
                    break;
                case eHardCodedNews.News_LSR_88_P:
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_LSR_88_P";
                    break;
                case eHardCodedNews.News_LSR_88_M:
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_LSR_88_M";
                    break;
                case eHardCodedNews.News_LSR_87:
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_LSR_87";
                    break;
                case eHardCodedNews.News_LSR_86:
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_LSR_86";
                    break;
                case eHardCodedNews.News_LSR_85:
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_LSR_85";
                    break;
                case eHardCodedNews.News_LSR_84:
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_LSR_84";
                    break;
                case eHardCodedNews.News_LSR_83:
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_LSR_83";
                    break;
                case eHardCodedNews.News_LSR_82:
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_LSR_82";
                    break;
                case eHardCodedNews.News_LSR_81:
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_LSR_81";
                    break;
                case eHardCodedNews.News_LSR_80:
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_LSR_80";
                    break;
                case eHardCodedNews.News_LSR_79:
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_LSR_79";
                    break;
                case eHardCodedNews.News_LSR_78:
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_LSR_78";
                    break;
                case eHardCodedNews.News_LSR_77:
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_LSR_77";
                    break;
                case eHardCodedNews.News_LSR_76:
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_LSR_76";
                    break;
                case eHardCodedNews.News_LSR_75:
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_LSR_75";
                    break;
                case eHardCodedNews.News_LSR_74:
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_LSR_74";
                    break;
                case eHardCodedNews.News_LSR_70:
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_LSR_70";
                    break;
                case eHardCodedNews.News_LSR_65:
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_LSR_65";
                    break;
                case eHardCodedNews.News_LSR_63:
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_LSR_63";
                    break;
                case eHardCodedNews.News_LSR_61:
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_LSR_61";
                    break;
                case eHardCodedNews.News_LMS_95:
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_LMS_95";
                    break;
                case eHardCodedNews.News_LMS_90:
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_LMS_90";
                    break;
                case eHardCodedNews.News_LMS_80:
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_LMS_80";
                    break;
                case eHardCodedNews.News_LMS_70: // Arg1 : species_index - Arg2 : 
                    SetArg1001(species_index);
                    // These cases also fill the second argument with the player's company name.
                    SetArg1002_MyCompanyName();
                    _Custom_UILocalize.key = "News_LMS_70";
                    break;
                case eHardCodedNews.News_LMS_60:
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_LMS_60";
                    break;
                case eHardCodedNews.News_LMS_50: // Arg1 : species_index - Arg2 : 
                    SetArg1001(species_index);
                    SetArg1002_MyCompanyName();
                    _Custom_UILocalize.key = "News_LMS_50";
                    break;
                case eHardCodedNews.News_LMS_40: // Arg1 : species_index - Arg2 : 
                    SetArg1001(species_index);
                    SetArg1002_MyCompanyName();
                    _Custom_UILocalize.key = "News_LMS_40";
                    break;

                // ! 회사 ! 가격 ! 시장 ! ===============================
                // Market_Advance_Low
                case eHardCodedNews.News_MarketAdvance_Low_ComComment_0: // Arg1 : species_index - Arg2 : <target
                    // target_q is used as the other company's index. It picks that company's name
                    // for the second argument and replaces the anchor face with that company's CEO
                    // image.
                    SetArg1001(species_index);
                    SetArg1002_OtherCompanyName(target_q);
                    _Custom_UILocalize.key = "News_MarketAdvance_Low_ComComment_0";
                    break;
                case eHardCodedNews.News_MarketAdvance_Low_ComComment_1: // Arg1 : species_index - Arg2 : <other_company_index
                    SetArg1001(species_index);
                    SetArg1002_OtherCompanyName(target_q);
                    _Custom_UILocalize.key = "News_MarketAdvance_Low_ComComment_1";
                    break;
                case eHardCodedNews.News_MarketAdvance_Low_ComComment_2: // Arg1 : species_index - Arg2 : <target
                    SetArg1001(species_index);
                    SetArg1002_OtherCompanyName(target_q);
                    _Custom_UILocalize.key = "News_MarketAdvance_Low_ComComment_2";
                    break;
                case eHardCodedNews.News_MarketAdvance_Low_ComComment_3: // Arg1 : species_index - Arg2 : <target
                    SetArg1001(species_index);
                    SetArg1002_OtherCompanyName(target_q);
                    _Custom_UILocalize.key = "News_MarketAdvance_Low_ComComment_3";
                    break;
                case eHardCodedNews.News_MarketAdvance_Low_ComComment_4: // Arg1 : species_index - Arg2 : <target
                    SetArg1001(species_index);
                    SetArg1002_OtherCompanyName(target_q);
                    _Custom_UILocalize.key = "News_MarketAdvance_Low_ComComment_4";
                    break;
                case eHardCodedNews.News_MarketAdvance_Low_ComComment_5: // Arg1 : species_index - Arg2 : <target
                    SetArg1001(species_index);
                    SetArg1002_OtherCompanyName(target_q);
                    _Custom_UILocalize.key = "News_MarketAdvance_Low_ComComment_5";
                    break;
                case eHardCodedNews.News_MarketAdvance_Low_ComComment_6: // Arg1 : species_index - Arg2 : <target
                    SetArg1001(species_index);
                    SetArg1002_OtherCompanyName(target_q);
                    _Custom_UILocalize.key = "News_MarketAdvance_Low_ComComment_6";
                    break;
                case eHardCodedNews.News_MarketAdvance_Low_ComComment_7: // Arg1 : species_index - Arg2 : <target
                    SetArg1001(species_index);
                    SetArg1002_OtherCompanyName(target_q);
                    _Custom_UILocalize.key = "News_MarketAdvance_Low_ComComment_7";
                    break;
                // Market_Advance_Mid
                case eHardCodedNews.News_MarketAdvance_Mid_ComComment_0: // Arg1 : species_index - Arg2 : <target
                    SetArg1001(species_index);
                    SetArg1002_OtherCompanyName(target_q);
                    _Custom_UILocalize.key = "News_MarketAdvance_Mid_ComComment_0";
                    break;
                case eHardCodedNews.News_MarketAdvance_Mid_ComComment_1: // Arg1 : species_index - Arg2 : <other_company_index
                    SetArg1001(species_index);
                    SetArg1002_OtherCompanyName(target_q);
                    _Custom_UILocalize.key = "News_MarketAdvance_Mid_ComComment_1";
                    break;
                case eHardCodedNews.News_MarketAdvance_Mid_ComComment_2: // Arg1 : species_index - Arg2 : <target
                    SetArg1001(species_index);
                    SetArg1002_OtherCompanyName(target_q);
                    _Custom_UILocalize.key = "News_MarketAdvance_Mid_ComComment_2";
                    break;
                case eHardCodedNews.News_MarketAdvance_Mid_ComComment_3: // Arg1 : species_index - Arg2 : <target
                    SetArg1001(species_index);
                    SetArg1002_OtherCompanyName(target_q);
                    _Custom_UILocalize.key = "News_MarketAdvance_Mid_ComComment_3";
                    break;
                case eHardCodedNews.News_MarketAdvance_Mid_ComComment_4: // Arg1 : species_index - Arg2 : <target
                    SetArg1001(species_index);
                    SetArg1002_OtherCompanyName(target_q);
                    _Custom_UILocalize.key = "News_MarketAdvance_Mid_ComComment_4";
                    break;
                case eHardCodedNews.News_MarketAdvance_Mid_ComComment_5: // Arg1 : species_index - Arg2 : <target
                    SetArg1001(species_index);
                    SetArg1002_OtherCompanyName(target_q);
                    _Custom_UILocalize.key = "News_MarketAdvance_Mid_ComComment_5";
                    break;
                case eHardCodedNews.News_MarketAdvance_Mid_ComComment_6: // Arg1 : species_index - Arg2 : <target
                    SetArg1001(species_index);
                    SetArg1002_OtherCompanyName(target_q);
                    _Custom_UILocalize.key = "News_MarketAdvance_Mid_ComComment_6";
                    break;
                case eHardCodedNews.News_MarketAdvance_Mid_ComComment_7: // Arg1 : species_index - Arg2 : <target
                    SetArg1001(species_index);
                    SetArg1002_OtherCompanyName(target_q);
                    _Custom_UILocalize.key = "News_MarketAdvance_Mid_ComComment_7";
                    break;
                // Market_Advance_High
                case eHardCodedNews.News_MarketAdvance_High_ComComment_0: // Arg1 : species_index - Arg2 : <target
                    SetArg1001(species_index);
                    SetArg1002_OtherCompanyName(target_q);
                    _Custom_UILocalize.key = "News_MarketAdvance_High_ComComment_0";
                    break;
                case eHardCodedNews.News_MarketAdvance_High_ComComment_1: // Arg1 : species_index - Arg2 : <other_company_index
                    SetArg1001(species_index);
                    SetArg1002_OtherCompanyName(target_q);
                    _Custom_UILocalize.key = "News_MarketAdvance_High_ComComment_1";
                    break;
                case eHardCodedNews.News_MarketAdvance_High_ComComment_2: // Arg1 : species_index - Arg2 : <target
                    SetArg1001(species_index);
                    SetArg1002_OtherCompanyName(target_q);
                    _Custom_UILocalize.key = "News_MarketAdvance_High_ComComment_2";
                    break;
                case eHardCodedNews.News_MarketAdvance_High_ComComment_3: // Arg1 : species_index - Arg2 : <target
                    SetArg1001(species_index);
                    SetArg1002_OtherCompanyName(target_q);
                    _Custom_UILocalize.key = "News_MarketAdvance_High_ComComment_3";
                    break;
                case eHardCodedNews.News_MarketAdvance_High_ComComment_4: // Arg1 : species_index - Arg2 : <target
                    SetArg1001(species_index);
                    SetArg1002_OtherCompanyName(target_q);
                    _Custom_UILocalize.key = "News_MarketAdvance_High_ComComment_4";
                    break;
                case eHardCodedNews.News_MarketAdvance_High_ComComment_5: // Arg1 : species_index - Arg2 : <target
                    SetArg1001(species_index);
                    SetArg1002_OtherCompanyName(target_q);
                    _Custom_UILocalize.key = "News_MarketAdvance_High_ComComment_5";
                    break;
                case eHardCodedNews.News_MarketAdvance_High_ComComment_6: // Arg1 : species_index - Arg2 : <target
                    SetArg1001(species_index);
                    SetArg1002_OtherCompanyName(target_q);
                    _Custom_UILocalize.key = "News_MarketAdvance_High_ComComment_6";
                    break;
                case eHardCodedNews.News_MarketAdvance_High_ComComment_7: // Arg1 : species_index - Arg2 : <target
                    SetArg1001(species_index);
                    SetArg1002_OtherCompanyName(target_q);
                    _Custom_UILocalize.key = "News_MarketAdvance_High_ComComment_7";
                    break;

                // ! 시민 코멘트 ! ===============================
                case eHardCodedNews.News_MarketAdvance_CitizenComment_0: // Arg1 : species_index - Arg2 : <target
                    // Citizen comments use the player's company name, not another company's, when
                    // they take a second argument.
                    SetArg1001(species_index);
                    SetArg1002_MyCompanyName();
                    _Custom_UILocalize.key = "News_MarketAdvance_CitizenComment_0";
                    break;
                case eHardCodedNews.News_MarketAdvance_CitizenComment_1: // Arg1 : species_index
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_MarketAdvance_CitizenComment_1";
                    break;
                case eHardCodedNews.News_MarketAdvance_CitizenComment_2: // Arg1 : species_index - Arg2 : <target
                    SetArg1001(species_index);
                    SetArg1002_MyCompanyName();
                    _Custom_UILocalize.key = "News_MarketAdvance_CitizenComment_2";
                    break;
                case eHardCodedNews.News_MarketAdvance_CitizenComment_3: // Arg1 : species_index - Arg2 : <target
                    SetArg1001(species_index);
                    SetArg1002_MyCompanyName();
                    _Custom_UILocalize.key = "News_MarketAdvance_CitizenComment_3";
                    break;

                // ! 시장 ! 가격 ! 상승 ! 하락 ! ================================
                case eHardCodedNews.News_MarketAdvance: // Arg1 : species_index - Arg2 : <target
                    // The general market item fills the region argument and the player's company
                    // name.
                    SetArg1001(species_index);
                    SetArg1002_MyCompanyName();
                    _Custom_UILocalize.key = "News_MarketAdvance";
                    break;

                // ! 연구개발 ! 신제품 ! 코스메틱 ! 애드혹 ! 이펙터 ! 새로운 성분 ! 새로운 달성 ! 신제품 개발 출시 발표 ! ================================
                case eHardCodedNews.News_Develop_Product:
                    // Development items put the player's company name in the first argument and
                    // use target_q as the index of the developed product, additive or species for
                    // the second.
                    SetArg1001_MyCompanyName();
                    SetArg1002_Product((int)target_q);
                    _Custom_UILocalize.key = "News_Develop_Product";
                    break;
                case eHardCodedNews.News_Develop_Additive_Additive:
                    SetArg1001_MyCompanyName();
                    SetArg1002_Additive((int)target_q);
                    _Custom_UILocalize.key = "News_Develop_Additive_Additive";
                    break;
                case eHardCodedNews.News_Develop_Additive_Filter:
                    SetArg1001_MyCompanyName();
                    SetArg1002_Additive((int)target_q);
                    _Custom_UILocalize.key = "News_Develop_Additive_Filter";
                    break;
                case eHardCodedNews.News_Develop_Species:
                    SetArg1001_MyCompanyName();
                    SetArg1002_Species((int)target_q);
                    _Custom_UILocalize.key = "News_Develop_Species";
                    break;

                // News_MESG_NeedMoreFactory
                case eHardCodedNews.News_MESG_NeedMoreFactory:
                    // The face is replaced with a fixed CEO image instead of a random anchor.
                    ChangeIcon_Face(eGameNewsFaceType.CEO_14); // "고무하는 목소리"
                    SetArg1001(species_index);
                    _Custom_UILocalize.key = "News_MESG_NeedMoreFactory";
                    break;
                // News_MESG_NeedMoreFarm
                case eHardCodedNews.News_MESG_NeedMoreFarm:
                    ChangeIcon_Face(eGameNewsFaceType.CEO_14); // "고무하는 목소리"
                    SetArg1002_MyCompanyName();
                    _Custom_UILocalize.key = "News_MESG_NeedMoreFarm";
                    break;
            }
            // Resolves the news key with the arguments set above, then ChangeText_News measures
            // the new text and starts the slide-in.
            _Custom_UILocalize.Localize();

            ChangeText_News();
        }

        /// <summary>
        /// Fills news argument 1001 with a localized region name and shows that region's flag. If
        /// the region has no flag info, neither the argument nor the flag is changed.
        /// </summary>
        void SetArg1001(int species_index)
        {
            // Callers pass a byte, so this check always passes for them.
            if (256 > species_index)
            {
                int _count = RegionDataSingleton.GetFlagInfo_From_RegionID(ref RegionDataSingleton.m_RegionSpriteName, species_index);

                if (_count == 0)
                    return;

                // When the lookup returns more than one entry, the key gets a "_B" suffix;
                // otherwise the first sprite name is used as the key.
                if (_count > 1)
                {
                    _Custom_UILocalize.key = string.Format("{0}_B", RegionDataSingleton.m_RegionSpriteName[0]);
                }
                else
                {
                    _Custom_UILocalize.key = RegionDataSingleton.m_RegionSpriteName[0];
                }
                _Custom_UILocalize.GetLocalizeString(ref temp_str);
                GameplayStringDataSingleton.SetNewsArg1001(ref temp_str);

                // Repeats the flag lookup, which also replaces the global flag set at the start of
                // CheckNews.
                ChangeIcon_RegionFlag(species_index);
            }
        }

        /// <summary>
        /// Localized name of the player's company as argument 1001; an empty result falls back to
        /// UI_Common_String.m_MyCompanyName.
        /// </summary>
        void SetArg1001_MyCompanyName()
        {
            _Custom_UILocalize.key = string.Format("UI_MyCompanyName");
            _Custom_UILocalize.GetLocalizeString(ref temp_str);
            if (temp_str.Length == 0)
                temp_str = UI_Common_String.m_MyCompanyName;

            GameplayStringDataSingleton.SetNewsArg1001(ref temp_str);
        }

        /// <summary>
        /// Same lookup and fallback as SetArg1001_MyCompanyName, but stored as argument 1002.
        /// </summary>
        void SetArg1002_MyCompanyName()
        {
            _Custom_UILocalize.key = string.Format("UI_MyCompanyName");
            _Custom_UILocalize.GetLocalizeString(ref temp_str);
            if (temp_str.Length == 0)
                temp_str = UI_Common_String.m_MyCompanyName;

            GameplayStringDataSingleton.SetNewsArg1002(ref temp_str);
        }

        /// <summary>
        /// The index is padded to two digits, so 3 gives "UI_String_OtherCompanyName_03". The same
        /// index selects the entry in m_Const_lstOtherCompanies whose CEO image becomes the face
        /// icon.
        /// </summary>
        void SetArg1002_OtherCompanyName(int other_company_index)
        {
            _Custom_UILocalize.key = string.Format("UI_String_OtherCompanyName_{0:D2}", other_company_index);
            _Custom_UILocalize.GetLocalizeString(ref temp_str);
            GameplayStringDataSingleton.SetNewsArg1002(ref temp_str);

            ChangeIcon_Face(GameConstData.Instance.m_Const_lstOtherCompanies[other_company_index].m_OtherCompany_CEOImage);
        }

        void SetArg1002_Product(int tagetIndex)
        {
            // No padding here: index 7 gives "Product_7".
            _Custom_UILocalize.key = string.Format("Product_{0}", tagetIndex);
            _Custom_UILocalize.GetLocalizeString(ref temp_str);

            GameplayStringDataSingleton.SetNewsArg1002(ref temp_str);
        }
        void SetArg1002_Species(int species_index)
        {
            // Two-digit padding: index 5 gives "UI_WI_LAB_SPECIES_Item_05_Title".
            _Custom_UILocalize.key = string.Format("UI_WI_LAB_SPECIES_Item_{0:D2}_Title", species_index);
            _Custom_UILocalize.GetLocalizeString(ref temp_str);

            GameplayStringDataSingleton.SetNewsArg1002(ref temp_str);
        }
        void SetArg1002_Additive(int additive_index)
        {
            _Custom_UILocalize.key = string.Format("Additive_{0}_en", additive_index);
            _Custom_UILocalize.GetLocalizeString(ref temp_str);

            GameplayStringDataSingleton.SetNewsArg1002(ref temp_str);
        }

        /// <summary>
        /// Called once the slide-out completes. Removing the item only at this point keeps the
        /// queue count above zero until it has been fully shown.
        /// </summary>
        void OnEnd_News()
        {
            if(StaticDataSingleton.m_OptionGMModeOn)
            { }

            _GameLogicData_LoadSave.Remove_News();
        }
    }
}
