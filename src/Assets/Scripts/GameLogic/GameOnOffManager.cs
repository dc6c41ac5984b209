/*
 * Switches the game's panels, windows and message boxes on and off, and routes every gameplay
 * value change into the save-data component gldld. Event_OnGameInit runs first to initialise each
 * subsystem and set the starting visibility. Event_OnGameLoaded then caches gld, gldld,
 * gcd_temp_01, the panel components and sm_Spot, which most other methods dereference without
 * checks. The UI is stacked in four layers: one main window (m_CurrentWindowType), an X overlay, a
 * Y message box and a Z box. Each layer is tracked by a "current type" field whose None value
 * means hidden, and Update's back-key handling closes them from the top layer down. Y boxes carry
 * a pending cost and prize that are applied through Apply_Value_To_GameLogic when confirmed, and
 * on resume WelcomeBack and Spawn_WorldPoint turn the elapsed seconds into pickups on the world
 * map.
 */
using UnityEngine;
using System.Text;

namespace GameLogic {
    public class GameOnOffManager : MonoBehaviour {

        /// <summary>
        /// These four references stay null until Event_OnGameLoaded assigns them, so methods that
        /// use them must not run before loading finishes. gldld is the persisted game state that
        /// nearly every method reads and writes. gcd_temp_01 is entry 0 of
        /// GameConstData.baw.m_Const_Calculate_Total and supplies tuning constants such as
        /// maintenance costs, the research pool step and the world point bonus.
        /// </summary>
        GameConstData gcd_temp;
        GameLogicData gld;
        GameLogicData_LoadSave gldld;
        GameConstData_Calculate_Total gcd_temp_01;
        /// <summary>
        /// Scratch string reused by Set_Y_MessageBox to build label text; GetStringID_Prize and
        /// GetLocalizeString also write into it through ref, so its value only matters for the line
        /// right after it is set.
        /// </summary>
        string strTemp;

        public GameObject m_UI_Event_Handler;

        public GameObject m_CustomSoundManager;

        public GameObject m_EventWorldManager;

        /// <summary>
        /// Set to true when Event_Spawn_Zoltar starts an event. It is consumed (read and cleared)
        /// by Check_EventWorld_From_Return_NeedCheck and also cleared when the application regains
        /// focus outside an event. While it is true, Update ignores the back key so the result flow
        /// is not interrupted.
        /// </summary>
        bool isStart_Zoltar_Result;
        /// <summary>
        /// Result slot for the Zoltar event: written by Set_EventWorld_Zoltar_Result and read by
        /// Get_EventWorld_Zoltar_Result. It is reset to false and -1 before each spawn, so -1 means
        /// no result has been stored yet for the current event.
        /// </summary>
        bool isEventZoltarResult;
        long nEventZoltarResult = -1;

        public GameObject m_GameWorld;

        public GameObject m_X_Window_Root;
        public GameObject m_Y_Window_Root;
        public GameObject m_Z_Window_Root;


        /// <summary>
        /// Scroll cameras that belong to windows under the overlay layers; X_Window_IS_Open and
        /// Y_Z_Window_IS_OPEN switch off the active ones while an overlay is shown.
        /// </summary>
        public GameObject m_ScrollCamera_Company_Achievements;
        public GameObject m_ScrollCamera_Global_Inventory_Ability;
        public GameObject m_ScrollCamera_Global_Inventory_Inventory;
        public GameObject m_ScrollCamera_Global_Inventory_Specialist;
        public GameObject m_ScrollCamera_Global_Laboratory_Additives;
        public GameObject m_ScrollCamera_Global_Laboratory_Species;
        public GameObject m_ScrollCamera_Global_Status_Ranking;
        public GameObject m_ScrollCamera_Global_Status_ProductAll;
        public GameObject m_ScrollCamera_Local_Status_Ranking;
        public GameObject m_ScrollCamera_Local_Status_Branch_Control;
        public GameObject m_ScrollCamera_Local_Status_Product;
        public GameObject m_ScrollCamera_X_Window_Company_Info;

        /// <summary>
        /// Each flag is true only for a camera that was active when an overlay opened and was
        /// hidden for it. Restore_ScrollCamera reactivates exactly those cameras, and
        /// Reset_ScrollCameraStatus clears the record afterwards.
        /// </summary>
        bool is_ScrollCamera_Company_Achievements;
        bool is_ScrollCamera_Global_Inventory_Ability;
        bool is_ScrollCamera_Global_Inventory_Inventory;
        bool is_ScrollCamera_Global_Inventory_Specialist;
        bool is_ScrollCamera_Global_Laboratory_Additives;
        bool is_ScrollCamera_Global_Laboratory_Species;
        bool is_ScrollCamera_Global_Status_Ranking;
        bool is_ScrollCamera_Global_Status_ProductAll;
        bool is_ScrollCamera_Local_Status_Ranking;
        bool is_ScrollCamera_Local_Status_Branch_Control;
        bool is_ScrollCamera_Local_Status_Product;
        bool is_ScrollCamera_X_Window_Company_Info;



        public GameObject m_MainCamera;
        public GameObject m_UICamera;

        // 3개의 레이어는 항상 On/Off가 되고 있습니다.
        //
        public GameObject m_WorldLayer1_Hud;
        /// <summary>
        /// The isVisible_* flags record the last state set with bBak false; calls with bBak true
        /// toggle the object but leave the recorded value alone.
        /// </summary>
        public GameObject m_WorldLayer2_Land;
        public GameObject m_WorldLayer3_Night;
        bool isVisible_WorldLayer1_Hud;
        bool isVisible_WorldLayer2_Land;
        bool isVisible_WorldLayer3_Night;

        /// <summary>
        /// HUD objects; m_Hud_GameWorld is also hidden directly by SetOnOff_Window while a main
        /// window is open.
        /// </summary>
        public GameObject m_Hud_Panel_Status;
        public GameObject m_Hud_GameWorld;
        bool isVisible_Hud_Panel_Status;
        bool isVisible_Hud_GameWorld;

        /// <summary>
        /// Map spot root; sm_Spot is its SpotManager, cached in Event_OnGameLoaded and used to show
        /// region flags, pickup points and game points.
        /// </summary>
        public GameObject m_Spot;
        SpotManager sm_Spot;
        bool isVisible_Spot;


        /// <summary>
        /// m_Panel is the panel root; the MainControl Global and Local children are set to Global
        /// on, Local off by Event_OnGameInit.
        /// </summary>
        public GameObject m_Panel;
        public GameObject m_Panel_Company;
        public GameObject m_Panel_MainControl;
        public GameObject m_Panel_MainControl_Global;
        public GameObject m_Panel_MainControl_Local;
        public GameObject m_Panel_News;
        public GameObject m_Panel_Status;
        public GameObject m_Panel_Task;
        bool isVisible_Panel_Company;
        bool isVisible_Panel_MainControl;
        bool isVisible_Panel_News;
        bool isVisible_Panel_Status;
        bool isVisible_Panel_Task;

        /// <summary>
        /// Component references fetched once in Event_OnGameLoaded so frequent calls such as the
        /// money refreshes avoid repeated GetComponent lookups.
        /// </summary>
        Panel_Company pc_Panel_Company;
        Panel_MainControl pc_Panel_MainControl;
        Panel_News pc_Panel_News;
        Panel_Status pc_Panel_Status;
        Panel_Task pc_Panel_Task;


        public GameObject m_EventWorld;
        /// <summary>
        /// Public so it can be assigned in the inspector; if left empty it is fetched from
        /// m_EventWorld in Awake and again in Event_OnGameInit. IsEventStatus dereferences it
        /// directly.
        /// </summary>
        public EventWorldManager c_EventWorldManager;

        /// <summary>
        /// The main window currently shown; None means no main window. SetOnOff_Window sets it on
        /// open and resets it to None on any close, and IsVisible_Window, SetOff_Current_Window and
        /// the fade callback all dispatch on it.
        /// </summary>
        public eUIWindowType m_CurrentWindowType;
        public GameObject m_Window;
        public GameObject m_Window_Company;
        public GameObject m_Window_Global_Farm;
        public GameObject m_Window_Global_Inventory;
        public GameObject m_Window_Global_Lab;
        public GameObject m_Window_Global_Status;
        public GameObject m_Window_Local_Status;
        bool isVisible_Window_Company;
        bool isVisible_Window_Global_Farm;
        bool isVisible_Window_Global_Inventory;
        bool isVisible_Window_Global_Lab;
        bool isVisible_Window_Global_Status;
        bool isVisible_Window_Local_Status;


        /// <summary>
        /// Input-blocking panel behind windows; SetOnOff_Window turns it on when a window opens but
        /// does not turn it off on close.
        /// </summary>
        public GameObject m_Window_Block_Panel;

        // Window별 바뀌는 효과를 위해 Fade In-Out 효과를 주기 위한 Panel입니다.
        //
        public GameObject m_Window_Fade_Screen;

        /// <summary>
        /// The X overlay currently shown, with None meaning hidden; it follows the same
        /// set-on-open, None-on-close rule as m_CurrentWindowType.
        /// </summary>
        public eUIWindowType_X m_CurrentWindowType_X;
        public GameObject m_X_Window;
        public GameObject m_X_Window_Company_Detail;
        public GameObject m_X_Window_Product_Sales_Detail;
        bool isVisible_X_Window_Company_Detail;
        bool isVisible_X_Window_Product_Sales_Detail;

        public GameObject m_X_Window_CashStore;
        bool isVisible_X_Window_CashStore;
        /// <summary>
        /// Tab index last passed to the cash store X window, stored on both open and close.
        /// </summary>
        int nVisible_X_Window_CashStore_Idx;

        /// <summary>
        /// Type and subtype of the visible Y box; both return to None whenever a box is switched
        /// off. On_Y_MessageBox_Click_OK reads the subtype to choose follow-up actions.
        /// </summary>
        public eUIMessageBox_Y m_CurrentMessageBox_Y;
        public eUIMessageBox_Y_TypeValue m_CurrentMessageBox_Y_Value;
        public GameObject m_Y_MessageBox;
        public GameObject m_Y_MessageBox_Help;
        public GameObject m_Y_MessageBox_OK;
        public GameObject m_Y_MessageBox_Yes_Or_No;
        public GameObject m_Y_MessageBox_GameStart;
        public GameObject m_Y_MessageBox_GameEnd;
        public GameObject m_Y_MessageBox_Event_Rotary_Result;
        public GameObject m_Y_MessageBox_Event_Zoltar_Result;
        public GameObject m_Y_MessageBox_Market_Overseas_Expansion;
        public GameObject m_Y_MessageBox_Purchase;
        public GameObject m_Y_MessageBox_Rank_Up_Congratulation;
        public GameObject m_Y_MessageBox_Global_Farm_OutputStatus;
        public GameObject m_Y_MessageBox_Welcome_Back;
        public GameObject m_Y_MessageBox_Indie_Game_Developer;

        public GameObject m_Y_MessageBox_Label_Help_ToolBar;
        public GameObject m_Y_MessageBox_Label_Help_Desc;

        // Label_OK.
        //
        public GameObject m_Y_MessageBox_Label_OK_ToolBar;
        public GameObject m_Y_MessageBox_Label_OK_Desc;
        public GameObject m_Y_MessageBox_Btn_OK_Store;

        public GameObject m_Y_MessageBox_Label_Yes_Or_No_ToolBar;
        public GameObject m_Y_MessageBox_Label_Yes_Or_No_Desc;
        public GameObject m_Y_MessageBox_Label_Purchase_ToolBar;
        public GameObject m_Y_MessageBox_Label_Purchase_Desc;
        public GameObject m_Y_MessageBox_Label_Purchase_Cost;
        public GameObject m_Y_MessageBox_Icon_Purchase_CostType;
        public GameObject m_Y_MessageBox_Label_Purchase_CostValue;
        public GameObject m_Y_MessageBox_Label_Purchase_Probability;
        public GameObject m_Y_MessageBox_Label_Purchase_ProbabilityValue;

        public GameObject m_Y_MessageBox_Label_Event_Rotary_ToolBar;
        public GameObject m_Y_MessageBox_Label_Event_Rotary_Desc;

        public GameObject m_Y_MessageBox_Label_Event_Zoltar_Result_ToolBar;
        public GameObject m_Y_MessageBox_Label_Event_Zoltar_Result_Success;
        public GameObject m_Y_MessageBox_Label_Event_Zoltar_Result_Failed;

        public GameObject m_Y_MessageBox_Label_Market_Overseas_Expansion_ToolBar;
        public GameObject m_Y_MessageBox_Label_Market_Overseas_Expansion_Desc;
        public GameObject m_Y_MessageBox_Label_Market_Overseas_Expansion_RegionName;
        public GameObject m_Y_MessageBox_Icon_Market_Overseas_Expansion_CostType;
        public GameObject m_Y_MessageBox_Label_Market_Overseas_Expansion_CostValue;

        public GameObject m_Y_MessageBox_Label_Rank_Up_Congratulation_ToolBar;
        public GameObject m_Y_MessageBox_Label_Rank_Up_Congratulation_Desc;
        public GameObject m_Y_MessageBox_Label_Rank_Up_RankValue;

        public GameObject m_Y_MessageBox_Label_Global_Farm_OutputStatus_ToolBar;
        public GameObject m_Y_MessageBox_Label_Global_Farm_OutputStatus_Desc;
        public GameObject m_Y_MessageBox_Icon_Global_Farm_OutputStatus_Warning;

        /// <summary>
        /// Pending cost and prize for the open Y box, applied by
        /// Apply_Y_MessageBox_Value_To_GameLogic on confirm.
        /// </summary>
        private eGameCostType eY_MessageBox_Set_CostType;
        private eGamePrizeType eY_MessageBox_Set_PrizeType;
        /// <summary>
        /// The value fields do not hold the real amount: they store it plus
        /// nY_MessageBox_Set_RandomValue, and only the Get_ methods subtract the offset. Always
        /// read them through the getters.
        /// </summary>
        private long nY_MessageBox_Set_CostValue;
        private long nY_MessageBox_Set_PrizeValue;
        /// <summary>
        /// Offset drawn fresh for each Set_Y_MessageBox call. The integer overload of Random.Range
        /// excludes its upper bound, so the offset is 3000 to 79999. Example: a cost of 500 with an
        /// offset of 12000 is stored as 12500, and Get_Y_MessageBox_CostValue returns 12500 - 12000
        /// = 500.
        /// </summary>
        private long nY_MessageBox_Set_RandomValue;
        private float fY_MessageBox_Set_Probability;

        /// <summary>
        /// Top-most box type; only Exit is handled, and None means hidden.
        /// </summary>
        public eUIMessageBox_Z m_CurrentMessageBox_Z;
        public GameObject m_Z_MessageBox;
        public GameObject m_Z_MessageBox_Exit;
        /// <summary>
        /// Set to true whenever a Y or Z box closes; Update clears it on the first frame with no
        /// touches on screen, and IsCheckNeedTouchOffMode exposes it to other code.
        /// </summary>
        bool isCheckNeedTouchOffMode;

        /// <summary>
        /// Blocking panel switched on before events start and on resume; this class only turns it
        /// on, and Is_AutoBlockTime_Panel reports whether it is still active.
        /// </summary>
        public GameObject m_Auto_Block_Time_Panel;

        /// <summary>
        /// Elapsed seconds from the last Spawn_WorldPoint call, after being capped at 10800.
        /// </summary>
        public int m_Spawn_WorldPoint_Sec;
        /// <summary>
        /// Value of the previous money pickup, starting at 0. OnPress_RegionPoint compares the next
        /// money pickup against it to choose the high or low sound.
        /// </summary>
        long nEventSpawnValueMoney = 0;

        /// <summary>
        /// Reused builder; OnClick_StatusLog empties it by setting Length to 0 instead of
        /// allocating a new one.
        /// </summary>
        private StringBuilder sbTemp = new StringBuilder();


        /// <summary>
        /// Unity creates MonoBehaviours itself, so this constructor does nothing; real setup
        /// happens in Awake and the Event_OnGame* methods.
        /// </summary>
        public GameOnOffManager() {

        }

        /// <summary>
        /// Forwards to the sound manager, looking up its component on every call.
        /// </summary>
        public void Spawn_BGM(eGameBGMType asset) {
            m_CustomSoundManager.GetComponent<GameWorld_CustomSoundManager>().Set_BGM(asset);
        }


        public void Spawn_SoundEffect(eGameSoundEffectType asset) {
            m_CustomSoundManager.GetComponent<GameWorld_CustomSoundManager>().Set_SoundEffect(asset);
        }


        /// <summary>
        /// One-shot check: returns true only on the first call after a Zoltar spawn and clears the
        /// flag, so a second call returns false until the next spawn.
        /// </summary>
        public bool Check_EventWorld_From_Return_NeedCheck() {
            if (isStart_Zoltar_Result) {
                isStart_Zoltar_Result = false;
                return true;
            }

            return false;
        }


        /// <summary>
        /// Clears the result slot to its "no result" state: false and -1.
        /// </summary>
        private void Reset_EventWorld_Zoltar_Result() {
            isEventZoltarResult = false;
            nEventZoltarResult = -1;
        }


        /// <summary>
        /// Stores the event's outcome so it can be read back through Get_EventWorld_Zoltar_Result.
        /// </summary>
        public void Set_EventWorld_Zoltar_Result(bool inFlag, long inValue) {
            isEventZoltarResult = inFlag;
            nEventZoltarResult = inValue;
        }


