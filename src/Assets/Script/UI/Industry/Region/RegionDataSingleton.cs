/*
 * Per-region lookup tables keyed by an int that is cast to eRegion, together with a MonoBehaviour
 * singleton that is created on first use and a set of static fixed-size buffers.
 * GetFlagInfo_From_RegionID and GetRegionID_From_GameTimeCnt write into a caller-supplied array
 * from index 0 and return how many slots they filled. GetEventInfo_From_RegionID, GetWeight and
 * GetLeaderType each answer with a single value and fall back to 0, a placeholder or a default
 * when a region is not listed. CalcualteArea is the only method that combines the others: it
 * scores up to 64 region IDs through GetWeight, keeps the heaviest, and passes it to PrintLog
 * before returning it. The lookups hold no state of their own; everything they produce goes into
 * the return value or into the arrays handed to them.
 */
using UnityEngine;
using GameLogic;

namespace GameLogic
{
	/// <summary>
	/// Every table method here is static except CalcualteArea and PrintLog, so only those two need
	/// the object that Instance hands out; the rest can be called on the class without ever
	/// creating the GameObject.
	/// </summary>
	public class RegionDataSingleton : MonoBehaviour
	{
		/// <summary>
		/// Only the Instance getter assigns this, and OnApplicationQuit resets it. Awake does not
		/// set it, so a RegionDataSingleton placed in a scene by other means is not seen here, and
		/// the getter would still build its own.
		/// </summary>
		private static RegionDataSingleton instance = null;
		
		/// <summary>
		/// Inside GetEventInfo_From_RegionID a parameter of this same name hides this static field,
		/// so that method writes to whatever array the caller passes and touches this field only if
		/// the caller passes it.
		/// </summary>
		public static  string[] EventNameData = new string[16];
		public static int[] LeaderTypeData = new int[32];
		// GetFlagInfo_From_RegionID 결과를 받는 버퍼들 (한 지역의 국기 수 최대 11)
		public static string[] m_Flags = new string[16];
		/// <summary>
		/// These buffers each hold 16 strings, the same as m_Flags. Any of them is therefore large
		/// enough for the largest group GetFlagInfo_From_RegionID writes, which fills indexes 0
		/// through 10.
		/// </summary>
		public static string[] lstStrRegionName = new string[16];
		public static string[] m_FlagData_arry = new string[16];
		public static string[] m_oStringKey = new string[16];
		public static string[] m_RegionSpriteName = new string[16];
		public static string[] m_sLocal_Region_Name = new string[16];
		public static string[] s_strList = new string[16];
		public static string[] S_TABLE_REGION = new string[16];
		// GetRegionID_From_GameTimeCnt 결과를 받는 버퍼 (한 시간에 최대 24 지역)
		public static int[] m_RegionGameTimeCnt = new int[256];
		//----------------------------------------------------------------------------------------------
		// インスタンスを取得（初回アクセス時に生成）
		//----------------------------------------------------------------------------------------------
		public static RegionDataSingleton Instance
		{
			// The object is created lazily: the first read builds a new GameObject named
			// RegionDataSingleton and adds this component, and every later read returns that same
			// component for as long as the reference stays set.
			get
			{
				// インスタンスが無ければオブジェクトを作り、アタッチ
				if( null ==  instance)
				{
					// UnityEngine.Object overloads ==, so a component whose GameObject has been
					// destroyed also compares equal to null in the check above, and the next read
					// creates a fresh GameObject here instead of returning the dead one.
					instance = new GameObject("RegionDataSingleton").AddComponent<RegionDataSingleton>();
				}
				
				return instance;
			}
		}
		
		//----------------------------------------------------------------------------------------------
		// 破棄時にはインスタンスをクリアする
		//----------------------------------------------------------------------------------------------
		public void OnApplicationQuit()
		{
			// Unity does not reset static fields when the component goes away, so the reference is
			// dropped here. Any read of Instance after this point would build a new GameObject
			// through the getter.
			instance = null;
		}
		
		//----------------------------------------------------------------------------------------------
		
		void Awake()
		{
		}
		
		void Start()
		{
		}
		
		void Update()
		{
		}
		
