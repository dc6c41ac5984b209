/*
 * Holds game-wide settings as compile-time constants and shared static fields: flags, save file
 * names, timing values, index bases, NGUI sprite names, localization keys, color-tagged star
 * strings and Unity colors. It also offers static helpers that turn enum values or numbers into
 * those keys and apply them to NGUI UISprite and UILabel components. Callers reach everything
 * through the type name; the MonoBehaviour base adds no behavior because Start is empty. Many
 * helpers are plain switches from an input to a sprite name or localization key, usually with a
 * fallback for unmatched input; the prize lookup also reads item lists from
 * GameConstData.Instance. Other helpers compute welcome-back rewards, round a number to its
 * leading digits, and ask Unity to free memory.
 */
using System.Collections.Generic;
using UnityEngine;
using System.IO;

namespace GameLogic
{
  //////////////////////////
  public class GameCommonStruct : MonoBehaviour
  {
    /// <summary>
    /// Start is empty, so attaching this component to a GameObject runs nothing; all useful members
    /// are static.
    /// </summary>
    void Start()
    {
      
    }

    // Constants
    public const bool Is_MobileDevice_Optimization_Mode = false;
    public const bool Is_VersionDesc = false;        // modify before new release
    /// <summary>
    /// These flags are const, so the compiler copies their values into every place that reads them;
    /// changing one needs a rebuild of every assembly that uses it, and branches guarded by a false
    /// const are dropped as unreachable.
    /// </summary>
    public const bool Is_PrintLog_Mode = true;
    public const bool Is_Operating_Target_Mode = false;
    public const bool Is_Build_FORTEST = false;

    // Constants
    // Save File Name
    public const string Save_File_Name_Main = "TC_SaveFile_Main.dat";
    /// <summary>
    /// The main and backup save names differ only in their suffix before the extension, so a second
    /// copy of the save data can sit beside the main file.
    /// </summary>
    public const string Save_File_Name_Bak = "TC_SaveFile_Bak.dat";

    /// <summary>
    /// The L suffixes make the multiplication run in 64-bit arithmetic: 1,000,000 × 100 =
    /// 100,000,000, times 5 = 500,000,000.
    /// </summary>
    public const long Time_Cycle_A_DifficultyGDP = (long)5 * (1000000L * 100L);       // 500,000,000
    public const long Time_OneDay_C_SmokingProduct = (long)200;   // SEC HDev :120   HEvt:200
    /// <summary>
    /// 9 × 100 = 900; kept as long so it can be combined with other long time values without a
    /// cast.
    /// </summary>
    public const long Time_OneDay_D_ReSaleGenProduct = (long)9 * 100;  // SEC HDev :450   HEvt:900
    public const sbyte Time_OneDay_E_Reserve = 0;

    /// <summary>
    /// The _Real values are separate constants that currently hold the same numbers as their plain
    /// counterparts (500,000,000 and 900), so changing one pair does not change the other.
    /// </summary>
    public const long Time_Cycle_A_DifficultyGDP_Real = (long)5 * (1000000L * 100L);  // 500,000,000
    /// <summary>
    /// 5 × 60 = 300 seconds.
    /// </summary>
    public const long Time_Save_Game_Data = (long)5 * 60;             // SEC = 5 min
    public const long Time_OneDay_D_ReSaleGenProduct_Real = (long)9 * 100;
    public const sbyte Time_OneDay_E_Reserve_Real = 0;
    /// <summary>
    /// 5,000,000,000,000,000,000 fits in a long, whose maximum is about 9.22 × 10^18, leaving
    /// headroom before overflow.
    /// </summary>
    public const long Time_Limit_Max = 5000000000000000000L;

    // Resources Name
    public const uint COMP_RESOURCE_ID = 0xabcd8888;
    // End of Resources Name
    public const uint DECOMPRESSOR_INITIAL_VALUE = 1;

    // Constants
    public const int CONST_FARM_RESEARCH_TOTAL_COUNT = 50;
    /// <summary>
    /// With 3 steps and a max count of 9, the research step and count limits relate as 3 × 3 = 9;
    /// the total of 50 is a separate upper bound.
    /// </summary>
    public const int CONST_FARM_RESEARCH_STEP_COUNT = 3;
    public const int CONST_FARM_RESEARCH_COUNT_MAX = 9;     // MAX 
    public const int CONST_FIRST_SUBJECT_STAR_FOR_SQ = 10;
    /// <summary>
    /// CONST_SQ_BEGIN is tied to CONST_FIRST_SUBJECT_STAR_FOR_SQ, so both move together: begin is
    /// 10 and indexing starts one later at 11.
    /// </summary>
    public const int CONST_SQ_BEGIN = CONST_FIRST_SUBJECT_STAR_FOR_SQ;  // Begin Subject Star Quest ID
    public const int CONST_SQ_INDEXING = CONST_FIRST_SUBJECT_STAR_FOR_SQ + 1;  // Start Indexing SQ_ID
    public const int CONST_SQ_MAX_COUNT = 20;
    /// <summary>
    /// Building ids start at 10 and span up to CONST_BLD_MAX_COUNT = 10 entries.
    /// </summary>
    public const int CONST_BLD_FIRST_INDEXING = 10;
    public const int CONST_BLD_MAX_COUNT = 10;
    /// <summary>
    /// The first and base indexes are both 70 here, while the research pair below differs by one.
    /// </summary>
    public const int CONST_EXP_MPR_FIRST_INDEXING = 70;
    public const int CONST_EXP_MPR_BASE_INDEXING = 70;
    public const int CONST_EXP_MPR_MAX_NUMBER = 20;
    /// <summary>
    /// The first research index is the base plus one: 230 + 1 = 231.
    /// </summary>
    public const int CONST_RESR_FIRST_INDEXING = 231;
    public const int CONST_RESR_BASE_INDEXING = 230;
    public const int CONST_HANDLE_FIRST_INDEXING = 40;
    /// <summary>
    /// Sub number 2 matches CONST_UINT8_HANDLE_SUB_MIN further down, which is also 2.
    /// </summary>
    public const int CONST_HANDLE_SUB_NUMBER = 2;   // HANDLE_2
    public const int CONST_FACTORY_FIRST_INDEXING = 140;
    public const int CONST_MARKET_FIRST_INDEXING = 30;
    public const int CONST_MARKET_ADV_FIRST_INDEXING = 20;
    public const int CONST_MARKET_ADV_MAX_COUNT = 20;
    public const int CONST_MARKET_LOC_FIRST_INDEXING = 9;
    public const int CONST_MARKET_WAR_FIRST_INDEXING = 9;
    public const int CONST_MARKET_PUBLIC_REL_FIRST_INDEXING = 9;
    public const int CONST_MARKET_LOBBY_FIRST_INDEXING = 9;
    public const int CONST_MARKET_BILLBOARD_FIRST_INDEXING = 3;
    public const int CONST_EMPLOYEE_MPR_FIRST_INDEXING = 24;
    public const int CONST_ENZYME_FIRST_INDEXING = 12;
    public const int CONST_ENERGY_FIRST_INDEXING = 30;
    public const int CONST_FUNDAMENTAL_FIRST_INDEXING = 15;
    public const int CONST_CENTER_FIRST_INDEXING = 11;
    public const int CONST_DISTRIBUTORS_FIRST_INDEXING = 11;
    public const int CONST_ACHIEVEMENTS_FIRST_INDEXING = 55;
    public const int CONST_ACHIEVE_ART_FIRST_INDEXING = 61;
    public const int CONST_WORLD_NATION_FIRST_INDEXING = 10;
    /// <summary>
    /// Caps the count of created companies at 50 and sets 3 as the highest point value for this
    /// kind of decision.
    /// </summary>
    public const int CONST_CREATED_COMPANY_MAX_COUNT = 50;
    public const int CONST_DEV_DECLE_MAX_POINT = 3;
    // Constants
    public const string ACHIEVEMENTS_ITEM_PREFIX = "Achievements Item ";
    /// <summary>
    /// Each prefix ends in a space, so a number appended directly stays separated, for example "CEO
    /// Item " + 3 gives "CEO Item 3".
    /// </summary>
    public const string CEO_ITEM_PREFIX = "CEO Item ";
    public const string EXPERT_ITEM_PREFIX = "Expert Item ";
    public const string ADDITIVES_ITEM_PREFIX = "Additives Item ";
    public const string SPECIES_ITEM_PREFIX = "Species Item ";
    public const string PRODUCTS_ITEM_PREFIX = "Products Item ";
    // Ranking User List Item
    public const string GLOBAL_RANKED_ITEM_PREFIX = "Global Rank Item ";
    /// <summary>
    /// Global and local rank prefixes differ only in their first word, keeping the two list kinds
    /// apart when names are built from them.
    /// </summary>
    public const string LOCAL_RANKED_ITEM_PREFIX = "Local Rank Item ";

    // List Item
    public const string COMPANY_DETAIL_REGIONLIST_ITEM_PREFIX = "Company Detail Region List Item ";
    public const string PRODUCT_SALES_REGIONLIST_ITEM_PREFIX = "Product Sales Region List Item ";
    /// <summary>
    /// Fallback sprite name written by SetSprite_COSTTYPE, SetSprite_PRIZETYPE,
    /// SetSprite_EMOTICONTYPE, SetSprite_BranchBG and SetSprite_Worker when their input matches no
    /// case.
    /// </summary>
    public const string UNKNOWN_SPRITE_KEY = "iconmonstr-my_unknown_sprite";