        /// <summary>
        /// Copies the stored result into the caller's variables through ref; after a reset the
        /// caller gets false and -1.
        /// </summary>
        public void Get_EventWorld_Zoltar_Result(ref bool outFlag, ref long outValue) {
            outFlag = isEventZoltarResult;
            outValue = nEventZoltarResult;
        }


        /// <summary>
        /// Starts a Zoltar event. It blocks input first, picks the window object to pass as the
        /// event's root based on the wish type, marks that a result is pending, clears any previous
        /// result, and hands every parameter to EventWorldManager.Spawn_Zoltar.
        /// </summary>
        public void Event_Spawn_Zoltar(
            eGameZoltarWishType inWishType, int inWishIdxParam, string inString,
            eGameCostType inResultCostType, long inResultValue,
            float inOrgProbability, byte inOrgMap_BlockCount, int inOrgReward_BaseCount) {

            Set_AutoBlockTime_Panel();

            // Wish types without a case below leave this null, and null is then what is passed on
            // by ref.
            GameObject inWindowRootObj = null;

            // MarketAdvance and Product use the local status window, CEOItem and Expert use the
            // global inventory window, and Species uses the global lab window.
            switch (inWishType) {
                case eGameZoltarWishType.MarketAdvance:
                    inWindowRootObj = m_Window_Local_Status;
                    break;
                case eGameZoltarWishType.Product:
                    inWindowRootObj = m_Window_Local_Status;
                    break;
                case eGameZoltarWishType.CEOItem:
                    inWindowRootObj = m_Window_Global_Inventory;
                    break;
                case eGameZoltarWishType.Species:
                    inWindowRootObj = m_Window_Global_Lab;
                    break;
                case eGameZoltarWishType.Expert:
                    inWindowRootObj = m_Window_Global_Inventory;
                    break;
            }

            // The flag is raised before the result is reset and before the spawn, so the back key
            // is already ignored if the event opens during this call.
            isStart_Zoltar_Result = true;
            Reset_EventWorld_Zoltar_Result();
            // The root object is passed by ref, so EventWorldManager may replace the local
            // variable; the replaced value is not used here afterwards.
            c_EventWorldManager.Spawn_Zoltar(
                inWishType, inWishIdxParam, inString,
                inResultCostType, inResultValue,
                inOrgProbability, inOrgMap_BlockCount, inOrgReward_BaseCount,
                ref inWindowRootObj);
        }


        /// <summary>
        /// Starts the rotary event for a casino type at the given rank. Input is blocked first, and
        /// this manager's own GameObject is used as the root.
        /// </summary>
        public void Event_Spawn_Rotary(eGameLocalGameType inLocalGameType, uint inRank) {

            Set_AutoBlockTime_Panel();

            GameObject inWindowRootObj = gameObject;
            c_EventWorldManager.Spawn_Rotary(inLocalGameType, inRank, ref inWindowRootObj);
        }

        /// <summary>
        /// The OnNotify_Do_* methods forward a newly obtained market, product, additive or species
        /// id to InGame_NewsManager on the same GameObject so that a news item is spawned.
        /// </summary>
        public void OnNotify_Do_MarketAdvance(int inRegionID) {
            gameObject.GetComponent<InGame_NewsManager>().SpawnNews_MarketAdvance(inRegionID);
        }

        public void OnNotify_Do_DevelopProduct(int inProductID) {
            gameObject.GetComponent<InGame_NewsManager>().SpanwNews_DevelopProduct(inProductID);
        }

        public void OnNotify_Do_DevelopAdditive(int inAdditiveID) {
            gameObject.GetComponent<InGame_NewsManager>().SpawnNews_DevelopAdditive(inAdditiveID);
        }

        public void OnNotify_Do_DevelopSpecies(int inSpeciesID) {
            gameObject.GetComponent<InGame_NewsManager>().SpawnNews_DevelopSpecies(inSpeciesID);
        }

        /// <summary>
        /// Returns the focused region id; Event_OnGameLoaded sets it to -1, meaning no region is
        /// focused.
        /// </summary>
        public int GetSelected_RegionID() {
            return gldld.m_S_CurrentFocus_Region;
        }

        /// <summary>
        /// Stores the picked region and refreshes the main control panel so that it shows the new
        /// region.
        /// </summary>
        public void OnSelected_Region_WorldMap(int region_id) {
            gldld.m_S_CurrentFocus_Region = region_id;
            Refresh_Panel_MainControl();
        }

        /// <summary>
        /// Looks up Panel_MainControl each call instead of using the cached pc_Panel_MainControl,
        /// so it also works before Event_OnGameLoaded.
        /// </summary>
        public void Refresh_Panel_MainControl() {
            m_Panel_MainControl.GetComponent<Panel_MainControl>().Refresh_UI();
        }

        /// <summary>
        /// Clears the selection on the world view; the stored focus region id is left unchanged.
        /// </summary>
        public void NoSelect_Region_WorldMap() {
            m_GameWorld.GetComponent<WorldViewControl>().NoSelect_Region();
        }


        /// <summary>
        /// Scroll 카메라는 화면에 필요할 때만 활성화 시키도록 구현합니다.
        /// </summary>
        private void Reset_ScrollCameraStatus() {
            // Clears the record of hidden scroll cameras. It must run after Restore_ScrollCamera,
            // or no camera would be turned back on.
            is_ScrollCamera_Company_Achievements = false;
            is_ScrollCamera_Global_Inventory_Ability = false;
            is_ScrollCamera_Global_Inventory_Inventory = false;
            is_ScrollCamera_Global_Inventory_Specialist = false;
            is_ScrollCamera_Global_Laboratory_Additives = false;
            is_ScrollCamera_Global_Laboratory_Species = false;
            is_ScrollCamera_Global_Status_Ranking = false;
            is_ScrollCamera_Global_Status_ProductAll = false;
            is_ScrollCamera_Local_Status_Ranking = false;
            is_ScrollCamera_Local_Status_Branch_Control = false;
            is_ScrollCamera_Local_Status_Product = false;
            is_ScrollCamera_X_Window_Company_Info = false;
        }

        /// <summary>
        /// Reactivates only the cameras whose flag says they were hidden for an overlay; cameras
        /// that were already off stay off.
        /// </summary>
        private void Restore_ScrollCamera() {
            if (is_ScrollCamera_Company_Achievements) {
                m_ScrollCamera_Company_Achievements.SetActive(true);
            }
            if (is_ScrollCamera_Global_Inventory_Ability) {
                m_ScrollCamera_Global_Inventory_Ability.SetActive(true);
            }
            if (is_ScrollCamera_Global_Inventory_Inventory) {
                m_ScrollCamera_Global_Inventory_Inventory.SetActive(true);
            }
            if (is_ScrollCamera_Global_Inventory_Specialist) {
                m_ScrollCamera_Global_Inventory_Specialist.SetActive(true);
            }
            if (is_ScrollCamera_Global_Laboratory_Additives) {
                m_ScrollCamera_Global_Laboratory_Additives.SetActive(true);
            }
            if (is_ScrollCamera_Global_Laboratory_Species) {
                m_ScrollCamera_Global_Laboratory_Species.SetActive(true);
            }
            if (is_ScrollCamera_Global_Status_Ranking) {
                m_ScrollCamera_Global_Status_Ranking.SetActive(true);
            }
            if (is_ScrollCamera_Global_Status_ProductAll) {
                m_ScrollCamera_Global_Status_ProductAll.SetActive(true);
            }
            if (is_ScrollCamera_Local_Status_Ranking) {
                m_ScrollCamera_Local_Status_Ranking.SetActive(true);
            }
            if (is_ScrollCamera_Local_Status_Branch_Control) {
                m_ScrollCamera_Local_Status_Branch_Control.SetActive(true);
            }
            if (is_ScrollCamera_Local_Status_Product) {
                m_ScrollCamera_Local_Status_Product.SetActive(true);
            }
            if (is_ScrollCamera_X_Window_Company_Info) {
                m_ScrollCamera_X_Window_Company_Info.SetActive(true);
            }
        }

        /// <summary>
        /// Called when an X overlay opens. Each scroll camera that is currently active gets its
        /// flag set and is then switched off. Flags are only ever set to true here, so calling it
        /// twice while cameras are already hidden keeps the earlier record instead of losing it.
        /// The company-info camera belongs to the X layer itself and is handled by
        /// Y_Z_Window_IS_OPEN.
        /// </summary>
        public void X_Window_IS_Open() {
            if (m_ScrollCamera_Company_Achievements.active == true) {
                is_ScrollCamera_Company_Achievements = true;
                m_ScrollCamera_Company_Achievements.SetActive(false);
            }
            if (m_ScrollCamera_Global_Inventory_Ability.active == true) {
                is_ScrollCamera_Global_Inventory_Ability = true;
                m_ScrollCamera_Global_Inventory_Ability.SetActive(false);
            }
            if (m_ScrollCamera_Global_Inventory_Inventory.active == true) {
                is_ScrollCamera_Global_Inventory_Inventory = true;
                m_ScrollCamera_Global_Inventory_Inventory.SetActive(false);
            }
            if (m_ScrollCamera_Global_Inventory_Specialist.active == true) {
                is_ScrollCamera_Global_Inventory_Specialist = true;
                m_ScrollCamera_Global_Inventory_Specialist.SetActive(false);
            }
            if (m_ScrollCamera_Global_Laboratory_Additives.active == true) {
                is_ScrollCamera_Global_Laboratory_Additives = true;
                m_ScrollCamera_Global_Laboratory_Additives.SetActive(false);
            }
            if (m_ScrollCamera_Global_Laboratory_Species.active == true) {
                is_ScrollCamera_Global_Laboratory_Species = true;
                m_ScrollCamera_Global_Laboratory_Species.SetActive(false);
            }
            if (m_ScrollCamera_Global_Status_Ranking.active == true) {
                is_ScrollCamera_Global_Status_Ranking = true;
                m_ScrollCamera_Global_Status_Ranking.SetActive(false);
            }
            if (m_ScrollCamera_Global_Status_ProductAll.active == true) {
                is_ScrollCamera_Global_Status_ProductAll = true;
                m_ScrollCamera_Global_Status_ProductAll.SetActive(false);
            }
            if (m_ScrollCamera_Local_Status_Ranking.active == true) {
                is_ScrollCamera_Local_Status_Ranking = true;
                m_ScrollCamera_Local_Status_Ranking.SetActive(false);
            }
            if (m_ScrollCamera_Local_Status_Branch_Control.active == true) {
                is_ScrollCamera_Local_Status_Branch_Control = true;
                m_ScrollCamera_Local_Status_Branch_Control.SetActive(false);
            }
            if (m_ScrollCamera_Local_Status_Product.active == true) {
                is_ScrollCamera_Local_Status_Product = true;
                m_ScrollCamera_Local_Status_Product.SetActive(false);
            }
        }

        /// <summary>
        /// For Y and Z boxes, which sit above X overlays: it hides the same cameras as
        /// X_Window_IS_Open plus the X company-info camera, recording each one in the same way.
        /// </summary>
        public void Y_Z_Window_IS_OPEN() {
            X_Window_IS_Open();

            if (m_ScrollCamera_X_Window_Company_Info.active == true) {
                is_ScrollCamera_X_Window_Company_Info = true;
                m_ScrollCamera_X_Window_Company_Info.SetActive(false);
            }
        }


        /// <summary>
        /// Restores cameras only when all three overlay roots are inactive, so closing one layer
        /// while another is still open leaves the cameras hidden. Restore runs before Reset so the
        /// saved flags are used before they are cleared.
        /// </summary>
        public void X_Y_Z_Window_IS_CLOSED() {
            if (m_X_Window_Root.active == false && m_Y_Window_Root.active == false && m_Z_Window_Root.active == false) {
                Restore_ScrollCamera();
                Reset_ScrollCameraStatus();
            }
        }


        /// <summary>
        /// First-time setup: resolves the event manager if it is missing, calls OnGameInit on every
        /// subsystem, then sets the starting layout. The panel root and the global main control are
        /// on, the local main control is off, the block panel is on, and every main and X window is
        /// off.
        /// </summary>
        public void Event_OnGameInit() {
            if (null == c_EventWorldManager) {
                c_EventWorldManager = m_EventWorld.GetComponent<EventWorldManager>();
            }
            // The UI event handler is initialised before the sound manager and the in-game
            // managers; the remaining calls follow in a fixed order, ending with GameUpdater.
            m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnGameInit();

            m_CustomSoundManager.GetComponent<GameWorld_CustomSoundManager>().OnGameInit();
            gameObject.GetComponent<InGame_AchievementManager>().OnGameInit();
            gameObject.GetComponent<InGame_NewsManager>().OnGameInit();
            gameObject.GetComponent<InGame_RankManager>().OnGameInit();
            gameObject.GetComponent<InGame_TaskManager>().OnGameInit();
            gameObject.GetComponent<InGame_Tutorial>().OnGameInit();
            m_Panel_Company.GetComponent<Panel_Company>().OnGameInit();
            m_Panel_MainControl.GetComponent<Panel_MainControl>().OnGameInit();
            m_Panel_News.GetComponent<Panel_News>().OnGameInit();
            m_Panel_Status.GetComponent<Panel_Status>().OnGameInit();
            m_Panel_Task.GetComponent<Panel_Task>().OnGameInit();
            m_Window_Company.GetComponent<Window_Company>().OnGameInit();
            m_Window_Global_Farm.GetComponent<Window_Global_Farm>().OnGameInit();
            m_Window_Global_Inventory.GetComponent<Window_Global_Inventory>().OnGameInit();
            m_Window_Global_Lab.GetComponent<Window_Global_Laboratory>().OnGameInit();
            m_Window_Global_Status.GetComponent<Window_Global_Status>().OnGameInit();
            m_Window_Local_Status.GetComponent<Window_Local_Status>().OnGameInit();
            m_X_Window_Company_Detail.GetComponent<X_Window_Company_Detail>().OnGameInit();
            m_X_Window_Product_Sales_Detail.GetComponent<X_Window_Product_Sales_Detail>().OnGameInit();
            m_X_Window_CashStore.GetComponent<X_Window_Cash_Store>().OnGameInit();
            m_Spot.GetComponent<SpotManager>().OnGameInit();

            gameObject.GetComponent<GameUpdater>().OnGameInit();


            // Visibility is set after every OnGameInit call, so the objects are turned off only
            // after their components have been initialised.
            m_Panel.SetActive(true);
            m_Panel_MainControl_Global.SetActive(true);
            m_Panel_MainControl_Local.SetActive(false);


            // Unlike the windows, the block panel starts active.
            m_Window_Block_Panel.SetActive(true);
            m_Window.SetActive(false);
            m_Window_Company.SetActive(false);
            m_Window_Global_Farm.SetActive(false);
            m_Window_Global_Inventory.SetActive(false);
            m_Window_Global_Lab.SetActive(false);
            m_Window_Global_Status.SetActive(false);
            m_Window_Local_Status.SetActive(false);

            // The X overlay root and its three windows start hidden, matching
            // m_CurrentWindowType_X starting at its default value.
            m_X_Window.SetActive(false);
            m_X_Window_Product_Sales_Detail.SetActive(false);
            m_X_Window_Company_Detail.SetActive(false);
            m_X_Window_CashStore.SetActive(false);
        }

        /// <summary>
        /// Returns the panel root, block panel and every main window to the starting layout without
        /// touching the X layer. OnApplicationFocus calls it when focus returns and no window is
        /// open.
        /// </summary>
        private void Reset_Panel_Window_OnOff() {
            m_Panel.SetActive(true);
            m_Window_Block_Panel.SetActive(true);
            m_Window.SetActive(false);
            m_Window_Company.SetActive(false);
            m_Window_Global_Farm.SetActive(false);
            m_Window_Global_Inventory.SetActive(false);
            m_Window_Global_Lab.SetActive(false);
            m_Window_Global_Status.SetActive(false);
            m_Window_Local_Status.SetActive(false);
        }