		/// <summary>
		/// Writes the flag sprite names for one region into FlagName, starting at index 0, and
		/// returns how many were written. Slots past the returned count are not cleared and keep
		/// whatever an earlier call left there, so callers must read only the first count entries.
		/// The array must have at least 11 slots, because that is the largest group. The writes
		/// land directly in the caller's array; the reference itself is never reassigned.
		/// </summary>
		public static int GetFlagInfo_From_RegionID( ref string[] FlagName  , int RegionID)
		{
			// The int is cast without a range check. A value that matches no case skips the whole
			// switch and reaches the return of 0 at the end, leaving FlagName exactly as it was.
			eRegion Region_ID = (eRegion)RegionID;
			
			switch(Region_ID)
			{
			// Names follow the pattern "Flag_" plus a lowercase two-letter code. Only Alaska and
			// Hawaii differ, using their full names ("Flag_Alaska", "Flag_Hawaii").
			case eRegion.USA:
				FlagName[0] =  "Flag_us";
				return(1);
				
			case eRegion.Alaska:
				FlagName[0] =  "Flag_Alaska";
				return(1);
				
			case eRegion.Canada:
				FlagName[0] =  "Flag_ca";
				return(1);
				
			case eRegion.Mexico:
				FlagName[0] =  "Flag_mx";
				return(1);
				
			// Every case whose enum name starts with B_ writes two or more names into consecutive
			// slots, and every other case writes exactly one. For example, B_Guatemala fills slots
			// 0 to 5 and returns 6.
			case eRegion.B_Guatemala:
				FlagName[0] =  "Flag_gt";
				FlagName[1] =  "Flag_sv";
				FlagName[2] =  "Flag_bz";
				FlagName[3] =  "Flag_hn";
				FlagName[4] =  "Flag_ni";
				FlagName[5] =  "Flag_cr";
				return(6);
				
			case eRegion.Panama:
				FlagName[0] =  "Flag_pa";
				return(1);
				
			case eRegion.Colombia:
				FlagName[0] =  "Flag_co";
				return(1);
				
			case eRegion.Venezuela:
				FlagName[0] =  "Flag_ve";
				return(1);
				
			case eRegion.B_Guyana:
				FlagName[0] =  "Flag_gy";
				FlagName[1] =  "Flag_sr";
				FlagName[2] =  "Flag_gf";
				return(3);
				
			case eRegion.Ecuador:
				FlagName[0] =  "Flag_ec";
				return(1);
				
			case eRegion.Peru:
				FlagName[0] =  "Flag_pe";
				return(1);
				
			case eRegion.Chile:
				FlagName[0] =  "Flag_cl";
				return(1);
				
			case eRegion.Bolivia:
				FlagName[0] =  "Flag_bo";
				return(1);
				
			case eRegion.Paraguay:
				FlagName[0] =  "Flag_py";
				return(1);
				
			case eRegion.Argentina:
				FlagName[0] =  "Flag_ar";
				return(1);
				
			case eRegion.Uruguay:
				FlagName[0] =  "Flag_uy";
				return(1);
				
			case eRegion.Brazil:
				FlagName[0] =  "Flag_br";
				return(1);
				
			case eRegion.Cuba:
				FlagName[0] =  "Flag_cu";
				return(1);
				
			case eRegion.B_Dominican_Republic:
				FlagName[0] =  "Flag_do";
				FlagName[1] =  "Flag_bs";
				FlagName[2] =  "Flag_jm";
				FlagName[3] =  "Flag_ht";
				FlagName[4] =  "Flag_tc";
				FlagName[5] =  "Flag_pr";
				return(6);
				
			case eRegion.Greenland:
				FlagName[0] =  "Flag_gl";
				return(1);
				
			case eRegion.Iceland:
				FlagName[0] =  "Flag_is";
				return(1);
				
			case eRegion.United_Kingdom:
				FlagName[0] =  "Flag_gb";
				return(1);
				
			case eRegion.Ireland:
				FlagName[0] =  "Flag_ie";
				return(1);
				
			case eRegion.Portugal:
				FlagName[0] =  "Flag_pt";
				return(1);
				
			case eRegion.Spain:
				FlagName[0] =  "Flag_es";
				return(1);
				
			case eRegion.France:
				FlagName[0] =  "Flag_fr";
				return(1);
				
			case eRegion.B_Netherlands:
				FlagName[0] =  "Flag_nl";
				FlagName[1] =  "Flag_be";
				FlagName[2] =  "Flag_lu";
				return(3);
				
			case eRegion.Denmark:
				FlagName[0] =  "Flag_dk";
				return(1);
				
			case eRegion.Norway:
				FlagName[0] =  "Flag_no";
				return(1);
				
			case eRegion.Sweden:
				FlagName[0] =  "Flag_se";
				return(1);
				
			case eRegion.Finland:
				FlagName[0] =  "Flag_fi";
				return(1);
				
			case eRegion.B_Estonia:
				FlagName[0] =  "Flag_ee";
				FlagName[1] =  "Flag_lv";
				FlagName[2] =  "Flag_lt";
				FlagName[3] =  "Flag_by";
				return(4);
				
			case eRegion.Ukraine:
				FlagName[0] =  "Flag_ua";
				return(1);
				
			case eRegion.Germany:
				FlagName[0] =  "Flag_de";
				return(1);
				
			case eRegion.Switzerland:
				FlagName[0] =  "Flag_ch";
				return(1);
				
			case eRegion.Monaco:
				FlagName[0] =  "Flag_mc";
				return(1);
				
			case eRegion.Italy:
				FlagName[0] =  "Flag_it";
				return(1);
				
			case eRegion.Austria:
				FlagName[0] =  "Flag_at";
				return(1);
				
			case eRegion.Poland:
				FlagName[0] =  "Flag_pl";
				return(1);
				
			case eRegion.B_Czech:
				FlagName[0] =  "Flag_cz";
				FlagName[1] =  "Flag_sk";
				FlagName[2] =  "Flag_hu";
				return(3);
				
			case eRegion.B_Croatia:
				FlagName[0] =  "Flag_hr";
				FlagName[1] =  "Flag_si";
				FlagName[2] =  "Flag_ba";
				return(3);
				
			case eRegion.B_Albania:
				FlagName[0] =  "Flag_al";
				FlagName[1] =  "Flag_rs";
				FlagName[2] =  "Flag_me";
				FlagName[3] =  "Flag_mk";
				return(4);
				
			case eRegion.B_Bulgaria:
				FlagName[0] =  "Flag_bg";
				FlagName[1] =  "Flag_ro";
				FlagName[2] =  "Flag_md";
				return(3);
				
			case eRegion.Greece:
				FlagName[0] =  "Flag_gr";
				return(1);
				
			case eRegion.Egypt:
				FlagName[0] =  "Flag_eg";
				return(1);
				
			case eRegion.Morocco:
				FlagName[0] =  "Flag_ma";
				return(1);
				
			case eRegion.Tunisia:
				FlagName[0] =  "Flag_tn";
				return(1);
				
			case eRegion.Libya:
				FlagName[0] =  "Flag_ly";
				return(1);
				
			case eRegion.Algeria:
				FlagName[0] =  "Flag_dz";
				return(1);
				
			case eRegion.B_Sudan:
				FlagName[0] =  "Flag_sd";
				FlagName[1] =  "Flag_ss";
				return(2);
				
			case eRegion.B_Niger:
				FlagName[0] =  "Flag_ne";
				FlagName[1] =  "Flag_td";
				return(2);
				
			case eRegion.B_Mali:
				FlagName[0] =  "Flag_ml";
				FlagName[1] =  "Flag_mr";
				FlagName[2] =  "Flag_eh";
				return(3);
				
			// This is the largest group: it fills indexes 0 through 10 and returns 11, which sets
			// the minimum length any FlagName buffer needs.
			case eRegion.B_Guinea:
				FlagName[0] =  "Flag_gn";
				FlagName[1] =  "Flag_sn";
				FlagName[2] =  "Flag_gm";
				FlagName[3] =  "Flag_gw";
				FlagName[4] =  "Flag_sl";
				FlagName[5] =  "Flag_lr";
				FlagName[6] =  "Flag_ci";
				FlagName[7] =  "Flag_bf";
				FlagName[8] =  "Flag_gh";
				FlagName[9] =  "Flag_tg";
				FlagName[10] =  "Flag_bj";
				return(11);
				
			case eRegion.Nigeria:
				FlagName[0] =  "Flag_ng";
				return(1);
				
			case eRegion.Tanzania:
				FlagName[0] =  "Flag_tz";
				return(1);
				
			case eRegion.B_Cameroon:
				FlagName[0] =  "Flag_cm";
				FlagName[1] =  "Flag_cf";
				return(2);
				
			case eRegion.Kenya:
				FlagName[0] =  "Flag_ke";
				return(1);
				
			case eRegion.Somalia:
				FlagName[0] =  "Flag_so";
				return(1);
				
			case eRegion.B_Ethiopia:
				FlagName[0] =  "Flag_et";
				FlagName[1] =  "Flag_er";
				FlagName[2] =  "Flag_dj";
				return(3);
				
			case eRegion.B_Congo:
				FlagName[0] =  "Flag_cg";
				FlagName[1] =  "Flag_ga";
				FlagName[2] =  "Flag_gq";
				return(3);
				
			case eRegion.RepublicCongo:
				FlagName[0] =  "Flag_cd";
				return(1);
				
			case eRegion.B_Uganda:
				FlagName[0] =  "Flag_ug";
				FlagName[1] =  "Flag_rw";
				FlagName[2] =  "Flag_bi";
				return(3);
				
			case eRegion.B_South_Africa:
				FlagName[0] =  "Flag_za";
				FlagName[1] =  "Flag_ls";
				FlagName[2] =  "Flag_sz";
				return(3);
				
			case eRegion.Madagascar:
				FlagName[0] =  "Flag_mg";
				return(1);
				
			case eRegion.Angola:
				FlagName[0] =  "Flag_ao";
				return(1);
				
			case eRegion.Zambia:
				FlagName[0] =  "Flag_zm";
				return(1);
				
			case eRegion.Malawi:
				FlagName[0] =  "Flag_mw";
				return(1);
				
			case eRegion.Namibia:
				FlagName[0] =  "Flag_na";
				return(1);
				
			case eRegion.Mozambique:
				FlagName[0] =  "Flag_mz";
				return(1);
				
			case eRegion.Botswana:
				FlagName[0] =  "Flag_bw";
				return(1);
				
			case eRegion.Zimbabwe:
				FlagName[0] =  "Flag_zw";
				return(1);
				
			case eRegion.Turkey:
				FlagName[0] =  "Flag_tr";
				return(1);
				
			case eRegion.B_Syria:
				FlagName[0] =  "Flag_sy";
				FlagName[1] =  "Flag_lb";
				FlagName[2] =  "Flag_jo";
				return(3);
				
			case eRegion.ISRAEL:
				FlagName[0] =  "Flag_il";
				return(1);
				
			case eRegion.IRAQ:
				FlagName[0] =  "Flag_iq";
				return(1);
				
			case eRegion.Kuwait:
				FlagName[0] =  "Flag_kw";
				return(1);
				
			case eRegion.Saudi_Arabia:
				FlagName[0] =  "Flag_sa";
				return(1);
				
			case eRegion.B_United_Arab_Emirates:
				FlagName[0] =  "Flag_ae";
				FlagName[1] =  "Flag_bh";
				FlagName[2] =  "Flag_qa";
				return(3);
				
			case eRegion.Oman:
				FlagName[0] =  "Flag_om";
				return(1);
				
			case eRegion.Yemen:
				FlagName[0] =  "Flag_ye";
				return(1);
				
			case eRegion.B_Georgia:
				FlagName[0] =  "Flag_ge";
				FlagName[1] =  "Flag_am";
				FlagName[2] =  "Flag_az";
				return(3);
				
			case eRegion.Iran:
				FlagName[0] =  "Flag_ir";
				return(1);
				
			case eRegion.B_Uzbekistan:
				FlagName[0] =  "Flag_uz";
				FlagName[1] =  "Flag_tm";
				return(2);
				
			case eRegion.B_Afghanistan:
				FlagName[0] =  "Flag_af";
				FlagName[1] =  "Flag_tj";
				FlagName[2] =  "Flag_kg";
				return(3);
				
			case eRegion.Kazakhstan:
				FlagName[0] =  "Flag_kz";
				return(1);
				
			case eRegion.Pakistan:
				FlagName[0] =  "Flag_pk";
				return(1);
				
			case eRegion.India:
				FlagName[0] =  "Flag_in";
				return(1);
				
			case eRegion.Myanmar:
				FlagName[0] =  "Flag_mm";
				return(1);
				
			case eRegion.Nepal:
				FlagName[0] =  "Flag_np";
				return(1);
				
			case eRegion.Bangladesh:
				FlagName[0] =  "Flag_bd";
				return(1);
				
			case eRegion.Bhutan:
				FlagName[0] =  "Flag_bt";
				return(1);
				
			case eRegion.Sri_Lanka:
				FlagName[0] =  "Flag_lk";
				return(1);
				
			case eRegion.Thailand:
				FlagName[0] =  "Flag_th";
				return(1);
				
			case eRegion.Vietnam:
				FlagName[0] =  "Flag_vn";
				return(1);
				
			case eRegion.Cambodia:
				FlagName[0] =  "Flag_kh";
				return(1);
				
			case eRegion.Laos:
				FlagName[0] =  "Flag_la";
				return(1);
				
			case eRegion.Malaysia:
				FlagName[0] =  "Flag_my";
				return(1);
				
			case eRegion.Brunei:
				FlagName[0] =  "Flag_bn";
				return(1);
				
			case eRegion.Singapore:
				FlagName[0] =  "Flag_sg";
				return(1);
				
			case eRegion.Indonesia:
				FlagName[0] =  "Flag_id";
				return(1);
				
			case eRegion.Philippines:
				FlagName[0] =  "Flag_ph";
				return(1);
				
			case eRegion.B_Papua_New_Guinea:
				FlagName[0] =  "Flag_pg";
				FlagName[1] =  "Flag_sb";
				return(2);
				
			case eRegion.Australia:
				FlagName[0] =  "Flag_au";
				return(1);
				
			case eRegion.New_Zealand:
				FlagName[0] =  "Flag_nz";
				return(1);
				
			case eRegion.Mongolia:
				FlagName[0] =  "Flag_mn";
				return(1);
				
			case eRegion.China:
				FlagName[0] =  "Flag_cn";
				return(1);
				
			case eRegion.Taiwan:
				FlagName[0] =  "Flag_tw";
				return(1);
				
			case eRegion.Hong_Kong:
				FlagName[0] =  "Flag_hk";
				return(1);
				
			case eRegion.South_Korea:
				FlagName[0] =  "Flag_kr";
				return(1);
				
			case eRegion.North_Korea:
				FlagName[0] =  "Flag_kp";
				return(1);
				
			case eRegion.Japan:
				FlagName[0] =  "Flag_jp";
				return(1);
				
			case eRegion.Hawaii:
				FlagName[0] =  "Flag_Hawaii";
				return(1);
				
			case eRegion.Russia:
				FlagName[0] =  "Flag_ru";
				return(1);
				
		}

		// Reached only when no case matched. A count of 0 tells the caller that nothing in
		// FlagName was written on this call.
		return(0);
	}
	