    // Event Sprite Name
    public const string EVENT_SPRITE_NEWS_SMILE = "iconmonstr-smiley-2";
    public const string EVENT_SPRITE_NEWS_ANGRY = "iconmonstr-smiley-angry";
    public const string EVENT_SPRITE_NEWS_CONFUSED = "iconmonstr-smiley-confused";
    public const string EVENT_SPRITE_NEWS_COOL = "iconmonstr-smiley-cool";
    public const string EVENT_SPRITE_NEWS_CRY = "iconmonstr-smiley-cry";
    /// <summary>
    /// SetSprite_PRIZETYPE shows this key for eGamePrizeType.No_Prize.
    /// </summary>
    public const string EVENT_SPRITE_NEWS_DEAD = "iconmonstr-smiley-dead";
    public const string EVENT_SPRITE_NEWS_EMBARRASSED = "iconmonstr-smiley-embarrassed";
    public const string EVENT_SPRITE_NEWS_EXCITED = "iconmonstr-smiley-excited";
    public const string EVENT_SPRITE_NEWS_GEEK = "iconmonstr-smiley-geek";
    public const string EVENT_SPRITE_NEWS_HAPPY = "iconmonstr-smiley-happy";
    public const string EVENT_SPRITE_NEWS_LIPS_SEALED = "iconmonstr-smiley-lips-sealed";
    public const string EVENT_SPRITE_NEWS_LOL = "iconmonstr-smiley-lol";
    public const string EVENT_SPRITE_NEWS_MAD = "iconmonstr-smiley-mad";
    public const string EVENT_SPRITE_NEWS_NEUTRAL = "iconmonstr-smiley-neutral-2";
    public const string EVENT_SPRITE_NEWS_ROFL = "iconmonstr-smiley-rofl";
    public const string EVENT_SPRITE_NEWS_SAD = "iconmonstr-smiley-sad-2";
    public const string EVENT_SPRITE_NEWS_SCARED = "iconmonstr-smiley-scared";
    public const string EVENT_SPRITE_NEWS_SHOCKED = "iconmonstr-smiley-shocked";
    public const string EVENT_SPRITE_NEWS_SLEEPING = "iconmonstr-smiley-sleeping";
    public const string EVENT_SPRITE_NEWS_SURPRISED = "iconmonstr-smiley-surprised";
    public const string EVENT_SPRITE_NEWS_TONGUE = "iconmonstr-smiley-tongue";
    public const string EVENT_SPRITE_NEWS_WINK = "iconmonstr-smiley-wink";
    public const string EVENT_SPRITE_NEWS_WINK2 = "iconmonstr-smiley-wink-2";
    
    public const string EVENT_SPRITE_EYEDROPPER = "iconmonstr-eyedropper-8";
    public const string EVENT_SPRITE_FILTER = "iconmonstr-filter-3";

    /// <summary>
    /// The money, research and diamond keys are shared by SetSprite_COSTTYPE and
    /// SetSprite_PRIZETYPE, so renaming one changes both cost icons and prize icons.
    /// </summary>
    public const string EVENT_SPRITE_COSTTYPE_GAMEMONEY = "iconmonstr-my_costtype_gamemoney_color";
    public const string EVENT_SPRITE_COSTTYPE_RESEARCH = "iconmonstr-my_costtype_research_color";
    public const string EVENT_SPRITE_COSTTYPE_DIAMOND = "iconmonstr-my_costtype_diamond_color";
    public const string EVENT_SPRITE_COSTTYPE_MARKETING = "iconmonstr-my_costtype_marketing";
    public const string EVENT_SPRITE_COSTTYPE_LOBBY = "iconmonstr-my_costtype_lobby";

    /// <summary>
    /// The three ticket keys are read by SetSprite_PRIZETYPE for the matching ticket prize types.
    /// </summary>
    public const string EVENT_SPRITE_TICKET_TYPE_INCOME = "iconmonstr-my_ticket_net_income_up";
    public const string EVENT_SPRITE_TICKET_TYPE_FREE = "iconmonstr-my_ticket_market_advance_cost_free";
    public const string EVENT_SPRITE_TICKET_TYPE_ZOLTAR = "iconmonstr-my_event_zolta_card_white";


    //Emoticon and Character Sprite Key
    public const string EVENT_SPRITE_EMOTE_SKULL = "Emoticon - Skull";
    /// <summary>
    /// With the skull entry above, these nine keys are the emoticon sprites SetSprite_EMOTICONTYPE
    /// chooses from.
    /// </summary>
    public const string EVENT_SPRITE_EMOTE_DEAD = "Emoticon - Dead";
    public const string EVENT_SPRITE_EMOTE_FROWNING = "Emoticon - Frown";
    public const string EVENT_SPRITE_EMOTE_ANGRY = "Emoticon - Angry";
    public const string EVENT_SPRITE_EMOTE_RAMBO = "Emoticon - Rambo";
    public const string EVENT_SPRITE_EMOTE_ANNOYED = "Emoticon - Annoyed";
    public const string EVENT_SPRITE_EMOTE_SMIRK = "Emoticon - Smirk";
    public const string EVENT_SPRITE_EMOTE_SMILE = "Emoticon - Smile";
    public const string EVENT_SPRITE_EMOTE_LAUGHING = "Emoticon - Laugh";

    /// <summary>
    /// CEO face n maps to sprite Char_(n+2), because Char_1 and Char_2 go to the two news anchors
    /// below; for example CEO_17 gives Char_19.
    /// </summary>
    public const string EVENT_SPRITE_EMOTE_CEO_1 = "Char_3";
    public const string EVENT_SPRITE_EMOTE_CEO_2 = "Char_4";
    public const string EVENT_SPRITE_EMOTE_CEO_3 = "Char_5";
    public const string EVENT_SPRITE_EMOTE_CEO_4 = "Char_6";
    public const string EVENT_SPRITE_EMOTE_CEO_5 = "Char_7";
    public const string EVENT_SPRITE_EMOTE_CEO_6 = "Char_8";
    public const string EVENT_SPRITE_EMOTE_CEO_7 = "Char_9";
    public const string EVENT_SPRITE_EMOTE_CEO_8 = "Char_10";
    public const string EVENT_SPRITE_EMOTE_CEO_9 = "Char_11";
    public const string EVENT_SPRITE_EMOTE_CEO_10 = "Char_12";
    public const string EVENT_SPRITE_EMOTE_CEO_11 = "Char_13";
    public const string EVENT_SPRITE_EMOTE_CEO_12 = "Char_14";
    public const string EVENT_SPRITE_EMOTE_CEO_13 = "Char_15";
    public const string EVENT_SPRITE_EMOTE_CEO_14 = "Char_16";
    public const string EVENT_SPRITE_EMOTE_CEO_15 = "Char_17";
    public const string EVENT_SPRITE_EMOTE_CEO_16 = "Char_18";
    public const string EVENT_SPRITE_EMOTE_CEO_17 = "Char_19";

    /// <summary>
    /// SetSprite_NEWSFACETYPE writes these two keys for NewsAnchor_1 and NewsAnchor_2.
    /// </summary>
    public const string EVENT_SPRITE_EMOTE_CEO_PRESIDENT_1 = "Char_1";
    public const string EVENT_SPRITE_EMOTE_CEO_PRESIDENT_2 = "Char_2";

    /// <summary>
    /// Fallback key for SetSprite_NEWSFACETYPE when the face type matches no case.
    /// </summary>
    public const string EVENT_SPRITE_EMOTE_CEO_UNKNOWN = "Char_Unknown";

    // Event Sprite Key For Cell
    public const string EVENT_SPRITE_ACHIEVEMENT = "News_Status_Achievement";
    /// <summary>
    /// The five news status keys are chosen by SetSprite_NEWSSTATUSTYPE, one per eGameNewsStatus
    /// case.
    /// </summary>
    public const string EVENT_SPRITE_GOOD = "News_Status_Good";
    public const string EVENT_SPRITE_JOB_FINISHED = "News_Status_JobFinished";
    public const string EVENT_SPRITE_WARNING = "News_Status_Warning";
    public const string EVENT_SPRITE_CRITICAL = "News_Status_Critical";

    // Farm sprites
    public const string FARM_GLOBAL_SPRITE = "iconmonstr-layer-7-icon";
    public const string FARM_LOBBY_SPRITE = "iconmonstr-layer-icon";
    /// <summary>
    /// GET_RANK_STRING appends a number to this prefix, so 3 becomes "Rank_Desc_3".
    /// </summary>
    public const string REGION_BG_RANKDESC_PRETEXT = "Rank_Desc_";

    // Star texts
    public const string STAR_TEXT_GOOD = "[9FBA97][-]";
    /// <summary>
    /// Star strings use NGUI color markup: [RRGGBB] sets the color and [-] restores the previous
    /// one. The hex values match the Color fields below, for example 9FBA97 is 159,186,151 as in
    /// COLOR_NEWS_GOOD, and 323232 is 50,50,50 as in COLOR_NEWS_BAD.
    /// </summary>
    public const string STAR_TEXT_BAD = "[323232][-]";
    public const string STAR_TEXT_NEUTRAL = "[FFD86A]★[-]";
    /// <summary>
    /// 9AC7D8 and D43B52 equal COLOR_TBC_STAR and COLOR_INGM_STAR; Get_SpecialSkill_Star picks
    /// among these strings by expert type.
    /// </summary>
    public const string STAR_TEXT_TBC = "[9AC7D8]★[-]";
    public const string STAR_TEXT_INGM = "[D43B52]★[-]";
    public const string STAR_TEXT_LDAC = "[907540][-]";
    public const string STAR_TEXT_DCSR = "[476BBF][-]";
    public const string STAR_TEXT_TAME = "[E6111E]★[-]";
    public const string STAR_TEXT_ACGF = "[819F27]★[-]";
    public const string STAR_TEXT_INJM = "[EDABC5]★[-]";
    public const string STAR_TEXT_HAMI = "[9B6DDF]★[-]";