        /// <summary>
        /// Runs after save data is available. It caches the data components and panel references
        /// first, resets the focus region, lets the Calculate_Total constants apply themselves to
        /// gldld, calls OnGameLoaded on each subsystem, then updates the map flags and checks for a
        /// welcome-back reward.
        /// </summary>
        public void Event_OnGameLoaded() {
            // These assignments must come first: UpdateWorldMap_Flag and WelcomeBack at the end of
            // this method, and most public methods, depend on gldld, gcd_temp_01 and sm_Spot.
            gcd_temp = GameConstData.baw;
            gld = GetComponent<GameLogicData>();
            gldld = GetComponent<GameLogicData_LoadSave>();
            gcd_temp_01 = GameConstData.baw.m_Const_Calculate_Total[0];

            pc_Panel_Company = m_Panel_Company.GetComponent<Panel_Company>();
            pc_Panel_MainControl = m_Panel_MainControl.GetComponent<Panel_MainControl>();
            pc_Panel_News = m_Panel_News.GetComponent<Panel_News>();
            pc_Panel_Status = m_Panel_Status.GetComponent<Panel_Status>();
            pc_Panel_Task = m_Panel_Task.GetComponent<Panel_Task>();
            sm_Spot = m_Spot.GetComponent<SpotManager>();

            // -1 means no focused region; GetSelected_RegionID returns it unchanged until
            // OnSelected_Region_WorldMap sets a real id.
            gldld.m_S_CurrentFocus_Region = -1;

            ///////////////////////////////////////////////////////////////////////
            // MasterData 중에 GameLogicData, GameLogicData_LoadSave와
            // 연관이 있는 데이터들을 GameLogicData 생성 후 적용해 갑니다.

            GameConstData.baw.m_Const_Calculate_Total[0].OnGameLoaded(ref gldld);
            //
            ///////////////////////////////////////////////////////////////////////

            m_UI_Event_Handler.GetComponent<GameWorld_UIEventHandler>().OnGameLoaded();

            // Subsystems load in the same order as in Event_OnGameInit, and GameUpdater again
            // comes last.
            m_CustomSoundManager.GetComponent<GameWorld_CustomSoundManager>().OnGameLoaded();
            gameObject.GetComponent<InGame_AchievementManager>().OnGameLoaded();
            gameObject.GetComponent<InGame_NewsManager>().OnGameLoaded();
            gameObject.GetComponent<InGame_RankManager>().OnGameLoaded();
            gameObject.GetComponent<InGame_TaskManager>().OnGameLoaded();
            gameObject.GetComponent<InGame_Tutorial>().OnGameLoaded();

            m_Panel_Company.GetComponent<Panel_Company>().OnGameLoaded();
            m_Panel_MainControl.GetComponent<Panel_MainControl>().OnGameLoaded();
            m_Panel_News.GetComponent<Panel_News>().OnGameLoaded();
            m_Panel_Status.GetComponent<Panel_Status>().OnGameLoaded();
            m_Panel_Task.GetComponent<Panel_Task>().OnGameLoaded();
            m_Window_Company.GetComponent<Window_Company>().OnGameLoaded();
            m_Window_Global_Farm.GetComponent<Window_Global_Farm>().OnGameLoaded();
            m_Window_Global_Inventory.GetComponent<Window_Global_Inventory>().OnGameLoaded();
            m_Window_Global_Lab.GetComponent<Window_Global_Laboratory>().OnGameLoaded();
            m_Window_Global_Status.GetComponent<Window_Global_Status>().OnGameLoaded();
            m_Window_Local_Status.GetComponent<Window_Local_Status>().OnGameLoaded();
            m_X_Window_Company_Detail.GetComponent<X_Window_Company_Detail>().OnGameLoaded();
            m_X_Window_Product_Sales_Detail.GetComponent<X_Window_Product_Sales_Detail>().OnGameLoaded();
            m_X_Window_CashStore.GetComponent<X_Window_Cash_Store>().OnGameLoaded();
            m_Spot.GetComponent<SpotManager>().OnGameLoaded();

            // After GameUpdater loads, the map flags are rebuilt from each region's local-start
            // state, and WelcomeBack rewards the time since the last recorded play time.
            gameObject.GetComponent<GameUpdater>().OnGameLoaded();

            /////////////////////////////////////////////////////////
            // SaveLoad 이후가 되어야 적용이 되거나, SaveLoad 이후
            // 필요한 작업들을 모아놓습니다.

            UpdateWorldMap_Flag();

            /////////////////////////////////////////////////////////

            WelcomeBack();
        }

        /////////////////////////////////////////////////////////////
        //
        // Status 정보를 갱신해 줍니다.
        //

        public void OnChanged_Rank() {
            // The congratulation box only appears when no event or overlay is active, but the
            // recalculations below always run.
            if (IsTimeStopMode() == false) {
                SetOnOff_Y_MessageBox(eUIMessageBox_Y.Rank_Up_Congratulation, eUIMessageBox_Y_TypeValue.None, true);
            }

            // Ability, farm facility and lab facility values depend on rank, so they are
            // recalculated on each rank change before the windows look for new items.
            GameConstData.baw.m_Const_Calculate_Total[0].Calculate_Ability_Value(ref gldld);
            GameConstData.baw.m_Const_Calculate_Total[0].Calculate_Facility_Value_Farm(ref gldld);
            GameConstData.baw.m_Const_Calculate_Total[0].Calculate_Facility_Value_Lab(ref gldld);

            // Each main window gets a Check_New call so it can mark content unlocked by the new
            // rank.
            m_Window_Global_Farm.GetComponent<Window_Global_Farm>().Check_New();
            m_Window_Global_Inventory.GetComponent<Window_Global_Inventory>().Check_New();
            m_Window_Global_Lab.GetComponent<Window_Global_Laboratory>().Check_New();
            m_Window_Global_Status.GetComponent<Window_Global_Status>().Check_New();
            m_Window_Local_Status.GetComponent<Window_Local_Status>().Check_New();
        }


        /// <summary>
        /// Forwards to the status panel to flag the currency type the player lacks.
        /// </summary>
        public void Apply_Insufficient_Cost(eGameCostType inCost) {
            pc_Panel_Status.Insufficient_Cost(inCost);
        }


        /// <summary>
        /// Moves the accumulated day profit into money so that day profit ends at zero. The status
        /// panel's count icon is shown with the amount even when it is zero.
        /// </summary>
        public void Move_DayProfit_To_Money() {

            long nDayProfit = gldld.Get_Day_Profit_UIValue();
            pc_Panel_Status.Show_CountIcon(nDayProfit);

            // A zero profit stops here, so the money display and the sound are left untouched.
            if(0==nDayProfit)return;

            // Both branches add -nDayProfit to day profit. With 300 it adds -300; with -200 it
            // adds Abs(-200) = 200. Money then changes by the same signed amount: +300 or -200.
            if(nDayProfit > 0) {
                gldld.AddSub_Day_Profit(-nDayProfit);
            }
            else {
                gldld.AddSub_Day_Profit((long)Mathf.Abs(nDayProfit));
            }

            gldld.AddSub_Money(nDayProfit);

            // The counter sound only plays when no main window is open.
            if (IsVisible_Window()==false) {
                Spawn_SoundEffect(eGameSoundEffectType.Cash_Bill_Counter);
            }


            // The HUD money animation uses the signed amount before both labels are refreshed.
            pc_Panel_Status.Set_Hud_Money(nDayProfit);
            pc_Panel_Status.Refresh_Day_Profit();
            pc_Panel_Status.Refresh_Money();
        }


        /// <summary>
        /// Adds a fixed per-call amount to the research pool, then converts whole thousands of the
        /// pool into research power and keeps the remainder.
        /// </summary>
        public void Move_Pool_Research_To_Research() {

            gldld.Add_Pool_ResearchPower_KG(gcd_temp_01.nMove_Pool_Research_To_Research);
            long nPool = gldld.Get_Pool_ResearchPower_KG();

            // Nothing is converted until the pool reaches 1000.
            if (nPool < 1000) {
                return;
            }

            // Integer division gives whole units. Example: a pool of 2750 gives 2 research, 2000
            // is removed, and 750 stays in the pool.
            long nResearchPowerValue = (nPool / 1000);
            Apply_Value_Research(nResearchPowerValue);
            gldld.Remove_Pool_ResearchPower_KG(nResearchPowerValue * 1000);
        }


        /// <summary>
        /// Only the local status window supports a background refresh; with any other window open,
        /// or none, this does nothing.
        /// </summary>
        public void Refresh_Current_Window() {
            if (m_CurrentWindowType == eUIWindowType.Local_Status) {
                m_Window_Local_Status.GetComponent<Window_Local_Status>().Background_Refresh_UI();
            }
        }


        /// <summary>
        /// Deducts the fixed farm upkeep from money and shows it as a farm payment on the HUD. It
        /// is skipped entirely during the tutorial.
        /// </summary>
        public void Apply_Farm_Maintenance() {

            if (gldld.IsTutorialStatus() == true) {
                return;
            }

            // The cost starts at 0 and takes the constant, so the amount deducted is
            // nFarm_Maintenance_Cost.
            long nCost = 0;
            nCost += gcd_temp_01.nFarm_Maintenance_Cost;
            gldld.AddSub_Money(-nCost);
            pc_Panel_Status.Set_Hud_Money(-nCost, eSpecialPayType.Farm_Pay);
            pc_Panel_Status.Refresh_Money();
        }


        public void Apply_Lab_Maintenance() {

            if (gldld.IsTutorialStatus() == true) {
                return;
            }

            long nCost = 0;
            nCost += gcd_temp_01.nLab_Maintenance_Cost;
            gldld.AddSub_Money(-nCost);
            pc_Panel_Status.Set_Hud_Money(-nCost, eSpecialPayType.Lab_Pay);
            pc_Panel_Status.Refresh_Money();
        }


        /// <summary>
        /// Changes day profit by a signed amount and refreshes only the day-profit label.
        /// </summary>
        public void Apply_Value_DayProfit(long Get) {

            gldld.AddSub_Day_Profit(Get);
            pc_Panel_Status.Refresh_Day_Profit();
        }


        /// <summary>
        /// Changes money by a signed amount: positive values are gains and negative values are
        /// spendings. special is forwarded to the HUD, and its default of 0 is cast to
        /// eSpecialPayType.
        /// </summary>
        public void Apply_Value_Money(long Get, eSpecialPayType special = 0) {

            gldld.AddSub_Money(Get);
            pc_Panel_Status.Set_Hud_Money(Get, special);
            pc_Panel_Status.Refresh_Money();

            // The register sound plays only for spending. A gain, or a change of zero, is silent.
            if (0 > Get) {
                Spawn_SoundEffect(eGameSoundEffectType.Cash_Register);
            }
        }


        /// <summary>
        /// Same pattern as Apply_Value_Money, applied to research power and its HUD label.
        /// </summary>
        public void Apply_Value_Research(long Get, eSpecialPayType special = 0) {

            gldld.AddSub_ResearchPower(Get);
            pc_Panel_Status.Set_Hud_Research(Get, special);
            pc_Panel_Status.Refresh_Research();

            if (0 > Get) {
                Spawn_SoundEffect(eGameSoundEffectType.Cash_Register);
            }
        }


        /// <summary>
        /// Same pattern as Apply_Value_Money, applied to diamonds and their HUD label.
        /// </summary>
        public void Apply_Value_Diamond(long Get, eSpecialPayType special = 0) {

            gldld.AddSub_Diamond(Get);
            pc_Panel_Status.Set_Hud_Diamond(Get, special);
            pc_Panel_Status.Refresh_Diamond();

            if (0 > Get) {
                Spawn_SoundEffect(eGameSoundEffectType.Cash_Register);
            }
        }


        /// <summary>
        /// Applies a cost and then a prize. Costs are passed as positive amounts and subtracted
        /// here. For currency prizes inPrizeVal is an amount; for the GET_, UPGRADE_ and _Fail
        /// prizes it is an index into gldld's arrays or region list. Both switches ignore None and
        /// any type without a case.
        /// </summary>
        public void Apply_Value_To_GameLogic(eGameCostType inCostType = eGameCostType.None, long inCostVal = 0,
                                             eGamePrizeType inPrizeType = eGamePrizeType.None, long inPrizeVal = 0) {

            // A currency cost must be above 0: zero or negative costs are ignored, so a cost
            // cannot be turned into a gain.
            switch (inCostType) {
                case eGameCostType.Money:
                    if (0 < inCostVal) {
                        Apply_Value_Money(-inCostVal);
                    }
                    break;

                case eGameCostType.Research:
                    if (0 < inCostVal) {
                        Apply_Value_Research(-inCostVal);
                    }
                    break;

                case eGameCostType.Diamond:
                    if (0 < inCostVal) {
                        Apply_Value_Diamond(-inCostVal);
                    }
                    break;

                // Marketing, Lobby and net-income-up ticket costs have no effect here.
                case eGameCostType.Marketing:
                    break;

                case eGameCostType.Lobby:
                    break;

                case eGameCostType.TICKET_net_income_up:
                    break;

                // Ticket costs are negated and narrowed to sbyte. Example: a cost of 2 subtracts 2
                // tickets. Values outside -128..127 wrap under the default unchecked cast.
                case eGameCostType.TICKET_market_advance_cost_free:
                    gldld.AddSub_Ticket_LocalMarketAdvanceCostExemption((sbyte)-inCostVal);
                    break;

                case eGameCostType.TICKET_zoltar:
                    gldld.AddSub_Ticket_Zoltar((sbyte)-inCostVal);
                    break;
            }

            // Currency prizes skip only zero, so a negative prize passes through and reduces the
            // currency.
            switch (inPrizeType) {
                case eGamePrizeType.Money:
                    if (0 != inPrizeVal) {
                        Apply_Value_Money(inPrizeVal);
                    }
                    break;

                case eGamePrizeType.Research:
                    if (0 != inPrizeVal) {
                        Apply_Value_Research(inPrizeVal);
                    }
                    break;

                case eGamePrizeType.Diamond:
                    if (0 != inPrizeVal) {
                        Apply_Value_Diamond(inPrizeVal);
                    }
                    break;

                // The net-income-up prize adds days to the ticket effect, narrowed to short, and
                // refreshes that HUD icon.
                case eGamePrizeType.TICKET_net_income_up:
                    gldld.AddSub_TicketEffect_OverProfit_Days((short)inPrizeVal);
                    pc_Panel_Status.Refresh_ProfitUp_Ticket();
                    break;

                case eGamePrizeType.TICKET_market_advance_cost_free:
                    gldld.AddSub_Ticket_LocalMarketAdvanceCostExemption((sbyte)inPrizeVal);
                    break;

                case eGamePrizeType.TICKET_zoltar:
                    gldld.AddSub_Ticket_Zoltar((sbyte)inPrizeVal);
                    break;

                // A won market is recorded first; the map flag for that region, the global values
                // and the news item all read the state updated by Add_Market.
                case eGamePrizeType.GET_Market:
                    gldld.Add_Market((int)inPrizeVal);

                    // Only the won region's flag is refreshed, not the whole map.
                    UpdateWorldMap_Flag((int)inPrizeVal);

                    // Global values are recomputed because the market count changed.
                    GameConstData.baw.m_Const_Calculate_Total[0].Calculate_Global_Value(ref gldld);
                    OnNotify_Do_MarketAdvance((int)inPrizeVal);
                    break;

                // A failed market attempt only raises that region's try counter.
                case eGamePrizeType.GET_Market_Fail:
                    gldld.m_lstRegions[(int)inPrizeVal].nTryCnt++;
                    break;

                // Obtaining a product, species or additive marks it Have, sets its notify state to
                // Confirm and spawns a news item.
                case eGamePrizeType.GET_Product:
                    gldld.m_vS_Product_Value[(int)inPrizeVal] = eHaveStatus.Have;
                    gldld.m_vS_Product_NewNotify[(int)inPrizeVal] = eNewNotify.Confirm;
                    OnNotify_Do_DevelopProduct((int)inPrizeVal);
                    break;

                // Failed development attempts raise an accumulated counter that stops at 255; once
                // it reaches 255 further failures leave it unchanged.
                case eGamePrizeType.GET_Product_Fail:
                    if (255 > gldld.m_vS_Product_DevAccCnt[(int)inPrizeVal]) {
                        gldld.m_vS_Product_DevAccCnt[(int)inPrizeVal]++;
                    }
                    break;

                case eGamePrizeType.GET_Species:
                    gldld.m_vS_Species_Value[(int)inPrizeVal] = eHaveStatus.Have;
                    gldld.m_vS_Species_NewNotify[(int)inPrizeVal] = eNewNotify.Confirm;
                    OnNotify_Do_DevelopSpecies((int)inPrizeVal);
                    break;

                case eGamePrizeType.GET_Species_Fail:
                    if (255 > gldld.m_vS_Species_DevAccCnt[(int)inPrizeVal]) {
                        gldld.m_vS_Species_DevAccCnt[(int)inPrizeVal]++;
                    }
                    break;

                case eGamePrizeType.GET_Additive:
                    gldld.m_vS_Additive_Value[(int)inPrizeVal] = eHaveStatus.Have;
                    gldld.m_vS_Additive_NewNotify[(int)inPrizeVal] = eNewNotify.Confirm;
                    OnNotify_Do_DevelopAdditive((int)inPrizeVal);
                    break;

                case eGamePrizeType.GET_Additive_Fail:
                    if (255 > gldld.m_vS_Addtive_DevAccCnt[(int)inPrizeVal]) {
                        gldld.m_vS_Addtive_DevAccCnt[(int)inPrizeVal]++;
                    }
                    break;

                case eGamePrizeType.GET_CEOItem:
                    gldld.m_vS_CEOItems_Value[(int)inPrizeVal] = eHaveStatus.Have;
                    gldld.m_vS_CEOItems_NewNotify[(int)inPrizeVal] = eNewNotify.Confirm;
                    break;

                case eGamePrizeType.GET_CEOItem_Fail:
                    break;

                // Expert items are stored as ints, so Have is cast to int, unlike the enum arrays
                // above.
                case eGamePrizeType.GET_Expert:
                    gldld.m_vS_ExpertItems_Value[(int)inPrizeVal] = (int)eHaveStatus.Have;
                    gldld.m_vS_ExpertItems_NewNotify[(int)inPrizeVal] = eNewNotify.Confirm;
                    break;

                case eGamePrizeType.GET_Expert_Fail:
                    break;

                // Branch upgrades raise the region's branch level by one with no upper limit
                // checked here.
                case eGamePrizeType.UPGRADE_Branch:
                    gldld.m_lstRegions[(int)inPrizeVal].nBranchLv++;
                    break;

                case eGamePrizeType.UPGRADE_Branch_Fail:
                    break;

                // Global farms and labs follow the same Have-plus-Confirm rule as the other GET_
                // prizes, and their _Fail cases do nothing.
                case eGamePrizeType.GET_GlobalFarm:
                    gldld.m_vS_GlobalFarm_Value[(int)inPrizeVal] = eHaveStatus.Have;
                    gldld.m_vS_GlobalFarm_NewNotify[(int)inPrizeVal] = eNewNotify.Confirm;
                    break;

                case eGamePrizeType.GET_GlobalFarm_Fail:
                    break;

                // An upgrade moves the stored eHaveStatus one step higher through its integer
                // value: a value of k becomes k + 1, with no upper limit checked here.
                case eGamePrizeType.UPGRADE_GlobalFarm:
                    gldld.m_vS_GlobalFarm_Value[(int)inPrizeVal] =
                        (eHaveStatus) (1 + ((int) gldld.m_vS_GlobalFarm_Value[(int)inPrizeVal]));
                    break;

                case eGamePrizeType.UPGRADE_GlobalFarm_Fail:
                    break;

                case eGamePrizeType.GET_GlobalLab:
                    gldld.m_vS_GlobalLab_Value[(int)inPrizeVal] = eHaveStatus.Have;
                    gldld.m_vS_GlobalLab_NewNotify[(int)inPrizeVal] = eNewNotify.Confirm;
                    break;

                case eGamePrizeType.GET_GlobalLab_Fail:
                    break;

                // Lab upgrades use the same one-step increment as farm upgrades.
                case eGamePrizeType.UPGRADE_GlobalLab:
                    gldld.m_vS_GlobalLab_Value[(int)inPrizeVal] =
                        (eHaveStatus) (1 + ((int) gldld.m_vS_GlobalLab_Value[(int)inPrizeVal]));
                    break;

                case eGamePrizeType.UPGRADE_GlobalLab_Fail:
                    break;
            }
        }