		/// <summary>
		/// Only slot 0 is ever written, in every branch. The returned number is a separate value,
		/// not the count of filled slots: USA returns 5 with one name written, China returns 4, and
		/// every other region returns 0.
		/// </summary>
		public static int GetEventInfo_From_RegionID( ref string[] EventNameData  , int RegionID)
	{
		eRegion Region_ID = (eRegion)RegionID;

		switch(Region_ID)
		{
		case eRegion.USA:
			EventNameData[0] =  "Event_Casino_us";
			return(5);
	
		case eRegion.China:
			EventNameData[0] =  "Event_Casino_cn";
			return(4);
		// Unlike GetFlagInfo_From_RegionID, an unlisted region still gets something written: slot
		// 0 receives a placeholder sprite name while the method returns 0. Callers that check only
		// the return value will skip it; callers that read slot 0 regardless will get this
		// placeholder.
		default:
			EventNameData[0] =  "iconmonstr-my_unknown_sprite";
			return(0);
		}
	}
	
	/// <summary>
	/// Both arrays must hold at least 64 entries, because every loop runs a fixed 64 times without
	/// checking Length. Each nonzero slot of RegionId_Array is weighted with GetWeight, and the
	/// method returns the region ID in the heaviest slot, or 0 when no slot has a positive weight.
	/// RegionId_Weight comes back holding the per-slot weights, so the caller can inspect it
	/// afterwards.
	/// </summary>
	public int CalcualteArea(ref int[] RegionId_Array ,ref  int[] RegionId_Weight )
	{
		// The weights are cleared first because the next loop adds to them; without this step,
		// values left over from a previous call with the same array would be added on top.
		for(int Index = 0; Index < 64; Index++)
		{
			RegionId_Weight[Index] = 0;
		}
		
		for(int Index = 0; Index < 64; Index++)
		{
			// A zero ID is treated as an empty slot: its weight stays 0 and it can never be
			// chosen.
			if(RegionId_Array[Index]==0)
			{
				continue;
			}
			// Each slot gets its own weight. Repeating a region in several slots does not add
			// those weights together: two USA slots each hold 1, not 2.
			RegionId_Weight[Index] += GetWeight( RegionId_Array[Index]);
		}

		int MaxWeight = 0;
		int MaxWeightId = 0;
		
		// The comparison is strict, so the first slot with the highest weight wins a tie. Example:
		// IDs for USA, Monaco and Kuwait in slots 0 to 2 give weights 1, 32 and 32; Monaco is
		// reached first, MaxWeightId is 1, and the method returns Monaco's ID. Kuwait never
		// replaces it because 32 is not less than 32.
		for(int Index = 0; Index < 64; Index++)
		{
			if(MaxWeight <RegionId_Weight[Index])
			{
				MaxWeight = RegionId_Weight[Index];
				MaxWeightId = Index;
			}
		}

		// This call happens before the zero check. When nothing had weight, MaxWeightId is still
		// 0, so whatever ID sits in slot 0 is passed to PrintLog even though the method then
		// returns 0.
		PrintLog( RegionId_Array[MaxWeightId]);
		
		// MaxWeight stays 0 when every slot was empty or held IDs that GetWeight does not list.
		// Both cases return 0 rather than the ID in slot 0.
		if(MaxWeight==0)
		{
			return(0);
		}
			return( RegionId_Array[MaxWeightId]);
	}