    // Regions
    public const string REGION_POINT_SPRITE_1 = "RegionPoint_1";
    /// <summary>
    /// GetLocalEvent_RegionPointSPriteName chooses one of these twenty names by the size of a point
    /// value.
    /// </summary>
    public const string REGION_POINT_SPRITE_5 = "RegionPoint_5";
    public const string REGION_POINT_SPRITE_10 = "RegionPoint_10";
    public const string REGION_POINT_SPRITE_25 = "RegionPoint_25";
    public const string REGION_POINT_SPRITE_50 = "RegionPoint_50";
    public const string REGION_POINT_SPRITE_75 = "RegionPoint_75";
    public const string REGION_POINT_SPRITE_100 = "RegionPoint_100";
    public const string REGION_POINT_SPRITE_1K = "RegionPoint_1K";
    public const string REGION_POINT_SPRITE_2K = "RegionPoint_2K";
    public const string REGION_POINT_SPRITE_5K = "RegionPoint_5K";
    public const string REGION_POINT_SPRITE_10K = "RegionPoint_10K";
    public const string REGION_POINT_SPRITE_100K = "RegionPoint_100K";
    public const string REGION_POINT_SPRITE_1M = "RegionPoint_1M";
    public const string REGION_POINT_SPRITE_5M = "RegionPoint_5M";
    public const string REGION_POINT_SPRITE_10M = "RegionPoint_10M";
    public const string REGION_POINT_SPRITE_100M = "RegionPoint_100M";
    public const string REGION_POINT_SPRITE_1B = "RegionPoint_1B";
    public const string REGION_POINT_SPRITE_5B = "RegionPoint_5B";
    public const string REGION_POINT_SPRITE_10B = "RegionPoint_10B";
    public const string REGION_POINT_SPRITE_100B = "RegionPoint_100B";
    /// <summary>
    /// These three powers of ten are also the 1,000, 1,000,000 and 1,000,000,000 thresholds in
    /// GetLocalEvent_RegionPointSPriteName, so changing them moves those bucket edges.
    /// </summary>
    public const long Const_BILLION_DIGIT_POINT_1 = 1000L;                  // 1,000
    public const long Const_BILLION_DIGIT_POINT_2 = 1000000L;               // 1,000,000
    public const long Const_BILLION_DIGIT_POINT_3 = 1000000000L;            // 1,000,000,000 = 10 ^ 9

    // Casino Event Sprite
    public const string EVENT_SPRITE_CASINO_CN = "Event_Casino_cn";
    /// <summary>
    /// Two casino event sprite keys; their colors match m_GamePointColor_Casino_US and
    /// m_GamePointColor_Casino_CH further down.
    /// </summary>
    public const string EVENT_SPRITE_CASINO_US = "Event_Casino_us";

    public const float CONST_COMP_INSURANCE_100_Rate = 98.0f;
    public const float CONST_COMP_INSURANCE_150_Rate = 150.0f;

    // MARKET
    public const int CONST_MARKET_JUMP_RADIO_TIER0 = 3;
    /// <summary>
    /// Tier 0 and tier 2 share the value 3, and tier 1 is 2.
    /// </summary>
    public const int CONST_MARKET_JUMP_RADIO_TIER1 = 2;
    public const int CONST_MARKET_JUMP_RADIO_TIER2 = 3;

    /// <summary>
    /// Get_WelcomeBack_Value_Diamond uses its own literal 0.10 rather than this field, so changing
    /// this value alone leaves that method's result as it is.
    /// </summary>
    public const double CONST_WELCOME_BACK_DIAMOND_RATE = 0.1;
    public const float CONST_DEFAULT_RATE_A = 1f;
    public const float CONST_DEFAULT_RATE_B = 1f;

    // Welcome back
    public const int CONST_TOP_NOTIFICATION_DISPLAY_DURATION = 1;
    /// <summary>
    /// Integer durations for the top notification: a display length of 1 and a delay of 14 per
    /// cell.
    /// </summary>
    public const int CONST_TOP_NOTIFICATION_DELAY_PER_CELL = 14;

    public const double CONST_REVIEWCLOUD_SEND_AFTER = 0.5;
    /// <summary>
    /// 3 × 60 × 60 = 10,800 seconds.
    /// </summary>
    public const int Const_Seconds_For_3Hour = 10800;             // 10,800  Sec for 3 Hour
    public const double CONST_DEFAULT_FOOD_SMOKE_PROD_ECO = 20.0;

    // Const Constant 
    public const string CONST_HOME_DEVELOPER = "http://studio.example/home.html#developer";    // GAME LINK
    /// <summary>
    /// Display_AppRateLink opens this store link.
    /// </summary>
    public const string CONST_GAMELINK_ANDROID = "market://details?id=com.example.tobaccoinc";    // Android - GAME LINK
    public const string CONST_GAMELINK_IOS = "https://itunes.apple.com/app/idAPP_STORE_ID";    // iOS - GAME LINK

    public const string TC_HOME_SNS_KAKAO = "http://www.studio.example/tobaccoinc_sns_kakao_korean.html";  // SNS - KAKAO
    public const string TC_HOME_SNS_FACEBOOK = "http://www.studio.example/tobaccoinc_sns_facebook.html";  // SNS - FACEBOOK
    public const string TC_HOME_SNS_TWITTER = "http://www.studio.example/tobaccoinc_sns_twitter.html";   // SNS - TWITTER
    public const string TC_HOME_SNS_DEFAULT = "http://www.studio.example/tobaccoinc_sns_default.html";   // SNS - DFAULT
    /// <summary>
    /// One share link per language, each carrying its message in the text query parameter of the
    /// same tweet intent address.
    /// </summary>
    public const string TC_SNS_TWITTER_WEBLINK_KOREAN = "https://twitter.com/intent/tweet?text=인디모바일게임 '담배 주식회사 (Tobacco Inc.)' http://www.studio.example/";
    public const string TC_SNS_TWITTER_WEBLINK_ENGLISH = "https://twitter.com/intent/tweet?text='Tobacco Inc.' Indie mobile game. http://www.studio.example/";
    public const string TC_SNS_TWITTER_WEBLINK_JAPANESE = "https://twitter.com/intent/tweet?text='タバコ かぶしきがいしゃ (Tobacco Inc.)' Indie mobile game. http://www.studio.example/";
    public const string TC_SNS_TWITTER_WEBLINK_CHINESE_SIMP = "https://twitter.com/intent/tweet?text='香烟 株式会社 (Tobacco Inc.)' Indie mobile game. http://www.studio.example/";
    public const string TC_SNS_TWITTER_WEBLINK_CHINESE_TRAD = "https://twitter.com/intent/tweet?text='香烟 株式會社 (Tobacco Inc.)' Indie mobile game. http://www.studio.example/";
    public const string TC_SNS_TWITTER_WEBLINK_SPANISH = "https://twitter.com/intent/tweet?text='Tabaco Sociedad Anónima (Tobacco Inc.)' Indie mobile game. http://www.studio.example/";

    /// <summary>
    /// Unsigned step of 5; the u suffix keeps the literal uint so it needs no cast in uint
    /// arithmetic.
    /// </summary>
    public const uint CONST_UINT_DEFAULT_STEP = 5u;

    /// <summary>
    /// All five minimum levels are 1.
    /// </summary>
    public const int CONST_MIN_LEVEL_A = 1;
    public const int CONST_MIN_LEVEL_B = 1;
    public const int CONST_MIN_LEVEL_C = 1;
    public const int CONST_MIN_LEVEL_D = 1;
    public const int CONST_MIN_LEVEL_E = 1;

    // CEO - Expert MPR
    public const int CONST_UINT8_MAX_EXPERTMPR_BYLEVELUP = 5;

    // Factory [1~3]_6
    public const int CONST_UINT8_FACTORY_INDEX_START = 1;
    /// <summary>
    /// Factory indexes run from 1 to 3 inclusive, each with up to 6 productions.
    /// </summary>
    public const int CONST_UINT8_FACTORY_INDEX_END = 3;
    public const int CONST_UINT8_FACTORY_PRODUCTION_6_MAX = 6;

    // Handler
    public const int CONST_UINT8_HANDLE_INDEX_TS = 9;
    /// <summary>
    /// Handle levels start at 1 and move in steps of 2, giving 1, 3, 5 and so on; the sub index
    /// starts at 2.
    /// </summary>
    public const int CONST_UINT8_HANDLE_LEVEL_MIN = 1;
    public const int CONST_UINT8_HANDLE_LEVEL_STEP = 2;
    public const int CONST_UINT8_HANDLE_SUB_MIN = 2;

    // Grade index
    public const int CONST_GRADE_INDEX_BEGIN = 1;
    /// <summary>
    /// Grade index constants equal their own numbers, 1 through 7, with the begin value also 1.
    /// </summary>
    public const int CONST_GRADE_INDEX_1 = 1;
    public const int CONST_GRADE_INDEX_2 = 2;
    public const int CONST_GRADE_INDEX_3 = 3;
    public const int CONST_GRADE_INDEX_4 = 4;
    public const int CONST_GRADE_INDEX_5 = 5;
    public const int CONST_GRADE_INDEX_6 = 6;
    public const int CONST_GRADE_INDEX_7 = 7;

    // ADDITIVE
    public const int CONST_UINT8_ADDITIVE_FLAVOUR_MAX = 2;

    // Rank index
    public const int CONST_RANK_INDEX_BEGIN = 1;
    /// <summary>
    /// Rank indexes 1 to 5 start at 1 and share the step of 2 used by the handle constants.
    /// </summary>
    public const int CONST_RANK_INDEX_MIN = 1;
    public const int CONST_RANK_INDEX_1 = 1;
    public const int CONST_RANK_INDEX_2 = 2;
    public const int CONST_RANK_INDEX_3 = 3;
    public const int CONST_RANK_INDEX_4 = 4;
    public const int CONST_RANK_INDEX_5 = 5;
    public const int CONST_RANK_INDEX_STEP = 2;

    /// <summary>
    /// The normal and event one-day diamond prices are both 25, across five cosmetic slots.
    /// </summary>
    public const long CONST_COSMETIC_DIAMOND_1_DAY_PRICE = 25;
    public const float CONST_NEWSCASTER_REVENUE_VS_NEWSCASTER_WON0 = 30f;
    public const long CONST_COSMETIC_DIAMOND_1_DAY_PRICE_EVENT = 25;
    public const int CONST_COSMETIC_SLOT_COUNT = 5;

    // Grader
    public const long CONST_GRADER_GDP_AMPLIFY = 5L;
    public const long CONST_GRADER_REGIST_EXP = 5L;
    public const long CONST_GRADER_BONUS_EXP = 20L;
    public const long CONST_GRADER_MIN_EXP = 1L;

    /// <summary>
    /// 10 × 60 = 600 seconds.
    /// </summary>
    public const int Const_Seconds_For_10Min = 600;             // 600  Sec for 10 Min
    public const int DISPLAY_4_ARANDOM_NEWS = 3;
    public const float CONST_FLOAT_EVENT_WEIGHT = 7f;
    public const double CONST_FARM_REPO_RAIN_MAX = 0.5;
    public const float CONST_DEFAULT_RATE_C = 1f;

    // Random Number Generator
    public const int PSEUDORANDOM_TABLE_LENGTH = 113;

