/*
 * Holds the state of one game in a MonoBehaviour's fields and moves it to and from a save stream
 * in a single fixed order. Init and Create_Regions give a new game its start values and 256 region
 * objects. Save writes a header, a version, every value, each region's block and a trailer. Load
 * reads them back in the same order and returns false at the first wrong header, version, trailer,
 * count or array length. Currency fields are kept offset by a token and are written without it.
 * The pending news lives in three parallel lists that always change together.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace GameLogic
{
	// The whole state of a game in progress: what is saved and loaded.
	// The per-region part is GameLogicData_LoadSave_Part___Region (one per map region, in m_lstRegions).
	public class GameLogicData_LoadSave : MonoBehaviour
	{
		// Save file layout.
		const	string			SAVE_HEADER					= "TC_SaveFile";
		/// <summary>
		/// Load refuses any file whose version differs from this and passes the number on to each
		/// region's Load, so a change to the order or types in Save needs this raised for old files
		/// to be refused rather than misread.
		/// </summary>
		const	int				SAVE_VERSION				= 1;
		/// <summary>
		/// Read last by Load, so a file that holds every value but ends without this string is
		/// still refused.
		/// </summary>
		const	string			SAVE_TRAILER				= "TC_SaveFile_End";

		// Table sizes.
		const	int				REGION_NUM					= 256;
		/// <summary>
		/// These sizes fix the length of the arrays below. Read_Array refuses a saved array of any
		/// other length, so changing one of them makes every earlier save fail to load.
		/// </summary>
		const	int				GLOBALFARM_NUM				= 9;
		const	int				GLOBALLAB_NUM				= 9;
		const	int				CEOITEM_NUM					= 30;
		const	int				EXPERT_NUM					= 11;
		const	int				ACHIEVEMENT_NUM				= 55;
		const	int				STOREITEM_NUM				= 5;
		const	int				PRODUCT_NUM					= 231;
		const	int				ADDITIVE_NUM				= 140;
		const	int				SPECIES_NUM					= 20;
		const	int				STATISTICS_WEEK_NUM			= 24;
		const	int				NEWS_CONST_NUM				= 10;
		const	int				NEWS_QUEUE_MAX				= 100;
		const	int				IAP_ITEM_NUM				= 26;
		const	int				COMMUNITY_EVENT_NUM			= 32;

		// Cigarettes in one package (sold product value -> packages for the rank).
		const	ulong			CIGARETTES_PER_PACKAGE		= 20UL;

		//// Options /////////////////////////////////////////////////////////
		public	bool					m_S_UseBGMSound;
		public	bool					m_S_UseSoundEffect;
		public	bool					m_S_UseScrollSpeed;
		/// <summary>
		/// Written and read as a plain int with no range check.
		/// </summary>
		public	int						m_S_Language;

		//// Time ////////////////////////////////////////////////////////////
		public	int						m_S_Time24;
		/// <summary>
		/// Saved through a long cast and read back through a ulong cast. Both casts keep the same
		/// 64 bits, so a count above long.MaxValue survives the round trip unchanged.
		/// </summary>
		public	ulong					m_S_TurnCnt_Acc;

		/// <summary>
		/// Saved widened to int and cast back to ushort on load.
		/// </summary>
		public	ushort					m_S_GameStartYear;
		public	byte					m_S_GameStartMonth;
		public	byte					m_S_GameStartDay;

		/// <summary>
		/// Saved as its tick count; Load refuses a count outside DateTime's range. Add_Market
		/// stamps a region's advance date from this game clock, not from the real clock.
		/// </summary>
		public	DateTime				m_CurrentGameTime;

		// Last real play time (for the welcome-back box).
		public	ushort					m_S_LastGamePlayYear_Time;
		/// <summary>
		/// Together with the year field above, these hold a local wall-clock time to the second.
		/// Set_LastPlayTime_For_WelcomBack writes them and Get_Diff_Seconds_For_WelcomeBack
		/// rebuilds a DateTime from them.
		/// </summary>
		public	byte					m_S_LastGamePlayMonth_Time;
		public	byte					m_S_GamePlayDay_Time;
		public	byte					m_S_GamePlayHour_Time;
		public	byte					m_S_GamePlayMin_Time;
		public	byte					m_S_GamePlaySec_Time;

		public	int						m_S_GameSpeed;

		/// <summary>
		/// IsTutorialStatus compares this with eTutorialSeq.END. It is saved as an int and narrowed
		/// back to short on load.
		/// </summary>
		public	short					m_S_Tutorial_Seq;
		/// <summary>
		/// Init clears this, and it is saved with the play status.
		/// </summary>
		public	bool					m_Tutorial_Map_Lock;

		//// Company /////////////////////////////////////////////////////////
		public	byte					m_S_GlobalStatusFlag_GlobalMarketShareRate;
		public	byte					m_S_GlobalStatusFlag_GlobalSmokingRate;

		public	bool					m_S_CompanyName_Changed;
		public	int						m_S_CompanyName_Length;
		/// <summary>
		/// Starts as an empty string, and Save writes "" for null, so a file always holds a string
		/// here.
		/// </summary>
		public	string					m_S_CompnayName				= "";

		/// <summary>
		/// Three parallel weekly histories, 24 entries each. The sold-product one is written
		/// through ToLongArray and read back by the ulong overload of Read_Array.
		/// </summary>
		public	ulong[]					m_vS_Latest_GlobalStatistics_SoldProduct	= new ulong[STATISTICS_WEEK_NUM];
		public	float[]					m_vS_Latest_GlobalStatistics_MarketShare	= new float[STATISTICS_WEEK_NUM];
		public	float[]					m_vS_Latest_GlobalStatistics_SmokingRate	= new float[STATISTICS_WEEK_NUM];

		/// <summary>
		/// Cigarettes not yet counted as packages. Update_TotalSoldProductValue moves whole
		/// packages of 20 out of this into the accumulated package count, so after that call it
		/// stays below 20.
		/// </summary>
		public	ulong					m_S_Global_TotalSoldProduct_Value;
		public	ulong					m_S_Global_TotalSoldPackage_Acc;

		/// <summary>
		/// Saved through an int cast and restored through a uint cast, which keeps the same 32
		/// bits.
		/// </summary>
		public	uint					m_S_Rank;
		public	int						m_EXP_Percentage;

		/// <summary>
		/// Written and read back as a plain int; nothing else in this class uses it.
		/// </summary>
		public	int						m_S_SaveDummyByteNum;

		//// Currencies, kept with the anti-cheat token //////////////////////
		// In memory each value is (UI value + token); only the Get_*_UIValue functions give the plain amount.
		private	int						m_RandomValue_For_GameCheat;
		/// <summary>
		/// Each of these five is stored as the shown value plus the token. With a token of 500 and
		/// 1200 money on screen, m_Money holds 1700. AddSub_* adds the raw change, so the offset
		/// survives every update.
		/// </summary>
		private	long					m_Money;
		private	long					m_ExtraMoney;
		private	long					m_ResearchPower;
		private	long					m_Diamond;
		private	long					m_Day_Profit;

		// Research pool (in 1/1000 research).
		private	long					m_Pool_ResearchPower_KG;

		/// <summary>
		/// Plain shown values with no token. AddSub_Money and AddSub_Day_Profit raise them and
		/// never lower them.
		/// </summary>
		public	long					m_S_MaxRecord_Money;
		public	long					m_S_MaxRecord_Profit_Per_Day;

		//// Purchases ///////////////////////////////////////////////////////
		public	long					m_S_BuyDiamond_Bak;
		public	int						m_S_BuyDiamond1_For_Newbie;
		public	int						m_S_BuyDiamond2_Value;
		public	int						m_S_BuyDiamond3_Value;
		public	int						m_S_BuyDiamond4_Value;
		public	int						m_S_BuyDiamond5_Value;
		public	int						m_S_BuyDiamond6_Value;

		/// <summary>
		/// One flag per purchasable item, 26 entries, saved and loaded as a whole array.
		/// </summary>
		public	bool[]					m_vS_Buy_1_6_ItemArrary		= new bool[IAP_ITEM_NUM];

		//// Global farms and laboratories ///////////////////////////////////
		public	int						m_S_GlobalFarmTypeNum;
		/// <summary>
		/// Nine entries per farm. Each enum array is saved as an int array through ToIntArray and
		/// cast back on load.
		/// </summary>
		public	eHaveStatus[]			m_vS_GlobalFarm_Value		= new eHaveStatus[GLOBALFARM_NUM];
		public	eNewNotify[]			m_vS_GlobalFarm_NewNotify	= new eNewNotify[GLOBALFARM_NUM];
		public	byte[]					m_vS_GlobalFarmActivation	= new byte[GLOBALFARM_NUM];
		public	int[]					m_vS_GlobalFarmWorkerNum	= new int[GLOBALFARM_NUM];
		/// <summary>
		/// Init resets this to 0.
		/// </summary>
		public	int						m_nCurrent_FocusIndex_GlobalFarm;

		public	int						m_S_GlobalLabTypeNum;
		public	eHaveStatus[]			m_vS_GlobalLab_Value		= new eHaveStatus[GLOBALLAB_NUM];
		public	eNewNotify[]			m_vS_GlobalLab_NewNotify	= new eNewNotify[GLOBALLAB_NUM];
		public	byte[]					m_vS_GlobalLabActivation	= new byte[GLOBALLAB_NUM];
		public	int[]					m_vS_GlobalLabWorkerNum		= new int[GLOBALLAB_NUM];
		public	int						m_nCurrent_FocusIndex_GlobalLab;

		//// Inventory ///////////////////////////////////////////////////////
		public	int						m_S_CEOItems_TypeNum;
		/// <summary>
		/// Byte counters, saved and read as byte arrays of exactly CEOITEM_NUM entries.
		/// </summary>
		public	byte[]					m_vS_CEOItems_DevAccCnt		= new byte[CEOITEM_NUM];
		public	eHaveStatus[]			m_vS_CEOItems_Value			= new eHaveStatus[CEOITEM_NUM];
		public	eNewNotify[]			m_vS_CEOItems_NewNotify		= new eNewNotify[CEOITEM_NUM];
		public	int						m_S_LastFocus_CEOItems;

		// Experts: the callers compare these with the number 1, so they hold eHaveStatus values as int.
		public	int						m_S_ExpertItems_TypeNum;
		public	byte[]					m_vS_ExpertItems_DevAccCnt	= new byte[EXPERT_NUM];
		public	int[]					m_vS_ExpertItems_Value		= new int[EXPERT_NUM];
		public	eNewNotify[]			m_vS_ExpertItems_NewNotify	= new eNewNotify[EXPERT_NUM];
		public	int						m_S_LastFocus_ExpertItems;

		//// Achievements ////////////////////////////////////////////////////
		public	int						m_S_Achievements_TypeNum;
		/// <summary>
		/// The value, notify flag and year, month and day arrays run in parallel: index i of each
		/// describes the same achievement.
		/// </summary>
		public	eHaveStatus[]			m_vS_Achievements_Value		= new eHaveStatus[ACHIEVEMENT_NUM];
		public	eNewNotify[]			m_vS_Achievements_NewNotify	= new eNewNotify[ACHIEVEMENT_NUM];
		public	int[]					m_vS_AchievementsYear		= new int[ACHIEVEMENT_NUM];
		public	int[]					m_vS_AchievementsMonth		= new int[ACHIEVEMENT_NUM];
		public	int[]					m_vS_AchievementsDay		= new int[ACHIEVEMENT_NUM];
		public	int						m_S_LastFocus_Achievements;

		//// Store ///////////////////////////////////////////////////////////
		public	eNewNotify[]			m_vS_StoreItems_Money_NewNotify		= new eNewNotify[STOREITEM_NUM];
		/// <summary>
		/// Five entries per store tab, each saved as an int array.
		/// </summary>
		public	eNewNotify[]			m_vS_StoreItems_Research_NewNotify	= new eNewNotify[STOREITEM_NUM];
		public	eNewNotify[]			m_vS_StoreItems_Diamond_NewNotify	= new eNewNotify[STOREITEM_NUM];

		//// Events and tickets //////////////////////////////////////////////
		public	int						m_S_Event_Get_Money_AccValue;
		public	int						m_S_Event_Get_Research_AccValue;
		public	int						m_S_Event_Get_Diamond_AccValue;
		public	int						m_S_Event_Rotary_AccValue;

		/// <summary>
		/// AddSub_Ticket_LocalMarketAdvanceCostExemption and AddSub_Ticket_Zoltar keep both ticket
		/// counts at zero or above. IsEnough_Cost compares cost values with them directly.
		/// </summary>
		public	int						m_S_Ticket_LocalMarketAdvanceCostExemption;
		public	int						m_S_Ticket_Zoltar;
		/// <summary>
		/// Kept between 0 and short.MaxValue by AddSub_TicketEffect_OverProfit_Days, and saved
		/// widened to int.
		/// </summary>
		public	short					m_S_TicketEffect_OverProfit_Days;

		public	int						m_S_Zoltar_Travel_Count_Day;

		/// <summary>
		/// Init resets all four to 0 for a new game.
		/// </summary>
		public	float					m_Zoltar_Add_Batting_1_Arg1;
		public	float					m_Zoltar_Add_Batting_1_Arg2;
		public	float					m_Zoltar_Add_Batting_2_Arg1;
		public	float					m_Zoltar_Add_Batting_2_Arg2;

		/// <summary>
		/// Thirty-two ints, which Init zeroes for a new game.
		/// </summary>
		public	int[]					m_vS_InternetCommunityEvent	= new int[COMMUNITY_EVENT_NUM];

		//// Products, additives, species ////////////////////////////////////
		public	int						m_S_ProductNum;
		/// <summary>
		/// Products, additives and species each keep three parallel arrays of one table size: a
		/// byte counter, a have-status and a notify flag.
		/// </summary>
		public	byte[]					m_vS_Product_DevAccCnt		= new byte[PRODUCT_NUM];
		public	eHaveStatus[]			m_vS_Product_Value			= new eHaveStatus[PRODUCT_NUM];
		public	eNewNotify[]			m_vS_Product_NewNotify		= new eNewNotify[PRODUCT_NUM];
		public	int						m_S_LastFocus_Product;

		public	int						m_S_AdditiveNum;
		public	byte[]					m_vS_Addtive_DevAccCnt		= new byte[ADDITIVE_NUM];
		public	eHaveStatus[]			m_vS_Additive_Value			= new eHaveStatus[ADDITIVE_NUM];
		public	eNewNotify[]			m_vS_Additive_NewNotify		= new eNewNotify[ADDITIVE_NUM];
		public	int						m_S_LastFocus_Additive;

		public	int						m_S_SpeciesNum;
		public	byte[]					m_vS_Species_DevAccCnt		= new byte[SPECIES_NUM];
		public	eHaveStatus[]			m_vS_Species_Value			= new eHaveStatus[SPECIES_NUM];
		public	eNewNotify[]			m_vS_Species_NewNotify		= new eNewNotify[SPECIES_NUM];
		public	int						m_S_LastFocus_Species;

		//// Tasks ///////////////////////////////////////////////////////////
		public	int						m_S_Task_Num;
		public	int						m_S_Task_CurrentIndex;
		/// <summary>
		/// Saved as its int value and cast back on load.
		/// </summary>
		public	eTask_Value				m_S_Task_Value;
		public	eNewNotify				m_S_Task_NewNotify_Current;

		//// Play status /////////////////////////////////////////////////////
		public	byte					m_S_Game_Status;

		public	int						m_S_CurrentFocus_Region;
		public	int						m_CurrentFocus_Company;
		public	int						m_CurrentFocus_Product;

		/// <summary>
		/// Saved as its int value and cast back on load.
		/// </summary>
		public	eGameCompanyStatus		m_CurrentMyCompanyStatus;

		//// News ////////////////////////////////////////////////////////////
		// Which of the condition news (GameConstData.m_Const_lstNews) were already shown.
		public	bool[]					m_Current_News_ViewStatus	= new bool[NEWS_CONST_NUM];

		// Queue of news waiting for the ticker, oldest first.
		private	List<ushort>			m_lstNews_Index				= new List<ushort>();
		/// <summary>
		/// Index i of the index, argument and target lists is one news item. Add_News, Remove_News,
		/// Init and Load always change all three together, so their counts stay equal.
		/// </summary>
		private	List<byte>				m_lstNews_Arg				= new List<byte>();
		private	List<short>				m_lstNews_Target			= new List<short>();

		//// Regions /////////////////////////////////////////////////////////
		public	List<GameLogicData_LoadSave_Part___Region>	m_lstRegions	= new List<GameLogicData_LoadSave_Part___Region>();


		//// Anti-cheat token ////////////////////////////////////////////////
		public	void	DoNotUseInGame_Set_RandomValue_For_GameCheat(int _value)
		{
			// Only the token changes; the currency fields are not adjusted. With m_Money at 1700,
			// raising the token from 500 to 600 makes the shown money drop from 1200 to 1100.
			m_RandomValue_For_GameCheat		= _value;
		}

		public	int		GetRandomValue_For_GameCheat()
		{
			return m_RandomValue_For_GameCheat;
		}

		// These take the value as it is kept in memory (UI value + token).
		public	void	DoNotUseInGame_Set_Money_For_GameCheat(long _value)
		{
			// The caller passes the stored form: to show 1200 with a token of 500, pass 1700.
			m_Money				= _value;
		}

		public	void	DoNotUseInGame_Set_ExtraMoney_For_GameCheat(int _value)
		{
			// The int argument is widened into the long field and is taken as the stored form,
			// like the other setters.
			m_ExtraMoney		= _value;
		}

		public	void	DoNotUseInGame_Set_ResearchPower_For_GameCheat(long _value)
		{
			m_ResearchPower		= _value;
		}

		public	void	DoNotUseInGame_Set_Diamond_For_GameCheat(long _value)
		{
			m_Diamond			= _value;
		}

		public	void	DoNotUseInGame_Set_DayProfit_For_GameCheat(int _value)
		{
			m_Day_Profit		= _value;
		}

		//// Currencies //////////////////////////////////////////////////////
		public	long	Get_Money_UIValue()
		{
			// The int token is widened to long before the subtraction, so only the currency's own
			// range limits the result.
			return m_Money - m_RandomValue_For_GameCheat;
		}

		public	long	Get_ExtraMoney_UIValue()
		{
			return m_ExtraMoney - m_RandomValue_For_GameCheat;
		}

		public	long	Get_ResearchPower_UIValue()
		{
			return m_ResearchPower - m_RandomValue_For_GameCheat;
		}

		public	long	Get_Diamond_UIValue()
		{
			return m_Diamond - m_RandomValue_For_GameCheat;
		}

		public	long	Get_Day_Profit_UIValue()
		{
			return m_Day_Profit - m_RandomValue_For_GameCheat;
		}

		public	void	AddSub_Money(long _value)
		{
			// The raw change is added without touching the token, so the offset stays in place. A
			// negative value spends money, and there is no lower bound here, so money can go below
			// zero.
			m_Money				+= _value;

			// The record compares in shown terms after the change. Spending never lowers it: a
			// record of 5000 stays 5000 when money falls to 3000.
			long uiValue		= Get_Money_UIValue();
			if(uiValue > m_S_MaxRecord_Money) {
				m_S_MaxRecord_Money		= uiValue;
			}
		}

		public	void	AddSub_ResearchPower(long _value)
		{
			// No record is kept and no bound is applied, unlike AddSub_Money.
			m_ResearchPower		+= _value;
		}

		public	void	AddSub_Diamond(long _value)
		{
			m_Diamond			+= _value;
		}

		public	void	AddSub_Day_Profit(long _value)
		{
			// Same pattern as AddSub_Money: add the raw change, then raise the shown-value record
			// if it is passed.
			m_Day_Profit		+= _value;

			long uiValue		= Get_Day_Profit_UIValue();
			if(uiValue > m_S_MaxRecord_Profit_Per_Day) {
				m_S_MaxRecord_Profit_Per_Day	= uiValue;
			}
		}

		//// Research pool ///////////////////////////////////////////////////
		public	void	Add_Pool_ResearchPower_KG(long _value)
		{
			// The pool carries no token and has no upper bound.
			m_Pool_ResearchPower_KG		+= _value;
		}

		public	long	Get_Pool_ResearchPower_KG()
		{
			return m_Pool_ResearchPower_KG;
		}

		public	void	Remove_Pool_ResearchPower_KG(long _value)
		{
			m_Pool_ResearchPower_KG		-= _value;
			// A removal larger than the pool empties it: removing 1500 from 1000 leaves 0, not
			// -500.
			if(0 > m_Pool_ResearchPower_KG) {
				m_Pool_ResearchPower_KG	= 0;
			}
		}

		//// Tickets /////////////////////////////////////////////////////////
		public	int		Get_Ticket_Zoltar()
		{
			return m_S_Ticket_Zoltar;
		}

		public	void	AddSub_Ticket_Zoltar(sbyte _value)
		{
			// The sbyte change is widened to int, and the count never goes below zero: 2 tickets
			// minus 5 leaves 0.
			m_S_Ticket_Zoltar		+= _value;
			if(0 > m_S_Ticket_Zoltar) {
				m_S_Ticket_Zoltar	= 0;
			}
		}

		public	void	AddSub_Ticket_LocalMarketAdvanceCostExemption(sbyte _value)
		{
			// Clamped at zero the same way as the Zoltar tickets.
			m_S_Ticket_LocalMarketAdvanceCostExemption		+= _value;
			if(0 > m_S_Ticket_LocalMarketAdvanceCostExemption) {
				m_S_Ticket_LocalMarketAdvanceCostExemption	= 0;
			}
		}

		public	short	Get_TicketEffect_OverProfit_Days()
		{
			return m_S_TicketEffect_OverProfit_Days;
		}

		public	void	AddSub_TicketEffect_OverProfit_Days(short _value)
		{
			// The sum is taken in int so it cannot wrap in short. 32000 + 1000 gives 33000, which
			// is clamped to 32767. 3 - 10 gives 0.
			int days	= m_S_TicketEffect_OverProfit_Days + _value;
			if(0 > days)				days	= 0;
			if(short.MaxValue < days)	days	= short.MaxValue;
			m_S_TicketEffect_OverProfit_Days	= (short)days;
		}

		//// Zoltar travel ///////////////////////////////////////////////////
		public	int		Get_Zoltar_Travel_Count_Days()
		{
			return m_S_Zoltar_Travel_Count_Day;
		}

		public	void	AddSub_Zoltar_Travel_Count_Days(int _value)
		{
			// The count of days never goes below zero: 1 - 4 leaves 0.
			m_S_Zoltar_Travel_Count_Day		+= _value;
			if(0 > m_S_Zoltar_Travel_Count_Day) {
				m_S_Zoltar_Travel_Count_Day	= 0;
			}
		}

		//// News queue //////////////////////////////////////////////////////
		public	void	Add_News(ushort _newsIndex, byte _arg, short _target)
		{
			// A full queue of 100 keeps what it holds and drops the new item without a word.
			if(NEWS_QUEUE_MAX <= m_lstNews_Index.Count) return;

			m_lstNews_Index.Add(_newsIndex);
			m_lstNews_Arg.Add(_arg);
			m_lstNews_Target.Add(_target);
		}

		// The oldest queued news, left in the queue until Remove_News.
		public	bool	Get_News(ref ushort _newsIndex, ref byte _arg, ref short _target)
		{
			// On an empty queue this returns false and leaves the ref arguments as the caller set
			// them.
			if(0 >= m_lstNews_Index.Count) return false;

			// This reads the front of the queue without removing it; callers follow a successful
			// Get_News with Remove_News to move on.
			_newsIndex	= m_lstNews_Index[0];
			_arg		= m_lstNews_Arg[0];
			_target		= m_lstNews_Target[0];
			return true;
		}

		public	void	Remove_News()
		{
			// Does nothing on an empty queue.
			if(0 >= m_lstNews_Index.Count) return;

			// All three lists drop their front item together, keeping their indices aligned.
			// RemoveAt(0) shifts the remaining items, at most 99.
			m_lstNews_Index.RemoveAt(0);
			m_lstNews_Arg.RemoveAt(0);
			m_lstNews_Target.RemoveAt(0);
		}

		public	int		GetNum_News()
		{
			return m_lstNews_Index.Count;
		}

		public	void	Add_News_ViewCount(int _index)
		{
			// An index outside the 10 entries is ignored. Marking the same news twice has the same
			// effect as marking it once.
			if(0 > _index || m_Current_News_ViewStatus.Length <= _index) return;

			m_Current_News_ViewStatus[_index]	= true;
		}

		//// Welcome back ////////////////////////////////////////////////////
		public	void	Set_LastPlayTime_For_WelcomBack()
		{
			// Local wall-clock time, unlike the game clock in m_CurrentGameTime.
			DateTime dt		= DateTime.Now;

			m_S_LastGamePlayYear_Time		= (ushort)dt.Year;
			m_S_LastGamePlayMonth_Time		= (byte)dt.Month;
			m_S_GamePlayDay_Time			= (byte)dt.Day;
			m_S_GamePlayHour_Time			= (byte)dt.Hour;
			m_S_GamePlayMin_Time			= (byte)dt.Minute;
			m_S_GamePlaySec_Time			= (byte)dt.Second;
		}

		// Seconds since the last play time; -1 when no valid time is kept.
		public	int		Get_Diff_Seconds_For_WelcomeBack()
		{
			// The fields are zero in a game that never stored a time. Year 0 and month 0 are
			// outside DateTime's range, so the constructor throws and the method returns -1.
			DateTime last;
			try {
				last	= new DateTime(m_S_LastGamePlayYear_Time, m_S_LastGamePlayMonth_Time, m_S_GamePlayDay_Time,
									   m_S_GamePlayHour_Time, m_S_GamePlayMin_Time, m_S_GamePlaySec_Time);
			}
			catch {
				return -1;
			}

			// A clock set back to before the stored time gives a negative difference, which is
			// returned as 0. A gap longer than int.MaxValue seconds (about 68 years) is capped.
			double seconds	= (DateTime.Now - last).TotalSeconds;
			if(0 > seconds)					return 0;
			if((double)int.MaxValue < seconds)	return int.MaxValue;
			return (int)seconds;
		}

		//// Tutorial ////////////////////////////////////////////////////////
		public	bool	IsTutorialStatus()
		{
			// The tutorial runs while the sequence is below END. END is cast to short to match the
			// field.
			return m_S_Tutorial_Seq < (short)eTutorialSeq.END;
		}

		//// Market //////////////////////////////////////////////////////////
		// The player opens a branch in a region (a won market advance).
		public	void	Add_Market(int _regionIndex)
		{
			// An index outside the region list is ignored.
			if(0 > _regionIndex || m_lstRegions.Count <= _regionIndex) return;

			GameLogicData_LoadSave_Part___Region region	= m_lstRegions[_regionIndex];

			// A region not yet in play is switched on and gets its constant data once. A region
			// already in play keeps its state.
			if(false == region.IsUseRegion()) {
				region.SetUseRegion(true);
				region.Setup_ConstData();
			}

			region.m_useLocalStart		= true;
			// Raises the level to at least 1 and leaves a higher level as it is.
			if(1 > region.m_LOCATIONLEVEL) {
				region.m_LOCATIONLEVEL	= 1;
			}

			region.iMarketAdvanced_Year		= m_CurrentGameTime.Year;
			region.iMarketAdvanced_Month	= m_CurrentGameTime.Month;
			region.iMarketAdvanced_Day		= m_CurrentGameTime.Day;

			// The region's statistics are recomputed only after its flags, level and date are set.
			region.Calculate_RegionStatistics(true);
		}

		//// Cost buttons ////////////////////////////////////////////////////
		bool	IsEnough_Cost(eGameCostType _costType, long _costValue)
		{
			// Currencies are compared in shown terms and tickets by count. Any other cost type
			// counts as affordable. With 1200 money on screen, a Money cost of 1500 returns false.
			switch(_costType) {
				case eGameCostType.Money:								return _costValue <= Get_Money_UIValue();
				case eGameCostType.Research:							return _costValue <= Get_ResearchPower_UIValue();
				case eGameCostType.Diamond:								return _costValue <= Get_Diamond_UIValue();
				case eGameCostType.TICKET_market_advance_cost_free:	return _costValue <= m_S_Ticket_LocalMarketAdvanceCostExemption;
				case eGameCostType.TICKET_zoltar:						return _costValue <= m_S_Ticket_Zoltar;
				default:												return true;
			}
		}

		// Tints a cost button: white when the player can pay, grey when not.
		public	void	SET_CostButtonColor(eGameCostType _costType, long _costValue, ref GameObject _button)
		{
			// A null button, or one without a UISprite, is left untouched.
			if(null == _button) return;

			UISprite sprite		= _button.GetComponent<UISprite>();
			if(null == sprite) return;

			if(IsEnough_Cost(_costType, _costValue)) {
				sprite.color	= new Color(1f, 1f, 1f, 1f);
			}
			else {
				// 176/255 is about 0.69 in each channel, an opaque grey. The ref button is never
				// reassigned.
				sprite.color	= new Color(176f / 255f, 176f / 255f, 176f / 255f, 1f);
			}
		}

		//// Sold products ///////////////////////////////////////////////////
		// Moves the sold cigarettes into whole packages, the measure of the rank.
		public	void	Update_TotalSoldProductValue()
		{
			// 47 cigarettes give 2 packages added to the total, and 7 are left over. Below 20,
			// nothing changes.
			if(CIGARETTES_PER_PACKAGE > m_S_Global_TotalSoldProduct_Value) return;

			ulong packages	= m_S_Global_TotalSoldProduct_Value / CIGARETTES_PER_PACKAGE;
			m_S_Global_TotalSoldPackage_Acc		+= packages;
			m_S_Global_TotalSoldProduct_Value	-= packages * CIGARETTES_PER_PACKAGE;
		}

		//// New game ////////////////////////////////////////////////////////
		// Called last by GameLogicData_Initialize.Init: what it does not set, and the regions.
		public	void	Init()
		{
			m_S_CompnayName					= "";
			m_EXP_Percentage				= 0;
			m_Tutorial_Map_Lock				= false;

			for(int i = 0; i < STATISTICS_WEEK_NUM; ++i) {
				m_vS_Latest_GlobalStatistics_SmokingRate[i]	= 0.0f;
			}

			m_Pool_ResearchPower_KG			= 0;
			// The record starts from the money already set, so the money and token need to be in
			// place before this runs. With 1200 on screen, the record starts at 1200, not 0.
			m_S_MaxRecord_Money				= Get_Money_UIValue();
			m_S_MaxRecord_Profit_Per_Day	= 0;

			m_nCurrent_FocusIndex_GlobalFarm	= 0;
			m_nCurrent_FocusIndex_GlobalLab		= 0;

			for(int i = 0; i < COMMUNITY_EVENT_NUM; ++i) {
				m_vS_InternetCommunityEvent[i]	= 0;
			}

			m_Zoltar_Add_Batting_1_Arg1		= 0.0f;
			m_Zoltar_Add_Batting_1_Arg2		= 0.0f;
			m_Zoltar_Add_Batting_2_Arg1		= 0.0f;
			m_Zoltar_Add_Batting_2_Arg2		= 0.0f;

			for(int i = 0; i < NEWS_CONST_NUM; ++i) {
				m_Current_News_ViewStatus[i]	= false;
			}
			// The three queue lists are cleared together so they stay parallel.
			m_lstNews_Index.Clear();
			m_lstNews_Arg.Clear();
			m_lstNews_Target.Clear();

			// Runs last and replaces every region object the list held before.
			Create_Regions();
		}

		// A region is in play when the master data gives it products or people.
		bool	IsDefined_Region(int _regionIndex)
		{
			// Index 0, negative indices and indices past the constant table are never in play.
			if(0 >= _regionIndex) return false;
			if(GameConstData.instance.m_Const_lstRegions.Count <= _regionIndex) return false;

			GameConstData_Region regionConst	= GameConstData.instance.m_Const_lstRegions[_regionIndex];
			if(null == regionConst) return false;

			// A region is in play when either count is above zero. A null constant entry, checked
			// above, counts as not in play.
			return (0 < regionConst.m_ProductCnt) || (0 < regionConst.m_dwPopulation);
		}

		// A fresh list of regions in their start state.
		void	Create_Regions()
		{
			// The old region objects are dropped before the new ones are built.
			m_lstRegions.Clear();

			for(int i = 0; i < REGION_NUM; ++i)
			{
				GameLogicData_LoadSave_Part___Region region	= new GameLogicData_LoadSave_Part___Region();
				// Each region gets its owner and index before its own Init runs. Only regions in
				// play are then switched on and given their constant data.
				region.Set_LoadSave_Ref(this, i);
				region.Init();

				if(IsDefined_Region(i)) {
					region.SetUseRegion(true);
					region.Setup_ConstData();
				}

				// Regions not in play are added as well, so the list always holds 256 entries and
				// list index equals region index.
				m_lstRegions.Add(region);
			}
		}

		//// Save ////////////////////////////////////////////////////////////
		// Every saved value, in one fixed order (Load reads the same order).
		// Currencies are written as UI values, so a save does not depend on the token.
		public	void	Save(ref ES2Writer _writer)
		{
			// Header.
			_writer.Write<string>(SAVE_HEADER);
			// The header and version come first. Load checks both before it reads anything else.
			_writer.Write<int>(SAVE_VERSION);

			// Options.
			_writer.Write<bool>(m_S_UseBGMSound);
			_writer.Write<bool>(m_S_UseSoundEffect);
			_writer.Write<bool>(m_S_UseScrollSpeed);
			_writer.Write<int>(m_S_Language);

			// Time.
			_writer.Write<int>(m_S_Time24);
			// The unchecked cast keeps all 64 bits; Load casts back to ulong.
			_writer.Write<long>((long)m_S_TurnCnt_Acc);
			_writer.Write<int>(m_S_GameStartYear);
			_writer.Write<byte>(m_S_GameStartMonth);
			_writer.Write<byte>(m_S_GameStartDay);
			// The game clock is saved as ticks and rebuilt with new DateTime(ticks) on load.
			_writer.Write<long>(m_CurrentGameTime.Ticks);
			_writer.Write<int>(m_S_LastGamePlayYear_Time);
			_writer.Write<byte>(m_S_LastGamePlayMonth_Time);
			_writer.Write<byte>(m_S_GamePlayDay_Time);
			_writer.Write<byte>(m_S_GamePlayHour_Time);
			_writer.Write<byte>(m_S_GamePlayMin_Time);
			_writer.Write<byte>(m_S_GamePlaySec_Time);
			_writer.Write<int>(m_S_GameSpeed);
			// Narrower fields such as this short, the ushort year and the uint rank are written
			// widened to int. Load narrows them back.
			_writer.Write<int>(m_S_Tutorial_Seq);

			// Company.
			_writer.Write<byte>(m_S_GlobalStatusFlag_GlobalMarketShareRate);
			_writer.Write<byte>(m_S_GlobalStatusFlag_GlobalSmokingRate);
			_writer.Write<bool>(m_S_CompanyName_Changed);
			_writer.Write<int>(m_S_CompanyName_Length);
			// A null name is written as "", so Load always finds a string here.
			_writer.Write<string>(null == m_S_CompnayName ? "" : m_S_CompnayName);
			_writer.Write<long[]>(ToLongArray(m_vS_Latest_GlobalStatistics_SoldProduct));
			_writer.Write<float[]>(m_vS_Latest_GlobalStatistics_MarketShare);
			_writer.Write<float[]>(m_vS_Latest_GlobalStatistics_SmokingRate);
			_writer.Write<long>((long)m_S_Global_TotalSoldProduct_Value);
			_writer.Write<long>((long)m_S_Global_TotalSoldPackage_Acc);
			_writer.Write<int>((int)m_S_Rank);
			_writer.Write<int>(m_EXP_Percentage);
			_writer.Write<int>(m_S_SaveDummyByteNum);

			// Currencies (UI values).
			_writer.Write<long>(Get_Money_UIValue());
			_writer.Write<long>(Get_ExtraMoney_UIValue());
			_writer.Write<long>(Get_ResearchPower_UIValue());
			_writer.Write<long>(Get_Diamond_UIValue());
			_writer.Write<long>(Get_Day_Profit_UIValue());
			// The research pool and the two records carry no token and are written raw. The five
			// values above are written in shown terms, so the file does not depend on the token.
			_writer.Write<long>(m_Pool_ResearchPower_KG);
			_writer.Write<long>(m_S_MaxRecord_Money);
			_writer.Write<long>(m_S_MaxRecord_Profit_Per_Day);

			// Purchases.
			_writer.Write<long>(m_S_BuyDiamond_Bak);
			_writer.Write<int>(m_S_BuyDiamond1_For_Newbie);
			_writer.Write<int>(m_S_BuyDiamond2_Value);
			_writer.Write<int>(m_S_BuyDiamond3_Value);
			_writer.Write<int>(m_S_BuyDiamond4_Value);
			_writer.Write<int>(m_S_BuyDiamond5_Value);
			_writer.Write<int>(m_S_BuyDiamond6_Value);
			// Arrays go in whole; Load requires the same length, 26 here.
			_writer.Write<bool[]>(m_vS_Buy_1_6_ItemArrary);

			// Global farms.
			_writer.Write<int>(m_S_GlobalFarmTypeNum);
			// Enum arrays are turned into int arrays through ToIntArray before writing.
			_writer.Write<int[]>(ToIntArray(m_vS_GlobalFarm_Value));
			_writer.Write<int[]>(ToIntArray(m_vS_GlobalFarm_NewNotify));
			_writer.Write<byte[]>(m_vS_GlobalFarmActivation);
			_writer.Write<int[]>(m_vS_GlobalFarmWorkerNum);
			_writer.Write<int>(m_nCurrent_FocusIndex_GlobalFarm);

			// Global laboratories.
			_writer.Write<int>(m_S_GlobalLabTypeNum);
			_writer.Write<int[]>(ToIntArray(m_vS_GlobalLab_Value));
			_writer.Write<int[]>(ToIntArray(m_vS_GlobalLab_NewNotify));
			_writer.Write<byte[]>(m_vS_GlobalLabActivation);
			_writer.Write<int[]>(m_vS_GlobalLabWorkerNum);
			_writer.Write<int>(m_nCurrent_FocusIndex_GlobalLab);

			// CEO items.
			_writer.Write<int>(m_S_CEOItems_TypeNum);
			_writer.Write<byte[]>(m_vS_CEOItems_DevAccCnt);
			_writer.Write<int[]>(ToIntArray(m_vS_CEOItems_Value));
			_writer.Write<int[]>(ToIntArray(m_vS_CEOItems_NewNotify));
			_writer.Write<int>(m_S_LastFocus_CEOItems);

			// Experts.
			_writer.Write<int>(m_S_ExpertItems_TypeNum);
			_writer.Write<byte[]>(m_vS_ExpertItems_DevAccCnt);
			// Already an int array, so it is written without conversion.
			_writer.Write<int[]>(m_vS_ExpertItems_Value);
			_writer.Write<int[]>(ToIntArray(m_vS_ExpertItems_NewNotify));
			_writer.Write<int>(m_S_LastFocus_ExpertItems);

			// Achievements.
			_writer.Write<int>(m_S_Achievements_TypeNum);
			_writer.Write<int[]>(ToIntArray(m_vS_Achievements_Value));
			_writer.Write<int[]>(ToIntArray(m_vS_Achievements_NewNotify));
			_writer.Write<int[]>(m_vS_AchievementsYear);
			_writer.Write<int[]>(m_vS_AchievementsMonth);
			_writer.Write<int[]>(m_vS_AchievementsDay);
			_writer.Write<int>(m_S_LastFocus_Achievements);

			// Store.
			_writer.Write<int[]>(ToIntArray(m_vS_StoreItems_Money_NewNotify));
			_writer.Write<int[]>(ToIntArray(m_vS_StoreItems_Research_NewNotify));
			_writer.Write<int[]>(ToIntArray(m_vS_StoreItems_Diamond_NewNotify));

			// Events and tickets.
			_writer.Write<int>(m_S_Event_Get_Money_AccValue);
			_writer.Write<int>(m_S_Event_Get_Research_AccValue);
			_writer.Write<int>(m_S_Event_Get_Diamond_AccValue);
			_writer.Write<int>(m_S_Event_Rotary_AccValue);
			_writer.Write<int>(m_S_Ticket_LocalMarketAdvanceCostExemption);
			_writer.Write<int>(m_S_Ticket_Zoltar);
			_writer.Write<int>(m_S_TicketEffect_OverProfit_Days);
			_writer.Write<int>(m_S_Zoltar_Travel_Count_Day);
			_writer.Write<float>(m_Zoltar_Add_Batting_1_Arg1);
			_writer.Write<float>(m_Zoltar_Add_Batting_1_Arg2);
			_writer.Write<float>(m_Zoltar_Add_Batting_2_Arg1);
			_writer.Write<float>(m_Zoltar_Add_Batting_2_Arg2);
			// This closes the events block. The products, additives and species that follow each
			// write a count, three arrays and a last-focus index, in the order Load reads them.
			_writer.Write<int[]>(m_vS_InternetCommunityEvent);

			// Products.
			_writer.Write<int>(m_S_ProductNum);
			_writer.Write<byte[]>(m_vS_Product_DevAccCnt);
			_writer.Write<int[]>(ToIntArray(m_vS_Product_Value));
			_writer.Write<int[]>(ToIntArray(m_vS_Product_NewNotify));
			_writer.Write<int>(m_S_LastFocus_Product);

			// Additives.
			_writer.Write<int>(m_S_AdditiveNum);
			_writer.Write<byte[]>(m_vS_Addtive_DevAccCnt);
			_writer.Write<int[]>(ToIntArray(m_vS_Additive_Value));
			_writer.Write<int[]>(ToIntArray(m_vS_Additive_NewNotify));
			_writer.Write<int>(m_S_LastFocus_Additive);

			// Species.
			_writer.Write<int>(m_S_SpeciesNum);
			_writer.Write<byte[]>(m_vS_Species_DevAccCnt);
			_writer.Write<int[]>(ToIntArray(m_vS_Species_Value));
			_writer.Write<int[]>(ToIntArray(m_vS_Species_NewNotify));
			_writer.Write<int>(m_S_LastFocus_Species);

			// Tasks.
			_writer.Write<int>(m_S_Task_Num);
			_writer.Write<int>(m_S_Task_CurrentIndex);
			_writer.Write<int>((int)m_S_Task_Value);
			_writer.Write<int>((int)m_S_Task_NewNotify_Current);

			// Play status.
			_writer.Write<byte>(m_S_Game_Status);
			_writer.Write<int>(m_S_CurrentFocus_Region);
			_writer.Write<int>(m_CurrentFocus_Company);
			_writer.Write<int>(m_CurrentFocus_Product);
			_writer.Write<int>((int)m_CurrentMyCompanyStatus);
			_writer.Write<bool>(m_Tutorial_Map_Lock);

			// News.
			_writer.Write<bool[]>(m_Current_News_ViewStatus);
			// The three queue lists are copied into int arrays of equal length.
			int newsNum		= m_lstNews_Index.Count;
			int[] newsIndex		= new int[newsNum];
			int[] newsArg		= new int[newsNum];
			int[] newsTarget	= new int[newsNum];
			for(int i = 0; i < newsNum; ++i) {
				newsIndex[i]	= m_lstNews_Index[i];
				newsArg[i]		= m_lstNews_Arg[i];
				newsTarget[i]	= m_lstNews_Target[i];
			}
			// The count is written ahead of the three arrays, so Load can check that they agree.
			_writer.Write<int>(newsNum);
			_writer.Write<int[]>(newsIndex);
			_writer.Write<int[]>(newsArg);
			_writer.Write<int[]>(newsTarget);

			// Regions: the region part's own block, then what the window and event code keeps per region.
			_writer.Write<int>(m_lstRegions.Count);
			for(int i = 0; i < m_lstRegions.Count; ++i)
			{
				GameLogicData_LoadSave_Part___Region region	= m_lstRegions[i];
				// The region's own Save goes first; Load calls region.Load at the same point
				// before it reads the extra fields below.
				region.Save(ref _writer);

				_writer.Write<int>(region.iMarketAdvanced_Year);
				_writer.Write<int>(region.iMarketAdvanced_Month);
				_writer.Write<int>(region.iMarketAdvanced_Day);
				_writer.Write<int>(region.nTryCnt);
				_writer.Write<int>(region.m_FactoryFailCount);
				_writer.Write<int>(region.m_MarketerFailCount);
				_writer.Write<int>(region.m_Status);
				_writer.Write<int>(region.nIconType);
				// The only long among the per-region extras; Load reads it back with Read<long>.
				_writer.Write<long>(region.nIconVal);
				_writer.Write<int>(region.nEventType);
				_writer.Write<byte>(region.m_UnLockRate_FirstNews_weightCigar);
				_writer.Write<byte>(region.m_UnLockRate_FirstNews_Influence);
				_writer.Write<int>((int)region.eNewNotify);
				_writer.Write<int>((int)region.BranchLevel1_NewNotify);
				_writer.Write<int>((int)region.BranchLevel2_NewNotify);
				_writer.Write<int>((int)region.BranchLevel3_NewNotify);
			}

			// The trailer ends the file. Load checks it after the last region.
			_writer.Write<string>(SAVE_TRAILER);
		}

		//// Load ////////////////////////////////////////////////////////////
		// False when the file is short, of another layout or unreadable.
		public	bool	Load(ref ES2Reader _reader)
		{
			// Any exception from the reader, such as a file that ends early or a value of another
			// type, becomes false. Fields already read before the failure keep their new values.
			try {
				return Load_Values(ref _reader);
			}
			catch {
				return false;
			}
		}

		bool	Load_Values(ref ES2Reader _reader)
		{
			// Header.
			if(SAVE_HEADER != _reader.Read<string>())	return false;
			// Only version 1 is accepted. The value is kept to pass on to each region's Load.
			int version		= _reader.Read<int>();
			if(SAVE_VERSION != version)					return false;

			// Options.
			m_S_UseBGMSound					= _reader.Read<bool>();
			m_S_UseSoundEffect				= _reader.Read<bool>();
			m_S_UseScrollSpeed				= _reader.Read<bool>();
			m_S_Language					= _reader.Read<int>();

			// Time.
			m_S_Time24						= _reader.Read<int>();
			m_S_TurnCnt_Acc					= (ulong)_reader.Read<long>();
			m_S_GameStartYear				= (ushort)_reader.Read<int>();
			m_S_GameStartMonth				= _reader.Read<byte>();
			m_S_GameStartDay				= _reader.Read<byte>();
			long ticks						= _reader.Read<long>();
			// Ticks outside DateTime's range would make the constructor throw. They are refused
			// here before the constructor runs.
			if(DateTime.MinValue.Ticks > ticks || DateTime.MaxValue.Ticks < ticks)	return false;
			m_CurrentGameTime				= new DateTime(ticks);
			m_S_LastGamePlayYear_Time		= (ushort)_reader.Read<int>();
			m_S_LastGamePlayMonth_Time		= _reader.Read<byte>();
			m_S_GamePlayDay_Time			= _reader.Read<byte>();
			m_S_GamePlayHour_Time			= _reader.Read<byte>();
			m_S_GamePlayMin_Time			= _reader.Read<byte>();
			m_S_GamePlaySec_Time			= _reader.Read<byte>();
			m_S_GameSpeed					= _reader.Read<int>();
			m_S_Tutorial_Seq				= (short)_reader.Read<int>();

			// Company.
			m_S_GlobalStatusFlag_GlobalMarketShareRate	= _reader.Read<byte>();
			m_S_GlobalStatusFlag_GlobalSmokingRate		= _reader.Read<byte>();
			m_S_CompanyName_Changed			= _reader.Read<bool>();
			m_S_CompanyName_Length			= _reader.Read<int>();
			m_S_CompnayName					= _reader.Read<string>();
			// Each Read_Array fills the existing array in place. The first length mismatch ends
			// Load with false.
			if(!Read_Array(ref _reader, m_vS_Latest_GlobalStatistics_SoldProduct))	return false;
			if(!Read_Array(ref _reader, m_vS_Latest_GlobalStatistics_MarketShare))	return false;
			if(!Read_Array(ref _reader, m_vS_Latest_GlobalStatistics_SmokingRate))	return false;
			m_S_Global_TotalSoldProduct_Value	= (ulong)_reader.Read<long>();
			m_S_Global_TotalSoldPackage_Acc		= (ulong)_reader.Read<long>();
			m_S_Rank						= (uint)_reader.Read<int>();
			m_EXP_Percentage				= _reader.Read<int>();
			m_S_SaveDummyByteNum			= _reader.Read<int>();

			// Currencies: UI values back into (value + token).
			m_Money							= _reader.Read<long>() + m_RandomValue_For_GameCheat;
			m_ExtraMoney					= _reader.Read<long>() + m_RandomValue_For_GameCheat;
			m_ResearchPower					= _reader.Read<long>() + m_RandomValue_For_GameCheat;
			m_Diamond						= _reader.Read<long>() + m_RandomValue_For_GameCheat;
			m_Day_Profit					= _reader.Read<long>() + m_RandomValue_For_GameCheat;
			// The pool and the records were saved raw, so they are read without the token.
			m_Pool_ResearchPower_KG			= _reader.Read<long>();
			m_S_MaxRecord_Money				= _reader.Read<long>();
			m_S_MaxRecord_Profit_Per_Day	= _reader.Read<long>();

			// Purchases.
			m_S_BuyDiamond_Bak				= _reader.Read<long>();
			m_S_BuyDiamond1_For_Newbie		= _reader.Read<int>();
			m_S_BuyDiamond2_Value			= _reader.Read<int>();
			m_S_BuyDiamond3_Value			= _reader.Read<int>();
			m_S_BuyDiamond4_Value			= _reader.Read<int>();
			m_S_BuyDiamond5_Value			= _reader.Read<int>();
			m_S_BuyDiamond6_Value			= _reader.Read<int>();
			if(!Read_Array(ref _reader, m_vS_Buy_1_6_ItemArrary))			return false;

			// Global farms.
			m_S_GlobalFarmTypeNum			= _reader.Read<int>();
			if(!Read_Array(ref _reader, m_vS_GlobalFarm_Value))				return false;
			if(!Read_Array(ref _reader, m_vS_GlobalFarm_NewNotify))			return false;
			if(!Read_Array(ref _reader, m_vS_GlobalFarmActivation))			return false;
			if(!Read_Array(ref _reader, m_vS_GlobalFarmWorkerNum))			return false;
			m_nCurrent_FocusIndex_GlobalFarm	= _reader.Read<int>();

			// Global laboratories.
			m_S_GlobalLabTypeNum			= _reader.Read<int>();
			if(!Read_Array(ref _reader, m_vS_GlobalLab_Value))				return false;
			if(!Read_Array(ref _reader, m_vS_GlobalLab_NewNotify))			return false;
			if(!Read_Array(ref _reader, m_vS_GlobalLabActivation))			return false;
			if(!Read_Array(ref _reader, m_vS_GlobalLabWorkerNum))			return false;
			m_nCurrent_FocusIndex_GlobalLab	= _reader.Read<int>();

			// CEO items.
			m_S_CEOItems_TypeNum			= _reader.Read<int>();
			if(!Read_Array(ref _reader, m_vS_CEOItems_DevAccCnt))			return false;
			if(!Read_Array(ref _reader, m_vS_CEOItems_Value))				return false;
			if(!Read_Array(ref _reader, m_vS_CEOItems_NewNotify))			return false;
			m_S_LastFocus_CEOItems			= _reader.Read<int>();

			// Experts.
			m_S_ExpertItems_TypeNum			= _reader.Read<int>();
			if(!Read_Array(ref _reader, m_vS_ExpertItems_DevAccCnt))		return false;
			if(!Read_Array(ref _reader, m_vS_ExpertItems_Value))			return false;
			if(!Read_Array(ref _reader, m_vS_ExpertItems_NewNotify))		return false;
			m_S_LastFocus_ExpertItems		= _reader.Read<int>();

			// Achievements.
			m_S_Achievements_TypeNum		= _reader.Read<int>();
			if(!Read_Array(ref _reader, m_vS_Achievements_Value))			return false;
			if(!Read_Array(ref _reader, m_vS_Achievements_NewNotify))		return false;
			if(!Read_Array(ref _reader, m_vS_AchievementsYear))				return false;
			if(!Read_Array(ref _reader, m_vS_AchievementsMonth))			return false;
			if(!Read_Array(ref _reader, m_vS_AchievementsDay))				return false;
			m_S_LastFocus_Achievements		= _reader.Read<int>();

			// Store.
			if(!Read_Array(ref _reader, m_vS_StoreItems_Money_NewNotify))		return false;
			if(!Read_Array(ref _reader, m_vS_StoreItems_Research_NewNotify))	return false;
			if(!Read_Array(ref _reader, m_vS_StoreItems_Diamond_NewNotify))		return false;

			// Events and tickets.
			m_S_Event_Get_Money_AccValue	= _reader.Read<int>();
			m_S_Event_Get_Research_AccValue	= _reader.Read<int>();
			m_S_Event_Get_Diamond_AccValue	= _reader.Read<int>();
			m_S_Event_Rotary_AccValue		= _reader.Read<int>();
			m_S_Ticket_LocalMarketAdvanceCostExemption	= _reader.Read<int>();
			m_S_Ticket_Zoltar				= _reader.Read<int>();
			// Read as an int and narrowed back to short.
			m_S_TicketEffect_OverProfit_Days	= (short)_reader.Read<int>();
			m_S_Zoltar_Travel_Count_Day		= _reader.Read<int>();
			m_Zoltar_Add_Batting_1_Arg1		= _reader.Read<float>();
			m_Zoltar_Add_Batting_1_Arg2		= _reader.Read<float>();
			m_Zoltar_Add_Batting_2_Arg1		= _reader.Read<float>();
			m_Zoltar_Add_Batting_2_Arg2		= _reader.Read<float>();
			if(!Read_Array(ref _reader, m_vS_InternetCommunityEvent))		return false;

			// Products.
			m_S_ProductNum					= _reader.Read<int>();
			if(!Read_Array(ref _reader, m_vS_Product_DevAccCnt))			return false;
			if(!Read_Array(ref _reader, m_vS_Product_Value))				return false;
			if(!Read_Array(ref _reader, m_vS_Product_NewNotify))			return false;
			m_S_LastFocus_Product			= _reader.Read<int>();

			// Additives.
			m_S_AdditiveNum					= _reader.Read<int>();
			if(!Read_Array(ref _reader, m_vS_Addtive_DevAccCnt))			return false;
			if(!Read_Array(ref _reader, m_vS_Additive_Value))				return false;
			if(!Read_Array(ref _reader, m_vS_Additive_NewNotify))			return false;
			m_S_LastFocus_Additive			= _reader.Read<int>();

			// Species.
			m_S_SpeciesNum					= _reader.Read<int>();
			if(!Read_Array(ref _reader, m_vS_Species_DevAccCnt))			return false;
			if(!Read_Array(ref _reader, m_vS_Species_Value))				return false;
			if(!Read_Array(ref _reader, m_vS_Species_NewNotify))			return false;
			m_S_LastFocus_Species			= _reader.Read<int>();

			// Tasks.
			m_S_Task_Num					= _reader.Read<int>();
			m_S_Task_CurrentIndex			= _reader.Read<int>();
			m_S_Task_Value					= (eTask_Value)_reader.Read<int>();
			m_S_Task_NewNotify_Current		= (eNewNotify)_reader.Read<int>();

			// Play status.
			m_S_Game_Status					= _reader.Read<byte>();
			m_S_CurrentFocus_Region			= _reader.Read<int>();
			m_CurrentFocus_Company			= _reader.Read<int>();
			m_CurrentFocus_Product			= _reader.Read<int>();
			m_CurrentMyCompanyStatus		= (eGameCompanyStatus)_reader.Read<int>();
			m_Tutorial_Map_Lock				= _reader.Read<bool>();

			// News.
			if(!Read_Array(ref _reader, m_Current_News_ViewStatus))			return false;
			// The count and all three arrays are read before any check, so the queue lists stay
			// untouched until every check passes.
			int newsNum			= _reader.Read<int>();
			int[] newsIndex		= _reader.Read<int[]>();
			int[] newsArg		= _reader.Read<int[]>();
			int[] newsTarget	= _reader.Read<int[]>();
			// The count must lie between 0 and 100, the queue's own limit.
			if(0 > newsNum || NEWS_QUEUE_MAX < newsNum)	return false;
			if(null == newsIndex || null == newsArg || null == newsTarget)	return false;
			// Each array must hold exactly the stated count, so the three lists stay parallel.
			if(newsNum != newsIndex.Length || newsNum != newsArg.Length || newsNum != newsTarget.Length)	return false;
			m_lstNews_Index.Clear();
			m_lstNews_Arg.Clear();
			m_lstNews_Target.Clear();
			for(int i = 0; i < newsNum; ++i) {
				// The values were widened from ushort, byte and short on save, so these casts give
				// back the same values.
				m_lstNews_Index.Add((ushort)newsIndex[i]);
				m_lstNews_Arg.Add((byte)newsArg[i]);
				m_lstNews_Target.Add((short)newsTarget[i]);
			}

			// Regions: start from fresh regions, then read each one over its start state.
			int regionNum	= _reader.Read<int>();
			// A region count other than 256 is refused before any region is built.
			if(REGION_NUM != regionNum)	return false;

			// Fresh regions are built first, so each region's Load reads over a start state that
			// already has constant data for the regions in play.
			Create_Regions();

			for(int i = 0; i < regionNum; ++i)
			{
				GameLogicData_LoadSave_Part___Region region	= m_lstRegions[i];
				// The file's version goes to the region so it reads its block in the same layout.
				if(!region.Load(ref _reader, (uint)version))	return false;

				region.iMarketAdvanced_Year				= _reader.Read<int>();
				region.iMarketAdvanced_Month			= _reader.Read<int>();
				region.iMarketAdvanced_Day				= _reader.Read<int>();
				region.nTryCnt							= _reader.Read<int>();
				region.m_FactoryFailCount				= _reader.Read<int>();
				region.m_MarketerFailCount				= _reader.Read<int>();
				region.m_Status							= _reader.Read<int>();
				// Saved as an int and narrowed back to short here.
				region.nIconType						= (short)_reader.Read<int>();
				region.nIconVal							= _reader.Read<long>();
				region.nEventType						= _reader.Read<int>();
				region.m_UnLockRate_FirstNews_weightCigar	= _reader.Read<byte>();
				region.m_UnLockRate_FirstNews_Influence	= _reader.Read<byte>();
				region.eNewNotify						= (eNewNotify)_reader.Read<int>();
				region.BranchLevel1_NewNotify			= (eNewNotify)_reader.Read<int>();
				region.BranchLevel2_NewNotify			= (eNewNotify)_reader.Read<int>();
				region.BranchLevel3_NewNotify			= (eNewNotify)_reader.Read<int>();
			}

			// A file that holds every value but lacks the trailer still fails.
			if(SAVE_TRAILER != _reader.Read<string>())	return false;

			// True only after the header, version, every count and length check, and the trailer
			// have all passed.
			return true;
		}

		//// Array helpers ///////////////////////////////////////////////////
		static	int[]	ToIntArray(eHaveStatus[] _src)
		{
			// Produces a new array of the same length holding each enum's underlying int; the
			// source array is not changed.
			int[] dst	= new int[_src.Length];
			for(int i = 0; i < _src.Length; ++i) dst[i] = (int)_src[i];
			return dst;
		}

		static	int[]	ToIntArray(eNewNotify[] _src)
		{
			int[] dst	= new int[_src.Length];
			for(int i = 0; i < _src.Length; ++i) dst[i] = (int)_src[i];
			return dst;
		}

		/// <summary>
		/// The unchecked cast keeps the bits, so the ulong overload of Read_Array restores every
		/// value.
		/// </summary>
		static	long[]	ToLongArray(ulong[] _src)
		{
			long[] dst	= new long[_src.Length];
			for(int i = 0; i < _src.Length; ++i) dst[i] = (long)_src[i];
			return dst;
		}

		// Each reads one saved array into _dst; false when its length differs.
		static	bool	Read_Array(ref ES2Reader _reader, int[] _dst)
		{
			// A null or wrongly sized array returns false and leaves the destination untouched.
			// Otherwise the values are copied into the existing array, so the field keeps the same
			// array object.
			int[] src	= _reader.Read<int[]>();
			if(null == src || src.Length != _dst.Length) return false;
			Array.Copy(src, _dst, src.Length);
			return true;
		}

		static	bool	Read_Array(ref ES2Reader _reader, byte[] _dst)
		{
			byte[] src	= _reader.Read<byte[]>();
			if(null == src || src.Length != _dst.Length) return false;
			Array.Copy(src, _dst, src.Length);
			return true;
		}

		static	bool	Read_Array(ref ES2Reader _reader, bool[] _dst)
		{
			bool[] src	= _reader.Read<bool[]>();
			if(null == src || src.Length != _dst.Length) return false;
			Array.Copy(src, _dst, src.Length);
			return true;
		}

		static	bool	Read_Array(ref ES2Reader _reader, float[] _dst)
		{
			float[] src	= _reader.Read<float[]>();
			if(null == src || src.Length != _dst.Length) return false;
			Array.Copy(src, _dst, src.Length);
			return true;
		}

		static	bool	Read_Array(ref ES2Reader _reader, ulong[] _dst)
		{
			// The long values are cast back to ulong element by element, reversing ToLongArray.
			long[] src	= _reader.Read<long[]>();
			if(null == src || src.Length != _dst.Length) return false;
			for(int i = 0; i < src.Length; ++i) _dst[i] = (ulong)src[i];
			return true;
		}

		static	bool	Read_Array(ref ES2Reader _reader, eHaveStatus[] _dst)
		{
			// Each int is cast to the enum without a range check; the length check is the only
			// test.
			int[] src	= _reader.Read<int[]>();
			if(null == src || src.Length != _dst.Length) return false;
			for(int i = 0; i < src.Length; ++i) _dst[i] = (eHaveStatus)src[i];
			return true;
		}

		static	bool	Read_Array(ref ES2Reader _reader, eNewNotify[] _dst)
		{
			int[] src	= _reader.Read<int[]>();
			if(null == src || src.Length != _dst.Length) return false;
			for(int i = 0; i < src.Length; ++i) _dst[i] = (eNewNotify)src[i];
			return true;
		}
	}
}