	/// <summary>
	/// Maps a region to a fixed weight that CalcualteArea uses to choose between regions. Every
	/// listed region gets one of 1, 2, 4, 8, 16 or 32; for example, Monaco, ISRAEL, Kuwait, Bhutan,
	/// Brunei, Singapore and Hong_Kong get 32, and Austria gets 8.
	/// </summary>
	public static int GetWeight(int RegionID)
	{
		eRegion Region_ID = (eRegion)RegionID;
		// Starts at 0, so any int that is not a listed eRegion value (including a cast of an
		// out-of-range number) has weight 0. CalcualteArea therefore never picks such an ID.
		int Weight =0;
		switch(Region_ID)
		{
		case eRegion.USA:
			Weight = 1;
			break;
		case eRegion.Alaska:
			Weight = 1;
			break;
		case eRegion.Canada:
			Weight = 1;
			break;
		case eRegion.Mexico:
			Weight = 1;
			break;
		case eRegion.B_Guatemala:
			Weight = 2;
			break;
		case eRegion.Panama:
			Weight = 16;
			break;
		case eRegion.Colombia:
			Weight = 1;
			break;
		case eRegion.Venezuela:
			Weight = 1;
			break;
		case eRegion.B_Guyana:
			Weight = 2;
			break;
		case eRegion.Ecuador:
			Weight = 4;
			break;
		case eRegion.Peru:
			Weight = 1;
			break;
		case eRegion.Chile:
			Weight = 4;
			break;
		case eRegion.Bolivia:
			Weight = 1;
			break;
		case eRegion.Paraguay:
			Weight = 4;
			break;
		case eRegion.Argentina:
			Weight = 1;
			break;
		case eRegion.Uruguay:
			Weight = 4;
			break;
		case eRegion.Brazil:
			Weight = 1;
			break;
		case eRegion.Cuba:
			Weight = 4;
			break;
		case eRegion.B_Dominican_Republic:
			Weight = 4;
			break;
		case eRegion.Greenland:
			Weight = 1;
			break;
		case eRegion.Iceland:
			Weight = 1;
			break;
		case eRegion.United_Kingdom:
			Weight = 1;
			break;
		case eRegion.Ireland:
			Weight = 4;
			break;
		case eRegion.Portugal:
			Weight = 4;
			break;
		case eRegion.Spain:
			Weight = 1;
			break;
		case eRegion.France:
			Weight = 1;
			break;
		case eRegion.B_Netherlands:
			Weight = 4;
			break;
		case eRegion.Denmark:
			Weight = 4;
			break;
		case eRegion.Norway:
			Weight = 2;
			break;
		case eRegion.Sweden:
			Weight = 1;
			break;
		case eRegion.Finland:
			Weight = 1;
			break;
		case eRegion.B_Estonia:
			Weight = 1;
			break;
		case eRegion.Ukraine:
			Weight = 1;
			break;
		case eRegion.Germany:
			Weight = 1;
			break;
		case eRegion.Switzerland:
			Weight = 16;
			break;
		case eRegion.Monaco:
			Weight = 32;
			break;
		case eRegion.Italy:
			Weight = 1;
			break;
		case eRegion.Austria:
			Weight = 8;
			break;
		case eRegion.Poland:
			Weight = 1;
			break;
		case eRegion.B_Czech:
			Weight = 1;
			break;
		case eRegion.B_Croatia:
			Weight = 1;
			break;
		case eRegion.B_Albania:
			Weight = 1;
			break;
		case eRegion.B_Bulgaria:
			Weight = 1;
			break;
		case eRegion.Greece:
			Weight = 1;
			break;
		case eRegion.Egypt:
			Weight = 1;
			break;
		case eRegion.Morocco:
			Weight = 4;
			break;
		case eRegion.Tunisia:
			Weight = 4;
			break;
		case eRegion.Libya:
			Weight = 1;
			break;
		case eRegion.Algeria:
			Weight = 1;
			break;
		case eRegion.B_Sudan:
			Weight = 1;
			break;
		case eRegion.B_Niger:
			Weight = 1;
			break;
		case eRegion.B_Mali:
			Weight = 4;
			break;
		case eRegion.B_Guinea:
			Weight = 1;
			break;
		case eRegion.Nigeria:
			Weight = 1;
			break;
		case eRegion.Tanzania:
			Weight = 1;
			break;
		case eRegion.B_Cameroon:
			Weight = 1;
			break;
		case eRegion.Kenya:
			Weight = 4;
			break;
		case eRegion.Somalia:
			Weight = 1;
			break;
		case eRegion.B_Ethiopia:
			Weight = 1;
			break;
		case eRegion.B_Congo:
			Weight = 1;
			break;
		case eRegion.RepublicCongo:
			Weight = 1;
			break;
		case eRegion.B_Uganda:
			Weight = 4;
			break;
		case eRegion.B_South_Africa:
			Weight = 1;
			break;
		case eRegion.Madagascar:
			Weight = 1;
			break;
		case eRegion.Angola:
			Weight = 1;
			break;
		case eRegion.Zambia:
			Weight = 1;
			break;
		case eRegion.Malawi:
			Weight = 16;
			break;
		case eRegion.Namibia:
			Weight = 1;
			break;
		case eRegion.Mozambique:
			Weight = 1;
			break;
		case eRegion.Botswana:
			Weight = 1;
			break;
		case eRegion.Zimbabwe:
			Weight = 1;
			break;
		case eRegion.Turkey:
			Weight = 1;
			break;
		case eRegion.B_Syria:
			Weight = 1;
			break;
		case eRegion.ISRAEL:
			Weight = 32;
			break;
		case eRegion.IRAQ:
			Weight = 1;
			break;
		case eRegion.Kuwait:
			Weight = 32;
			break;
		case eRegion.Saudi_Arabia:
			Weight = 1;
			break;
		case eRegion.B_United_Arab_Emirates:
			Weight = 16;
			break;
		case eRegion.Oman:
			Weight = 1;
			break;
		case eRegion.Yemen:
			Weight = 1;
			break;
		case eRegion.B_Georgia:
			Weight = 8;
			break;
		case eRegion.Iran:
			Weight = 1;
			break;
		case eRegion.B_Uzbekistan:
			Weight = 1;
			break;
		case eRegion.B_Afghanistan:
			Weight = 1;
			break;
		case eRegion.Kazakhstan:
			Weight = 1;
			break;
		case eRegion.Pakistan:
			Weight = 1;
			break;
		case eRegion.India:
			Weight = 1;
			break;
		case eRegion.Myanmar:
			Weight = 1;
			break;
		case eRegion.Nepal:
			Weight = 8;
			break;
		case eRegion.Bangladesh:
			Weight = 8;
			break;
		case eRegion.Bhutan:
			Weight = 32;
			break;
		case eRegion.Sri_Lanka:
			Weight = 4;
			break;
		case eRegion.Thailand:
			Weight = 1;
			break;
		case eRegion.Vietnam:
			Weight = 4;
			break;
		case eRegion.Cambodia:
			Weight = 4;
			break;
		case eRegion.Laos:
			Weight = 4;
			break;
		case eRegion.Malaysia:
			Weight = 1;
			break;
		case eRegion.Brunei:
			Weight = 32;
			break;
		case eRegion.Singapore:
			Weight = 32;
			break;
		case eRegion.Indonesia:
			Weight = 1;
			break;
		case eRegion.Philippines:
			Weight = 1;
			break;
		case eRegion.B_Papua_New_Guinea:
			Weight = 1;
			break;
		case eRegion.Australia:
			Weight = 1;
			break;
		case eRegion.New_Zealand:
			Weight = 1;
			break;
		case eRegion.Mongolia:
			Weight = 4;
			break;
		case eRegion.China:
			Weight = 1;
			break;
		case eRegion.Taiwan:
			Weight = 1;
			break;
		case eRegion.Hong_Kong:
			Weight = 32;
			break;
		case eRegion.South_Korea:
			Weight = 4;
			break;
		case eRegion.North_Korea:
			Weight = 4;
			break;
		case eRegion.Japan:
			Weight = 1;
			break;
		case eRegion.Hawaii:
			Weight = 1;
			break;
		case eRegion.Russia:
			Weight = 1;
			break;
		}
		return(Weight);
	}

