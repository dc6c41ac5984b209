/*
 * Resets a save-data component to the values of a brand-new game. Init looks up the
 * GameLogicData_LoadSave component on the object it is given and writes new-game defaults straight
 * into that component's public fields and arrays. These include option flags, start and last-play
 * stamps taken from the local clock, zeroed counters, and ownership and notify states for each
 * item table. A random token feeds a group of setter calls, and the component's own Init runs
 * last, after these fields hold their defaults.
 */
using UnityEngine;
using System;

namespace GameLogic
{
    public class GameLogicData_Initialize : MonoBehaviour
    {
        /// <summary>
        /// Expects game_logic_object to carry a GameLogicData_LoadSave component. GetComponent
        /// returns null otherwise, and the first field write then throws a NullReferenceException.
        /// Nothing is read back, so a second call rewrites these fields with fresh defaults and a
        /// new timestamp.
        /// </summary>
        public void Init(GameObject game_logic_object)
        {
            GameLogicData_LoadSave loadsave = game_logic_object.GetComponent<GameLogicData_LoadSave>();

            loadsave.m_S_UseBGMSound = true;
            loadsave.m_S_UseSoundEffect = true;
            loadsave.m_S_UseScrollSpeed = false;

            loadsave.m_S_Language = 0;
            loadsave.m_S_Time24 = 0;

            loadsave.m_S_TurnCnt_Acc = 0;

            // One DateTime.Now reading is reused for each stamp below, so the start date, game
            // clock and last-play time agree even if the call straddles midnight.
            DateTime dt = DateTime.Now;

            loadsave.m_S_GameStartYear = (ushort)dt.Year;
            loadsave.m_S_GameStartMonth = (byte)dt.Month;
            loadsave.m_S_GameStartDay = (byte)dt.Day;

            // Keeps only the date part, so the game clock starts at 00:00 of today even when the
            // game is started at 14:35.
            loadsave.m_CurrentGameTime = new DateTime(dt.Year, dt.Month, dt.Day);

            // The last-play stamp keeps the time down to the second, unlike the date-only start
            // fields above.
            loadsave.m_S_LastGamePlayYear_Time = (ushort)dt.Year;
            loadsave.m_S_LastGamePlayMonth_Time = (byte)dt.Month;
            loadsave.m_S_GamePlayDay_Time = (byte)dt.Day;
            loadsave.m_S_GamePlayHour_Time = (byte)dt.Hour;
            loadsave.m_S_GamePlayMin_Time = (byte)dt.Minute;
            loadsave.m_S_GamePlaySec_Time = (byte)dt.Second;

            loadsave.m_S_GameSpeed = 1; //1배속

            loadsave.m_S_Tutorial_Seq = 0;

            loadsave.m_S_GlobalStatusFlag_GlobalMarketShareRate = 0;
            loadsave.m_S_GlobalStatusFlag_GlobalSmokingRate = 0;

            loadsave.m_S_CompanyName_Changed = false;
            loadsave.m_S_CompanyName_Length = 0;

            // The bound of 24 is fixed, so both statistics arrays must hold at least 24 entries or
            // this loop throws IndexOutOfRangeException.
            for (int i = 0; i < 24; i++)
            {
                loadsave.m_vS_Latest_GlobalStatistics_SoldProduct[i] = 0;
                loadsave.m_vS_Latest_GlobalStatistics_MarketShare[i] = 0.0f;
            }

            loadsave.m_S_Global_TotalSoldProduct_Value = 0;
            loadsave.m_S_Global_TotalSoldPackage_Acc = 0;

            loadsave.m_S_Rank = 1;

            loadsave.m_S_SaveDummyByteNum = 2 * 4;

            // Unity's integer Random.Range excludes the upper bound, so the token lies in
            // 3000..79999.
            int iRandomToken = UnityEngine.Random.Range(3000, 80000);

            // The same token goes to each setter, some with a fixed offset added. With a token of
            // 3000, the money setter receives 500003000, the research one 3200 and the diamond one
            // 3900.
            loadsave.DoNotUseInGame_Set_RandomValue_For_GameCheat(iRandomToken);
            loadsave.DoNotUseInGame_Set_Money_For_GameCheat(iRandomToken + 500000000L);
            loadsave.DoNotUseInGame_Set_ExtraMoney_For_GameCheat(iRandomToken);
            loadsave.DoNotUseInGame_Set_ResearchPower_For_GameCheat(iRandomToken + 200L);
            loadsave.DoNotUseInGame_Set_Diamond_For_GameCheat(iRandomToken + 900L);
            loadsave.DoNotUseInGame_Set_DayProfit_For_GameCheat(iRandomToken);

            loadsave.m_S_BuyDiamond_Bak = 0;
            loadsave.m_S_BuyDiamond1_For_Newbie = 0;
            loadsave.m_S_BuyDiamond2_Value = 0;
            loadsave.m_S_BuyDiamond3_Value = 0;
            loadsave.m_S_BuyDiamond4_Value = 0;
            loadsave.m_S_BuyDiamond5_Value = 0;
            loadsave.m_S_BuyDiamond6_Value = 0;

            // Unlike the other loops, this one is bounded by the array's own length, so it follows
            // whatever size the array has.
            for (int i = 0; i < loadsave.m_vS_Buy_1_6_ItemArrary.Length; ++i)
            {
                loadsave.m_vS_Buy_1_6_ItemArrary[i] = false;
            }

            // Each table below sets its count field and then loops with the same literal. A change
            // to a table's size needs both values updated together, and the arrays must be at
            // least that long.
            loadsave.m_S_GlobalFarmTypeNum = 9;

            for (int i = 0; i < 9; ++i)
            {
                loadsave.m_vS_GlobalFarm_Value[i] = eHaveStatus.NotHave_NotSee;
                loadsave.m_vS_GlobalFarm_NewNotify[i] = eNewNotify.Not_Confirm;
                loadsave.m_vS_GlobalFarmActivation[i] = 0;
                loadsave.m_vS_GlobalFarmWorkerNum[i] = 0;
            }

            // These lines must come after the reset loop, which would otherwise overwrite them.
            // Index 0 becomes the only owned, active farm, with 5 workers, while the labs below
            // start with none owned.
            loadsave.m_vS_GlobalFarm_Value[0] = eHaveStatus.Have;
            loadsave.m_vS_GlobalFarmActivation[0] = 1;
            loadsave.m_vS_GlobalFarmWorkerNum[0] = 5;

            loadsave.m_S_GlobalLabTypeNum = 9;

            for (int i = 0; i < 9; ++i)
            {
                loadsave.m_vS_GlobalLab_Value[i] = eHaveStatus.NotHave_NotSee;
                loadsave.m_vS_GlobalLab_NewNotify[i] = eNewNotify.Not_Confirm;
                loadsave.m_vS_GlobalLabActivation[i] = 0;
                loadsave.m_vS_GlobalLabWorkerNum[i] = 0;
            }

            loadsave.m_S_CEOItems_TypeNum = 30;

            for (int i = 0; i < 30; ++i)
            {
                loadsave.m_vS_CEOItems_DevAccCnt[i] = 0;
                loadsave.m_vS_CEOItems_Value[i] = eHaveStatus.NotHave_NotSee;
                loadsave.m_vS_CEOItems_NewNotify[i] = eNewNotify.Not_Confirm;
            }

            // -1 lies outside the valid index range 0..29, so no CEO item starts focused. The
            // other LastFocus and CurrentFocus fields below use the same -1.
            loadsave.m_S_LastFocus_CEOItems = -1;

            loadsave.m_S_ExpertItems_TypeNum = 11;

            for (int i = 0; i < 11; ++i)
            {
                loadsave.m_vS_ExpertItems_DevAccCnt[i] = 0;
                // This array stores an int cast of the enum, unlike the other Value arrays, which
                // take eHaveStatus directly.
                loadsave.m_vS_ExpertItems_Value[i] = (int)eHaveStatus.NotHave_NotSee;
                loadsave.m_vS_ExpertItems_NewNotify[i] = eNewNotify.Not_Confirm;
            }

            loadsave.m_S_LastFocus_ExpertItems = -1;

            loadsave.m_S_Achievements_TypeNum = 55;

            for (int i = 0; i < 55; ++i)
            {
                loadsave.m_vS_Achievements_Value[i] = eHaveStatus.NotHave_NotSee;
                loadsave.m_vS_Achievements_NewNotify[i] = eNewNotify.Not_Confirm;

                loadsave.m_vS_AchievementsYear[i] = 0;
                loadsave.m_vS_AchievementsMonth[i] = 0;
                loadsave.m_vS_AchievementsDay[i] = 0;
            }

            loadsave.m_S_LastFocus_Achievements = -1;

            for (int i = 0; i < 5; ++i)
            {
                loadsave.m_vS_StoreItems_Money_NewNotify[i] = eNewNotify.Not_Confirm;
                loadsave.m_vS_StoreItems_Research_NewNotify[i] = eNewNotify.Not_Confirm;
                loadsave.m_vS_StoreItems_Diamond_NewNotify[i] = eNewNotify.Not_Confirm;
            }

            loadsave.m_S_Event_Get_Money_AccValue = 0;
            loadsave.m_S_Event_Get_Research_AccValue = 0;
            loadsave.m_S_Event_Get_Diamond_AccValue = 0;
            loadsave.m_S_Event_Rotary_AccValue = 0;

            loadsave.m_S_Ticket_LocalMarketAdvanceCostExemption = 0;
            loadsave.m_S_Ticket_Zoltar = 0;

            loadsave.m_S_TicketEffect_OverProfit_Days = 0;

            loadsave.m_S_Zoltar_Travel_Count_Day = 0;

            for (int i = 0; i < 16; ++i)
            {
                loadsave.m_vS_InternetCommunityEvent[i] = 0;
            }

            loadsave.m_S_ProductNum = 231;

            for (int i = 0; i < 231; ++i)
            {
                loadsave.m_vS_Product_DevAccCnt[i] = 0;
                loadsave.m_vS_Product_Value[i] = eHaveStatus.NotHave_NotSee;
                loadsave.m_vS_Product_NewNotify[i] = eNewNotify.Not_Confirm;
            }

            loadsave.m_S_LastFocus_Product = -1;

            loadsave.m_S_AdditiveNum = 140;

            for (int i = 0; i < 140; ++i)
            {
                loadsave.m_vS_Addtive_DevAccCnt[i] = 0;
                loadsave.m_vS_Additive_Value[i] = eHaveStatus.NotHave_NotSee;
                loadsave.m_vS_Additive_NewNotify[i] = eNewNotify.Not_Confirm;
            }

            loadsave.m_S_LastFocus_Additive = -1;

            loadsave.m_S_SpeciesNum = 20;

            for (int i = 0; i < 20; ++i)
            {
                loadsave.m_vS_Species_DevAccCnt[i] = 0;
                loadsave.m_vS_Species_Value[i] = eHaveStatus.NotHave_NotSee;
                loadsave.m_vS_Species_NewNotify[i] = eNewNotify.Not_Confirm;
            }

            loadsave.m_S_LastFocus_Species = -1;

            // Tasks are tracked one at a time, with a current index and a single value and notify
            // state instead of per-task arrays.
            loadsave.m_S_Task_Num = 61;
            loadsave.m_S_Task_CurrentIndex = 0;
            loadsave.m_S_Task_Value = eTask_Value.NotSee;
            loadsave.m_S_Task_NewNotify_Current = eNewNotify.Not_Confirm;

            loadsave.m_S_Game_Status = 0;

            loadsave.m_S_CurrentFocus_Region = -1;

            loadsave.m_CurrentFocus_Company = -1;
            loadsave.m_CurrentFocus_Product = -1;

            loadsave.m_CurrentMyCompanyStatus = eGameCompanyStatus.None;

            // This call runs last, so the component's own Init sees all the defaults assigned
            // above.
            loadsave.Init();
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