        /// <summary>
        /// Direct camera toggles with no recorded state.
        /// </summary>
        public void SetOnOff_MainCamera(bool inPram) {
            m_MainCamera.SetActive(inPram);
        }



        public void SetOnOff_UICamera(bool inPram) {
            m_UICamera.SetActive(inPram);
        }


        /// <summary>
        /// Pattern shared by the SetOnOff_ layer and panel methods below: the object is always
        /// toggled, but the remembered flag only changes when bBak is false. A temporary hide with
        /// bBak true therefore keeps the previously recorded visibility.
        /// </summary>
        public void SetOnOff_GameWorldLayer1_Hud(bool inPram, bool bBak = false) {
            m_WorldLayer1_Hud.SetActive(inPram);
            if (false == bBak) {
                isVisible_WorldLayer1_Hud = inPram;
            }
        }


        public void SetOnOff_GameWorldLayer2_Land(bool inPram, bool bBak = false) {
            m_WorldLayer2_Land.SetActive(inPram);
            if (false == bBak) {
                isVisible_WorldLayer2_Land = inPram;
            }
        }


        public void SetOnOff_GameWorldLayer3_Night(bool inPram, bool bBak = false) {
            m_WorldLayer3_Night.SetActive(inPram);
            if (false == bBak) {
                isVisible_WorldLayer3_Night = inPram;
            }
        }


        /// <summary>
        /// HUD status toggle; it follows the same bBak rule.
        /// </summary>
        public void SetOnOff_Hud_Panel_Status(bool inPram, bool bBak = false) {
            m_Hud_Panel_Status.SetActive(inPram);
            if (false == bBak) {
                isVisible_Hud_Panel_Status = inPram;
            }

        }


        public void SetOnOff_Hud_GameWorld(bool inPram, bool bBak = false) {
            m_Hud_GameWorld.SetActive(inPram);
            if (false == bBak) {
                isVisible_Hud_GameWorld = inPram;
            }
        }


        public void SetOnOff_Spot(bool inPram, bool bBak = false) {
            m_Spot.SetActive(inPram);
            if (false == bBak) {
                isVisible_Spot = inPram;
            }
        }


        /// <summary>
        /// The panel toggles below use the same bBak rule and touch only their own GameObject, not
        /// the cached components.
        /// </summary>
        public void SetOnOff_Panel_Company(bool inPram, bool bBak = false) {
            m_Panel_Company.SetActive(inPram);
            if (false == bBak) {
                isVisible_Panel_Company = inPram;
            }
        }


        public void SetOnOff_Panel_MainControl(bool inPram, bool bBak = false) {
            m_Panel_MainControl.SetActive(inPram);
            if (false == bBak) {
                isVisible_Panel_MainControl = inPram;
            }
        }


        public void SetOnOff_Panel_News(bool inPram, bool bBak = false) {
            m_Panel_News.SetActive(inPram);
            if (false == bBak) {
                isVisible_Panel_News = inPram;
            }
        }


        public void SetOnOff_Panel_Status(bool inPram, bool bBak = false) {
            m_Panel_Status.SetActive(inPram);

            if (false == bBak) {
                isVisible_Panel_Status = inPram;
            }
        }


        public void SetOnOff_Panel_Task(bool inPram, bool bBak = false) {
            m_Panel_Task.SetActive(inPram);

            if (false == bBak) {
                isVisible_Panel_Task = inPram;
            }
        }


        /// <summary>
        /// The Refresh_* wrappers forward to the panels cached in Event_OnGameLoaded, so they need
        /// the game to be loaded first.
        /// </summary>
        public void Refresh_Panel_Company_Date() {
            pc_Panel_Company.Refresh_Date();
        }


        public void Refresh_Company_Rank_Exp() {
            pc_Panel_Company.Refresh_Rank_Exp();
        }


        /// <summary>
        /// Refreshes the ticket icon, for example after Apply_Value_To_GameLogic grants
        /// net-income-up days.
        /// </summary>
        public void Refresh_Panel_Status_TickEffect_OverProfit() {
            pc_Panel_Status.Refresh_ProfitUp_Ticket();
        }


        /// <summary>
        /// Zoltar day data is shown in two places, so both the status panel and the main control
        /// are refreshed.
        /// </summary>
        public void Refresh_Panel_Status_ZoltarDay() {
            pc_Panel_Status.Refresh_ZoltarDay();
            pc_Panel_MainControl.Refresh_AD_ZoltarDay();
        }


        //  Check Functions like return values.
        //
        public bool IsEventStatus() {
            // Delegates to the event manager; every layer check and close guard in this class
            // depends on it.
            return c_EventWorldManager.IsEventStatus();
        }