    // Welcome back
    public static double Get_WelcomeBack_Random() {
      // The float overload of Random.Range returns a value from 0.5 to 2.0 with both ends
      // reachable, taken from Unity's shared random state and widened to double.
      double wbretval = (UnityEngine.Random.Range(0.50f, 2.00f));

      return wbretval;
    }

    /// <summary>
    /// Integer division drops the remainder: 2,999 gives 2 and 999 gives 0.
    /// </summary>
    public static uint Get_WelcomeBack_GDP_Level(uint inCount) {
      return inCount / 1000;
    }

    /// <summary>
    /// Starts from a base of 1 and multiplies by 1 + 2 × count, then truncates to long; count 3
    /// gives 1 × 7 = 7. A negative count can make the result zero or negative, for example −1 gives
    /// −1.
    /// </summary>
    public static long Get_WelcomeBack_Value_Money_GDP1000(int inCount) {
      long retVal = ((long)1);
      double wbmul = (1.00 + (inCount * 2.00));

      retVal = (long)(retVal * wbmul);
      return retVal;
    }

    /// <summary>
    /// Multiplier is 1 + count, so count 4 gives 5 and count 0 gives 1.
    /// </summary>
    public static long Get_WelcomeBack_Value_Research(int inCount) {
      long retVal = ((long)1);
      double wbmul = (1.00 + (inCount * 1.00));

      retVal = (long)(retVal * wbmul);
      return retVal;
    }

    /// <summary>
    /// Multiplier is 1 + 0.1 × count, and the cast to long truncates: count 3 gives 1.3 and returns
    /// 1, count 10 gives 2.0 and returns 2.
    /// </summary>
    public static long Get_WelcomeBack_Value_Diamond(int inCount) {
      long retVal = ((long)1);
      double wbmul = (1.00 + (inCount * 0.10));

      retVal = (long)(retVal * wbmul);
      return retVal;
    }


    public static void Display_AppRateLink()
    {
      // Hands the Android store link to Application.OpenURL; the iOS link field is not read here.
      Application.OpenURL(GameCommonStruct.CONST_GAMELINK_ANDROID);
    }


    /// <summary>
    /// Releases NGUI draw calls that are inactive first, so assets they held can count as unused
    /// when Resources.UnloadUnusedAssets runs, then forces a managed garbage collection.
    /// </summary>
    public static void Manage_Memory()
    {
      UIDrawCall.ReleaseInactive();
      // UnloadUnusedAssets starts an asynchronous operation and its AsyncOperation is discarded,
      // so the collection on the next line does not wait for the unload to finish.
      Resources.UnloadUnusedAssets();
      System.GC.Collect();
    }
    