	/// <summary>
	/// Receives the region chosen by CalcualteArea as a plain int and casts it to eRegion the same
	/// way the lookup methods do. It is an instance method, so it is reached only through an
	/// object, which in practice means the one that Instance returns.
	/// </summary>
	void PrintLog(int Region)
	{
		// StaticDataSingleton.EnableDebugLog is the switch that gates this; when it is false the
		// method returns before looking at the region at all.
		if(StaticDataSingleton.EnableDebugLog==false)
		{
			return;
		}

		eRegion RegionID = (eRegion)Region;

		switch (RegionID)
		{
		case eRegion.USA:
			break;
		case eRegion.Alaska:
			break;
		case eRegion.Canada:
			break;
		case eRegion.Mexico:
			break;
		case eRegion.B_Guatemala:
			break;
		case eRegion.Panama:
			break;
		case eRegion.Colombia:
			break;
		case eRegion.Venezuela:
			break;
		case eRegion.B_Guyana:
			break;
		case eRegion.Ecuador:
			break;
		case eRegion.Peru:
			break;
		case eRegion.Chile:
			break;
		case eRegion.Bolivia:
			break;
		case eRegion.Paraguay:
			break;
		case eRegion.Argentina:
			break;
		case eRegion.Uruguay:
			break;
		case eRegion.Brazil:
			break;
		case eRegion.Cuba:
			break;
		case eRegion.B_Dominican_Republic:
			break;
		case eRegion.Greenland:
			break;
		case eRegion.Iceland:
			break;
		case eRegion.United_Kingdom:
			break;
		case eRegion.Ireland:
			break;
		case eRegion.Portugal:
			break;
		case eRegion.Spain:
			break;
		case eRegion.France:
			break;
		case eRegion.B_Netherlands:
			break;
		case eRegion.Denmark:
			break;
		case eRegion.Norway:
			break;
		case eRegion.Sweden:
			break;
		case eRegion.Finland:
			break;
		case eRegion.B_Estonia:
			break;
		case eRegion.Ukraine:
			break;
		case eRegion.Germany:
			break;
		case eRegion.Switzerland:
			break;
		case eRegion.Monaco:
			break;
		case eRegion.Italy:
			break;
		case eRegion.Austria:
			break;
		case eRegion.Poland:
			break;
		case eRegion.B_Czech:
			break;
		case eRegion.B_Croatia:
			break;
		case eRegion.B_Albania:
			break;
		case eRegion.B_Bulgaria:
			break;
		case eRegion.Greece:
			break;
		case eRegion.Egypt:
			break;
		case eRegion.Morocco:
			break;
		case eRegion.Tunisia:
			break;
		case eRegion.Libya:
			break;
		case eRegion.Algeria:
			break;
		case eRegion.B_Sudan:
			break;
		case eRegion.B_Niger:
			break;
		case eRegion.B_Mali:
			break;
		case eRegion.B_Guinea:
			break;
		case eRegion.Nigeria:
			break;
		case eRegion.Tanzania:
			break;
		case eRegion.B_Cameroon:
			break;
		case eRegion.Kenya:
			break;
		case eRegion.Somalia:
			break;
		case eRegion.B_Ethiopia:
			break;
		case eRegion.B_Congo:
			break;
		case eRegion.RepublicCongo:
			break;
		case eRegion.B_Uganda:
			break;
		case eRegion.B_South_Africa:
			break;
		case eRegion.Madagascar:
			break;
		case eRegion.Angola:
			break;
		case eRegion.Zambia:
			break;
		case eRegion.Malawi:
			break;
		case eRegion.Namibia:
			break;
		case eRegion.Mozambique:
			break;
		case eRegion.Botswana:
			break;
		case eRegion.Zimbabwe:
			break;
		case eRegion.Turkey:
			break;
		case eRegion.B_Syria:
			break;
		case eRegion.ISRAEL:
			break;
		case eRegion.IRAQ:
			break;
		case eRegion.Kuwait:
			break;
		case eRegion.Saudi_Arabia:
			break;
		case eRegion.B_United_Arab_Emirates:
			break;
		case eRegion.Oman:
			break;
		case eRegion.Yemen:
			break;
		case eRegion.B_Georgia:
			break;
		case eRegion.Iran:
			break;
		case eRegion.B_Uzbekistan:
			break;
		case eRegion.B_Afghanistan:
			break;
		case eRegion.Kazakhstan:
			break;
		case eRegion.Pakistan:
			break;
		case eRegion.India:
			break;
		case eRegion.Myanmar:
			break;
		case eRegion.Nepal:
			break;
		case eRegion.Bangladesh:
			break;
		case eRegion.Bhutan:
			break;
		case eRegion.Sri_Lanka:
			break;
		case eRegion.Thailand:
			break;
		case eRegion.Vietnam:
			break;
		case eRegion.Cambodia:
			break;
		case eRegion.Laos:
			break;
		case eRegion.Malaysia:
			break;
		case eRegion.Brunei:
			break;
		case eRegion.Singapore:
			break;
		case eRegion.Indonesia:
			break;
		case eRegion.Philippines:
			break;
		case eRegion.B_Papua_New_Guinea:
			break;
		case eRegion.Australia:
			break;
		case eRegion.New_Zealand:
			break;
		case eRegion.Mongolia:
			break;
		case eRegion.China:
			break;
		case eRegion.Taiwan:
			break;
		case eRegion.Hong_Kong:
			break;
		case eRegion.South_Korea:
			break;
		case eRegion.North_Korea:
			break;
		case eRegion.Japan:
			break;
		case eRegion.Hawaii:
			break;
		case eRegion.Russia:
			break;
		case eRegion.None:

			break;
		default:
			break;
		}
	}
	