        /// <summary>
        /// True only while the local status window is the current main window.
        /// </summary>
        public bool IsVisible_Window_Local_Status() {
            if (m_CurrentWindowType == eUIWindowType.Local_Status) {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Reads the tab index directly from the local status window component.
        /// </summary>
        public int Get_FocusTab_Window_Local_Status() {
            return m_Window_Local_Status.GetComponent<Window_Local_Status>().GetCurrrentTabIndex();
        }


        /// <summary>
        /// Direct toggle; SetOnOff_Window turns the block panel on when a window opens but never
        /// turns it off.
        /// </summary>
        public void SetWindowBlockPanel(bool inPram) {
            m_Window_Block_Panel.SetActive(inPram);
        }


        /// <summary>
        /// True while the fade screen is active; Update deactivates it once its alpha reaches 0.
        /// </summary>
        public bool IsActiveWindow_Fade_Screen() {
            return m_Window_Fade_Screen.active;
        }


        /// <summary>
        /// Opens or closes a main window. Opening closes the task board and starts a fade. The
        /// world camera, HUD, spot and store icon are hidden while any window is open and shown
        /// again on close. Each window gets its tab, its new-content check and an OnStart_Fade
        /// call, then the current-window state is updated.
        /// </summary>
        public void SetOnOff_Window(eUIWindowType inWindowType, int inIdx, bool inFlag, bool bBak = false) {
            // Closing is refused while an event runs, so every close path (back key, close
            // buttons, welcome-back) leaves the window open during an event.
            if (false == inFlag) {
                if (IsEventStatus()) {
                    return;
                }
            }

            // Opening only: the task board is hidden, and the fade tween is restarted from its
            // beginning so that consecutive openings replay the full fade.
            if (true == inFlag) {
                m_Panel_Task.GetComponent<Panel_Task>().OnClick_Hide_Btn(null);
                m_Panel_Task.GetComponent<Panel_Task>().Close_TaskBoard();

                m_Window_Fade_Screen.SetActive(true);
                m_Window_Fade_Screen.GetComponent<TweenAlpha>().enabled = true;
                m_Window_Fade_Screen.GetComponent<TweenAlpha>().ResetToBeginning();
                // Schedules OnFinishFade_Window_FadeScreen after 0.5 seconds; that callback
                // dispatches on m_CurrentWindowType as it stands when it fires.
                m_Window_Fade_Screen.GetComponent<BugPatch_Tween_CallBack>().SetCallBack(eTweenCallType.OnFinishFade_Window_FadeScreen, 0.5f);
            }

            // The store icon and the world objects below are set to the opposite of inFlag, so
            // they come back on any close.
            pc_Panel_Status.SetVisible_StoreIcon(!inFlag);

            m_MainCamera.SetActive(!inFlag);
            m_Hud_GameWorld.SetActive(!inFlag);
            m_Spot.SetActive(!inFlag);

            // inIdx selects the tab for Company and Local_Status and is passed to OnStart_Fade for
            // every window type, on open and on close alike.
            switch (inWindowType) {
                case eUIWindowType.Company:
                    // The tab is set before the window is activated so it first appears on the
                    // requested tab.
                    if (true == inFlag) {
                        m_Window_Company.GetComponent<Window_Company>().SetTabIndex(inIdx);
                    }
                    m_Window_Company.SetActive(inFlag);
                    // Check_New and OnStart_Fade also run on close, when the window object has
                    // already been deactivated.
                    m_Window_Company.GetComponent<Window_Company>().Check_New();
                    if (false == bBak) {
                        isVisible_Window_Company = inFlag;
                    }
                    m_Window_Company.GetComponent<Window_Company>().OnStart_Fade(inIdx);
                    break;

                // Farm and Lab switch to their own background music on open and back to the main
                // music on close.
                case eUIWindowType.Global_Farm:
                    if (true == inFlag) {
                        Spawn_BGM(eGameBGMType.Global_Farm);
                    } else {
                        Spawn_BGM(eGameBGMType.GameMain);
                    }
                    m_Window_Global_Farm.SetActive(inFlag);
                    m_Window_Global_Farm.GetComponent<Window_Global_Farm>().Check_New();
                    if (false == bBak) {
                        isVisible_Window_Global_Farm = inFlag;
                    }
                    m_Window_Global_Farm.GetComponent<Window_Global_Farm>().OnStart_Fade(inIdx);
                    break;

                case eUIWindowType.Global_Inventory:
                    m_Window_Global_Inventory.SetActive(inFlag);
                    m_Window_Global_Inventory.GetComponent<Window_Global_Inventory>().Check_New();
                    if (false == bBak) {
                        isVisible_Window_Global_Inventory = inFlag;
                    }
                    m_Window_Global_Inventory.GetComponent<Window_Global_Inventory>().OnStart_Fade(inIdx);
                    break;

                case eUIWindowType.Global_Lab:
                    if (true == inFlag) {
                        Spawn_BGM(eGameBGMType.Global_Lab);
                    } else {
                        Spawn_BGM(eGameBGMType.GameMain);
                    }
                    m_Window_Global_Lab.SetActive(inFlag);
                    m_Window_Global_Lab.GetComponent<Window_Global_Laboratory>().Check_New();
                    if (false == bBak) {
                        isVisible_Window_Global_Lab = inFlag;
                    }
                    m_Window_Global_Lab.GetComponent<Window_Global_Laboratory>().OnStart_Fade(inIdx);
                    break;

                case eUIWindowType.Global_Status:
                    m_Window_Global_Status.SetActive(inFlag);
                    m_Window_Global_Status.GetComponent<Window_Global_Status>().Check_New();
                    if (false == bBak) {
                        isVisible_Window_Global_Status = inFlag;
                    }
                    m_Window_Global_Status.GetComponent<Window_Global_Status>().OnStart_Fade(inIdx);
                    break;

                // Closing the local status window refreshes the main control panel first, so
                // changes made inside the window show up immediately.
                case eUIWindowType.Local_Status:
                    if (false == inFlag) {
                        Refresh_Panel_MainControl();
                    }
                    if (true == inFlag) {
                        m_Window_Local_Status.GetComponent<Window_Local_Status>().SetTabIndex(inIdx);
                    }
                    m_Window_Local_Status.SetActive(inFlag);
                    m_Window_Local_Status.GetComponent<Window_Local_Status>().Check_New();
                    if (false == bBak) {
                        isVisible_Window_Local_Status = inFlag;
                    }
                    m_Window_Local_Status.GetComponent<Window_Local_Status>().OnStart_Fade(inIdx);
                    break;
            }

            // The type is set even on close and then reset to None below. After any close
            // IsVisible_Window returns false, even if the closed type was not the current one.
            m_CurrentWindowType = inWindowType;
            m_Window.SetActive(inFlag);

            // The block panel is enabled on open; no branch here disables it on close.
            if (true == inFlag) {
                SetWindowBlockPanel(true);
            }

            if (false == inFlag) {
                m_CurrentWindowType = eUIWindowType.None;
            }
        }


        /// <summary>
        /// True whenever any main window is current.
        /// </summary>
        public bool IsVisible_Window() {
            if (eUIWindowType.None == m_CurrentWindowType) {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Closes whichever main window is current through its own close handler; with None nothing
        /// happens.
        /// </summary>
        public void SetOff_Current_Window() {
            switch (m_CurrentWindowType) {
                case eUIWindowType.Company:
                    On_Window_Company_Click_CLOSE(null);
                    break;

                case eUIWindowType.Global_Farm:
                    On_Window_Global_Farm_Click_CLOSE(null);
                    break;

                case eUIWindowType.Global_Inventory:
                    On_Window_Global_Inventory_Click_CLOSE(null);
                    break;

                case eUIWindowType.Global_Lab:
                    On_Window_Global_Lab_Click_CLOSE(null);
                    break;

                case eUIWindowType.Global_Status:
                    On_Window_Global_Status_Click_CLOSE(null);
                    break;

                case eUIWindowType.Local_Status:
                    On_Window_Local_Status_Click_CLOSE(null);
                    break;
            }
        }


        /// <summary>
        /// Close handlers pass bBak true, so the isVisible_Window_* flags keep the value they had
        /// from opening.
        /// </summary>
        public void On_Window_Company_Click_CLOSE(GameObject obj) {
            SetOnOff_Window(eUIWindowType.Company, 0, false, true);
        }


        /// <summary>
        /// The farm close handler checks tobacco-leaf production before closing.
        /// </summary>
        public void On_Window_Global_Farm_Click_CLOSE(GameObject obj) {
            Check_Farm_Insufficient();
            SetOnOff_Window(eUIWindowType.Global_Farm, 0, false, true);
        }


        public void On_Window_Global_Inventory_Click_CLOSE(GameObject obj) {
            SetOnOff_Window(eUIWindowType.Global_Inventory, 0, false, true);
        }


        public void On_Window_Global_Lab_Click_CLOSE(GameObject obj) {
            SetOnOff_Window(eUIWindowType.Global_Lab, 0, false, true);
        }


        public void On_Window_Global_Status_Click_CLOSE(GameObject obj) {
            SetOnOff_Window(eUIWindowType.Global_Status, 0, false, true);
        }


        public void On_Window_Local_Status_Click_CLOSE(GameObject obj) {
            SetOnOff_Window(eUIWindowType.Local_Status, 0, false, true);
        }


        /// <summary>
        /// Fade-finished callback: notifies the current window. If the window was closed before the
        /// 0.5 s callback fired, the type is None and nothing is called.
        /// </summary>
        public void OnFinishFade_Window_FadeScreen() {
            switch (m_CurrentWindowType) {
                case eUIWindowType.Company:
                    m_Window_Company.GetComponent<Window_Company>().OnFinish_Fade();
                    break;

                case eUIWindowType.Global_Farm:
                    m_Window_Global_Farm.GetComponent<Window_Global_Farm>().OnFinish_Fade();
                    break;

                case eUIWindowType.Global_Inventory:
                    m_Window_Global_Inventory.GetComponent<Window_Global_Inventory>().OnFinish_Fade();
                    break;

                case eUIWindowType.Global_Lab:
                    m_Window_Global_Lab.GetComponent<Window_Global_Laboratory>().OnFinish_Fade();
                    break;

                case eUIWindowType.Global_Status:
                    m_Window_Global_Status.GetComponent<Window_Global_Status>().OnFinish_Fade();
                    break;

                case eUIWindowType.Local_Status:
                    m_Window_Local_Status.GetComponent<Window_Local_Status>().OnFinish_Fade();
                    break;
            }
        }


        /// <summary>
        /// Opens or closes an X overlay. The detail overlays switch the open status window's
        /// internal camera to the opposite state so it does not render under the overlay. The cash
        /// store sets its tab on open and remembers the index.
        /// </summary>
        public void SetOnOff_X_Window(eUIWindowType_X inWindowType, int inIdx, bool inFlag, bool bBak = false) {

            switch (inWindowType) {
                case eUIWindowType_X.Company_Detail:
                    m_X_Window_Company_Detail.SetActive(inFlag);

                    if (false == bBak) {
                        isVisible_X_Window_Company_Detail = inFlag;
                    }

                    // Only the Global_Status and Local_Status main windows have an internal camera
                    // to toggle; with any other window current, only the overlay changes.
                    switch (m_CurrentWindowType) {
                        case eUIWindowType.Global_Status:
                            m_Window_Global_Status.GetComponent<Window_Global_Status>().SetOnOff_Internal_Camera(!inFlag);
                            break;

                        case eUIWindowType.Local_Status:
                            m_Window_Local_Status.GetComponent<Window_Local_Status>().SetOnOff_Internal_Camera(!inFlag);
                            break;
                    }

                    break;

                case eUIWindowType_X.Product_Sales_Detail:
                    m_X_Window_Product_Sales_Detail.SetActive(inFlag);

                    if (false == bBak) {
                        isVisible_X_Window_Product_Sales_Detail = inFlag;
                    }

                    switch (m_CurrentWindowType) {
                        case eUIWindowType.Global_Status:
                            m_Window_Global_Status.GetComponent<Window_Global_Status>().SetOnOff_Internal_Camera(!inFlag);
                            break;

                        case eUIWindowType.Local_Status:
                            m_Window_Local_Status.GetComponent<Window_Local_Status>().SetOnOff_Internal_Camera(!inFlag);
                            break;
                    }

                    break;

                // The tab is set before activation, so the store first appears on the requested
                // tab.
                case eUIWindowType_X.CashStore:
                    if (true == inFlag) {
                        m_X_Window_CashStore.GetComponent<X_Window_Cash_Store>().SetTabIndex(inIdx);
                    }
                    m_X_Window_CashStore.SetActive(inFlag);
                    if (false == bBak) {
                        isVisible_X_Window_CashStore = inFlag;
                    }
                    // The index is stored on close too; every close handler passes 0.
                    nVisible_X_Window_CashStore_Idx = inIdx;
                    m_X_Window_CashStore.GetComponent<X_Window_Cash_Store>().OnStart_Fade(inIdx);
                    break;
            }

            // Same rule as the main windows: the type is assigned and then reset to None on close.
            m_CurrentWindowType_X = inWindowType;
            m_X_Window.SetActive(inFlag);

            if (false == inFlag) {
                m_CurrentWindowType_X = eUIWindowType_X.None;
            }
        }


        /// <summary>
        /// True whenever any X overlay is current.
        /// </summary>
        public bool IsVisible_X_Window() {
            if (eUIWindowType_X.None == m_CurrentWindowType_X) {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Closes the current overlay through its close handler; with None nothing happens.
        /// </summary>
        public void SetOff_Current_X_Window() {
            switch (m_CurrentWindowType_X) {
                case eUIWindowType_X.Company_Detail:
                    On_X_Window_Company_Info_Click_CLOSE(null);
                    break;

                case eUIWindowType_X.Product_Sales_Detail:
                    On_X_Window_Product_Sales_Info_Click_CLOSE(null);
                    break;

                case eUIWindowType_X.CashStore:
                    On_X_Window_Cash_Store_Click_CLOSE(null);
                    break;
            }
        }

        /// <summary>
        /// X close handlers pass index 0 and bBak true.
        /// </summary>
        public void On_X_Window_Company_Info_Click_CLOSE(GameObject obj) {
            SetOnOff_X_Window(eUIWindowType_X.Company_Detail, 0, false, true);
        }


        public void On_X_Window_Product_Sales_Info_Click_CLOSE(GameObject obj) {
            SetOnOff_X_Window(eUIWindowType_X.Product_Sales_Detail, 0, false, true);
        }


        public void On_X_Window_Cash_Store_Click_CLOSE(GameObject obj) {
            SetOnOff_X_Window(eUIWindowType_X.CashStore, 0, false, true);
        }


        /// <summary>
        /// The private Set_ methods below fill the pending Y box fields; Set_Y_MessageBox calls
        /// them in a fixed order.
        /// </summary>
        private void Set_Y_MessageBox_CostType(eGameCostType inCostType) {
            eY_MessageBox_Set_CostType = inCostType;
        }


        private void Set_Y_MessageBox_PrizeType(eGamePrizeType inPrizeType) {
            eY_MessageBox_Set_PrizeType = inPrizeType;
        }


        /// <summary>
        /// Must run before the cost and prize setters, because they add this offset at the moment
        /// they store a value.
        /// </summary>
        private void Set_Y_MessageBox_RandomValue_For_PreventMemoryHack() {
            nY_MessageBox_Set_RandomValue = UnityEngine.Random.Range(3000, 80000);
        }


        /// <summary>
        /// Stores the value with the current offset added; Get_Y_MessageBox_CostValue subtracts the
        /// same offset.
        /// </summary>
        private void Set_Y_MessageBox_CostValue(long inValue) {
            nY_MessageBox_Set_CostValue = inValue + nY_MessageBox_Set_RandomValue;
        }


        /// <summary>
        /// Same offset scheme as the cost value.
        /// </summary>
        private void Set_Y_MessageBox_PrizeValue(long inValue) {
            nY_MessageBox_Set_PrizeValue = inValue + nY_MessageBox_Set_RandomValue;
        }


        private void Set_Y_MessageBox_Probability(float inPorb) {
            fY_MessageBox_Set_Probability = inPorb;
        }


        /// <summary>
        /// The public getters return the plain values. The two value getters remove the offset, so
        /// callers receive exactly what was passed to SetOnOff_Y_MessageBox.
        /// </summary>
        public eGameCostType Get_Y_MessageBox_CostType() {
            return eY_MessageBox_Set_CostType;
        }


        public eGamePrizeType Get_Y_MessageBox_PrizeType() {
            return eY_MessageBox_Set_PrizeType;
        }


        /// <summary>
        /// Correct only while the offset is the one used at store time; each Set_Y_MessageBox call
        /// redraws the offset and re-stores both values together.
        /// </summary>
        public long Get_Y_MessageBox_CostValue() {
            return nY_MessageBox_Set_CostValue - nY_MessageBox_Set_RandomValue;
        }


        public long Get_Y_MessageBox_PrizeValue() {
            return nY_MessageBox_Set_PrizeValue - nY_MessageBox_Set_RandomValue;
        }


        public float Get_Y_MessageBox_Probability() {
            return fY_MessageBox_Set_Probability;
        }


        /// <summary>
        /// Public entry point for Y boxes. It always closes the current box first, which clears the
        /// pending values and sets the touch-off flag, then shows the new one, so only one Y box is
        /// ever active.
        /// </summary>
        public void SetOnOff_Y_MessageBox(eUIMessageBox_Y inTypeMsg, eUIMessageBox_Y_TypeValue inTypeValue, bool inFlag,
                                          eGameCostType inCostType = eGameCostType.None, eGamePrizeType inPrizeType = eGamePrizeType.None,
                                          long inCostVal = 0, long inPrizeVal = 0, float inProbability = 0.0f) {

            // Closing first means a box opened with inFlag false ends in the same cleared state as
            // a plain close.
            SetOff_Current_Y_MessageBox();
            Set_Y_MessageBox(inTypeMsg, inTypeValue, inFlag, inCostType, inPrizeType, inCostVal, inPrizeVal, inProbability);
        }


        /// <summary>
        /// Stores the pending cost and prize with a fresh offset, sets up the widgets of the
        /// selected box type and switches it on or off, then updates the current-box fields. On
        /// close it also clears every pending field.
        /// </summary>
        private void Set_Y_MessageBox(eUIMessageBox_Y inTypeMsg, eUIMessageBox_Y_TypeValue inTypeValue, bool inFlag,
                                      eGameCostType inCostType = eGameCostType.None, eGamePrizeType inPrizeType = eGamePrizeType.None,
                                      long inCostVal = 0, long inPrizeVal = 0, float inProbability = 0.0f) {

            // Order matters: the new offset is drawn before any value is stored, so cost and prize
            // share it.
            Set_Y_MessageBox_RandomValue_For_PreventMemoryHack();
            Set_Y_MessageBox_CostType(inCostType);
            Set_Y_MessageBox_PrizeType(inPrizeType);
            Set_Y_MessageBox_CostValue(inCostVal);
            Set_Y_MessageBox_PrizeValue(inPrizeVal);
            Set_Y_MessageBox_Probability(inProbability);

            // Types without a case only have the container and current fields updated below.
            switch (inTypeMsg) {
                case eUIMessageBox_Y.Help:
                    m_Y_MessageBox_Help.SetActive(inFlag);
                    break;

                // OK box: the title is a fixed common string, the store button starts hidden, and
                // the description is chosen by subtype. Any other subtype shows the common None
                // string.
                case eUIMessageBox_Y.OK:
                    m_Y_MessageBox_OK.SetActive(inFlag);

                    strTemp = UI_Common_String.HELP_01;
                    m_Y_MessageBox_Label_OK_ToolBar.GetComponent<UILabel>().text = strTemp;
                    strTemp = UI_Common_String.None;

                    // Hidden by default here; only the three insufficient-currency subtypes may
                    // show it again.
                    m_Y_MessageBox_Btn_OK_Store.SetActive(false);

                    switch (inTypeValue) {
                        // Insufficient-currency subtypes play a warning sound and flag the
                        // currency on the status panel. The store shortcut is offered only when
                        // the cash store is not already the X overlay and no event is running.
                        case eUIMessageBox_Y_TypeValue.OK_Insufficient_Diamond:
                            strTemp = UI_Common_String.YMBTV_INDIE_MSG;
                            Spawn_SoundEffect(eGameSoundEffectType.Open_Insufficient);
                            Apply_Insufficient_Cost(eGameCostType.Diamond);
                            if (m_CurrentWindowType_X != eUIWindowType_X.CashStore) {
                                if (false == IsEventStatus()) {
                                    m_Y_MessageBox_Btn_OK_Store.SetActive(true);
                                }
                            }
                            break;

                        case eUIMessageBox_Y_TypeValue.OK_Insufficient_Research:
                            strTemp = UI_Common_String.YMBTV_IN_MSG;
                            Spawn_SoundEffect(eGameSoundEffectType.Open_Insufficient);
                            Apply_Insufficient_Cost(eGameCostType.Research);
                            if (m_CurrentWindowType_X != eUIWindowType_X.CashStore) {
                                if (false == IsEventStatus()) {
                                    m_Y_MessageBox_Btn_OK_Store.SetActive(true);
                                }
                            }
                            break;

                        case eUIMessageBox_Y_TypeValue.OK_Insufficient_GameMoney:
                            strTemp = UI_Common_String.YMBTV_INS_MSG;
                            Spawn_SoundEffect(eGameSoundEffectType.Open_Insufficient);
                            Apply_Insufficient_Cost(eGameCostType.Money);
                            if (m_CurrentWindowType_X != eUIWindowType_X.CashStore) {
                                if (false == IsEventStatus()) {
                                    m_Y_MessageBox_Btn_OK_Store.SetActive(true);
                                }
                            }
                            break;

                        // The restore, purchase, development, fast-time and tutorial subtypes only
                        // choose the description text.
                        case eUIMessageBox_Y_TypeValue.OK_RestorePurchase_Success:
                            strTemp = UI_Common_String.YMBTV_RSTPCHSSS_YES;
                            break;

                        case eUIMessageBox_Y_TypeValue.OK_RestorePurchase_Fail:
                            strTemp = UI_Common_String.YMBTV_RESTORE_FSTORE;
                            break;

                        case eUIMessageBox_Y_TypeValue.OK_RestorePurchase_Already:
                            strTemp = UI_Common_String.YMBTV_RSTPCHSSS_ALREADY;
                            break;

                        case eUIMessageBox_Y_TypeValue.OK_RestorePurchase_NoRecord:
                            strTemp = UI_Common_String.YMBTV_RESTORE_NO;
                            break;

                        case eUIMessageBox_Y_TypeValue.OK_IAP_Purchase_Success:
                            strTemp = UI_Common_String.YMBTV_BUYITEMN_DONE;
                            break;

                        case eUIMessageBox_Y_TypeValue.OK_IAP_Purchase_Fail:
                            strTemp = UI_Common_String.YMBTV_BUYITEMN_WRONG;
                            break;

                        case eUIMessageBox_Y_TypeValue.OK_IAP_Purchase_Cancel:
                            strTemp = UI_Common_String.YMBTV_BUYITEMN_NO;
                            break;

                        case eUIMessageBox_Y_TypeValue.OK_SIMPLE_SUCESS_DEVELOPMENT:
                            strTemp = UI_Common_String.YMBTV_DEV_SUCCESS;
                            break;

                        case eUIMessageBox_Y_TypeValue.OK_SIMPLE_FAILED_DEVELOPMENT:
                            strTemp = UI_Common_String.YMBTV_DEV_FAILED;
                            break;

                        case eUIMessageBox_Y_TypeValue.OK_Need_Diamond_For_Use_FastTimeMode:
                            strTemp = UI_Common_String.YMBTV_BUSY_MODE_02;
                            break;

                        case eUIMessageBox_Y_TypeValue.OK_Tutorial_End:
                            strTemp = UI_Common_String.YMBTV_FREE_RESEARCH;
                            break;
                    }

                    // The description is written after the switch, so every OK subtype sets this
                    // label.
                    m_Y_MessageBox_Label_OK_Desc.GetComponent<UILabel>().text = strTemp;

                    break;

                case eUIMessageBox_Y.Yes_Or_No:
                    m_Y_MessageBox_Yes_Or_No.SetActive(inFlag);
                    break;

                case eUIMessageBox_Y.GameStart:
                    m_Y_MessageBox_GameStart.SetActive(inFlag);
                    break;

                case eUIMessageBox_Y.GameEnd:
                    m_Y_MessageBox_GameEnd.SetActive(inFlag);
                    break;

                case eUIMessageBox_Y.Event_Rotary_Result:
                    m_Y_MessageBox_Event_Rotary_Result.SetActive(inFlag);
                    break;

                case eUIMessageBox_Y.Event_Zoltar_Result:
                    m_Y_MessageBox_Event_Zoltar_Result.SetActive(inFlag);
                    break;

                case eUIMessageBox_Y.Market_Overseas_Expansion:
                    m_Y_MessageBox_Market_Overseas_Expansion.SetActive(inFlag);
                    break;

                // Purchase box: the title comes from the subtype. The cost row appears only for a
                // real cost type, the description comes from the prize's localisation key, and the
                // probability row is hidden when the probability is exactly 0.
                case eUIMessageBox_Y.Purchase:
                    m_Y_MessageBox_Purchase.SetActive(inFlag);

                    // Resets the title text so subtypes without a case show the common None
                    // string.
                    strTemp = UI_Common_String.None;

                    switch (inTypeValue) {
                        case eUIMessageBox_Y_TypeValue.Purchase_CEOItem:
                            strTemp = UI_Common_String.CEOITEMS;
                            break;

                        case eUIMessageBox_Y_TypeValue.Purchase_Expert:
                            strTemp = UI_Common_String.EXPERT;
                            break;

                        case eUIMessageBox_Y_TypeValue.Purchase_Additive:
                            strTemp = UI_Common_String.ADDITIVES;
                            break;

                        case eUIMessageBox_Y_TypeValue.Purchase_Species:
                            strTemp = UI_Common_String.SPECIES;
                            break;

                        case eUIMessageBox_Y_TypeValue.Purchase_Product:
                            strTemp = UI_Common_String.PRODUCT;
                            break;

                        case eUIMessageBox_Y_TypeValue.Purchase_GameMoney:
                            strTemp = UI_Common_String.GAMEMONEY;
                            break;

                        case eUIMessageBox_Y_TypeValue.Purchase_Research:
                            strTemp = UI_Common_String.RESEARCH;
                            break;
                    }

                    m_Y_MessageBox_Label_Purchase_ToolBar.GetComponent<UILabel>().text = strTemp;

                    // Cost type None hides the whole cost row. Otherwise the icon sprite and
                    // coloured value are set from the type and inCostVal.
                    if (eGameCostType.None != inCostType) {
                        m_Y_MessageBox_Label_Purchase_Cost.SetActive(true);
                        m_Y_MessageBox_Icon_Purchase_CostType.SetActive(true);
                        m_Y_MessageBox_Label_Purchase_CostValue.SetActive(true);

                        GameCommonStruct.SetSprite_COSTTYPE(inCostType, ref m_Y_MessageBox_Icon_Purchase_CostType);
                        GameCommonStruct.SetColorText_COSTVALUE(inCostType, inCostVal, ref m_Y_MessageBox_Label_Purchase_CostValue);
                    }
                    else {
                        m_Y_MessageBox_Label_Purchase_Cost.SetActive(false);
                        m_Y_MessageBox_Icon_Purchase_CostType.SetActive(false);
                        m_Y_MessageBox_Label_Purchase_CostValue.SetActive(false);
                    }

                    if (eGamePrizeType.None != inPrizeType) {
                        // GetStringID_Prize writes a localisation key into strTemp. The key is
                        // given to Custom_UILocalize, and GetLocalizeString then overwrites
                        // strTemp with the translated text that goes into the label.
                        GameCommonStruct.GetStringID_Prize(inPrizeType, inPrizeVal, ref strTemp);
                        m_Y_MessageBox_Label_Purchase_Desc.SetActive(true);
                        m_Y_MessageBox_Label_Purchase_Desc.GetComponent<Custom_UILocalize>().key = strTemp;
                        m_Y_MessageBox_Label_Purchase_Desc.GetComponent<Custom_UILocalize>().GetLocalizeString(ref strTemp);
                        m_Y_MessageBox_Label_Purchase_Desc.GetComponent<UILabel>().text = strTemp;
                    }
                    else {
                        m_Y_MessageBox_Label_Purchase_Desc.SetActive(false);
                    }

                    // The text is always formatted with one decimal place and a percent sign, for
                    // example 12.5 becomes "12.5%"; the visibility check below decides whether it
                    // is shown.
                    m_Y_MessageBox_Label_Purchase_ProbabilityValue.GetComponent<UILabel>().text = string.Format("{0:F1}%", inProbability);

                    if (0 != inProbability) {
                        m_Y_MessageBox_Label_Purchase_Probability.SetActive(true);
                        m_Y_MessageBox_Label_Purchase_ProbabilityValue.SetActive(true);
                    }
                    else {
                        m_Y_MessageBox_Label_Purchase_Probability.SetActive(false);
                        m_Y_MessageBox_Label_Purchase_ProbabilityValue.SetActive(false);
                    }

                    break;

                case eUIMessageBox_Y.Rank_Up_Congratulation:
                    m_Y_MessageBox_Rank_Up_Congratulation.SetActive(inFlag);
                    break;

                // Farm output box: the Good and Bad subtypes set the title, text and warning icon
                // (hidden for Good, shown for Bad). Any other subtype leaves the labels as they
                // were last set.
                case eUIMessageBox_Y.Global_Farm_OutputStatus:
                    if (inTypeValue == eUIMessageBox_Y_TypeValue.Global_Farm_OutputStatus_Good) {
                        strTemp = UI_Common_String.OOGS_Q3_HELP;
                        m_Y_MessageBox_Label_Global_Farm_OutputStatus_ToolBar.GetComponent<UILabel>().text = strTemp;
                        strTemp = UI_Common_String.OOGS_Q3_CHAT;
                        m_Y_MessageBox_Label_Global_Farm_OutputStatus_Desc.GetComponent<UILabel>().text = strTemp;
                        m_Y_MessageBox_Icon_Global_Farm_OutputStatus_Warning.SetActive(false);
                    }
                    else if (inTypeValue == eUIMessageBox_Y_TypeValue.Global_Farm_OutputStatus_Bad) {
                        strTemp = UI_Common_String.OOGS_Q4_HELP;
                        m_Y_MessageBox_Label_Global_Farm_OutputStatus_ToolBar.GetComponent<UILabel>().text = strTemp;
                        strTemp = UI_Common_String.OOGS_Q4_CHAT;
                        m_Y_MessageBox_Label_Global_Farm_OutputStatus_Desc.GetComponent<UILabel>().text = strTemp;
                        m_Y_MessageBox_Icon_Global_Farm_OutputStatus_Warning.SetActive(true);
                    }
                    // The container is toggled after the labels are filled.
                    m_Y_MessageBox_Global_Farm_OutputStatus.SetActive(inFlag);
                    break;

                case eUIMessageBox_Y.Welcome_Back:
                    m_Y_MessageBox_Welcome_Back.SetActive(inFlag);
                    break;

                case eUIMessageBox_Y.Indie_Game_Developer:
                    m_Y_MessageBox_Indie_Game_Developer.SetActive(inFlag);
                    break;
            }

            // The current fields are written before the container toggle and reset below on close.
            m_CurrentMessageBox_Y = inTypeMsg;
            m_CurrentMessageBox_Y_Value = inTypeValue;
            m_Y_MessageBox.SetActive(inFlag);

            // Closing clears every pending field. The zero values are stored with the offset too,
            // so the getters return 0. SetCheckTouchOffMode then marks that a touch-off is needed.
            if (false == inFlag) {
                m_CurrentMessageBox_Y = eUIMessageBox_Y.None;
                m_CurrentMessageBox_Y_Value = eUIMessageBox_Y_TypeValue.None;
                Set_Y_MessageBox_CostType(eGameCostType.None);
                Set_Y_MessageBox_PrizeType(eGamePrizeType.None);
                Set_Y_MessageBox_CostValue(0);
                Set_Y_MessageBox_PrizeValue(0);
                Set_Y_MessageBox_Probability(0.0f);
                SetCheckTouchOffMode();
            }
        }


        /// <summary>
        /// Closes whatever Y box is current by passing its own type with inFlag false. With no
        /// current box the switch finds no case and only the clearing runs.
        /// </summary>
        public void SetOff_Current_Y_MessageBox() {
            Set_Y_MessageBox(m_CurrentMessageBox_Y, eUIMessageBox_Y_TypeValue.None, false,
                             eGameCostType.None, eGamePrizeType.None,
                             0, 0, 0.0f);
        }


        /// <summary>
        /// True whenever any Y box is current.
        /// </summary>
        public bool IsVisible_Y_MessageBox() {
            if (eUIMessageBox_Y.None == m_CurrentMessageBox_Y) {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Reads the pending values through the getters so the offset is removed, then applies
        /// them. It must run before the box is closed, because closing clears them.
        /// </summary>
        private void Apply_Y_MessageBox_Value_To_GameLogic() {
            eGameCostType inCostType = Get_Y_MessageBox_CostType();
            long inCostVal = Get_Y_MessageBox_CostValue();
            eGamePrizeType inPrizeType = Get_Y_MessageBox_PrizeType();
            long inPrizeVal = Get_Y_MessageBox_PrizeValue();

            Apply_Value_To_GameLogic(inCostType, inCostVal, inPrizeType, inPrizeVal);
        }


        /// <summary>
        /// Confirm handler: acts on the current box type. Every branch that applies values does so
        /// before SetOff_Current_Y_MessageBox, since closing wipes the pending cost and prize.
        /// </summary>
        public void On_Y_MessageBox_Click_OK(GameObject obj) {
            switch (m_CurrentMessageBox_Y) {
                case eUIMessageBox_Y.Help:
                    SetOff_Current_Y_MessageBox();
                    break;

                // Closing the tutorial-end box fires a tutorial trigger first.
                case eUIMessageBox_Y.OK:
                    if (eUIMessageBox_Y_TypeValue.OK_Tutorial_End == m_CurrentMessageBox_Y_Value) {
                        gameObject.GetComponent<InGame_Tutorial>().OnTutorial_Trigger(eTutorial_Trigger.Do_Tutorial_MessageBox_Close);
                    }
                    SetOff_Current_Y_MessageBox();
                    break;

                // Yes_Or_No, the rotary and Zoltar results, and market expansion apply their
                // pending cost and prize on confirm.
                case eUIMessageBox_Y.Yes_Or_No:
                    Apply_Y_MessageBox_Value_To_GameLogic();
                    SetOff_Current_Y_MessageBox();
                    break;

                // Confirming the start box moves the saved game state to MessageBox_Close.
                case eUIMessageBox_Y.GameStart:
                    gldld.m_S_Game_Status = (byte)eGameState.MessageBox_Close;
                    SetOff_Current_Y_MessageBox();
                    break;

                // Confirming the end box sets the ending state, marks product index 230 as Have
                // and saves immediately before closing.
                case eUIMessageBox_Y.GameEnd:
                    // Set Ending.
                    gldld.m_S_Game_Status = (byte)eGameState.MessageBox_Ending;
                    gldld.m_vS_Product_Value[230] = eHaveStatus.Have;
                    gld.GameSaveFile(false);
                    SetOff_Current_Y_MessageBox();
                    break;

                case eUIMessageBox_Y.Event_Rotary_Result:
                    Apply_Y_MessageBox_Value_To_GameLogic();
                    SetOff_Current_Y_MessageBox();
                    break;

                case eUIMessageBox_Y.Event_Zoltar_Result:
                    Apply_Y_MessageBox_Value_To_GameLogic();
                    SetOff_Current_Y_MessageBox();
                    break;

                case eUIMessageBox_Y.Market_Overseas_Expansion:
                    Apply_Y_MessageBox_Value_To_GameLogic();
                    SetOff_Current_Y_MessageBox();
                    break;

                // The purchase subtypes have no actions here, so confirming a purchase box only
                // closes it without applying its values.
                case eUIMessageBox_Y.Purchase:
                    switch (m_CurrentMessageBox_Y_Value) {
                        case eUIMessageBox_Y_TypeValue.Purchase_CEOItem:
                            break;

                        case eUIMessageBox_Y_TypeValue.Purchase_Expert:
                            break;

                        case eUIMessageBox_Y_TypeValue.Purchase_Additive:
                            break;

                        case eUIMessageBox_Y_TypeValue.Purchase_Species:
                            break;

                        case eUIMessageBox_Y_TypeValue.Purchase_Product:
                            break;

                        case eUIMessageBox_Y_TypeValue.Purchase_GameMoney:
                            break;

                        case eUIMessageBox_Y_TypeValue.Purchase_Research:
                            break;
                    }

                    SetOff_Current_Y_MessageBox();
                    break;

                case eUIMessageBox_Y.Rank_Up_Congratulation:
                    SetOff_Current_Y_MessageBox();
                    break;

                case eUIMessageBox_Y.Global_Farm_OutputStatus:
                    SetOff_Current_Y_MessageBox();
                    break;

                // The box is closed before Help_Indie_Game_Developer is called, because that
                // method returns early while any Y box is visible.
                case eUIMessageBox_Y.Welcome_Back:
                    SetOff_Current_Y_MessageBox();
                    // The follow-up may open the Indie_Game_Developer box or flag insufficient
                    // diamonds, depending on random rolls.
                    Help_Indie_Game_Developer();
                    break;

                // Confirming the developer box opens the cash store with diamonds recorded as the
                // last insufficient cost.
                case eUIMessageBox_Y.Indie_Game_Developer:
                    SetOff_Current_Y_MessageBox();
                    pc_Panel_Status.m_LastInsufficientCostType = eGameCostType.Diamond;
                    pc_Panel_Status.Open_CashStore();
                    break;
            }
        }


        /// <summary>
        /// Cancel only closes the box; pending values are discarded without being applied.
        /// </summary>
        public void On_Y_MessageBox_Click_CANCEL(GameObject obj) {
            SetOff_Current_Y_MessageBox();
        }


        /// <summary>
        /// Close-button handler: maps each box type to confirm or cancel. Yes_Or_No, market
        /// expansion and purchase close without applying values, while the rotary and Zoltar
        /// results confirm and so do apply theirs. The end box ignores close.
        /// </summary>
        public void On_Y_MessageBox_Click_CLOSE(GameObject obj) {
            switch (m_CurrentMessageBox_Y) {
                case eUIMessageBox_Y.Help:
                    On_Y_MessageBox_Click_OK(null);
                    break;

                case eUIMessageBox_Y.OK:
                    On_Y_MessageBox_Click_CANCEL(null);
                    break;

                case eUIMessageBox_Y.Yes_Or_No:
                    On_Y_MessageBox_Click_CANCEL(null);
                    break;

                case eUIMessageBox_Y.GameStart:
                    On_Y_MessageBox_Click_OK(null);
                    break;

                // No action, so the end box can only be left through its confirm path.
                case eUIMessageBox_Y.GameEnd:
                    break;

                case eUIMessageBox_Y.Event_Rotary_Result:
                    On_Y_MessageBox_Click_OK(null);
                    break;

                case eUIMessageBox_Y.Event_Zoltar_Result:
                    On_Y_MessageBox_Click_OK(null);
                    break;

                case eUIMessageBox_Y.Market_Overseas_Expansion:
                    On_Y_MessageBox_Click_CANCEL(null);
                    break;

                case eUIMessageBox_Y.Purchase:
                    On_Y_MessageBox_Click_CANCEL(null);
                    break;

                case eUIMessageBox_Y.Rank_Up_Congratulation:
                    On_Y_MessageBox_Click_OK(null);
                    break;

                case eUIMessageBox_Y.Global_Farm_OutputStatus:
                    On_Y_MessageBox_Click_OK(null);
                    break;

                case eUIMessageBox_Y.Welcome_Back:
                    On_Y_MessageBox_Click_OK(null);
                    break;

                case eUIMessageBox_Y.Indie_Game_Developer:
                    On_Y_MessageBox_Click_CANCEL(null);
                    break;
            }
        }


        /// <summary>
        /// The checkbox only closes the help box; other types ignore it.
        /// </summary>
        public void On_Y_MessageBox_Click_CHECKBOX(GameObject obj) {
            switch (m_CurrentMessageBox_Y) {
                case eUIMessageBox_Y.Help:
                    SetOff_Current_Y_MessageBox();
                    break;
            }
        }


        /// <summary>
        /// Has no effect for any box type.
        /// </summary>
        public void On_Y_MessageBox_Click_NEXT(GameObject obj) {
            switch (m_CurrentMessageBox_Y) {
                case eUIMessageBox_Y.GameEnd:
                    break;
            }
        }


        /// <summary>
        /// Closes the current Y box, then opens the cash store from the status panel.
        /// </summary>
        public void On_Y_MessageBox_Click_STORE(GameObject obj) {
            SetOff_Current_Y_MessageBox();
            pc_Panel_Status.Open_CashStore();
        }


        /// <summary>
        /// Shows or hides the top-most box; only Exit has its own object to toggle.
        /// </summary>
        public void SetOnOff_Z_MessageBox(eUIMessageBox_Z inTypeMsg, bool inFlag) {
            switch (inTypeMsg) {
                case eUIMessageBox_Z.Exit:
                    m_Z_MessageBox_Exit.SetActive(inFlag);
                    break;
            }

            // Same rule as the other layers: the type is set, then reset to None on close.
            m_CurrentMessageBox_Z = inTypeMsg;
            m_Z_MessageBox.SetActive(inFlag);

            // Closing also requests the touch-off check, as Y boxes do.
            if (false == inFlag) {
                m_CurrentMessageBox_Z = eUIMessageBox_Z.None;
                SetCheckTouchOffMode();
            }
        }


        /// <summary>
        /// True while the Z box is open.
        /// </summary>
        public bool IsVisible_Z_MessageBox() {
            if (eUIMessageBox_Z.None == m_CurrentMessageBox_Z) {
                return false;
            }
            return true;
        }


        /// <summary>
        /// Exit confirmation saves and quits. Update also sends the back key here when a Z box is
        /// open, so pressing back on the exit box quits.
        /// </summary>
        public void On_Z_MessageBox_Click_OK(GameObject obj) {
            gld.GameSaveFile(false);
            Application.Quit();
        }


        /// <summary>
        /// Cancel and close both just hide the current Z box.
        /// </summary>
        public void On_Z_MessageBox_Click_CANCEL(GameObject obj) {
            SetOnOff_Z_MessageBox(m_CurrentMessageBox_Z, false);
        }


        public void On_Z_MessageBox_Click_CLOSE(GameObject obj) {
            SetOnOff_Z_MessageBox(m_CurrentMessageBox_Z, false);
        }


        /// <summary>
        /// Exposes the flag that Update clears once all touches are gone.
        /// </summary>
        public bool IsCheckNeedTouchOffMode() {
            return isCheckNeedTouchOffMode;
        }


        /// <summary>
        /// Sets the flag that Update clears once no touches remain.
        /// </summary>
        public void SetCheckTouchOffMode() {
            isCheckNeedTouchOffMode = true;
        }


        /// <summary>
        /// Deletes the save file and quits, so the next launch starts fresh.
        /// </summary>
        public void OnClick_DeleteSaveFile(GameObject obj) {
            gld.DeleteGameSaveFile();
            Application.Quit();
        }


        /// <summary>
        /// Resets every currency: each in-game currency is reduced by its current displayed amount,
        /// and the store purchase counters are set to 0.
        /// </summary>
        public void OnClick_DeleteAllCashInfo(GameObject obj) {

            // 변경된 초기화 시스템으로 InGame 및 Store 재화를 다 증발시켜 버립니다.

            // InGame 재화 증발.
            //
            long Get = 0;

            // Each value is applied as a negative through the normal Apply_Value_* path, so the
            // HUD updates. A positive balance also triggers the register sound.
            Get = gldld.Get_Money_UIValue();
            Apply_Value_Money(-Get);

            Get = gldld.Get_ResearchPower_UIValue();
            Apply_Value_Research(-Get);

            Get = gldld.Get_Diamond_UIValue();
            Apply_Value_Diamond(-Get);


            // Store 재화 증발.
            //
            gldld.m_S_BuyDiamond_Bak = 0;
            // The diamond purchase counters are cleared directly in gldld without any UI refresh.
            gldld.m_S_BuyDiamond1_For_Newbie = 0;
            gldld.m_S_BuyDiamond2_Value = 0;
            gldld.m_S_BuyDiamond3_Value = 0;
            gldld.m_S_BuyDiamond4_Value = 0;
            gldld.m_S_BuyDiamond5_Value = 0;
            gldld.m_S_BuyDiamond6_Value = 0;
        }


        /// <summary>
        /// Builds a text line for each region with an active local business. Each line holds the
        /// lowest rank condition among the region's products, department staff against the maximum,
        /// workforce power against daily need, market share and the region's nLPValue.
        /// </summary>
        public void OnClick_StatusLog(GameObject obj) {
            // Setting Length to 0 empties the reused builder.
            sbTemp.Length = 0;

            // Region ids are visited from 255 down to 1.
            for (int region_id = 255; 0 < region_id; region_id--) {
                GameLogicData_LoadSave_Part___Region inRegion = gldld.m_lstRegions[region_id];

                // Null entries and regions without a local start are skipped.
                if (null == inRegion) {
                    continue;
                }

                if (false == inRegion.IsLocalStart()) {
                    continue;
                }

                // Starts at 9999 and keeps the smallest vPLPCondition among the region's products;
                // a region with no products reports 9999.
                int iPLPCondition = 9999;
                GameConstData_Region inRegionConst = GameConstData.baw.m_Const_lstRegions[region_id];
                for (int idx = 0; idx < inRegionConst.nProductCnt; idx++) {
                    int productID = inRegionConst.vProducts[idx];
                    GameConstData_Product inProductConst = GameConstData.baw.m_Const_lstProducts[productID];
                    if (iPLPCondition > inProductConst.vPLPCondition) {
                        iPLPCondition = inProductConst.vPLPCondition;
                    }
                }

                sbTemp.Append(string.Format("RegionID: {0}, Rank Limit: {1} | ", region_id, iPLPCondition));

                // Department staff, the maximum from Get_Const_WO_MAX_Person(3), the workforce
                // power and the daily need go into the line.
                int iDepart = inRegion.Get_Department_WO_People_UIValue();
                int iDepartMax = (int)inRegionConst.Get_Const_WO_MAX_Person(3);
                long iEmpPower = inRegion.nWOValue;
                long iEmpNeed = inRegion.GetMyCompnay_NeedProductValue_Per_Day();

                float MR = inRegion.GetMyCompany_MarketShare();

                float SR = (float) inRegion.nLPValue;

                // The marker compares workforce power with daily need. Example with a need of 100:
                // power 1500 (over 1000) gets ●, power 150 (under 200) gets ★, and power 500 gets
                // no marker.
                if (iEmpPower > (iEmpNeed * 10)) {
                    sbTemp.Append(string.Format("● WO: {0:n0}, WO MAX: {1:n0}, WO POWER: {2:n0}, NEED: {3:n0} | MR: {4:F4}, SR: {5:F4}\n",
                                                iDepart, iDepartMax, iEmpPower, iEmpNeed, MR, SR));
                }
                else if ((iEmpNeed * 2) > iEmpPower) {
                    // Same fields as the other branches, only the marker differs.
                    sbTemp.Append(string.Format("★ WO: {0:n0}, WO MAX: {1:n0}, WO POWER: {2:n0}, NEED: {3:n0} | MR: {4:F4}, SR: {5:F4}\n",
                                                iDepart, iDepartMax, iEmpPower, iEmpNeed, MR, SR));
                }
                else {
                    sbTemp.Append(string.Format("WO: {0:n0}, WO MAX: {1:n0}, WO POWER: {2:n0}, NEED: {3:n0} | MR: {4:F4}, SR: {5:F4}\n",
                            iDepart, iDepartMax, iEmpPower, iEmpNeed, MR, SR));
                }
            }
        }


        /// <summary>
        /// Opens the store page only on Android and in the Windows editor; on other platforms the
        /// button does nothing.
        /// </summary>
        public void OnClick_RATE(GameObject obj) {
            if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor) {
                Application.OpenURL("market://details?id=com.example.tobaccoinc");
            }
        }


        /// <summary>
        /// The Facebook, Twitter and KAKAO buttons forward to their private page openers.
        /// </summary>
        public void OnClick_FACEBOOK(GameObject obj) {
            Open_SNS_WebPage_Facebook();
        }


        public void OnClick_TWITTER(GameObject obj) {
            Open_SNS_WebPage_Twitter();
        }


        public void OnClick_KAKAO(GameObject obj) {
            Open_SNS_WebPage_KAKAO();
        }


        /// <summary>
        /// Opens a fixed default page.
        /// </summary>
        private void Open_SNS_WebPage() {
            Application.OpenURL("http://www.studio.example/tobaccoinc_sns_default.html");
        }


        /// <summary>
        /// Opens a fixed page for this network.
        /// </summary>
        private void Open_SNS_WebPage_Facebook() {
            Application.OpenURL("http://www.studio.example/tobaccoinc_sns_facebook.html");
        }


        /// <summary>
        /// Opens a share page whose text depends on the device's system language; languages without
        /// a case use the default text.
        /// </summary>
        private void Open_SNS_WebPage_Twitter() {
            switch (Application.systemLanguage) {
                // Chinese devices pick one of two texts depending on
                // Scene_Common_Variables.isUseTraditionalChinese.
                case SystemLanguage.Chinese: {
                    if (!Scene_Common_Variables.isUseTraditionalChinese) {
                        Application.OpenURL("https://twitter.com/intent/tweet?text='香烟 株式会社 (Tobacco Inc.)'"
                                            + " Indie mobile game. http://www.studio.example/");
                    }
                    else {
                        Application.OpenURL("https://twitter.com/intent/tweet?text='香烟 株式會社 (Tobacco Inc.)'"
                                            + " Indie mobile game. http://www.studio.example/");
                    }
                    break;
                }

                case SystemLanguage.Japanese: {
                    Application.OpenURL("https://twitter.com/intent/tweet?text='タバコ かぶしきがいしゃ (Tobacco Inc.)'"
                                        + " Indie mobile game. http://www.studio.example/");
                    break;
                }

                case SystemLanguage.Korean: {
                    Application.OpenURL("https://twitter.com/intent/tweet?text="
                                        + "인디모바일게임"
                                        + " '담배 주식회사 (Tobacco Inc.)'"
                                        + " http://www.studio.example/");
                    break;
                }

                case SystemLanguage.Spanish: {
                    Application.OpenURL("https://twitter.com/intent/tweet?text="
                                        + "'Tabaco Sociedad Anónima (Tobacco Inc.)'"
                                        + " Indie mobile game. http://www.studio.example/");
                    break;
                }

                default: {
                    Application.OpenURL("https://twitter.com/intent/tweet?text=" + "'Tobacco Inc.'"
                                        + " Indie mobile game. http://www.studio.example/");
                    break;
                }
            }
        }


        /// <summary>
        /// Opens a fixed page for this network.
        /// </summary>
        private void Open_SNS_WebPage_KAKAO() {
            Application.OpenURL("http://www.studio.example/tobaccoinc_sns_kakao_korean.html");
        }

        /// <summary>
        /// Only turns the panel on; this class never switches it off.
        /// </summary>
        public void Set_AutoBlockTime_Panel() {
            m_Auto_Block_Time_Panel.SetActive(true);
        }

        /// <summary>
        /// Reports whether the blocking panel is still active.
        /// </summary>
        public bool Is_AutoBlockTime_Panel() {
            return m_Auto_Block_Time_Panel.active;
        }

        /// <summary>
        /// True when an event runs or any X, Y or Z layer is visible. IsTimeStopMode checks the
        /// same four conditions in the same order.
        /// </summary>
        public bool Check_WindowCameraOffMode() {

            if (IsEventStatus()) {
                return true;
            }

            if (IsVisible_X_Window()) {
                return true;
            }

            if (IsVisible_Y_MessageBox()) {
                return true;
            }

            if (IsVisible_Z_MessageBox()) {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Used to hold back popups: OnChanged_Rank and Help_Indie_Game_Developer only open boxes
        /// when this is false.
        /// </summary>
        public bool IsTimeStopMode() {
            if (IsEventStatus()) {
                return true;
            }

            if (IsVisible_X_Window()) {
                return true;
            }

            if (IsVisible_Y_MessageBox()) {
                return true;
            }

            if (IsVisible_Z_MessageBox()) {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Delegates the tobacco-leaf production check to the main control panel.
        /// </summary>
        public void Check_Farm_Insufficient() {
            pc_Panel_MainControl.Check_Farm_Production_Insufficient_TobaccoLeaf();
        }


        /// <summary>
        /// Records the current time for the welcome-back check, then saves outside the Windows
        /// editor. It does nothing when gldld is null, that is before Event_OnGameLoaded.
        /// </summary>
        private void SetLastPlayTime_For_WelcomeBack() {
            if (null == gldld) {
                return;
            }

            gldld.Set_LastPlayTime_For_WelcomBack();

            if (Application.platform == RuntimePlatform.WindowsEditor) {
                // Editor에서는 Save하지 않습니다.
                return;
            }

            // 모든 Platform에 들어왔을 때 먼저 Save 해주는 코드를 넣어주었지만, 시간이 변경되어도 OnApplicationPause(false)가 호출되지
            // 않을 수 있어서 WelcomeBack() 함수 이전에 Save를 해주도록 한다.
            gld.GameSaveFile(false);
        }


        /// <summary>
        /// Grants rewards for time away. It requires gldld to be loaded, tutorial step 14 or later
        /// and a non-negative elapsed time. It always spawns world points, and after more than 180
        /// seconds it also closes the main window and shows the welcome box when nothing else
        /// blocks it.
        /// </summary>
        private void WelcomeBack() {

            if (null == gldld) {
                return;
            }

            // Before tutorial step 14 no time-away reward is given.
            if (gldld.m_S_Tutorial_Seq < 14) {
                return;
            }

            // A negative difference returns early, so no points are spawned.
            int iDesSec = gldld.Get_Diff_Seconds_For_WelcomeBack();

            if (0 > iDesSec) {
                return;
            }

            // Points are spawned for any non-negative elapsed time. Example: 120 s spawns points
            // but shows no box, 600 s does both.
            Spawn_WorldPoint(iDesSec);

            // Beyond 180 seconds the main window is closed first, while the welcome box is skipped
            // if a Y or Z box or an event is already showing.
            if (180 < iDesSec) {

                if (true == IsVisible_Window()) {
                    SetOff_Current_Window();
                }

                if (true == IsVisible_Y_MessageBox()) {
                    return;
                }

                if (true == IsVisible_Z_MessageBox()) {
                    return;
                }

                if (true == IsEventStatus()) {
                    return;
                }

                SetOnOff_Y_MessageBox(eUIMessageBox_Y.Welcome_Back, eUIMessageBox_Y_TypeValue.None, true);
            }
        }


        /// <summary>
        /// Turns elapsed seconds into map rewards. It cuts the daily Zoltar travel count, scales
        /// the time by rank constants into counts of money, research, diamond and casino points,
        /// places them on random regions, and refreshes the map when any count was above zero. It
        /// is skipped during the tutorial.
        /// </summary>
        public void Spawn_WorldPoint(int inSec) {

            if (gldld.IsTutorialStatus()) {
                return;
            }

            // Set below when any reward count is non-zero, and decides whether the map is
            // refreshed at the end.
            bool bCheckPoint = false;

            // The raw seconds are stored first; the cap to 10800 is applied to this field, not to
            // inSec.
            m_Spawn_WorldPoint_Sec = inSec;

            #region Zoltar Remove Count.

            // Remove Zoltar Count.
            // 마지막 시간을 체크해서 임시로 몇번깍아버립니다.
            //
            if (0 < gldld.m_S_Zoltar_Travel_Count_Day) {
                // 1회에 30Sec.
                int nBuff = inSec / 30;

                // Each 30 seconds away removes one travel. Example: a count of 5 with 90 s gives
                // nBuff 3, leaving 2; 200 s gives 6, which sets the count to 0.
                if (gldld.m_S_Zoltar_Travel_Count_Day > nBuff) {
                    gldld.m_S_Zoltar_Travel_Count_Day -= nBuff;
                }
                else {
                    gldld.m_S_Zoltar_Travel_Count_Day = 0;
                }

                // 10분 이상 지속시 무조건 리셋.
                if (600 < inSec) {
                    // More than 600 seconds away always clears the count, whatever the division
                    // gave.
                    gldld.m_S_Zoltar_Travel_Count_Day = 0;
                }
            }
            #endregion

            // 경과시간(초) // 최대 3시간이라는 제한을 둡니다.
            //
            if (m_Spawn_WorldPoint_Sec > 10800) {
                // Time beyond 3 hours is not rewarded: 20000 s counts as 10800 s.
                m_Spawn_WorldPoint_Sec = 10800;
            }

            // The rank is used both as a 1-based index into the rank constants and as input to the
            // value helpers below.
            int nRank = (int)gldld.m_S_Rank;  // 게임 회사 레벨
            // dTemp becomes the scaled time that every reward count is derived from.
            double dTemp = 0.0f;

            // Above 24 seconds only half the time counts, plus 1. Example: 100 s gives 51, while
            // 20 s stays 20.
            if (24.0f < m_Spawn_WorldPoint_Sec) {
                dTemp = (m_Spawn_WorldPoint_Sec * 0.5) + 1.0f;
            }
            else {
                dTemp = m_Spawn_WorldPoint_Sec;
            }

            // The constant bonus is multiplied by 20 and applied as a relative increase: with a
            // bonus of 0.01, 51 becomes 51 × 1.2 = 61.2.
            double dBonus = gcd_temp_01.dWorldPoint_Bonus;
            dBonus *= 20.0;
            dTemp += dTemp * dBonus;


            /////////////////////////////////////////////////////////////////////
            //
            // GameLogData.Instance.m_S_Rank 에 따라서,
            // 재화량 / 회사 성과 / 각국 매출 / 각국 지분율의 기준이 바뀌어야 합니다.
            //
            GameConstData_Rank inRankConst = GameConstData.baw.m_Const_lstRank[nRank - 1];
            // inRankConst comes from index nRank - 1, so m_S_Rank must be at least 1. Each product
            // with the scaled time is a reward amount in hundredths of one placement.
            double fRank01 = inRankConst.dMoneyValue * dTemp;
            double fRank02 = inRankConst.dCompanyValue * dTemp;
            double fRank03 = inRankConst.dNationalMoneyValue * dTemp;
            double fRank04 = inRankConst.dMarketshareValue * dTemp;

            // 보정 값 도출.
            int nRank01_BuffVal = (int)(fRank01 / 100.0d);
            // Each amount is split into whole hundreds, which become guaranteed placements, and a
            // remainder below 100, which becomes a percent chance of one more.
            int nRank02_BuffVal = (int)(fRank02 / 100.0d);
            int nRank03_BuffVal = (int)(fRank03 / 100.0d);
            int nRank04_BuffVal = (int)(fRank04 / 100.0d);

            // After subtraction each fRank value holds only the remainder. Example: 250.0 gives 2
            // placements and a remainder of 50.
            fRank01 -= nRank01_BuffVal * 100.0;
            fRank02 -= nRank02_BuffVal * 100.0;
            fRank03 -= nRank03_BuffVal * 100.0;
            fRank04 -= nRank04_BuffVal * 100.0;

            // 잔여값 확률 계산.
            //
            float fTemp = 0.0f;

            // Each remainder is rolled separately against a fresh value from 0 to 100. Example: a
            // remainder of 50 adds a third placement about half the time.
            fTemp = UnityEngine.Random.Range(0.0f, 100.0f);

            if (fTemp < fRank01) {
                nRank01_BuffVal++;
            }

            fTemp = UnityEngine.Random.Range(0.0f, 100.0f);

            if (fTemp < fRank02) {
                nRank02_BuffVal++;
            }

            fTemp = UnityEngine.Random.Range(0.0f, 100.0f);

            if (fTemp < fRank03) {
                nRank03_BuffVal++;
            }

            fTemp = UnityEngine.Random.Range(0.0f, 100.0f);

            if (fTemp < fRank04) {
                nRank04_BuffVal++;
            }

            // This check runs before the caps, so any non-zero count triggers the map refresh even
            // if no point ends up placed.
            if (nRank01_BuffVal != 0 || nRank02_BuffVal != 0 || nRank03_BuffVal != 0 || nRank04_BuffVal != 0) {
                bCheckPoint = true;
            }

            // The money and research counts are capped at 5 and the diamond count at 20.
            if (nRank01_BuffVal > 5) {
                nRank01_BuffVal = 5;
            }

            if (nRank02_BuffVal > 5) {
                nRank02_BuffVal = 5;
            }

            if (nRank03_BuffVal > 20) {
                nRank03_BuffVal = 20;
            }

            // Existing spots are counted per icon type so the loops below stop once a type already
            // has its maximum on the map.
            int iSpotMoney = 0;
            int iSpotResearch = 0;
            int iSpotDiamond = 0;
            // Walks every region in m_lstRegions and reads each nIconType as an
            // eGameLocalEventType.
            for (int idx = 0; idx < gldld.m_lstRegions.Count; idx++) {
                switch ((eGameLocalEventType)gldld.m_lstRegions[idx].nIconType) {
                    case eGameLocalEventType.Money:
                        iSpotMoney++;
                        break;

                    case eGameLocalEventType.Research:
                        iSpotResearch++;
                        break;

                    case eGameLocalEventType.Diamond:
                        iSpotDiamond++;
                        break;
                }
            }

            // From Money.
            //
            for (int idx = 0; idx < nRank01_BuffVal; idx++) {
                // Stops once 5 money spots exist, counting the ones already on the map.
                if (5 <= iSpotMoney) {
                    break;
                }

                // The integer Random.Range(0, 113) picks an index from 0 to 112 into
                // Sort_RegionID_BuildPrice, so only region ids listed there can get points.
                // Repeated picks of the same region are possible.
                int nSelectID = GameCommonStruct.Sort_RegionID_BuildPrice[UnityEngine.Random.Range(0, 113)];
                // The region's GDP level is converted through Get_WelcomeBack_GDP_Level before it
                // scales the money value.
                uint uiGDPLevel = GameCommonStruct.Get_WelcomeBack_GDP_Level(gldld.m_lstRegions[nSelectID].nGDPLevel);

                // The base amount depends on rank and is multiplied by the converted GDP level.
                long iValue = GameCommonStruct.Get_WelcomeBack_Value_Money_GDP1000(nRank) * uiGDPLevel;

                // Random factor from GameCommonStruct applied to the amount below.
                double fCompensation = GameCommonStruct.Get_WelcomeBack_Random();

                // The value is multiplied by the truncated product of itself and the random
                // factor, so the result grows with the square of the base amount.
                iValue *= (long)((double)iValue * fCompensation);

                // Values above 10000 are divided by 100, then every value is multiplied by 200.
                // Example: 50000 becomes 500 and then 100000.
                if (10000 < iValue) {
                    iValue = (iValue / 100);
                }

                iValue *= 200;

                // Zero or negative results are raised to 1 before Get_SimpleValue runs.
                if (0 >= iValue) {
                    iValue = 1;
                }

                // Get_SimpleValue then reduces the value to the form used for display and storage.
                iValue = GameCommonStruct.Get_SimpleValue(iValue);

                // A region whose icon type is 1 gets the new value added to its existing one; any
                // other region has its icon overwritten as money with this value.
                if (1 == gldld.m_lstRegions[nSelectID].nIconType) {
                    gldld.m_lstRegions[nSelectID].nIconVal += iValue;
                } else {
                    gldld.m_lstRegions[nSelectID].nIconType = (short)eGameLocalEventType.Money;
                    gldld.m_lstRegions[nSelectID].nIconVal = iValue;
                }

                // The counter rises even when the value was added to an existing spot.
                iSpotMoney++;
            }

            // From Research.
            //
            for (int idx = 0; idx < nRank02_BuffVal; idx++) {
                // Research spots use the same cap of 5 as money, but without the GDP factor.
                if (5 <= iSpotResearch) {
                    break;
                }

                // Region selection uses the same 0 to 112 index range as the money loop.
                int nSelectID = GameCommonStruct.Sort_RegionID_BuildPrice[UnityEngine.Random.Range(0, 113)];
                long iValue = GameCommonStruct.Get_WelcomeBack_Value_Research(nRank);
                double fCompensation = GameCommonStruct.Get_WelcomeBack_Random();

                // Same self-multiplication by the random factor as the money loop, followed by a
                // fixed division by 20.
                iValue *= (long)((double)iValue * fCompensation);
                iValue /= 20;

                // The 1 minimum is applied after Get_SimpleValue here, the reverse of the money
                // loop's order.
                iValue = GameCommonStruct.Get_SimpleValue(iValue);

                if (0 == iValue) {
                    iValue = 1;
                }

                // Icon type 2 stacks the value; any other icon is replaced with research.
                if (2 == gldld.m_lstRegions[nSelectID].nIconType) {
                    gldld.m_lstRegions[nSelectID].nIconVal += iValue;
                }
                else {
                    gldld.m_lstRegions[nSelectID].nIconType = (short)eGameLocalEventType.Research;
                    gldld.m_lstRegions[nSelectID].nIconVal = iValue;
                }

                // Counted whether the value stacked or replaced an icon.
                iSpotResearch++;
            }

            // From Diamond.
            //
            for (int idx = 0; idx < nRank03_BuffVal; idx++, iSpotDiamond++) {
                // The diamond counter rises in the for header, so each pass counts toward the 20
                // limit, skipped regions included.
                if (20 <= iSpotDiamond) {
                    break;
                }

                // Diamond regions come from the same build-price list and index range as the other
                // loops.
                int nSelectID = GameCommonStruct.Sort_RegionID_BuildPrice[UnityEngine.Random.Range(0, 113)];
                long iValue = GameCommonStruct.Get_WelcomeBack_Value_Diamond(nRank);
                double fCompensation = GameCommonStruct.Get_WelcomeBack_Random();

                // The value goes through the same steps as research, but the two checks below
                // force the stored value to exactly 1.
                iValue *= (long)((double)iValue * fCompensation);
                iValue /= 20;

                iValue = GameCommonStruct.Get_SimpleValue(iValue);

                if (0 == iValue)
                    iValue = 1;

                // Any result above 1 is lowered to 1, so each diamond spot holds one diamond.
                if (1 < iValue) {
                    iValue = 1;
                }

                // A region that already has icon type 3 is skipped without stacking; any other
                // icon is replaced with a single diamond.
                if (3 == gldld.m_lstRegions[nSelectID].nIconType) {
                    continue;
                }
                else {
                    gldld.m_lstRegions[nSelectID].nIconType = (short)eGameLocalEventType.Diamond;
                    gldld.m_lstRegions[nSelectID].nIconVal = iValue;
                }
            }

            // From Zoltar.
            //
            int nCntZoltarFromLocal = 0;

            // The casino count has no cap of its own. Each pass picks one of two fixed regions
            // (255 or 73) and sets its event type to a casino.
            for (int idx = 0; idx < nRank04_BuffVal; idx++) {
                // The integer Random.Range(0, 2) returns 0 or 1.
                int nSelectID = UnityEngine.Random.Range(0, 2);

                // A region that already has the chosen casino is left as it is and not counted.
                switch (nSelectID) {
                    case 0:
                        if (gldld.m_lstRegions[255].nEventType != (int)eGameLocalGameType.Casino_USA) {
                            gldld.m_lstRegions[255].nEventType = (int)eGameLocalGameType.Casino_USA;
                            nCntZoltarFromLocal++;
                        }
                        break;

                    case 1:
                        if (gldld.m_lstRegions[73].nEventType != (int)eGameLocalGameType.Casino_China) {
                            gldld.m_lstRegions[73].nEventType = (int)eGameLocalGameType.Casino_China;
                            nCntZoltarFromLocal++;
                        }
                        break;
                }
            }

            // The dispatch sound plays once if at least one casino was newly placed.
            if (0 < nCntZoltarFromLocal) {
                Spawn_SoundEffect(eGameSoundEffectType.Event_Dispatch_Rotary);
            }

            // Region points, game points and spot positions are all redrawn from gldld, so the map
            // shows what the loops above stored.
            if (bCheckPoint) {
                UpdateWorldMap_RegionPoint();
                UpdateWorldMap_GamePoint();
                sm_Spot.Update_SpotPostion(true);
            }
        }


        /// <summary>
        /// Sometimes prompts for diamond support. It does nothing while a window, a Y box or an
        /// event is visible. A player with no recorded diamond purchases and rank 5 or higher gets
        /// a 50% chance of the developer box; otherwise a player with under 900 diamonds gets a
        /// 33.3% chance that the diamond counter is flagged.
        /// </summary>
        public void Help_Indie_Game_Developer() {

            if (true == IsVisible_Window()) {
                return;
            }

            if (true == IsVisible_Y_MessageBox()) {
                return;
            }

            if (true == IsEventStatus()) {
                return;
            }

            // Marks that the box was shown, which skips the diamond-flag roll.
            bool bCheckPass = false;

            // m_S_BuyDiamond_Bak of 0 or less counts as no purchase.
            if (0 >= gldld.m_S_BuyDiamond_Bak) {
                if (5 <= gldld.m_S_Rank) {
                    // A roll under 50 out of 0 to 100 shows the box, and only while nothing stops
                    // time.
                    float fTemp = UnityEngine.Random.Range(0.0f, 100.0f);
                    if (fTemp < 50.0f && false == IsTimeStopMode()) {
                        SetOnOff_Y_MessageBox(eUIMessageBox_Y.Indie_Game_Developer, eUIMessageBox_Y_TypeValue.None, true);
                        bCheckPass = true;
                    }
                }
            }

            // Reached when the box was not shown for any reason, including a failed roll.
            if (false == bCheckPass) {
                if (900 > gldld.Get_Diamond_UIValue()) {
                    // 33.3% 확률.
                    //
                    float fTemp = UnityEngine.Random.Range(0.0f, 100.0f);
                    // The roll only highlights the diamond display; no box opens.
                    if (fTemp < 33.3f) {
                        Apply_Insufficient_Cost(eGameCostType.Diamond);
                    }
                }
            }
        }


        /// <summary>
        /// Collects the pickup at a region. Money, research and diamond values go through the
        /// normal Apply_Value_* paths with their own sound, and the region's icon is then cleared
        /// and hidden. Negative ids are ignored.
        /// </summary>
        public void OnPress_RegionPoint(int inPosID) {
            if (0 > inPosID) return;

            // Read before the icon is cleared below.
            long iValue = gldld.m_lstRegions[inPosID].nIconVal;
            // Any icon type without a case gives nothing, but the region is still cleared.
            switch ((eGameLocalEventType)gldld.m_lstRegions[inPosID].nIconType) {
                case eGameLocalEventType.Money:

                    // The high sound plays when this money pickup is larger than the previous one.
                    // Example: a previous value of 500 and a new value of 800 play the high sound,
                    // and 800 becomes the new comparison value.
                    if (iValue > nEventSpawnValueMoney) {
                        Spawn_SoundEffect(eGameSoundEffectType.World_Get_Money_High);
                    }
                    else {
                        Spawn_SoundEffect(eGameSoundEffectType.World_Get_Money_Low);
                    }

                    // Stored before applying, so the next money pickup compares against this
                    // value.
                    nEventSpawnValueMoney = iValue;
                    Apply_Value_Money(iValue);
                    break;

                case eGameLocalEventType.Research:
                    Spawn_SoundEffect(eGameSoundEffectType.World_Get_Research);
                    Apply_Value_Research(iValue);
                    break;

                case eGameLocalEventType.Diamond:
                    Spawn_SoundEffect(eGameSoundEffectType.World_Get_Diamond);
                    Apply_Value_Diamond(iValue);
                    break;
            }

            // The icon is reset to type 0, value 0, whatever its type was.
            gldld.m_lstRegions[inPosID].nIconType = 0;
            gldld.m_lstRegions[inPosID].nIconVal = 0;
            sm_Spot.Hide_RegionPoint(inPosID);
        }


        /// <summary>
        /// Starts the rotary event for a casino point at the current rank, then clears the region's
        /// event type and hides the point. Negative ids are ignored.
        /// </summary>
        public void OnPress_EventPoint(int inPosID) {

            if (0 > inPosID) return;

            // Non-casino event types start nothing but are still cleared below.
            switch ((eGameLocalGameType)gldld.m_lstRegions[inPosID].nEventType) {
                case eGameLocalGameType.Casino_China:
                    Event_Spawn_Rotary(eGameLocalGameType.Casino_China, gldld.m_S_Rank);
                    break;

                case eGameLocalGameType.Casino_USA:
                    Event_Spawn_Rotary(eGameLocalGameType.Casino_USA, gldld.m_S_Rank);
                    break;
            }

            // Cleared even for non-casino types.
            gldld.m_lstRegions[inPosID].nEventType = 0;
            sm_Spot.Hide_GamePoint(inPosID);
        }


        /// <summary>
        /// While the task panel is open, every used region shows its flag, whether or not its local
        /// business has started.
        /// </summary>
        public void Open_Panel_Task() {
            // This loop and the other all-region loops read indices 0 to 255, so m_lstRegions must
            // have at least 256 entries.
            for (int region_id = 0; region_id < 256; region_id++) {
                if (false == gldld.m_lstRegions[region_id].IsUseRegion()) {
                    continue;
                }

                sm_Spot.SetVisible_RegionFlag(region_id, true);
            }
        }

        /// <summary>
        /// Closing the task panel returns the flags to their normal local-start state.
        /// </summary>
        public void Close_Panel_Task() {
            UpdateWorldMap_Flag();
        }


        /// <summary>
        /// Shows a flag only for used regions whose local business has started; unused regions are
        /// left untouched.
        /// </summary>
        private void UpdateWorldMap_Flag() {
            for (int region_id = 0; region_id < 256; region_id++) {
                if (false == gldld.m_lstRegions[region_id].IsUseRegion()) {
                    continue;
                }

                sm_Spot.SetVisible_RegionFlag(region_id, gldld.m_lstRegions[region_id].IsLocalStart());
            }
        }

        /// <summary>
        /// Single-region version used after a market is won; an unused region is left untouched.
        /// </summary>
        public void UpdateWorldMap_Flag(int inRegionID) {
            if (false == gldld.m_lstRegions[inRegionID].IsUseRegion()) {
                return;
            }

            sm_Spot.SetVisible_RegionFlag(inRegionID, gldld.m_lstRegions[inRegionID].IsLocalStart());
        }


        /// <summary>
        /// Redraws every used region's pickup point from its stored icon type and value.
        /// </summary>
        private void UpdateWorldMap_RegionPoint() {
            for (int region_id = 0; region_id < 256; region_id++) {
                if (false == gldld.m_lstRegions[region_id].IsUseRegion()) {
                    continue;
                }

                sm_Spot.SetVisible_RegionPoint(region_id, (eGameLocalEventType)gldld.m_lstRegions[region_id].nIconType, gldld.m_lstRegions[region_id].nIconVal);
            }
        }


        /// <summary>
        /// Single-region version of the point redraw.
        /// </summary>
        private void UpdateWorldMap_RegionPoint(int inRegionID) {
            if (false == gldld.m_lstRegions[inRegionID].IsUseRegion()) {
                return;
            }

            sm_Spot.SetVisible_RegionPoint(inRegionID, (eGameLocalEventType)gldld.m_lstRegions[inRegionID].nIconType, gldld.m_lstRegions[inRegionID].nIconVal);
        }


        /// <summary>
        /// Redraws every used region's game point from its stored event type.
        /// </summary>
        private void UpdateWorldMap_GamePoint() {
            for (int region_id = 0; region_id < 256; region_id++) {
                if (false == gldld.m_lstRegions[region_id].IsUseRegion()) {
                    continue;
                }

                sm_Spot.SetVisible_GamePoint(region_id, (eGameLocalGameType)gldld.m_lstRegions[region_id].nEventType);
            }
        }


        /// <summary>
        /// Single-region version of the game point redraw.
        /// </summary>
        private void UpdateWorldMap_GamePoint(int inRegionID) {
            if (false == gldld.m_lstRegions[inRegionID].IsUseRegion()) {
                return;
            }

            sm_Spot.SetVisible_GamePoint(inRegionID, (eGameLocalGameType)gldld.m_lstRegions[inRegionID].nEventType);
        }


        /// <summary>
        /// On pause, records the last play time once save data exists and pauses music. On resume,
        /// blocks input, runs WelcomeBack for the time away and resumes music.
        /// </summary>
        private void OnApplicationPause(bool pauseStatus) {
            if (pauseStatus) {

                // gld is only assigned in Event_OnGameLoaded, so a pause before loading skips the
                // save.
                if (null != gld) {
                    SetLastPlayTime_For_WelcomeBack();
                }

                // Music is paused whether or not save data exists.
                m_CustomSoundManager.GetComponent<GameWorld_CustomSoundManager>().Pause_BGM();
            } else {
                // The block panel is shown before WelcomeBack, so input is held while rewards and
                // boxes are prepared.
                Set_AutoBlockTime_Panel();
                WelcomeBack();

                m_CustomSoundManager.GetComponent<GameWorld_CustomSoundManager>().Resume_BGM();
            }
        }

        /// <summary>
        /// On regaining focus outside an event, clears the pending Zoltar flag and, if no main
        /// window is open, resets the panel and window layout.
        /// </summary>
        private void OnApplicationFocus(bool focusStatus) {

            if (true == focusStatus) {
                // During an event nothing is reset, so the event's state is kept.
                if (false == IsEventStatus()) {
                    isStart_Zoltar_Result = false;
                    // An open window is left as it is; only the no-window layout is reset.
                    if (false == IsVisible_Window()) {
                        Reset_Panel_Window_OnOff();
                    }
                }
            }
        }

        /// <summary>
        /// The quit, enable, disable and start hooks are empty; saving on exit happens through the
        /// Z box and OnApplicationPause.
        /// </summary>
        void OnApplicationQuit() {
        }


        void OnEnable() {
        }


        void OnDisable() {
        }


        /// <summary>
        /// Fetches the event manager as early as possible, because IsEventStatus dereferences
        /// c_EventWorldManager.
        /// </summary>
        void Awake() {
            if (null == c_EventWorldManager) {
                c_EventWorldManager = m_EventWorld.GetComponent<EventWorldManager>();
            }
        }

        void Start() {
        }

        // Update is called once per frame
        void Update() {

            // Back is read as Escape, only on Android and in the Windows editor.
            bool bBackKeyPressed = false;

            if (Application.platform == RuntimePlatform.Android) { // Android Back Key handle.
                if( Input.GetKeyDown(KeyCode.Escape) ) {
                    bBackKeyPressed = true;
                }
            }

            if( Application.platform == RuntimePlatform.WindowsEditor ) { // Editor Back Key handle.
                if( Input.GetKeyDown(KeyCode.Escape) ) {
                    bBackKeyPressed = true;
                }
            }

            // Back Key Used.
            //
            if (bBackKeyPressed) {
                // 1st Window Card.
                if (IsVisible_Z_MessageBox()) {
                    // The back key closes one layer per press, top first: the Z box (which here
                    // confirms exit), then the Y box through its close mapping, then the X
                    // overlay.
                    On_Z_MessageBox_Click_OK(null);
                    return;
                }

                if (IsVisible_Y_MessageBox()) {
                    On_Y_MessageBox_Click_CLOSE(null);
                    return;
                }

                if (IsVisible_X_Window()) {

                    // Shop에서는 HOME으로 튕겨버리도록 방침.
                    if (m_CurrentWindowType_X == eUIWindowType_X.CashStore) {
                        // Back is ignored while the cash store is open.
                        return;
                    }

                    SetOff_Current_X_Window();
                    return;
                }

                // Add event/WP(World Point) Under popup panel
                //
                if (IsEventStatus()) {
                    // During an event, or while a Zoltar result is pending, back does nothing.
                    return;
                }

                if (isStart_Zoltar_Result) {
                    return;
                }

                // With no overlay open, back closes the main window; if no window is open either,
                // it opens the exit box.
                if (IsVisible_Window()) {
                    SetOff_Current_Window();
                    return;
                }

                SetOnOff_Z_MessageBox(eUIMessageBox_Z.Exit, true);
            }

            // Screen Fade Close.
            if (m_Window_Fade_Screen.active) {
                // The fade screen stays active until its tween brings alpha to 0 or below, then it
                // is deactivated.
                if (m_Window_Fade_Screen.GetComponent<UIWidget>().alpha <= 0.0f) {
                    m_Window_Fade_Screen.SetActive(false);
                }
            }

            // Reset Control :: NeedTouchOffMode
            if (isCheckNeedTouchOffMode && Input.touchCount == 0) {
                // The touch-off flag is cleared on the first frame with no touches on screen.
                isCheckNeedTouchOffMode = false;
            }
        }
    }
}