    /// <summary>
    /// Lighter variant that only asks Unity to unload unused assets, without releasing draw calls
    /// or forcing a collection.
    /// </summary>
    public static void Manage_UnloadUnusedAssets()
    {
      Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// These colors are static fields and not readonly, so a write from any caller changes them for
    /// every later reader; Color is a struct, so reading one gives the caller its own copy.
    /// </summary>
    public static UnityEngine.Color COLOR_EDIT_START = UnityEngine.Color.green;
    /// <summary>
    /// Same green as COLOR_EDIT_START but with alpha 0.5, so changed edits show half transparent.
    /// </summary>
    public static UnityEngine.Color COLOR_EDIT_CHANGED = new Color(0.0f, 1.0f, 0.0f, 0.5f);
    public static UnityEngine.Color COLOR_EDIT_NEXT = UnityEngine.Color.white;
    public static UnityEngine.Color COLOR_EDIT_RETURN = UnityEngine.Color.yellow;

    public static UnityEngine.Color COLOR_WHITE_NORMAL = new UnityEngine.Color(1f, 1f, 1f, 1f);
    public static UnityEngine.Color COLOR_SELECTOR_NORMAL = new UnityEngine.Color(0.5f, 0.5f, 0.5f, 0.3f);
    public static UnityEngine.Color COLOR_TITLE_FRONT = new UnityEngine.Color(1, 1, 1, 1);
    /// <summary>
    /// Red at 0.7 alpha for warning text.
    /// </summary>
    public static UnityEngine.Color COLOR_TEXT_WARN = new Color(1.0f, 0.0f, 0.0f, 0.7f);
    public static UnityEngine.Color COLOR_TEXT_BLUE = UnityEngine.Color.cyan;
    public static UnityEngine.Color COLOR_TEXT_GREEN = UnityEngine.Color.green;
    public static UnityEngine.Color COLOR_TEXT_RED = UnityEngine.Color.red;
    /// <summary>
    /// Full magenta, which SetColorText_COSTVALUE uses for research amounts.
    /// </summary>
    public static UnityEngine.Color COLOR_VIEW_NORMAL = new UnityEngine.Color(1.0f, 0.0f, 1.0f, 1.0f);
    public static UnityEngine.Color COLOR_UPDATED_VALUE = new UnityEngine.Color(0.1f, 1.0f, 1.0f, 0.5f);
    public static UnityEngine.Color COLOR_UPDATED_CONTENTS = new UnityEngine.Color(0.1f, 1.0f, 0.1f, 0.5f);
    public static UnityEngine.Color COLOR_UPDATED_SAME = new UnityEngine.Color(1.0f, 0.1f, 1.0f, 0.5f);
    public static UnityEngine.Color CELL_OFF_SALES_OFF_BLUETINT_3D = new UnityEngine.Color(0.78431374f, 0.78431374f, 1.0f, 1.0f);
    public static UnityEngine.Color CELL_OFF_SALES_REDTINT = new UnityEngine.Color(1.0f, 0.11764706f, 0.11764706f, 1.0f);

    /// <summary>
    /// COLOR_ITEM_GENERAL and COLOR_ITEM_INVISIBLE share the gray 176/255 and differ only in alpha,
    /// 1 against 0, so switching between them fades an item without changing its tint.
    /// </summary>
    public static UnityEngine.Color COLOR_ITEM_GENERAL = new Color(176.0f / 255.0f, 176.0f / 255.0f, 176.0f / 255.0f, 1.0f);
    public static UnityEngine.Color COLOR_ITEM_INVISIBLE = new Color(176.0f / 255.0f, 176.0f / 255.0f, 176.0f / 255.0f, 0.0f);

    /// <summary>
    /// Three-argument Color constructors give alpha 1; these values equal the hex tags in
    /// STAR_TEXT_GOOD, STAR_TEXT_BAD and STAR_TEXT_NEUTRAL.
    /// </summary>
    public static UnityEngine.Color COLOR_NEWS_GOOD = new Color(159.0f / 255.0f, 186.0f / 255.0f, 151.0f / 255.0f);
    public static UnityEngine.Color COLOR_NEWS_BAD = new Color(50.0f / 255.0f, 50.0f / 255.0f, 50.0f / 255.0f);
    public static UnityEngine.Color COLOR_NEWS_NEUTRAL = new Color(255.0f / 255.0f, 216.0f / 255.0f, 106.0f / 255.0f);
    // Star colors
    public static UnityEngine.Color COLOR_TBC_STAR = new Color(154.0f / 255.0f, 199.0f / 255.0f, 216.0f / 255.0f);
    /// <summary>
    /// Each star color is written as byte value / 255 and matches the hex tag of the STAR_TEXT
    /// constant with the same suffix, so the label markup and these Color values agree.
    /// </summary>
    public static UnityEngine.Color COLOR_INGM_STAR = new Color(212.0f / 255.0f, 59.0f / 255.0f, 82.0f / 255.0f);
    public static UnityEngine.Color COLOR_LDAC_STAR = new Color(144.0f / 255.0f, 117.0f / 255.0f, 64.0f / 255.0f);
    public static UnityEngine.Color COLOR_DCSR_STAR = new Color(71.0f / 255.0f, 107.0f / 255.0f, 191.0f / 255.0f);
    public static UnityEngine.Color COLOR_TAME_STAR = new Color(230.0f / 255.0f, 17.0f / 255.0f, 30.0f / 255.0f);
    public static UnityEngine.Color COLOR_ACGF_STAR = new Color(129.0f / 255.0f, 159.0f / 255.0f, 39.0f / 255.0f);
    public static UnityEngine.Color COLOR_INJM_STAR = new Color(237.0f / 255.0f, 171.0f / 255.0f, 197.0f / 255.0f);
    public static UnityEngine.Color COLOR_HAMI_STAR = new Color(155.0f / 255.0f, 109.0f / 255.0f, 223.0f / 255.0f);

    // Button / tab colours
    public static UnityEngine.Color StartButtonColor = new Color(1.0f, 1.0f, 1.0f, 1.0f);
    /// <summary>
    /// Active and start colors are full white while the deactive color halves each channel, which
    /// dims a button without making it transparent.
    /// </summary>
    public static UnityEngine.Color ActiveButtonColor = new Color(1.0f, 1.0f, 1.0f, 1.0f);
    public static UnityEngine.Color DeactiveButtonColor = new Color(0.5f, 0.5f, 0.5f, 1.0f);
    /// <summary>
    /// The numbers in these names are byte channel values: 255 for white and 127 for mid gray, both
    /// fully opaque.
    /// </summary>
    public static UnityEngine.Color color_0_255_255_255 = new Color(255.0f / 255.0f, 255.0f / 255.0f, 255.0f / 255.0f, 1.0f);
    public static UnityEngine.Color color_0_127_127_127 = new Color(127.0f / 255.0f, 127.0f / 255.0f, 127.0f / 255.0f, 1.0f);
    public static UnityEngine.Color Color_Selected = new Color(1.0f, 1.0f, 1.0f, 1.0f);
    public static UnityEngine.Color Color_Unselected = new Color(0.5f, 0.5f, 0.5f, 1.0f);
    public static UnityEngine.Color s_Color_Highlight_On = new Color(1.0f, 1.0f, 1.0f, 1.0f);
    public static UnityEngine.Color s_Color_Highlight_Off = new Color(0.5f, 0.5f, 0.5f, 1.0f);
    public static UnityEngine.Color s_teUI_Backup_Color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
    /// <summary>
    /// Backup color 2 uses the same 255, 216, 106 as m_Color_Highlight and COLOR_NEWS_NEUTRAL.
    /// </summary>
    public static UnityEngine.Color s_teUI_Backup_Color_2 = new Color(1.0f, 216.0f / 255.0f, 106.0f / 255.0f, 1.0f);
    public static UnityEngine.Color s_teUI_Backup_Color_3 = new Color(0.5f, 0.5f, 0.5f, 0.5f);
    /// <summary>
    /// The name lists RGBA bytes, so alpha 30/255 is about 0.12 and 200/255 is about 0.78.
    /// </summary>
    public static UnityEngine.Color RGBA_color_1_1_1_30 = new Color(1.0f / 255.0f, 1.0f / 255.0f, 1.0f / 255.0f, 30.0f / 255.0f);
    public static UnityEngine.Color RGBA_color_4_4_4_200 = new Color(4.0f / 255.0f, 4.0f / 255.0f, 4.0f / 255.0f, 200.0f / 255.0f);
    public static UnityEngine.Color RGBA_color_185_217_235_255 = new Color(185.0f / 255.0f, 217.0f / 255.0f, 235.0f / 255.0f, 255.0f / 255.0f);
    public static UnityEngine.Color RGBA_color_255_128_0_255 = new Color(255.0f / 255.0f, 128.0f / 255.0f, 0.0f / 255.0f, 255.0f / 255.0f);
    /// <summary>
    /// Target alphas for a fade: 1 for fading in and 0 for fading out.
    /// </summary>
    public static float Opacity_FromHideToVisible = 1.0f;
    public static float Opacity_FromVisibleToHide = 0.0f;

    // Text / item colours
    public static UnityEngine.Color CommonColor_White = new Color(1.0f, 1.0f, 1.0f, 1.0f);
    public static UnityEngine.Color CommonColor_White_50p = new Color(1.0f, 1.0f, 1.0f, 0.5f);
    /// <summary>
    /// The _l variant is a light gray at 0.75, and _50p is white at half alpha.
    /// </summary>
    public static UnityEngine.Color CommonColor_White_l = new Color(0.75f, 0.75f, 0.75f, 1.0f);
    public static UnityEngine.Color CommonColor_Orange = new Color(1.0f, 128.0f / 255.0f, 0.0f, 1.0f);
    public static UnityEngine.Color m_Color_White = new Color(1.0f, 1.0f, 1.0f, 1.0f);
    public static UnityEngine.Color m_Color_Gray = new Color(0.5f, 0.5f, 0.5f, 1.0f);
    public static UnityEngine.Color m_Color_Yellow = new Color(1.0f, 1.0f, 0.0f, 1.0f);
    public static UnityEngine.Color m_Color_Highlight = new Color(1.0f, 216.0f / 255.0f, 106.0f / 255.0f, 1.0f);
    public static UnityEngine.Color m_Color_Plus = new Color(0.0f, 1.0f, 0.0f, 1.0f);
    public static UnityEngine.Color m_Color_Minus = new Color(1.0f, 0.0f, 0.0f, 1.0f);
    /// <summary>
    /// Research and diamond text colors equal m_RegionPointColor_Research and
    /// m_RegionPointColor_Diamond, but they are separate fields, so assigning one leaves the other
    /// as it was.
    /// </summary>
    public static UnityEngine.Color m_Color_Research = new Color(0.0f, 200.0f / 255.0f, 1.0f, 1.0f);
    public static UnityEngine.Color m_Color_Diamond = new Color(1.0f, 100.0f / 255.0f, 200.0f / 255.0f, 1.0f);

    // World map point colours
    public static UnityEngine.Color m_RegionPointColor_Money = new Color(1.0f, 220.0f / 255.0f, 0.0f, 1.0f);
    public static UnityEngine.Color m_RegionPointColor_Research = new Color(0.0f, 200.0f / 255.0f, 1.0f, 1.0f);
    public static UnityEngine.Color m_RegionPointColor_Diamond = new Color(1.0f, 100.0f / 255.0f, 200.0f / 255.0f, 1.0f);
    /// <summary>
    /// Casino point colors for the US and CH map markers.
    /// </summary>
    public static UnityEngine.Color m_GamePointColor_Casino_US = new Color(1.0f, 80.0f / 255.0f, 80.0f / 255.0f, 1.0f);
    public static UnityEngine.Color m_GamePointColor_Casino_CH = new Color(1.0f, 200.0f / 255.0f, 0.0f, 1.0f);

    // Species sprite colours
    public static UnityEngine.Color SPRITE_COLOR_NORMAL = new Color(1.0f, 1.0f, 1.0f, 1.0f);
    /// <summary>
    /// Purchased species keep full green with red and blue halved; the two grays are 0.75 and 0.3.
    /// </summary>
    public static UnityEngine.Color SPRITE_COLOR_PURCHASED = new Color(0.5f, 1.0f, 0.5f, 1.0f);
    public static UnityEngine.Color SPRITE_COLOR_LIGHT_GRAY = new Color(0.75f, 0.75f, 0.75f, 1.0f);
    public static UnityEngine.Color SPRITE_COLOR_DEEP_GRAY = new Color(0.3f, 0.3f, 0.3f, 1.0f);

    // Expert / CEO item slot colours
    public static UnityEngine.Color sRGB_OWNED = new Color(1.0f, 1.0f, 1.0f, 1.0f);
    /// <summary>
    /// These are ordinary Color values despite the sRGB prefix; no color-space conversion happens
    /// here.
    /// </summary>
    public static UnityEngine.Color sRGB_NOT_OWNED = new Color(0.35f, 0.35f, 0.35f, 1.0f);
    public static UnityEngine.Color sRGB_HIGHLITE = new Color(1.0f, 0.9f, 0.3f, 1.0f);
    public static UnityEngine.Color sRGB_BTN_DARK = new Color(0.55f, 0.55f, 0.55f, 1.0f);
    /// <summary>
    /// Eleven expert bar colors, numbered 00 to 10.
    /// </summary>
    public static UnityEngine.Color sRGB_EXPERT_BAR_00 = new Color(160.0f / 255.0f, 160.0f / 255.0f, 160.0f / 255.0f, 1.0f);
    public static UnityEngine.Color sRGB_EXPERT_BAR_01 = new Color(255.0f / 255.0f, 255.0f / 255.0f, 255.0f / 255.0f, 1.0f);
    public static UnityEngine.Color sRGB_EXPERT_BAR_02 = new Color(150.0f / 255.0f, 230.0f / 255.0f, 120.0f / 255.0f, 1.0f);
    public static UnityEngine.Color sRGB_EXPERT_BAR_03 = new Color(60.0f / 255.0f, 200.0f / 255.0f, 60.0f / 255.0f, 1.0f);
    public static UnityEngine.Color sRGB_EXPERT_BAR_04 = new Color(90.0f / 255.0f, 200.0f / 255.0f, 230.0f / 255.0f, 1.0f);
    public static UnityEngine.Color sRGB_EXPERT_BAR_05 = new Color(50.0f / 255.0f, 120.0f / 255.0f, 230.0f / 255.0f, 1.0f);
    public static UnityEngine.Color sRGB_EXPERT_BAR_06 = new Color(150.0f / 255.0f, 100.0f / 255.0f, 230.0f / 255.0f, 1.0f);
    public static UnityEngine.Color sRGB_EXPERT_BAR_07 = new Color(200.0f / 255.0f, 60.0f / 255.0f, 200.0f / 255.0f, 1.0f);
    public static UnityEngine.Color sRGB_EXPERT_BAR_08 = new Color(255.0f / 255.0f, 160.0f / 255.0f, 40.0f / 255.0f, 1.0f);
    public static UnityEngine.Color sRGB_EXPERT_BAR_09 = new Color(255.0f / 255.0f, 90.0f / 255.0f, 30.0f / 255.0f, 1.0f);
    public static UnityEngine.Color sRGB_EXPERT_BAR_10 = new Color(230.0f / 255.0f, 20.0f / 255.0f, 30.0f / 255.0f, 1.0f);
    /// <summary>
    /// These getters read the named field on each access, so they follow any reassignment of
    /// sRGB_OWNED, sRGB_NOT_OWNED, sRGB_BTN_DARK or sRGB_HIGHLITE.
    /// </summary>
    public static UnityEngine.Color acq { get { return sRGB_OWNED; } }
    public static UnityEngine.Color acr { get { return sRGB_OWNED; } }
    public static UnityEngine.Color acs { get { return sRGB_NOT_OWNED; } }
    public static UnityEngine.Color ࠕ { get { return sRGB_BTN_DARK; } }
    public static UnityEngine.Color ࢤࠈ { get { return sRGB_HIGHLITE; } }

    // Button sprite names
    public const string SpriteString_Button_Push = "Button_Push";
    /// <summary>
    /// Button sprite names for the push, disabled, highlighted and highlighted-but-not-owned
    /// states.
    /// </summary>
    public const string SpriteString_Button_Disable = "Button_Disable";
    public const string SpriteString_Button_Highlight = "Button_Highlight";
    public const string SpriteString_Button_Highlight_NotHave = "Button_Highlight_NotHave";

    // Region tables: ids of the regions the region table loads, and the same ids for random picks
    public static byte[] m_acceptIndexTable = new byte[256];
    /// <summary>
    /// Holds 113 ids in strictly descending order from 255 to 61, the same count as
    /// PSEUDORANDOM_TABLE_LENGTH. The array is static and mutable, so any caller can change
    /// entries.
    /// </summary>
    public static int[] Sort_RegionID_BuildPrice = new int[] {
      255, 254, 253, 251, 249, 248, 247, 245, 243, 241, 239, 237, 235, 233, 231, 229,
      227, 225, 223, 221, 219, 213, 211, 209, 207, 205, 203, 201, 199, 197, 195, 193,
      191, 189, 187, 186, 185, 183, 181, 179, 177, 175, 173, 171, 164, 163, 161, 160,
      159, 158, 157, 155, 154, 153, 152, 151, 149, 148, 147, 146, 145, 144, 143, 141,
      140, 139, 138, 137, 136, 135, 134, 133, 131, 129, 127, 125, 123, 121, 119, 118,
      117, 115, 113, 111, 108, 107, 105, 104, 103, 102, 101,  99,  97,  95,  94,  93,
       92,  89,  87,  85,  83,  80,  79,  77,  75,  73,  71,  69,  68,  67,  65,  63,
       61 };

    /// <summary>
    /// Sized from PSEUDORANDOM_TABLE_LENGTH, so changing that constant resizes this array; a new
    /// byte array starts with every entry zero.
    /// </summary>
    public static byte[] PSEUDORANDOM_TABLE = new byte[PSEUDORANDOM_TABLE_LENGTH];

    // Region Point Sprite
    public static string GetLocalEvent_RegionPointSPriteName(long pointValue)
    {
      // Thresholds are tested in ascending order and the first match wins, so values of zero and
      // below also get the smallest sprite. For example, 1,500 fails the test against 1,000,
      // passes the test against 2,000 and gets the 1K sprite.
      if (pointValue < 5)      // ~4
      {
        return REGION_POINT_SPRITE_1;
      }
      else if (pointValue < 10)    // 5~9
      {
        return REGION_POINT_SPRITE_5;
      }
      else if (pointValue < 25)     // 10~24
      {
        return REGION_POINT_SPRITE_10;
      }
      else if (pointValue < 50)     // 25~49
      {
        return REGION_POINT_SPRITE_25;
      }
      else if (pointValue < 75)     // 50~74
      {
        return REGION_POINT_SPRITE_50;
      }
      else if (pointValue < 100)     // 75~99
      {
        return REGION_POINT_SPRITE_75;
      }
      else if (pointValue < Const_BILLION_DIGIT_POINT_1) // 100~999
      {
        return REGION_POINT_SPRITE_100;
      }
      else if (pointValue < 2000)   // 1,000~1,999
      {
        return REGION_POINT_SPRITE_1K;
      }
      else if (pointValue < 5000)   // 2,000~4,999
      {
        return REGION_POINT_SPRITE_2K;
      }
      else if (pointValue < 10000)  // 5,000~9,999
      {
        return REGION_POINT_SPRITE_5K;
      }
      else if (pointValue < 100000)  // 10,000~99,999
      {
        return REGION_POINT_SPRITE_10K;
      }
      else if (pointValue < Const_BILLION_DIGIT_POINT_2)  // 100,000 ~ 999,999
      {
        return REGION_POINT_SPRITE_100K;
      }
      else if (pointValue < 5000000)  // 1,000,000~4,999,999
      {
        return REGION_POINT_SPRITE_1M;
      }
      else if (pointValue < 10000000)    // 5,000,000~9,999,999
      {
        return REGION_POINT_SPRITE_5M;
      }
      else if (pointValue < 100000000)   // 10,000,000~99,999,999
      {
        return REGION_POINT_SPRITE_10M;
      }
      else if (pointValue < Const_BILLION_DIGIT_POINT_3)  // 100,000,000~999,999,999
      {
        return REGION_POINT_SPRITE_100M;
      }
      else if (pointValue < 5000000000)          // 1,000,000,000~4,999,999,999
      {
        return REGION_POINT_SPRITE_1B;
      }
      else if (pointValue < 10000000000)          // 5,000,000,000~9,999,999,999 
      {
        return REGION_POINT_SPRITE_5B;
      }
      else if (pointValue < 100000000000)     // 10,000,000,000~99,999,999,999
      {
        return REGION_POINT_SPRITE_10B;
      }
      else            // 100,000,000,000~
      {
        // Any value of 100,000,000,000 or more gets the largest sprite, up to long.MaxValue.
        return REGION_POINT_SPRITE_100B;
      }
    }

    /// <summary>
    /// Region
    ///
    /// </summary>
    /// <param name="regCate"></param>
    /// <param name="strCate"></param>
    public static void GetStringID_RegionCategory(eGameLocalType_Region regCate, ref string strCate)
    {
      // Writes a localization key for the region into the ref string; ref needs the caller's
      // variable already assigned, and every path here overwrites it. Any enum value outside the
      // ten listed cases yields UNKNOWN_STRING.
      switch (regCate)
      {
        case eGameLocalType_Region.Western_Europe:
          {
            strCate = @"Continent_Region_Name_Western_Europe";
            break;
          }
        case eGameLocalType_Region.Eastern_Europe:
          {
            strCate = @"Continent_Region_Name_Eastern_Europe";
            break;
          }
        case eGameLocalType_Region.Middle_East:
          {
            strCate = @"Continent_Region_Name_Middle_East";
            break;
          }
        case eGameLocalType_Region.Southeast_Asia:
          {
            strCate = @"Continent_Region_Name_Southeast_Asia";
            break;
          }
        case eGameLocalType_Region.Northeast_Asia:
          {
            strCate = @"Continent_Region_Name_Northeast_Asia";
            break;
          }
        case eGameLocalType_Region.North_America:
          {
            strCate = @"Continent_Region_Name_North_America";
            break;
          }
        case eGameLocalType_Region.CentralAndSouth_America:
          {
            strCate = @"Continent_Region_Name_CentralAndSouth_America";
            break;
          }
        case eGameLocalType_Region.Africa:
          {
            strCate = @"Continent_Region_Name_Africa";
            break;
          }
        case eGameLocalType_Region.Oceania:
          {
            strCate = @"Continent_Region_Name_Oceania";
            break;
          }
        case eGameLocalType_Region.GlobalAll:
          {
            strCate = @"Continent_Region_Name_GlobalAll";
            break;
          }
        default:
          {
            strCate = @"UNKNOWN_STRING";
            break;
          }
      }
    }




    // Product
    public static void GetStringID_ProductCategory(eGameProductCategory prodCate, ref string strCate)
    {
      // Same pattern as the region lookup: one localization key per product category and
      // UNKNOWN_STRING for anything else.
      switch (prodCate)
      {
        // Animal
        case eGameProductCategory.ProductCategory_BEGIN:
          {
            // The BEGIN member maps to the Animal key.
            strCate = @"ProductCategoryType_Name_Animal";
            break;
          }
        case eGameProductCategory.Jewelry:
          {
            strCate = @"ProductCategoryType_Name_Jewelry";
            break;
          }
        case eGameProductCategory.Etc:
          {
            strCate = @"ProductCategoryType_Name_Etc";
            break;
          }
        case eGameProductCategory.Region:
          {
            strCate = @"ProductCategoryType_Name_Region";
            break;
          }
        case eGameProductCategory.Parody:
          {
            strCate = @"ProductCategoryType_Name_Parody";
            break;
          }
        case eGameProductCategory.Landmark_euro1:
          {
            strCate = @"ProductCategoryType_Name_Landmark_euro1";
            break;
          }
        case eGameProductCategory.Landmark_euro2:
          {
            strCate = @"ProductCategoryType_Name_Landmark_euro2";
            break;
          }
        case eGameProductCategory.Landmark_Africa_Mideast:
          {
            strCate = @"ProductCategoryType_Name_Landmark_Africa_Mideast";
            break;
          }
        case eGameProductCategory.Landmark_Asia_Oceania:
          {
            strCate = @"ProductCategoryType_Name_Landmark_Asia_Oceania";
            break;
          }
        case eGameProductCategory.Landmark_Northeast_Asia:
          {
            strCate = @"ProductCategoryType_Name_Landmark_Northeast_Asia";
            break;
          }
        case eGameProductCategory.Landmark_America:
          {
            strCate = @"ProductCategoryType_Name_Landmark_America";
            break;
          }
        case eGameProductCategory.Fruit:
          {
            strCate = @"ProductCategoryType_Name_Fruit";
            break;
          }
        case eGameProductCategory.Aromatic:
          {
            strCate = @"ProductCategoryType_Name_Aromatic";
            break;
          }
        case eGameProductCategory.Sweet:
          {
            strCate = @"ProductCategoryType_Name_Sweet";
            break;
          }
        case eGameProductCategory.Ice:
          {
            strCate = @"ProductCategoryType_Name_Ice";
            break;
          }
        case eGameProductCategory.Elegant:
          {
            strCate = @"ProductCategoryType_Name_Elegant";
            break;
          }
        case eGameProductCategory.Luxury:
          {
            strCate = @"ProductCategoryType_Name_Luxury";
            break;
          }
        case eGameProductCategory.Art:
          {
            strCate = @"ProductCategoryType_Name_Art";
            break;
          }
        case eGameProductCategory.Special:
          {
            strCate = @"ProductCategoryType_Name_Special";
            break;
          }
        case eGameProductCategory.Character:
          {
            strCate = @"ProductCategoryType_Name_Character";
            break;
          }
        default:
          {
            strCate = @"UNKNOWN_STRING";
            break;
          }
      }
    }

    ///////////////////////////////////////////////////////////////////////////////
    /// Common Helper
    ///////////////////////////////////////////////////////////////////////////////
    public static long Get_SimpleValue(long val)
    {
      // Keeps the first three characters of the decimal text and zeroes the rest. For 123,456 the
      // length is 6, so the divisor is 10^3 = 1,000, 123,456 / 1,000 = 123 and the result is
      // 123,000. Values of three characters or fewer come back unchanged.
      long retVal = val;
      string sDisplayNum = val.ToString();
      int length = 0;
      // The length counts a minus sign, so negative numbers keep one digit fewer: −12,345 has
      // length 6, is divided by 1,000 to −12 (division truncates toward zero) and becomes −12,000.
      length = sDisplayNum.Length;

      if (length > 3)
      {
        long inttenX = 1;
        for (int i = 0; i < length - 3; i++)
        {
          inttenX *= 10;
        }
        long TwoDigits = retVal / inttenX;
        retVal = TwoDigits * inttenX;
      }

      return retVal;
    }

    // Prize
    public static void GetStringID_Prize(eGamePrizeType prize_type, long prize_value, ref string strPrize)
    {
      // Presets the key so the early returns below leave UNKNOWN_STRING in place; prize_value is
      // ignored for money, research, diamond and ticket prizes.
      strPrize = @"UNKNOWN_STRING";
      switch (prize_type)
      {
        case eGamePrizeType.Money:
          {
            strPrize = @"UI_YWIN_PRIZE_GAMEMONEY";
            break;
          }
        case eGamePrizeType.Research:
          {
            strPrize = @"UI_YWIN_PRIZE_RESEARCH";
            break;
          }
        case eGamePrizeType.Diamond:
          {
            strPrize = @"UI_YWIN_PRIZE_DIAMOND";
            break;
          }
        case eGamePrizeType.TICKET_net_income_up:
          {
            strPrize = @"UI_YWIN_PRIZE_TICKET_net_income_up";
            break;
          }
        case eGamePrizeType.TICKET_market_advance_cost_free:
          {
            strPrize = @"UI_YWIN_PRIZE_TICKET_market_advance_cost_free";
            break;
          }
        case eGamePrizeType.TICKET_zoltar:
          {
            strPrize = @"UI_YWIN_PRIZE_TICKET_zoltar";
            break;
          }
        case eGamePrizeType.GET_Product:
        case eGamePrizeType.GET_Product_Fail:
          {
            // prize_value is an index into a list loaded on GameConstData.Instance; an index at or
            // past the end returns early with the preset key. Success and _Fail types give the
            // same name key.
            if (prize_value >= GameConstData.Instance.m_Const_lstProducts.Count)
            {
              return;
            }
            strPrize = GameConstData.Instance.m_Const_lstProducts[(int)prize_value].GetLocalizationKey_Name((int)prize_value);
            break;
          }
        case eGamePrizeType.GET_Species:
        case eGamePrizeType.GET_Species_Fail:
          {
            if (prize_value >= GameConstData.Instance.m_Const_lstSpecies.Count)
            {
              return;
            }
            // The species, additive, CEO item and expert cases repeat this pattern on their own
            // lists; CEO items and experts use GetLocalizationKey_Title instead of
            // GetLocalizationKey_Name.
            strPrize = GameConstData.Instance.m_Const_lstSpecies[(int)prize_value].GetLocalizationKey_Name((int)prize_value);
            break;
          }
        case eGamePrizeType.GET_Additive:
        case eGamePrizeType.GET_Additive_Fail:
          {
            if (prize_value >= GameConstData.Instance.m_Const_lstAdditives.Count)
            {
              return;
            }
            strPrize = GameConstData.Instance.m_Const_lstAdditives[(int)prize_value].GetLocalizationKey_Name((int)prize_value);
            break;
          }
        case eGamePrizeType.GET_CEOItem:
        case eGamePrizeType.GET_CEOItem_Fail:
          {
            if (prize_value >= GameConstData.Instance.m_Const_lstCEOItems.Count)
            {
              return;
            }
            strPrize = GameConstData.Instance.m_Const_lstCEOItems[(int)prize_value].GetLocalizationKey_Title((int)prize_value);
            break;
          }
        case eGamePrizeType.GET_Expert:
        case eGamePrizeType.GET_Expert_Fail:
          {
            if (prize_value >= GameConstData.Instance.m_Const_lstExperts.Count)
            {
              return;
            }
            strPrize = GameConstData.Instance.m_Const_lstExperts[(int)prize_value].GetLocalizationKey_Title((int)prize_value);
            break;
          }
        default:
          {
            strPrize = @"UNKNOWN_STRING";
            break;
          }
      }
    }

    /// <summary>
    /// Looks up the UISprite on each call; if the object has none, GetComponent returns null and
    /// the assignment throws. The method never reassigns sprite, so ref only requires the caller to
    /// pass an assignable variable.
    /// </summary>
    public static void SetSprite_COSTTYPE(eGameCostType ctype, ref GameObject sprite)
    {
      switch (ctype)
      {
        case eGameCostType.Money:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_COSTTYPE_GAMEMONEY;
            break;
          }
        case eGameCostType.Research:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_COSTTYPE_RESEARCH;
            break;
          }
        case eGameCostType.Diamond:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_COSTTYPE_DIAMOND;
            break;
          }
        case eGameCostType.Marketing:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_COSTTYPE_MARKETING;
            break;
          }
        case eGameCostType.Lobby:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_COSTTYPE_LOBBY;
            break;
          }
        default:
          {
            sprite.GetComponent<UISprite>().spriteName = UNKNOWN_SPRITE_KEY;
            break;
          }
      }
    }

    /// <summary>
    /// Every case sets the same text; only the color differs. Money, marketing and lobby are green,
    /// research is magenta, diamond is cyan, and anything else is white.
    /// </summary>
    public static void SetColorText_COSTVALUE(eGameCostType ctype, long fromValue, ref GameObject lblObj)
    {
      switch (ctype)
      {
        case eGameCostType.Money:
          {
            // "{0:n0}" formats with the current culture's group separator and no decimals, so
            // 1234567 becomes "1,234,567" under an English culture.
            lblObj.GetComponent<UILabel>().text = string.Format("{0:n0}", fromValue);
            lblObj.GetComponent<UILabel>().color = COLOR_TEXT_GREEN; // Last Text Color
            break;
          }
        case eGameCostType.Research:
          {
            lblObj.GetComponent<UILabel>().text = string.Format("{0:n0}", fromValue);
            lblObj.GetComponent<UILabel>().color = COLOR_VIEW_NORMAL;  // Last Text Color
            break;
          }
        case eGameCostType.Diamond:
          {
            lblObj.GetComponent<UILabel>().text = string.Format("{0:n0}", fromValue);
            lblObj.GetComponent<UILabel>().color = COLOR_TEXT_BLUE;  // Last Text Color
            break;
          }
        case eGameCostType.Marketing:
          {
            lblObj.GetComponent<UILabel>().text = string.Format("{0:n0}", fromValue);
            lblObj.GetComponent<UILabel>().color = COLOR_TEXT_GREEN; // Last Text Color
            break;
          }
        case eGameCostType.Lobby:
          {
            lblObj.GetComponent<UILabel>().text = string.Format("{0:n0}", fromValue);
            lblObj.GetComponent<UILabel>().color = COLOR_TEXT_GREEN; // Last Text Color
            break;
          }
        default:
          {
            lblObj.GetComponent<UILabel>().text = string.Format("{0:n0}", fromValue);
            lblObj.GetComponent<UILabel>().color = Color.white;   // Last Text Color
            break;
          }
      }
    }

    // bonus 
    public static void SetSprite_PRIZETYPE(eGamePrizeType prize_type, ref GameObject sprite)
    {
      // Handles No_Prize, money, research, diamond and the three ticket types; item prizes such as
      // GET_Product fall to the unknown sprite.
      switch(prize_type)
      {
        case eGamePrizeType.No_Prize:
        {
          sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_NEWS_DEAD;
          break;
        }
        case eGamePrizeType.Money:
        {
          sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_COSTTYPE_GAMEMONEY;
          break;
        }
        case eGamePrizeType.Research:
        {
          sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_COSTTYPE_RESEARCH;
          break;
        }
        case eGamePrizeType.Diamond:
        {
          sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_COSTTYPE_DIAMOND;
          break;
        }
        case eGamePrizeType.TICKET_net_income_up:
        {
          sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_TICKET_TYPE_INCOME;
          break;
        }
        case eGamePrizeType.TICKET_market_advance_cost_free:
        {
          sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_TICKET_TYPE_FREE;
          break;
        }
        case eGamePrizeType.TICKET_zoltar:
        {
          sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_TICKET_TYPE_ZOLTAR;
          break;
        }
        default:
        {
          sprite.GetComponent<UISprite>().spriteName = UNKNOWN_SPRITE_KEY;
          break;
        }
      }
    }

    /// <summary>
    /// Joins the rank prefix and the number with no padding, so 7 gives "Rank_Desc_7" and 12 gives
    /// "Rank_Desc_12".
    /// </summary>
    public static string GET_RANK_STRING(uint DESC_TEXT)
    {
      string retStr = string.Format("{0}{1}", REGION_BG_RANKDESC_PRETEXT, DESC_TEXT);
      return retStr;
    }

    public static void Get_SpecialSkill_Star(int targSpe, ref string retStr)
    {
      // The int is cast to the enum without a range check; a value with no matching case reaches
      // default and sets an empty string.
      eGameExpert gExpert = (eGameExpert)targSpe;

      switch(gExpert)
      {
        case eGameExpert.banker:
        {
          retStr = STAR_TEXT_GOOD;
          break;
        }
        case eGameExpert.fund_manager:
        {
          retStr = STAR_TEXT_BAD;
          break;
        }
        case eGameExpert.real_estate_agent:
        {
          retStr = STAR_TEXT_NEUTRAL;
          break;
        }
        case eGameExpert.tax_accountant:
        {
          retStr = STAR_TEXT_TBC;
          break;
        }
        case eGameExpert.lawyer:
        {
          retStr = STAR_TEXT_INGM;
          break;
        }
        case eGameExpert.body_guard:
        {
          retStr = STAR_TEXT_LDAC;
          break;
        }
        case eGameExpert.spy:
        {
          retStr = STAR_TEXT_DCSR;
          break;
        }
        case eGameExpert.fortune_teller:
        {
          retStr = STAR_TEXT_TAME;
          break;
        }
        case eGameExpert.agriculture_consultant:
        {
          retStr = STAR_TEXT_ACGF;
          break;
        }
        case eGameExpert.fertilizer_scientist:
        {
          retStr = STAR_TEXT_INJM;
          break;
        }
        case eGameExpert.pesticides_scientist:
        {
          retStr = STAR_TEXT_HAMI;
          break;
        }
        default:
        {
          retStr = string.Empty;
          break;
        }
      } // End of Switch
    } // End of Function

    /// <summary>
    /// One emoticon key per face type; any other value gets UNKNOWN_SPRITE_KEY.
    /// </summary>
    public static void SetSprite_EMOTICONTYPE(eGameEmoticonFaceType eType, ref GameObject sprite)
    {
      switch (eType)
      {
        case eGameEmoticonFaceType.Skull:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_EMOTE_SKULL;
            break;
          }
        case eGameEmoticonFaceType.Dead:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_EMOTE_DEAD;
            break;
          }
        case eGameEmoticonFaceType.Frown:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_EMOTE_FROWNING;
            break;
          }
        case eGameEmoticonFaceType.Angry:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_EMOTE_ANGRY;
            break;
          }
        case eGameEmoticonFaceType.Rambo:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_EMOTE_RAMBO;
            break;
          }
        case eGameEmoticonFaceType.Annoyed:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_EMOTE_ANNOYED;
            break;
          }
        case eGameEmoticonFaceType.Smirk:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_EMOTE_SMIRK;
            break;
          }
        case eGameEmoticonFaceType.Smile:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_EMOTE_SMILE;
            break;
          }
        case eGameEmoticonFaceType.Laugh:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_EMOTE_LAUGHING;
            break;
          }
        default:
          {
            sprite.GetComponent<UISprite>().spriteName = UNKNOWN_SPRITE_KEY;
            break;
          }
      }
    }

    // Chat Character
    public static void SetSprite_NEWSFACETYPE(eGameNewsFaceType eChar, ref GameObject sprite)
    {
      // CEO_01 to CEO_17 map to the CEO keys and the two news anchors to the president keys; any
      // other value gets EVENT_SPRITE_EMOTE_CEO_UNKNOWN instead of the general unknown key.
      switch (eChar)
      {
        case eGameNewsFaceType.CEO_01:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_EMOTE_CEO_1;
            break;
          }
        case eGameNewsFaceType.CEO_02:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_EMOTE_CEO_2;
            break;
          }
        case eGameNewsFaceType.CEO_03:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_EMOTE_CEO_3;
            break;
          }
        case eGameNewsFaceType.CEO_04:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_EMOTE_CEO_4;
            break;
          }
        case eGameNewsFaceType.CEO_05:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_EMOTE_CEO_5;
            break;
          }
        case eGameNewsFaceType.CEO_06:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_EMOTE_CEO_6;
            break;
          }
        case eGameNewsFaceType.CEO_07:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_EMOTE_CEO_7;
            break;
          }
        case eGameNewsFaceType.CEO_08:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_EMOTE_CEO_8;
            break;
          }
        case eGameNewsFaceType.CEO_09:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_EMOTE_CEO_9;
            break;
          }
        case eGameNewsFaceType.CEO_10:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_EMOTE_CEO_10;
            break;
          }
        case eGameNewsFaceType.CEO_11:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_EMOTE_CEO_11;
            break;
          }
        case eGameNewsFaceType.CEO_12:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_EMOTE_CEO_12;
            break;
          }
        case eGameNewsFaceType.CEO_13:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_EMOTE_CEO_13;
            break;
          }
        case eGameNewsFaceType.CEO_14:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_EMOTE_CEO_14;
            break;
          }
        case eGameNewsFaceType.CEO_15:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_EMOTE_CEO_15;
            break;
          }
        case eGameNewsFaceType.CEO_16:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_EMOTE_CEO_16;
            break;
          }
        case eGameNewsFaceType.CEO_17:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_EMOTE_CEO_17;
            break;
          }
        case eGameNewsFaceType.NewsAnchor_1:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_EMOTE_CEO_PRESIDENT_1;
            break;
          }
        case eGameNewsFaceType.NewsAnchor_2:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_EMOTE_CEO_PRESIDENT_2;
            break;
          }
        default:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_EMOTE_CEO_UNKNOWN;
            break;
          }
      }
    }


    public static void SetSprite_NEWSSTATUSTYPE(eGameNewsStatus eNewsInfo, ref GameObject sprite)
    {
      // There is no default case, so a status outside these five leaves the sprite's current name
      // untouched.
      switch (eNewsInfo)
      {
        case eGameNewsStatus.Achievement:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_ACHIEVEMENT;
            break;
          }
        case eGameNewsStatus.Good:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_GOOD;
            break;
          }
        case eGameNewsStatus.JobFinished:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_JOB_FINISHED;
            break;
          }
        case eGameNewsStatus.Warning:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_WARNING;
            break;
          }
        case eGameNewsStatus.Critical:
          {
            sprite.GetComponent<UISprite>().spriteName = EVENT_SPRITE_CRITICAL;
            break;
          }
      }
    }

    // Farm
    public static void SetSprite_GlobalFarm(int idxZone, ref GameObject sprite)
    {
      // D2 pads to at least two digits: zone 5 gives "Farm_BG_05", 12 gives "Farm_BG_12" and 123
      // gives "Farm_BG_123".
      sprite.GetComponent<UISprite>().spriteName = string.Format(@"Farm_BG_{0:D2}", idxZone);
    }

    // Lab
    public static void SetSprite_GlobalLab(int idxZone, ref GameObject sprite)
    {
      // Same naming as the farm background, with a Lab_BG_ prefix.
      sprite.GetComponent<UISprite>().spriteName = string.Format(@"Lab_BG_{0:D2}", idxZone);
    }


    // Branch
    public static void SetSprite_BranchBG(ref GameObject sprite, byte codeBG)
    {
      // Branch status
      switch (codeBG)
      {
        // Codes 1 to 48 come in groups of three per letter, with the letters a to h followed by q,
        // r, t, u, v, w, x and y, so 26 gives B_q2. Codes 49 to 56 give z1 to z8, and 0 or 57 and
        // above get the unknown sprite.
        case 1:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_a1_160_120";
          break;
        }
        case 2:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_a2_160_120";
          break;
        }
        case 3:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_a3_160_120";
          break;
        }
        case 4:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_b1_160_120";
          break;
        }
        case 5:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_b2_160_120";
          break;
        }
        case 6:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_b3_160_120";
          break;
        }
        case 7:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_c1_160_120";
          break;
        }
        case 8:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_c2_160_120";
          break;
        }
        case 9:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_c3_160_120";
          break;
        }
        case 10:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_d1_160_120";
          break;
        }
        case 11:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_d2_160_120";
          break;
        }
        case 12:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_d3_160_120";
          break;
        }
        case 13:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_e1_160_120";
          break;
        }
        case 14:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_e2_160_120";
          break;
        }
        case 15:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_e3_160_120";
          break;
        }
        case 16:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_f1_160_120";
          break;
        }
        case 17:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_f2_160_120";
          break;
        }
        case 18:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_f3_160_120";
          break;
        }
        case 19:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_g1_160_120";
          break;
        }
        case 20:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_g2_160_120";
          break;
        }
        case 21:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_g3_160_120";
          break;
        }
        case 22:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_h1_160_120";
          break;
        }
        case 23:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_h2_160_120";
          break;
        }
        case 24:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_h3_160_120";
          break;
        }
        case 25:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_q1_160_120";
          break;
        }
        case 26:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_q2_160_120";
          break;
        }
        case 27:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_q3_160_120";
          break;
        }
        case 28:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_r1_160_120";
          break;
        }
        case 29:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_r2_160_120";
          break;
        }
        case 30:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_r3_160_120";
          break;
        }
        case 31:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_t1_160_120";
          break;
        }
        case 32:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_t2_160_120";
          break;
        }
        case 33:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_t3_160_120";
          break;
        }
        case 34:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_u1_160_120";
          break;
        }
        case 35:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_u2_160_120";
          break;
        }
        case 36:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_u3_160_120";
          break;
        }
        case 37:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_v1_160_120";
          break;
        }
        case 38:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_v2_160_120";
          break;
        }
        case 39:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_v3_160_120";
          break;
        }
        case 40:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_w1_160_120";
          break;
        }
        case 41:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_w2_160_120";
          break;
        }
        case 42:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_w3_160_120";
          break;
        }
        case 43:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_x1_160_120";
          break;
        }
        case 44:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_x2_160_120";
          break;
        }
        case 45:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_x3_160_120";
          break;
        }
        case 46:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_y1_160_120";
          break;
        }
        case 47:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_y2_160_120";
          break;
        }
        case 48:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_y3_160_120";
          break;
        }
        case 49:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_z1_160_120";
          break;
        }
        case 50:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_z2_160_120";
          break;
        }
        case 51:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_z3_160_120";
          break;
        }
        case 52:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_z4_160_120";
          break;
        }
        case 53:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_z5_160_120";
          break;
        }
        case 54:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_z6_160_120";
          break;
        }
        case 55:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_z7_160_120";
          break;
        }
        case 56:
        {
          sprite.GetComponent<UISprite>().spriteName = "B_z8_160_120";
          break;
        }
        default:
          {
            sprite.GetComponent<UISprite>().spriteName = UNKNOWN_SPRITE_KEY;
            break;
          }
      } // End of Switch
    } // End of func

    public static void SetSprite_Worker(ref GameObject sprite, byte codeBG)
    {
      // Codes 1 to 24 map three per letter from P_A1 to P_H3, and codes 25 to 43 map to P_X(code −
      // 24), so 30 gives P_X6. Code 0 and codes above 43 get the unknown sprite.
      switch (codeBG)
      {
        case 1:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_A1";
            break;
          }
        case 2:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_A2";
            break;
          }
        case 3:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_A3";
            break;
          }
        case 4:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_B1";
            break;
          }
        case 5:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_B2";
            break;
          }
        case 6:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_B3";
            break;
          }
        case 7:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_C1";
            break;
          }
        case 8:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_C2";
            break;
          }
        case 9:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_C3";
            break;
          }
        case 10:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_D1";
            break;
          }
        case 11:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_D2";
            break;
          }
        case 12:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_D3";
            break;
          }
        case 13:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_E1";
            break;
          }
        case 14:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_E2";
            break;
          }
        case 15:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_E3";
            break;
          }
        case 16:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_F1";
            break;
          }
        case 17:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_F2";
            break;
          }
        case 18:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_F3";
            break;
          }
        case 19:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_G1";
            break;
          }
        case 20:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_G2";
            break;
          }
        case 21:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_G3";
            break;
          }
        case 22:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_H1";
            break;
          }
        case 23:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_H2";
            break;
          }
        case 24:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_H3";
            break;
          }
        case 25:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_X1";
            break;
          }
        case 26:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_X2";
            break;
          }
        case 27:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_X3";
            break;
          }
        case 28:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_X4";
            break;
          }
        case 29:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_X5";
            break;
          }
        case 30:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_X6";
            break;
          }
        case 31:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_X7";
            break;
          }
        case 32:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_X8";
            break;
          }
        case 33:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_X9";
            break;
          }
        case 34:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_X10";
            break;
          }
        case 35:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_X11";
            break;
          }
        case 36:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_X12";
            break;
          }
        case 37:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_X13";
            break;
          }
        case 38:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_X14";
            break;
          }
        case 39:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_X15";
            break;
          }
        case 40:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_X16";
            break;
          }
        case 41:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_X17";
            break;
          }
        case 42:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_X18";
            break;
          }
        case 43:
          {
            sprite.GetComponent<UISprite>().spriteName = @"P_X19";
            break;
          }
        default:
          {
            sprite.GetComponent<UISprite>().spriteName = UNKNOWN_SPRITE_KEY;
            break;
          }
      } // End of Switch
    } // End of func
  } // End of Class
} // End of Namespace