		/// <summary>
		/// Fills RegionID with the list of int IDs for one hour index and returns how many were
		/// written. The largest hours (1, 2, 7, 8 and 11) write 24 entries, so the array needs at
		/// least 24 slots. Across all 24 hours the counts add up to 256, the same length as
		/// m_RegionGameTimeCnt. These are plain ints written as given; they are not cast to eRegion
		/// here.
		/// </summary>
		public static int GetRegionID_From_GameTimeCnt( ref int[] RegionID  , int GameTimeCnt)
	{
		// Only 0 to 23 are accepted. For example, -1 or 24 return 0 at this point.
		if((0>GameTimeCnt)||24<=GameTimeCnt)
		{
			if(StaticDataSingleton.EnableDebugLog)
			{
			}
			// This return comes before the clearing loop, so a rejected hour leaves the caller's
			// array holding whatever it had before, not zeros.
			return(0);
		}
		
		// Unlike the fixed 64 in CalcualteArea, this loop clears the array's full Length. As a
		// result, every slot past the returned count reads 0 after any accepted hour.
		for( int Index = 0 ; Index < RegionID.Length ; Index++)
		{
			RegionID[Index] = 0;
		}
		
		switch(GameTimeCnt)
		{
		// Within each case the IDs are written in descending order. Here, hour 0 fills slots 0 to
		// 7, from 219 down to 154, and returns 8.
		case 0:
			RegionID[0] = 219;  
			RegionID[1] = 213;  
			RegionID[2] = 211;  
			RegionID[3] = 209;  
			RegionID[4] = 207;  
			RegionID[5] = 163;  
			RegionID[6] = 155;  
			RegionID[7] = 154;  
			return( 8 );

		case 3:
			RegionID[0] = 243;  
			RegionID[1] = 231;  
			RegionID[2] = 229;  
			RegionID[3] = 227;  
			return( 4 );

		case 4:
			RegionID[0] = 245;  
			RegionID[1] = 237;  
			RegionID[2] = 235;  
			RegionID[3] = 233;  
			return( 4 );

		case 5:
			RegionID[0] = 255; 
			RegionID[1] = 253; 
			RegionID[2] = 248; 
			RegionID[3] = 247; 
			RegionID[4] = 241; 
			RegionID[5] = 239; 
			RegionID[6] = 225; 
			RegionID[7] = 223; 
			RegionID[8] = 221; 
			return( 9 );

		case 6:
			RegionID[0] = 251; 
			RegionID[1] = 249; 
			return( 2 );

		case 9:
			RegionID[0] = 254; 
			return( 1 );

		case 10:
			RegionID[0] =  63; 
			return( 1 );

		case 12:
			RegionID[0] =  77; 
			return( 1 );

		case 14:
			RegionID[0] =  80; 
			RegionID[1] =  79; 
			return( 2 );

		case 15:
			RegionID[0] =  68; 
			RegionID[1] =  67; 
			RegionID[2] =  65; 
			return( 3 );

		case 16:
			RegionID[0] =  92; 
			RegionID[1] =  89; 
			RegionID[2] =  87; 
			RegionID[3] =  83; 
			RegionID[4] =  75; 
			RegionID[5] =  73; 
			RegionID[6] =  71; 
			RegionID[7] =  69; 
			return( 8 );

		case 17:
			RegionID[0] =  97; 
			RegionID[1] =  95; 
			RegionID[2] =  94; 
			RegionID[3] =  93; 
			RegionID[4] =  85; 
			return( 5 );

		case 18:
			RegionID[0] = 108; 
			RegionID[1] = 102; 
			RegionID[2] = 101; 
			return( 3 );

		case 19:
			RegionID[0] = 117; 
			RegionID[1] = 113; 
			RegionID[2] = 111; 
			RegionID[3] = 107; 
			RegionID[4] = 105; 
			RegionID[5] = 103; 
			RegionID[6] =  99; 
			return( 7 );

		case 20:
			RegionID[0] = 119; 
			return( 1 );

		case 21:
			RegionID[0] = 152; 
			RegionID[1] = 149; 
			RegionID[2] = 148; 
			RegionID[3] = 147; 
			RegionID[4] = 141; 
			RegionID[5] = 127; 
			RegionID[6] = 125; 
			RegionID[7] = 123; 
			RegionID[8] = 121; 
			RegionID[9] = 118; 
			RegionID[10] = 115; 
			RegionID[11] = 104; 
			RegionID[12] =  61; 
			return( 13 );

		case 22:
			RegionID[0] = 195; 
			RegionID[1] = 193; 
			RegionID[2] = 191; 
			RegionID[3] = 173; 
			RegionID[4] = 171; 
			RegionID[5] = 164; 
			RegionID[6] = 160; 
			RegionID[7] = 158; 
			RegionID[8] = 144; 
			RegionID[9] = 143; 
			RegionID[10] = 139; 
			RegionID[11] = 138; 
			RegionID[12] = 136; 
			RegionID[13] = 135; 
			RegionID[14] = 134; 
			RegionID[15] = 133; 
			RegionID[16] = 131; 
			RegionID[17] = 129; 
			return( 18 );


		case 23:
			RegionID[0] = 205; 
			RegionID[1] = 203; 
			RegionID[2] = 201; 
			RegionID[3] = 199; 
			RegionID[4] = 197; 
			RegionID[5] = 189; 
			RegionID[6] = 187; 
			RegionID[7] = 186; 
			RegionID[8] = 185; 
			RegionID[9] = 183; 
			RegionID[10] = 181; 
			RegionID[11] = 179; 
			RegionID[12] = 177; 
			RegionID[13] = 175; 
			RegionID[14] = 161; 
			RegionID[15] = 159; 
			RegionID[16] = 157; 
			RegionID[17] = 153; 
			RegionID[18] = 151; 
			RegionID[19] = 146; 
			RegionID[20] = 145; 
			RegionID[21] = 140; 
			RegionID[22] = 137; 
			return( 23 );

		// Case order in a switch has no effect on matching, so hours 1, 2, 7, 8, 11 and 13 can
		// appear after 23 and still be selected by their value.
		case 1:
			RegionID[0] = 252; 
			RegionID[1] = 250; 
			RegionID[2] = 246; 
			RegionID[3] = 244; 
			RegionID[4] = 242; 
			RegionID[5] = 240; 
			RegionID[6] = 238; 
			RegionID[7] = 236; 
			RegionID[8] = 234; 
			RegionID[9] = 232; 
			RegionID[10] = 230; 
			RegionID[11] = 228; 
			RegionID[12] = 226; 
			RegionID[13] = 224; 
			RegionID[14] = 222; 
			RegionID[15] = 220; 
			RegionID[16] = 218; 
			RegionID[17] = 217; 
			RegionID[18] = 216; 
			RegionID[19] = 215; 
			RegionID[20] = 214; 
			RegionID[21] = 212; 
			RegionID[22] = 210; 
			RegionID[23] = 208; 
			return( 24 );

		case 2:
			RegionID[0] = 206; 
			RegionID[1] = 204; 
			RegionID[2] = 202; 
			RegionID[3] = 200; 
			RegionID[4] = 198; 
			RegionID[5] = 196; 
			RegionID[6] = 194; 
			RegionID[7] = 192; 
			RegionID[8] = 190; 
			RegionID[9] = 188; 
			RegionID[10] = 184; 
			RegionID[11] = 182; 
			RegionID[12] = 180; 
			RegionID[13] = 178; 
			RegionID[14] = 176; 
			RegionID[15] = 174; 
			RegionID[16] = 172; 
			RegionID[17] = 170; 
			RegionID[18] = 169; 
			RegionID[19] = 168; 
			RegionID[20] = 167; 
			RegionID[21] = 166; 
			RegionID[22] = 165; 
			RegionID[23] = 162; 
			return( 24 );

		case 7:
			RegionID[0] = 156; 
			RegionID[1] = 150; 
			RegionID[2] = 142; 
			RegionID[3] = 132; 
			RegionID[4] = 130; 
			RegionID[5] = 128; 
			RegionID[6] = 126; 
			RegionID[7] = 124; 
			RegionID[8] = 122; 
			RegionID[9] = 120; 
			RegionID[10] = 116; 
			RegionID[11] = 114; 
			RegionID[12] = 112; 
			RegionID[13] = 110; 
			RegionID[14] = 109; 
			RegionID[15] = 106; 
			RegionID[16] = 100; 
			RegionID[17] =  98; 
			RegionID[18] =  96; 
			RegionID[19] =  91; 
			RegionID[20] =  90; 
			RegionID[21] =  88; 
			RegionID[22] =  86; 
			RegionID[23] =  84; 
			return( 24 );

		case 8:
			RegionID[0] =  82; 
			RegionID[1] =  81; 
			RegionID[2] =  78; 
			RegionID[3] =  76; 
			RegionID[4] =  74; 
			RegionID[5] =  72; 
			RegionID[6] =  70; 
			RegionID[7] =  66; 
			RegionID[8] =  64; 
			RegionID[9] =  62; 
			RegionID[10] =  60; 
			RegionID[11] =  59; 
			RegionID[12] =  58; 
			RegionID[13] =  57; 
			RegionID[14] =  56; 
			RegionID[15] =  55; 
			RegionID[16] =  54; 
			RegionID[17] =  53; 
			RegionID[18] =  52; 
			RegionID[19] =  51; 
			RegionID[20] =  50; 
			RegionID[21] =  49; 
			RegionID[22] =  48; 
			RegionID[23] =  47; 
			return( 24 );

		case 11:
			RegionID[0] =  46; 
			RegionID[1] =  45; 
			RegionID[2] =  44; 
			RegionID[3] =  43; 
			RegionID[4] =  42; 
			RegionID[5] =  41; 
			RegionID[6] =  40; 
			RegionID[7] =  39; 
			RegionID[8] =  38; 
			RegionID[9] =  37; 
			RegionID[10] =  36; 
			RegionID[11] =  35; 
			RegionID[12] =  34; 
			RegionID[13] =  33; 
			RegionID[14] =  32; 
			RegionID[15] =  31; 
			RegionID[16] =  30; 
			RegionID[17] =  29; 
			RegionID[18] =  28; 
			RegionID[19] =  27; 
			RegionID[20] =  26; 
			RegionID[21] =  25; 
			RegionID[22] =  24; 
			RegionID[23] =  23; 
			return( 24 );

		// This hour writes the ID 0 into slot 22. Because the array was zeroed first, that real
		// entry looks the same as the padding in slot 23 onward; only the returned 23 tells them
		// apart.
		case 13:
			RegionID[0] =  22; 
			RegionID[1] =  21; 
			RegionID[2] =  20; 
			RegionID[3] =  19; 
			RegionID[4] =  18; 
			RegionID[5] =  17; 
			RegionID[6] =  16; 
			RegionID[7] =  15; 
			RegionID[8] =  14; 
			RegionID[9] =  13; 
			RegionID[10] =  12; 
			RegionID[11] =  11; 
			RegionID[12] =  10; 
			RegionID[13] =   9; 
			RegionID[14] =   8; 
			RegionID[15] =   7; 
			RegionID[16] =   6; 
			RegionID[17] =   5; 
			RegionID[18] =   4; 
			RegionID[19] =   3; 
			RegionID[20] =   2; 
			RegionID[21] =   1; 
			RegionID[22] =   0; 
			return( 23 );

		default:
			return(0);
		}
	}

	/// <summary>
	/// Maps a region to its eLeaderType through a fixed table. Alaska is the only case that yields
	/// Governor; every other listed region yields either President or Prime_minister.
	/// </summary>
	public static eLeaderType GetLeaderType(int RegionID)
	{
		eRegion Region_ID = (eRegion)RegionID;
		
		// Starts as President, so an int that matches no case, including one outside the eRegion
		// range, also comes back as President instead of signalling that the region is unknown.
		eLeaderType type = eLeaderType.President;
		switch( Region_ID )
		{
		case eRegion.USA:
			type = eLeaderType.President;
			break;
		// This is the only place in the table that returns Governor. A caller that switches on the
		// result must still handle that value even though every other region gives President or
		// Prime_minister.
		case eRegion.Alaska:
			type = eLeaderType.Governor;
			break;
		case eRegion.Canada:
			type = eLeaderType.President;
			break;
		case eRegion.Mexico:
			type = eLeaderType.President;
			break;
		case eRegion.B_Guatemala:
			type = eLeaderType.President;
			break;
		case eRegion.Panama:
			type = eLeaderType.President;
			break;
		case eRegion.Colombia:
			type = eLeaderType.President;
			break;
		case eRegion.Venezuela:
			type = eLeaderType.President;
			break;
		case eRegion.B_Guyana:
			type = eLeaderType.President;
			break;
		case eRegion.Ecuador:
			type = eLeaderType.President;
			break;
		case eRegion.Peru:
			type = eLeaderType.President;
			break;
		case eRegion.Chile:
			type = eLeaderType.President;
			break;
		case eRegion.Bolivia:
			type = eLeaderType.President;
			break;
		case eRegion.Paraguay:
			type = eLeaderType.President;
			break;
		case eRegion.Argentina:
			type = eLeaderType.President;
			break;
		case eRegion.Uruguay:
			type = eLeaderType.President;
			break;
		case eRegion.Brazil:
			type = eLeaderType.President;
			break;
		case eRegion.Cuba:
			type = eLeaderType.President;
			break;
		case eRegion.B_Dominican_Republic:
			type = eLeaderType.President;
			break;
		case eRegion.Greenland:
			type = eLeaderType.Prime_minister;
			break;
		case eRegion.Iceland:
			type = eLeaderType.President;
			break;
		case eRegion.United_Kingdom:
			type = eLeaderType.Prime_minister;
			break;
		case eRegion.Ireland:
			type = eLeaderType.President;
			break;
		case eRegion.Portugal:
			type = eLeaderType.President;
			break;
		case eRegion.Spain:
			type = eLeaderType.Prime_minister;
			break;
		case eRegion.France:
			type = eLeaderType.President;
			break;
		case eRegion.B_Netherlands:
			type = eLeaderType.Prime_minister;
			break;
		case eRegion.Denmark:
			type = eLeaderType.Prime_minister;
			break;
		case eRegion.Norway:
			type = eLeaderType.Prime_minister;
			break;
		case eRegion.Sweden:
			type = eLeaderType.Prime_minister;
			break;
		case eRegion.Finland:
			type = eLeaderType.President;
			break;
		case eRegion.B_Estonia:
			type = eLeaderType.President;
			break;
		case eRegion.Ukraine:
			type = eLeaderType.President;
			break;
		case eRegion.Germany:
			type = eLeaderType.President;
			break;
		case eRegion.Switzerland:
			type = eLeaderType.President;
			break;
		case eRegion.Monaco:
			type = eLeaderType.Prime_minister;
			break;
		case eRegion.Italy:
			type = eLeaderType.President;
			break;
		case eRegion.Austria:
			type = eLeaderType.President;
			break;
		case eRegion.Poland:
			type = eLeaderType.President;
			break;
		case eRegion.B_Czech:
			type = eLeaderType.President;
			break;
		case eRegion.B_Croatia:
			type = eLeaderType.President;
			break;
		case eRegion.B_Albania:
			type = eLeaderType.President;
			break;
		case eRegion.B_Bulgaria:
			type = eLeaderType.President;
			break;
		case eRegion.Greece:
			type = eLeaderType.President;
			break;
		case eRegion.Egypt:
			type = eLeaderType.President;
			break;
		case eRegion.Morocco:
			type = eLeaderType.Prime_minister;
			break;
		case eRegion.Tunisia:
			type = eLeaderType.President;
			break;
		case eRegion.Libya:
			type = eLeaderType.President;
			break;
		case eRegion.Algeria:
			type = eLeaderType.President;
			break;
		case eRegion.B_Sudan:
			type = eLeaderType.President;
			break;
		case eRegion.B_Niger:
			type = eLeaderType.President;
			break;
		case eRegion.B_Mali:
			type = eLeaderType.President;
			break;
		case eRegion.B_Guinea:
			type = eLeaderType.President;
			break;
		case eRegion.Nigeria:
			type = eLeaderType.President;
			break;
		case eRegion.Tanzania:
			type = eLeaderType.President;
			break;
		case eRegion.B_Cameroon:
			type = eLeaderType.President;
			break;
		case eRegion.Kenya:
			type = eLeaderType.President;
			break;
		case eRegion.Somalia:
			type = eLeaderType.President;
			break;
		case eRegion.B_Ethiopia:
			type = eLeaderType.President;
			break;
		case eRegion.B_Congo:
			type = eLeaderType.President;
			break;
		case eRegion.RepublicCongo:
			type = eLeaderType.President;
			break;
		case eRegion.B_Uganda:
			type = eLeaderType.President;
			break;
		case eRegion.B_South_Africa:
			type = eLeaderType.President;
			break;
		case eRegion.Madagascar:
			type = eLeaderType.President;
			break;
		case eRegion.Angola:
			type = eLeaderType.President;
			break;
		case eRegion.Zambia:
			type = eLeaderType.President;
			break;
		case eRegion.Malawi:
			type = eLeaderType.President;
			break;
		case eRegion.Namibia:
			type = eLeaderType.President;
			break;
		case eRegion.Mozambique:
			type = eLeaderType.President;
			break;
		case eRegion.Botswana:
			type = eLeaderType.President;
			break;
		case eRegion.Zimbabwe:
			type = eLeaderType.President;
			break;
		case eRegion.Turkey:
			type = eLeaderType.President;
			break;
		case eRegion.B_Syria:
			type = eLeaderType.Prime_minister;
			break;
		case eRegion.ISRAEL:
			type = eLeaderType.President;
			break;
		case eRegion.IRAQ:
			type = eLeaderType.President;
			break;
		case eRegion.Kuwait:
			type = eLeaderType.Prime_minister;
			break;
		case eRegion.Saudi_Arabia:
			type = eLeaderType.Prime_minister;
			break;
		case eRegion.B_United_Arab_Emirates:
			type = eLeaderType.Prime_minister;
			break;
		case eRegion.Oman:
			type = eLeaderType.Prime_minister;
			break;
		case eRegion.Yemen:
			type = eLeaderType.President;
			break;
		case eRegion.B_Georgia:
			type = eLeaderType.President;
			break;
		case eRegion.Iran:
			type = eLeaderType.President;
			break;
		case eRegion.B_Uzbekistan:
			type = eLeaderType.President;
			break;
		case eRegion.B_Afghanistan:
			type = eLeaderType.President;
			break;
		case eRegion.Kazakhstan:
			type = eLeaderType.President;
			break;
		case eRegion.Pakistan:
			type = eLeaderType.President;
			break;
		case eRegion.India:
			type = eLeaderType.President;
			break;
		case eRegion.Myanmar:
			type = eLeaderType.President;
			break;
		case eRegion.Nepal:
			type = eLeaderType.President;
			break;
		case eRegion.Bangladesh:
			type = eLeaderType.President;
			break;
		case eRegion.Bhutan:
			type = eLeaderType.Prime_minister;
			break;
		case eRegion.Sri_Lanka:
			type = eLeaderType.President;
			break;
		case eRegion.Thailand:
			type = eLeaderType.Prime_minister;
			break;
		case eRegion.Vietnam:
			type = eLeaderType.President;
			break;
		case eRegion.Cambodia:
			type = eLeaderType.Prime_minister;
			break;
		case eRegion.Laos:
			type = eLeaderType.President;
			break;
		case eRegion.Malaysia:
			type = eLeaderType.Prime_minister;
			break;
		case eRegion.Brunei:
			type = eLeaderType.Prime_minister;
			break;
		case eRegion.Singapore:
			type = eLeaderType.President;
			break;
		case eRegion.Indonesia:
			type = eLeaderType.President;
			break;
		case eRegion.Philippines:
			type = eLeaderType.President;
			break;
		case eRegion.B_Papua_New_Guinea:
			type = eLeaderType.President;
			break;
		case eRegion.Australia:
			type = eLeaderType.Prime_minister;
			break;
		case eRegion.New_Zealand:
			type = eLeaderType.Prime_minister;
			break;
		case eRegion.Mongolia:
			type = eLeaderType.President;
			break;
		case eRegion.China:
			type = eLeaderType.President;
			break;
		case eRegion.Taiwan:
			type = eLeaderType.President;
			break;
		case eRegion.Hong_Kong:
			type = eLeaderType.President;
			break;
		case eRegion.South_Korea:
			type = eLeaderType.President;
			break;
		case eRegion.North_Korea:
			type = eLeaderType.President;
			break;
		case eRegion.Japan:
			type = eLeaderType.Prime_minister;
			break;
		case eRegion.Hawaii:
			type = eLeaderType.President;
			break;
		case eRegion.Russia:
			type = eLeaderType.President;
			break;
		}

		return type;
	}
}
}
