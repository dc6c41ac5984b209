/*
 * Holds the game's shared UI text in static string fields, fills them from a localization
 * component on request, and offers two small formatting and checking helpers. Set_UI_STRING_OBJECT
 * must run first: it caches the Custom_UILocalize component that Changed_Localize then drives, one
 * key at a time, writing each result into its field by reference. The many read-only properties
 * are aliases that return one of those fields on every access, so callers using an alias see new
 * text as soon as Changed_Localize runs again, with nothing to re-copy. All state is static and
 * shared by every caller.
 */
using System.Text;
using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// A static class, so there is no instance to construct or pass around; every field below is
	/// process-wide state that any code can read or overwrite directly, and one value exists per
	/// app domain.
	/// </summary>
	public static class UI_Common_String
	{
		public static string UI_STRING_RESERVED;
		/// <summary>
		/// The GameObject handed to Set_UI_STRING_OBJECT; it is kept here only so its
		/// Custom_UILocalize component can be fetched right after it is stored.
		/// </summary>
		public static UnityEngine.GameObject UI_STRING_OBJECT;
		/// <summary>
		/// The cached localization component that Changed_Localize uses for every lookup. It stays
		/// null until Set_UI_STRING_OBJECT runs, so calling Changed_Localize before that throws a
		/// NullReferenceException on the first key assignment.
		/// </summary>
		public static Custom_UILocalize UI_STRING_OBJECT_LOCALIZE;
		/// <summary>
		/// One builder created when the type is first initialised and shared by every caller;
		/// anyone using it must clear it first and cannot rely on its contents surviving a call
		/// into other code that might also use it.
		/// </summary>
		public static StringBuilder Temp_StringBuilder = new StringBuilder();
		/// <summary>
		/// Like every string field here, this starts as null and holds text only after
		/// Changed_Localize has written into it; this one is filled from the key
		/// UI_YWIN_TITLE_NOTIFICATION, whose name does not match the field.
		/// </summary>
		public static string YWIN_STRING_OK_TITLE;
		/// <summary>
		/// The OK-dialog description fields are each filled from the key formed by prefixing their
		/// own name with UI_, for example YWIN_OK_DESC_PURCHASE_FAIL from
		/// UI_YWIN_OK_DESC_PURCHASE_FAIL, so renaming a field here means changing its key string
		/// too.
		/// </summary>
		public static string YWIN_OK_DESC_INSUFFICIENT_DIAMOND;
		public static string YWIN_OK_DESC_INSUFFICIENT_RESEARCH;
		public static string YWIN_OK_DESC_INSUFFICIENT_GAMEMONEY;
		public static string YWIN_OK_DESC_RESTORE_PURCHASE_SUCCESS;
		public static string YWIN_OK_DESC_RESTORE_PURCHASE_FAIL;
		public static string YWIN_OK_DESC_RESTORE_PURCHASE_ALREADY;
		public static string YWIN_OK_DESC_RESTORE_PURCHASE_NORECORD;
		public static string YWIN_OK_DESC_PURCHASE_SUCCESS;
		public static string YWIN_OK_DESC_PURCHASE_FAIL;
		public static string YWIN_OK_DESC_PURCHASE_CANCEL;
		public static string YWIN_OK_DESC_SUCCESS_DEVELOPMENT;
		public static string YWIN_OK_DESC_FAILED_DEVELOPMENT;
		public static string YWIN_OK_DESC_NEED_DIAMOND_FOR_USE_FASTTIMEMODE;
		public static string YWIN_OK_DESC_TUTORIAL_END;
		/// <summary>
		/// Purchase-window titles, loaded from UI_ plus the field name and read mostly through the
		/// short aliases CEOITEMS, EXPERT, ADDITIVES and the rest further down.
		/// </summary>
		public static string YWIN_PURCHASE_TITLE_CEOITEM;
		public static string YWIN_PURCHASE_TITLE_EXPERT;
		public static string YWIN_PURCHASE_TITLE_ADDITIVE;
		public static string YWIN_PURCHASE_TITLE_SPECIES;
		public static string YWIN_PURCHASE_TITLE_PRODUCT;
		public static string YWIN_PURCHASE_TITLE_GAMEMONEY;
		public static string YWIN_PURCHASE_TITLE_RESEARCH;
		/// <summary>
		/// The triple underscore in these names is part of the key as well, so the keys read
		/// UI_YWIN_FARMOUTPUTSTATUS_ENOUGH___TITLE and so on; dropping an underscore on either side
		/// breaks the match.
		/// </summary>
		public static string YWIN_FARMOUTPUTSTATUS_ENOUGH___TITLE;
		public static string YWIN_FARMOUTPUTSTATUS_ENOUGH___DESC;
		public static string YWIN_FARMOUTPUTSTATUS_INSUFFICIENT___TITLE;
		public static string YWIN_FARMOUTPUTSTATUS_INSUFFICIENT___DESC;
		/// <summary>
		/// These are filled from keys that start with Event_ instead of UI_ and drop the
		/// MPGLO_REGIONAL part, for example MPGLO_REGIONAL_Zoltar comes from
		/// Event_Rotary_TICKET_zoltar and the wait strings come from Event_Zoltar_Wait_String_Days
		/// and _Day.
		/// </summary>
		public static string MPGLO_REGIONAL_Rotary_TICKET_net_income_up;
		public static string MPGLO_REGIONAL_Rotary_TICKET_market_advance_cost_free;
		public static string MPGLO_REGIONAL_Zoltar;
		public static string MPGLO_REGIONAL_Zoltar_Wait_String_Days;
		public static string MPGLO_REGIONAL_Zoltar_Wait_String_Day;
		public static string MPGLO_REGIONAL_Zoltar_WishType_MarketAdvance;
		public static string MPGLO_REGIONAL_Zoltar_WishType_Product;
		public static string MPGLO_REGIONAL_Zoltar_WishType_CEOItem;
		public static string MPGLO_REGIONAL_Zoltar_WishType_Species;
		public static string MPGLO_REGIONAL_Zoltar_WishType_Expert;
		public static string MPGLO_REGIONAL_Zoltar_UseZoltarTicket_Probability;
		/// <summary>
		/// Stat labels loaded from UI_ plus the field name; SmokingRate, MarketShare, PriceRate,
		/// EarningRate and SelectMode further down return these.
		/// </summary>
		public static string MPGLO_Stat_SmokingRate;
		public static string MPGLO_Stat_MarketShare;
		public static string MPGLO_Stat_PriceRate;
		public static string MPGLO_Stat_EarningRate;
		public static string MPGLO_Stat_SalesRate;
		public static string MPGLO_Stat_Default;
		/// <summary>
		/// Local-status strings, each loaded from UI_ plus the field name; the Local_ aliases below
		/// return these fields.
		/// </summary>
		public static string WI_LOCALSTATUS_String_BundleArea_SmokingRate;
		public static string WI_LOCALSTATUS_String_BundleArea_MarketShareRate;
		public static string WI_LOCALSTATUS_String_Market_Share;
		public static string WI_LOCALSTATUS_String_NetProfitPerDay;
		public static string WI_LOCALSTATUS_String_NoYetStartStatus;
		/// <summary>
		/// Loaded from UI_ plus the field name and exposed as Global_Company_Sales,
		/// Global_SmokingRate_Title and Global_AverageMarketShare_Title.
		/// </summary>
		public static string MPGLO_String_MyMarketNum;
		public static string MPGLO_String_SmokingRate;
		public static string MPGLO_String_MarketShare;
		/// <summary>
		/// Filled from the key Common_String_Payback, not from a UI_ key, and read through the
		/// m_PayBack alias.
		/// </summary>
		public static string String_Payback;
		/// <summary>
		/// Inventory ability labels; the _Desc fields are filled from UI_ plus their own names, as
		/// are the three Part fields.
		/// </summary>
		public static string WI_INVENTORY_Ability_RankPart;
		public static string WI_INVENTORY_Ability_ItemPart;
		public static string WI_INVENTORY_Ability_ExpertPart;
		public static string WI_INVENTORY_Ability_Charisma_Desc;
		public static string WI_INVENTORY_Ability_Farm_management_Desc;
		public static string WI_INVENTORY_Ability_Laborator_management_Desc;
		public static string WI_INVENTORY_Ability_Asset_management_Desc;
		public static string WI_INVENTORY_Ability_Information_gathering_Desc;
		public static string WI_INVENTORY_Ability_Lobbying_activity_Desc;
		public static string WI_INVENTORY_Ability_Luck_Desc;
		/// <summary>
		/// The CEO-item labels, one per ability from Charisma to Luck, loaded from UI_ plus the
		/// field name; the seven short aliases further down return them in this same order.
		/// </summary>
		public static string WI_INVENTORY_CEOITEM_Charisma;
		public static string WI_INVENTORY_CEOITEM_Farm_management;
		public static string WI_INVENTORY_CEOITEM_Laborator_management;
		public static string WI_INVENTORY_CEOITEM_Asset_management;
		public static string WI_INVENTORY_CEOITEM_Information_gathering;
		public static string WI_INVENTORY_CEOITEM_Lobbying_activity;
		public static string WI_INVENTORY_CEOITEM_Luck;
		/// <summary>
		/// Expert labels for the same seven abilities, loaded from UI_ plus the field name.
		/// </summary>
		public static string WI_INVENTORY_EXPERT_Charisma;
		public static string WI_INVENTORY_EXPERT_Farm_management;
		public static string WI_INVENTORY_EXPERT_Laborator_management;
		public static string WI_INVENTORY_EXPERT_Asset_management;
		public static string WI_INVENTORY_EXPERT_Information_gathering;
		public static string WI_INVENTORY_EXPERT_Lobbying_activity;
		public static string WI_INVENTORY_EXPERT_Luck;
		/// <summary>
		/// Its key is the field name itself with no UI_ prefix.
		/// </summary>
		public static string UNKNOWN_STRING;
		/// <summary>
		/// Loaded from the key Common_String_NoProduct and returned by both
		/// INGAME_LOCAL_STATUS_COLLECT_ZERO and NotObtain.
		/// </summary>
		public static string Common_String_NoProduct;
		/// <summary>
		/// Two variants loaded from separate keys: MyCompanyName_NotSet feeds m_MyCompanyName and
		/// m_str_MyCompanyName, while the _Eng variant feeds Default_MyCompanyName.
		/// </summary>
		public static string MyCompanyName_NotSet;
		public static string MyCompanyName_NotSet_Eng;
		/// <summary>
		/// Global-status strings loaded from UI_ plus the field name; the Summary_ and Status_
		/// aliases below return most of them.
		/// </summary>
		public static string WI_GLOBALSTATUS_Tab_Ranking_Sales;
		public static string WI_GLOBALSTATUS_Tab_Ranking_MarketShare;
		public static string WI_GLOBALSTATUS_String_TotalSummary;
		public static string WI_GLOBALSTATUS_String_TotalGood;
		public static string WI_GLOBALSTATUS_String_TotalNormal;
		public static string WI_GLOBALSTATUS_String_TotalBad;
		public static string WI_GLOBALSTATUS_String_TotalUnknown;
		public static string WI_GLOBALSTATUS_String_Population;
		public static string WI_GLOBALSTATUS_String_Smoker;
		public static string WI_GLOBALSTATUS_String_SmokingRate;
		public static string WI_GLOBALSTATUS_String_ScaleOfMarket;
		public static string WI_GLOBALSTATUS_String_MyMarketNum;
		public static string WI_GLOBALSTATUS_String_TotalMarketNum;
		public static string WI_GLOBALSTATUS_String_EstimateSalesPerYear;
		public static string WI_GLOBALSTATUS_String_SalesPerWeek;
		public static string WI_GLOBALSTATUS_String_CostOfMaintenancePerWeek;
		public static string WI_GLOBALSTATUS_String_NetProfitPerWeek;
		public static string WI_GLOBALSTATUS_String_EmployeeNum;
		public static string WI_GLOBALSTATUS_String_MarketShare;
		/// <summary>
		/// Branch_Level and Branch_Level_Complete use their bare names as keys, while the
		/// WI_LOCALSTATUS fields around them use UI_ plus the field name.
		/// </summary>
		public static string WI_LOCALSTATUS_Tab_Branch_String;
		public static string Branch_Level;
		public static string Branch_Level_Complete;
		public static string WI_LOCALSTATUS_Tab_Branch_String_EmployeeNum;
		/// <summary>
		/// Per-day figures for a branch, each loaded from UI_ plus the field name and read through
		/// the BRANCH_ and m_str_Summary_ aliases.
		/// </summary>
		public static string WI_LOCALSTATUS_String_SalesPerDay;
		public static string WI_LOCALSTATUS_String_TaxPerDay;
		public static string WI_LOCALSTATUS_String_My_Branch_Summary;
		public static string WI_LOCALSTATUS_String_CostOfMaintenancePerDay;
		public static string WI_LOCALSTATUS_String_PaymentDay;
		public static string WI_LOCALSTATUS_String_HeadHunting;
		public static string WI_LOCALSTATUS_String_Output;
		public static string WI_LOCALSTATUS_String_NeedProductValue;
		public static string WI_LOCALSTATUS_String_Marketing_Power;
		public static string WI_LOCALSTATUS_String_Lobbying_Power;
		public static string WI_LOCALSTATUS_String_Smoking_Rate;
		/// <summary>
		/// Current and _2015 variants are separate fields with separate keys, so a caller picks
		/// which text to show by choosing the field; nothing here derives one from the other.
		/// </summary>
		public static string WI_LOCALSTATUS_String_BundleArea_Average_GDP_Per_Person;
		public static string WI_LOCALSTATUS_String_BundleArea_Average_GDP_Per_Person_2015;
		public static string WI_LOCALSTATUS_String_BundleArea_Population;
		public static string WI_LOCALSTATUS_String_BundleArea_Population_2015;
		public static string WI_LOCALSTATUS_String_BundleArea_Cigarette_Price_2015;
		public static string WI_LOCALSTATUS_String_BundleArea_Cigarette_Price;
		public static string WI_LOCALSTATUS_String_BundleArea_SmokingRate_2015;
		public static string WI_LOCALSTATUS_String_YearConsumptionCigarette_Per_Smoker;
		public static string WI_LOCALSTATUS_String_SoldProudcts_Per_Year;
		public static string WI_LOCALSTATUS_String_MarketSize_Per_Year;
		public static string WI_LOCALSTATUS_String_BundleArea_TaxRate;
		public static string WI_LOCALSTATUS_String_Capital;
		public static string WI_LOCALSTATUS_String_Language;
		public static string WI_LOCALSTATUS_String_Desc;
		public static string WI_LOCALSTATUS_String_Cigarette_Price_2015;
		public static string WI_LOCALSTATUS_String_Cigarette_Price;
		public static string WI_LOCALSTATUS_String_GDP_Per_Person;
		public static string WI_LOCALSTATUS_String_GDP_Per_Person_2015;
		public static string WI_LOCALSTATUS_String_Population;
		public static string WI_LOCALSTATUS_String_Population_2015;
		public static string WI_LOCALSTATUS_String_SmokingRate_Male_2015;
		public static string WI_LOCALSTATUS_String_SmokingRate_Female_2015;
		public static string WI_LOCALSTATUS_String_SmokingRate;
		public static string WI_LOCALSTATUS_String_TaxRate;
		public static string WI_LOCALSTATUS_String_MarketAdvancedDate;
		/// <summary>
		/// Sub-tab labels, loaded from UI_ plus the field name.
		/// </summary>
		public static string WI_LOCALSTATUS_Tab_RegionInfo_SubTab_Ranking_Sales;
		public static string WI_LOCALSTATUS_Tab_RegionInfo_SubTab_Ranking_MarketShare;
		public static string WI_LOCALSTATUS_Tab_Product_String_Development;
		public static string WI_LOCALSTATUS_Tab_Product_String_AddLine;
		/// <summary>
		/// Common_String_ fields use their own names as keys with no UI_ prefix, for example
		/// Common_String_MIN from Common_String_MIN.
		/// </summary>
		public static string Common_String_Product;
		public static string Common_String_Products;
		public static string Common_String_NotAvailable;
		public static string Common_String_MarketAdvanceNum;
		public static string Common_String_1stMarketShareNum;
		public static string Common_String_TotalSalesPerWeek;
		public static string Common_String_MarketShareAverage;
		public static string Common_String_MIN;
		public static string Common_String_MAX;
		/// <summary>
		/// These fields start with WI_ but their keys do not: WI_XWIN_PSD_LocalMarketShare is
		/// filled from UI_XWIN_PSD_LocalMarketShare, and the same holds for the rest of this group.
		/// </summary>
		public static string WI_XWIN_PSD_LocalMarketShare;
		public static string WI_XWIN_PSD_LocalProductLineShare;
		public static string WI_XWIN_PSD_LocalSoldNum_Per_Day;
		public static string WI_XWIN_PSD_LocalSoldNum_Acc;
		public static string WI_XWIN_PSD_LocalNoProductLine;
		public static string WI_XWIN_PSD_ProductAddMarketingPower;
		public static string WI_XWIN_PSD_LocalNotYetProductDevelopment;
		/// <summary>
		/// Keys differ from the names here: None comes from Common_String_None, m_Full from
		/// UI_YWIN_WelcomeBack_Full and Company from Common_String_Branch.
		/// </summary>
		public static string None;
		public static string m_Full;
		public static string Company;
		/// <summary>
		/// szBasic, szList and szRate come from the UI_WI_INVENTORY_Ability_String_ keys, while the
		/// seven ability fields after them come from the matching _Effect keys, such as szLuck from
		/// UI_WI_INVENTORY_Ability_Luck_Effect.
		/// </summary>
		public static string szBasic;
		public static string szList;
		public static string szRate;
		public static string szCharisma;
		public static string szFarmManagement;
		public static string szLaboratoryManagement;
		public static string szAssetManagement;
		public static string szInformationGathering;
		public static string szLobbyingActivity;
		public static string szLuck;
		/// <summary>
		/// Each is filled from a UI_WI_INVENTORY_EXPERT_Benefit_ key, for example UI_PRODUCT_SALES
		/// from UI_WI_INVENTORY_EXPERT_Benefit_ProductSales.
		/// </summary>
		public static string UI_BUILDING;
		public static string UI_HARVEST;
		public static string UI_TUITION;
		public static string UI_ADMISSIONCHARGE;
		public static string UI_PRODUCT_SALES;
		public static string UI_TRANSLATION;
		public static string UI_AUCTION;
		/// <summary>
		/// s_InvestmentDevelopment comes from UI_XWIN_PSD_InvestmentDevelopment and
		/// BRANCH_ACTUAL_PAYMENT from UI_WI_LOCALSTATUS_String_ActualPayment.
		/// </summary>
		public static string s_InvestmentDevelopment;
		public static string BRANCH_ACTUAL_PAYMENT;
		/// <summary>
		/// The m_str_Summary_ and m_str_Country_ fields here are filled from keys of the form
		/// UI_WI_LOCALSTATUS_String_Summary_ or _Country_ plus the part after the prefix, for
		/// example m_str_Country_SmokingRateMax from
		/// UI_WI_LOCALSTATUS_String_Country_SmokingRateMax.
		/// </summary>
		public static string m_str_Summary_StartMoney;
		public static string m_str_Summary_StartResearch;
		public static string m_str_Summary_SmokingRate;
		public static string m_str_Summary_PresentMoney;
		public static string m_str_Summary_PresentResearch;
		public static string m_str_Summary_PresentSales;
		public static string m_str_Summary_Evolution;
		public static string m_str_Summary_MyCompany;
		public static string m_str_Summary_PaymentPerDay;
		public static string m_str_Summary_ProfitPerDay;
		public static string m_str_Country_StartMoney;
		public static string m_str_Country_StartResearch;
		public static string m_str_Country_SmokingRateMin;
		public static string m_str_Country_SmokingRateMax;
		public static string m_str_Country_PresentSales;
		public static string m_str_Country_PresentMoney;
		public static string m_str_Country_PresentResearch;
		public static string m_str_Country_Evolution;
		/// <summary>
		/// From here on each property is a getter with no setter that returns one field's current
		/// value on every read, so it yields null before Changed_Localize and the new language
		/// right after it, and cannot be assigned through.
		/// </summary>
		public static string YMBTV_INDIE_MSG { get { return YWIN_OK_DESC_INSUFFICIENT_DIAMOND; } }
		public static string YMBTV_IN_MSG { get { return YWIN_OK_DESC_INSUFFICIENT_RESEARCH; } }
		public static string YMBTV_INS_MSG { get { return YWIN_OK_DESC_INSUFFICIENT_GAMEMONEY; } }
		public static string YMBTV_RSTPCHSSS_YES { get { return YWIN_OK_DESC_RESTORE_PURCHASE_SUCCESS; } }
		public static string YMBTV_RESTORE_FSTORE { get { return YWIN_OK_DESC_RESTORE_PURCHASE_FAIL; } }
		public static string YMBTV_RSTPCHSSS_ALREADY { get { return YWIN_OK_DESC_RESTORE_PURCHASE_ALREADY; } }
		public static string YMBTV_RESTORE_NO { get { return YWIN_OK_DESC_RESTORE_PURCHASE_NORECORD; } }
		public static string YMBTV_BUYITEMN_DONE { get { return YWIN_OK_DESC_PURCHASE_SUCCESS; } }
		public static string YMBTV_BUYITEMN_WRONG { get { return YWIN_OK_DESC_PURCHASE_FAIL; } }
		public static string YMBTV_BUYITEMN_NO { get { return YWIN_OK_DESC_PURCHASE_CANCEL; } }
		public static string YMBTV_DEV_SUCCESS { get { return YWIN_OK_DESC_SUCCESS_DEVELOPMENT; } }
		public static string YMBTV_DEV_FAILED { get { return YWIN_OK_DESC_FAILED_DEVELOPMENT; } }
		public static string YMBTV_BUSY_MODE_02 { get { return YWIN_OK_DESC_NEED_DIAMOND_FOR_USE_FASTTIMEMODE; } }
		public static string YMBTV_FREE_RESEARCH { get { return YWIN_OK_DESC_TUTORIAL_END; } }
		/// <summary>
		/// Returns the same text as the OK-dialog title field, loaded from
		/// UI_YWIN_TITLE_NOTIFICATION.
		/// </summary>
		public static string HELP_01 { get { return YWIN_STRING_OK_TITLE; } }
		public static string CEOITEMS { get { return YWIN_PURCHASE_TITLE_CEOITEM; } }
		public static string EXPERT { get { return YWIN_PURCHASE_TITLE_EXPERT; } }
		public static string ADDITIVES { get { return YWIN_PURCHASE_TITLE_ADDITIVE; } }
		public static string SPECIES { get { return YWIN_PURCHASE_TITLE_SPECIES; } }
		public static string PRODUCT { get { return YWIN_PURCHASE_TITLE_PRODUCT; } }
		public static string GAMEMONEY { get { return YWIN_PURCHASE_TITLE_GAMEMONEY; } }
		public static string RESEARCH { get { return YWIN_PURCHASE_TITLE_RESEARCH; } }
		/// <summary>
		/// The Q3 pair returns the ENOUGH title and description, and the Q4 pair returns the
		/// INSUFFICIENT title and description.
		/// </summary>
		public static string OOGS_Q3_HELP { get { return YWIN_FARMOUTPUTSTATUS_ENOUGH___TITLE; } }
		public static string OOGS_Q3_CHAT { get { return YWIN_FARMOUTPUTSTATUS_ENOUGH___DESC; } }
		public static string OOGS_Q4_HELP { get { return YWIN_FARMOUTPUTSTATUS_INSUFFICIENT___TITLE; } }
		public static string OOGS_Q4_CHAT { get { return YWIN_FARMOUTPUTSTATUS_INSUFFICIENT___DESC; } }
		/// <summary>
		/// These return the MPGLO_Stat_ fields one for one, with SelectMode returning
		/// MPGLO_Stat_Default.
		/// </summary>
		public static string SmokingRate { get { return MPGLO_Stat_SmokingRate; } }
		public static string MarketShare { get { return MPGLO_Stat_MarketShare; } }
		public static string PriceRate { get { return MPGLO_Stat_PriceRate; } }
		public static string EarningRate { get { return MPGLO_Stat_EarningRate; } }
		public static string SelectMode { get { return MPGLO_Stat_Default; } }
		/// <summary>
		/// Go by the returned field, not the alias name: Local_Profit returns
		/// WI_LOCALSTATUS_String_Market_Share and Local_AdvanceBranch returns
		/// WI_LOCALSTATUS_String_NoYetStartStatus.
		/// </summary>
		public static string Local_MarketShare { get { return WI_LOCALSTATUS_String_BundleArea_MarketShareRate; } }
		public static string Local_Profit { get { return WI_LOCALSTATUS_String_Market_Share; } }
		public static string Local_EarnProfit { get { return WI_LOCALSTATUS_String_NetProfitPerDay; } }
		public static string Local_AdvanceBranch { get { return WI_LOCALSTATUS_String_NoYetStartStatus; } }
		public static string Global_SmokingRate_Title { get { return MPGLO_String_SmokingRate; } }
		public static string Global_AverageMarketShare_Title { get { return MPGLO_String_MarketShare; } }
		public static string Global_Company_Sales { get { return MPGLO_String_MyMarketNum; } }
		public static string m_PayBack { get { return String_Payback; } }
		/// <summary>
		/// Days and Day return the plural and singular wait strings, which Changed_Localize loads
		/// from two different keys.
		/// </summary>
		public static string Days { get { return MPGLO_REGIONAL_Zoltar_Wait_String_Days; } }
		public static string Day { get { return MPGLO_REGIONAL_Zoltar_Wait_String_Day; } }
		/// <summary>
		/// Zoltar wish-type labels; ItemItem returns the CEOItem wish type and Species_Item the
		/// Species one.
		/// </summary>
		public static string Market { get { return MPGLO_REGIONAL_Zoltar_WishType_MarketAdvance; } }
		public static string Product { get { return MPGLO_REGIONAL_Zoltar_WishType_Product; } }
		public static string ItemItem { get { return MPGLO_REGIONAL_Zoltar_WishType_CEOItem; } }
		public static string Species_Item { get { return MPGLO_REGIONAL_Zoltar_WishType_Species; } }
		public static string Expert { get { return MPGLO_REGIONAL_Zoltar_WishType_Expert; } }
		public static string Ticket_Zoltar { get { return MPGLO_REGIONAL_Zoltar; } }
		/// <summary>
		/// The twelve numbered Summary_Item_ aliases map in order onto the global-status fields,
		/// from Population for 01 to MarketShare for 12, so swapping two lines changes which label
		/// a numbered slot shows.
		/// </summary>
		public static string Summary_Title { get { return WI_GLOBALSTATUS_String_TotalSummary; } }
		public static string Status_Good { get { return WI_GLOBALSTATUS_String_TotalGood; } }
		public static string Status_Normal { get { return WI_GLOBALSTATUS_String_TotalNormal; } }
		public static string Status_Bad { get { return WI_GLOBALSTATUS_String_TotalBad; } }
		public static string Status_Unknown { get { return WI_GLOBALSTATUS_String_TotalUnknown; } }
		public static string Summary_Item_01 { get { return WI_GLOBALSTATUS_String_Population; } }
		public static string Summary_Item_02 { get { return WI_GLOBALSTATUS_String_Smoker; } }
		public static string Summary_Item_03 { get { return WI_GLOBALSTATUS_String_SmokingRate; } }
		public static string Summary_Item_04 { get { return WI_GLOBALSTATUS_String_ScaleOfMarket; } }
		public static string Summary_Item_05 { get { return WI_GLOBALSTATUS_String_MyMarketNum; } }
		public static string Summary_Item_06 { get { return WI_GLOBALSTATUS_String_TotalMarketNum; } }
		public static string Summary_Item_07 { get { return WI_GLOBALSTATUS_String_EstimateSalesPerYear; } }
		public static string Summary_Item_08 { get { return WI_GLOBALSTATUS_String_SalesPerWeek; } }
		public static string Summary_Item_09 { get { return WI_GLOBALSTATUS_String_CostOfMaintenancePerWeek; } }
		public static string Summary_Item_10 { get { return WI_GLOBALSTATUS_String_NetProfitPerWeek; } }
		public static string Summary_Item_11 { get { return WI_GLOBALSTATUS_String_EmployeeNum; } }
		public static string Summary_Item_12 { get { return WI_GLOBALSTATUS_String_MarketShare; } }
		/// <summary>
		/// Default_MyCompanyName reads the _Eng variant, while m_MyCompanyName and
		/// m_str_MyCompanyName both read MyCompanyName_NotSet.
		/// </summary>
		public static string Default_MyCompanyName { get { return MyCompanyName_NotSet_Eng; } }
		public static string m_MyCompanyName { get { return MyCompanyName_NotSet; } }
		public static string m_str_MyCompanyName { get { return MyCompanyName_NotSet; } }
		/// <summary>
		/// These seven getters return the CEO-item fields in order, Charisma, Farm_management,
		/// Laborator_management, Asset_management, Information_gathering, Lobbying_activity and
		/// Luck.
		/// </summary>
		public static string aix { get { return WI_INVENTORY_CEOITEM_Charisma; } }
		public static string aiy { get { return WI_INVENTORY_CEOITEM_Farm_management; } }
		public static string aiz { get { return WI_INVENTORY_CEOITEM_Laborator_management; } }
		public static string aja { get { return WI_INVENTORY_CEOITEM_Asset_management; } }
		public static string ajb { get { return WI_INVENTORY_CEOITEM_Information_gathering; } }
		public static string ࠋ { get { return WI_INVENTORY_CEOITEM_Lobbying_activity; } }
		public static string ࡸ { get { return WI_INVENTORY_CEOITEM_Luck; } }
		/// <summary>
		/// The BUY alias returns the Development label and ADDPRODUCTLINE returns the AddLine
		/// label; the three COLLECT aliases return the none, singular and plural product strings.
		/// </summary>
		public static string INGAME_LOCAL_STATUS_BUTTON_BUY { get { return WI_LOCALSTATUS_Tab_Product_String_Development; } }
		public static string INGAME_LOCAL_STATUS_BUTTON_ADDPRODUCTLINE { get { return WI_LOCALSTATUS_Tab_Product_String_AddLine; } }
		public static string INGAME_LOCAL_STATUS_COLLECT_ZERO { get { return Common_String_NoProduct; } }
		public static string INGAME_LOCAL_STATUS_COLLECT_ONE { get { return Common_String_Product; } }
		public static string INGAME_LOCAL_STATUS_COLLECT_MORE { get { return Common_String_Products; } }
		/// <summary>
		/// These three read the same fields as the three COLLECT aliases above, so both names
		/// always give identical text.
		/// </summary>
		public static string NotObtain { get { return Common_String_NoProduct; } }
		public static string ObtialObtain { get { return Common_String_Product; } }
		public static string TatalObtain { get { return Common_String_Products; } }
		/// <summary>
		/// strFlag returns Common_String_NotAvailable; s_Page, s_CompanyWorldNum, s_Sales and
		/// strMarketShare return the Common_String_ market and sales fields.
		/// </summary>
		public static string strFlag { get { return Common_String_NotAvailable; } }
		public static string s_Page { get { return Common_String_MarketAdvanceNum; } }
		public static string s_CompanyWorldNum { get { return Common_String_1stMarketShareNum; } }
		public static string s_Sales { get { return Common_String_TotalSalesPerWeek; } }
		public static string strMarketShare { get { return Common_String_MarketShareAverage; } }
		/// <summary>
		/// Each returns one WI_XWIN_PSD_ field; for example s_InventoryNo returns
		/// LocalNotYetProductDevelopment and s_Ripple returns ProductAddMarketingPower.
		/// </summary>
		public static string s_InventoryNo { get { return WI_XWIN_PSD_LocalNotYetProductDevelopment; } }
		public static string s_Ranking { get { return WI_XWIN_PSD_LocalMarketShare; } }
		public static string s_Market_Power_Own { get { return WI_XWIN_PSD_LocalProductLineShare; } }
		public static string s_PerformanceCustomerCourage { get { return WI_XWIN_PSD_LocalSoldNum_Per_Day; } }
		public static string s_NOT_PUBLISHED { get { return WI_XWIN_PSD_LocalNoProductLine; } }
		public static string s_Ripple { get { return WI_XWIN_PSD_ProductAddMarketingPower; } }
		/// <summary>
		/// Go by the returned field here as well: BRANCH_MARKETSHARE returns
		/// WI_LOCALSTATUS_Tab_Branch_String, and BRANCH_PROFIT_ returns the sales-per-day field.
		/// </summary>
		public static string BRANCH_LEVEL_NAME { get { return Branch_Level; } }
		public static string BRANCH_LEVEL_NAME_MAX { get { return Branch_Level_Complete; } }
		public static string BRANCH_PERSON_100_ { get { return WI_LOCALSTATUS_Tab_Branch_String_EmployeeNum; } }
		public static string BRANCH_PERSION_PAYMENT_ { get { return WI_LOCALSTATUS_String_CostOfMaintenancePerDay; } }
		public static string BRANCH_PROFIT_ { get { return WI_LOCALSTATUS_String_SalesPerDay; } }
		public static string BRANCH_PERSION_PAYMENT_100 { get { return WI_LOCALSTATUS_String_PaymentDay; } }
		public static string BRANCH_PRODUCTION { get { return WI_LOCALSTATUS_String_Output; } }
		public static string BRANCH_DEMAND { get { return WI_LOCALSTATUS_String_NeedProductValue; } }
		public static string BRANCH_MARKETPOWER { get { return WI_LOCALSTATUS_String_Marketing_Power; } }
		public static string BRANCH_MARKETSHARE { get { return WI_LOCALSTATUS_Tab_Branch_String; } }
		public static string BRANCH_LOBBYPOWER { get { return WI_LOCALSTATUS_String_Lobbying_Power; } }
		public static string BRANCH_SMOKINGRATE { get { return WI_LOCALSTATUS_String_Smoking_Rate; } }
		/// <summary>
		/// Country-detail aliases returning capital, language, description, market-advanced date
		/// and tax-rate fields.
		/// </summary>
		public static string m_str_Country_Capital { get { return WI_LOCALSTATUS_String_Capital; } }
		public static string m_str_Country_Language { get { return WI_LOCALSTATUS_String_Language; } }
		public static string m_str_Country_Detail { get { return WI_LOCALSTATUS_String_Desc; } }
		public static string m_str_MarketAdvanced_Date { get { return WI_LOCALSTATUS_String_MarketAdvancedDate; } }
		public static string m_str_Country_MoneyTax { get { return WI_LOCALSTATUS_String_TaxRate; } }
		/// <summary>
		/// Summary aliases over the BundleArea and per-year fields; m_str_Summary_SmokerPopulation
		/// returns WI_LOCALSTATUS_String_YearConsumptionCigarette_Per_Smoker and
		/// m_str_Summary_MySalesTax returns the tax-per-day field.
		/// </summary>
		public static string m_str_Summary_MoneyTax { get { return WI_LOCALSTATUS_String_BundleArea_TaxRate; } }
		public static string m_str_Summary_MarketSize { get { return WI_LOCALSTATUS_String_MarketSize_Per_Year; } }
		public static string m_str_Country_SmokerPercent { get { return WI_LOCALSTATUS_String_SmokingRate; } }
		public static string m_str_Summary_SmokerPercent { get { return WI_LOCALSTATUS_String_BundleArea_SmokingRate; } }
		public static string m_str_Summary_MySales { get { return WI_LOCALSTATUS_String_SoldProudcts_Per_Year; } }
		public static string m_str_Summary_MySalesTax { get { return WI_LOCALSTATUS_String_TaxPerDay; } }
		public static string m_str_Summary_AdultPopulation { get { return WI_LOCALSTATUS_String_BundleArea_Population; } }
		public static string m_str_Summary_SmokerPopulation { get { return WI_LOCALSTATUS_String_YearConsumptionCigarette_Per_Smoker; } }
		/// <summary>
		/// Stores the object and caches its Custom_UILocalize component; the ref parameter is only
		/// read. It must run before Changed_Localize, and a null argument throws when GetComponent
		/// is called on the stored value.
		/// </summary>
		public static void Set_UI_STRING_OBJECT(ref UnityEngine.GameObject uo)
		{
			UI_STRING_OBJECT = uo;
			// If the object has no such component, Unity's GetComponent returns null and the
			// failure shows up later, at the first key assignment in Changed_Localize.
			UI_STRING_OBJECT_LOCALIZE = UI_STRING_OBJECT.GetComponent<Custom_UILocalize>();
		}
		/// <summary>
		/// Turns a count into short text with a K, M or B suffix and three decimals, writing the
		/// result into outValueString; any value it held before is ignored.
		/// </summary>
		public static void Get_K_M_B_StringValue(ref string outValueString, long targetConvertValue)
		{
			double num = 0.0;
			// Thresholds are strict, so a value exactly on one falls to the next tier down:
			// 1,000,000 gives 1000.000 K and 1000 gives 1,000. Negative values always reach the
			// plain branch.
			if (targetConvertValue > 1000000000)
			{
				num = (double)targetConvertValue / 1000000000.0;
				// F3 rounds to three decimals, so 1,234,567,890 becomes 1.23456789 and prints as
				// 1.235 B; the decimal separator follows the current culture.
				outValueString = string.Format("{0:F3} B", num);
			}
			else if (targetConvertValue > 1000000)
			{
				num = (double)targetConvertValue / 1000000.0;
				outValueString = string.Format("{0:F3} M", num);
			}
			else if (targetConvertValue > 1000)
			{
				num = (double)targetConvertValue / 1000.0;
				outValueString = string.Format("{0:F3} K", num);
			}
			else
			{
				// Values up to 1000 are shown whole with group separators from the current
				// culture, for example 1000 as 1,000 and -5,000,000 as -5,000,000.
				outValueString = string.Format("{0:n0}", targetConvertValue);
			}
		}
		/// <summary>
		/// True when every character is in the ASCII range. A null string makes GetByteCount throw
		/// ArgumentNullException, and an empty string gives 0 equal to 0, so it returns true.
		/// </summary>
		public static bool IsASCII(ref string sValue)
		{
			// UTF-8 uses one byte for each character up to U+007F and two to four for all others,
			// so one non-ASCII character such as é makes the byte count exceed Length; the ref
			// parameter is only read.
			return Encoding.UTF8.GetByteCount(sValue) == sValue.Length;
		}
		/// <summary>
		/// Reloads every field it names from the cached component, one pair per field: set key,
		/// then call GetLocalizeString with the field by reference. The key is shared state on one
		/// component, so the assignment must stay directly before its call; a moved call would run
		/// with the previous key. Needs Set_UI_STRING_OBJECT first, and should be called again
		/// after the language changes so the aliases return the new text.
		/// </summary>
		public static void Changed_Localize()
		{
			// The Rotary and Zoltar strings use Event_ keys, so their field names cannot be built
			// from the key by adding a prefix.
			UI_STRING_OBJECT_LOCALIZE.key = "Event_Rotary_TICKET_net_income_up";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.MPGLO_REGIONAL_Rotary_TICKET_net_income_up);
			UI_STRING_OBJECT_LOCALIZE.key = "Event_Rotary_TICKET_market_advance_cost_free";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.MPGLO_REGIONAL_Rotary_TICKET_market_advance_cost_free);
			UI_STRING_OBJECT_LOCALIZE.key = "Event_Rotary_TICKET_zoltar";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.MPGLO_REGIONAL_Zoltar);
			UI_STRING_OBJECT_LOCALIZE.key = "Event_Zoltar_Wait_String_Days";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.MPGLO_REGIONAL_Zoltar_Wait_String_Days);
			UI_STRING_OBJECT_LOCALIZE.key = "Event_Zoltar_Wait_String_Day";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.MPGLO_REGIONAL_Zoltar_Wait_String_Day);
			UI_STRING_OBJECT_LOCALIZE.key = "Event_Zoltar_WishType_MarketAdvance";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.MPGLO_REGIONAL_Zoltar_WishType_MarketAdvance);
			UI_STRING_OBJECT_LOCALIZE.key = "Event_Zoltar_WishType_Product";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.MPGLO_REGIONAL_Zoltar_WishType_Product);
			UI_STRING_OBJECT_LOCALIZE.key = "Event_Zoltar_WishType_CEOItem";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.MPGLO_REGIONAL_Zoltar_WishType_CEOItem);
			UI_STRING_OBJECT_LOCALIZE.key = "Event_Zoltar_WishType_Species";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.MPGLO_REGIONAL_Zoltar_WishType_Species);
			UI_STRING_OBJECT_LOCALIZE.key = "Event_Zoltar_WishType_Expert";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.MPGLO_REGIONAL_Zoltar_WishType_Expert);
			UI_STRING_OBJECT_LOCALIZE.key = "Event_Zoltar_UseZoltarTicket_Probability";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.MPGLO_REGIONAL_Zoltar_UseZoltarTicket_Probability);
			UI_STRING_OBJECT_LOCALIZE.key = "Event_Zoltar_WishType_MarketAdvance";
			// The seven ability descriptions follow, each key being UI_ plus the field name.
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_Ability_Charisma_Desc";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_INVENTORY_Ability_Charisma_Desc);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_Ability_Farm_management_Desc";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_INVENTORY_Ability_Farm_management_Desc);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_Ability_Laborator_management_Desc";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_INVENTORY_Ability_Laborator_management_Desc);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_Ability_Asset_management_Desc";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_INVENTORY_Ability_Asset_management_Desc);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_Ability_Information_gathering_Desc";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_INVENTORY_Ability_Information_gathering_Desc);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_Ability_Lobbying_activity_Desc";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_INVENTORY_Ability_Lobbying_activity_Desc);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_Ability_Luck_Desc";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_INVENTORY_Ability_Luck_Desc);
			// The dialog title comes from UI_YWIN_TITLE_NOTIFICATION, and UNKNOWN_STRING uses its
			// bare name as key.
			UI_STRING_OBJECT_LOCALIZE.key = "UI_YWIN_TITLE_NOTIFICATION";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.YWIN_STRING_OK_TITLE);
			UI_STRING_OBJECT_LOCALIZE.key = "UNKNOWN_STRING";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.UNKNOWN_STRING);
			// The OK-dialog descriptions, each read by one of the YMBTV_ aliases.
			UI_STRING_OBJECT_LOCALIZE.key = "UI_YWIN_OK_DESC_INSUFFICIENT_DIAMOND";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.YWIN_OK_DESC_INSUFFICIENT_DIAMOND);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_YWIN_OK_DESC_INSUFFICIENT_RESEARCH";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.YWIN_OK_DESC_INSUFFICIENT_RESEARCH);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_YWIN_OK_DESC_INSUFFICIENT_GAMEMONEY";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.YWIN_OK_DESC_INSUFFICIENT_GAMEMONEY);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_YWIN_OK_DESC_RESTORE_PURCHASE_SUCCESS";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.YWIN_OK_DESC_RESTORE_PURCHASE_SUCCESS);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_YWIN_OK_DESC_RESTORE_PURCHASE_FAIL";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.YWIN_OK_DESC_RESTORE_PURCHASE_FAIL);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_YWIN_OK_DESC_RESTORE_PURCHASE_ALREADY";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.YWIN_OK_DESC_RESTORE_PURCHASE_ALREADY);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_YWIN_OK_DESC_RESTORE_PURCHASE_NORECORD";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.YWIN_OK_DESC_RESTORE_PURCHASE_NORECORD);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_YWIN_OK_DESC_PURCHASE_SUCCESS";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.YWIN_OK_DESC_PURCHASE_SUCCESS);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_YWIN_OK_DESC_PURCHASE_FAIL";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.YWIN_OK_DESC_PURCHASE_FAIL);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_YWIN_OK_DESC_PURCHASE_CANCEL";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.YWIN_OK_DESC_PURCHASE_CANCEL);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_YWIN_OK_DESC_SUCCESS_DEVELOPMENT";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.YWIN_OK_DESC_SUCCESS_DEVELOPMENT);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_YWIN_OK_DESC_FAILED_DEVELOPMENT";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.YWIN_OK_DESC_FAILED_DEVELOPMENT);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_YWIN_OK_DESC_NEED_DIAMOND_FOR_USE_FASTTIMEMODE";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.YWIN_OK_DESC_NEED_DIAMOND_FOR_USE_FASTTIMEMODE);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_YWIN_OK_DESC_TUTORIAL_END";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.YWIN_OK_DESC_TUTORIAL_END);
			// Purchase titles followed by the farm-output title and description pairs, all with
			// UI_ plus the field name.
			UI_STRING_OBJECT_LOCALIZE.key = "UI_YWIN_PURCHASE_TITLE_CEOITEM";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.YWIN_PURCHASE_TITLE_CEOITEM);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_YWIN_PURCHASE_TITLE_EXPERT";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.YWIN_PURCHASE_TITLE_EXPERT);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_YWIN_PURCHASE_TITLE_ADDITIVE";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.YWIN_PURCHASE_TITLE_ADDITIVE);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_YWIN_PURCHASE_TITLE_SPECIES";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.YWIN_PURCHASE_TITLE_SPECIES);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_YWIN_PURCHASE_TITLE_PRODUCT";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.YWIN_PURCHASE_TITLE_PRODUCT);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_YWIN_PURCHASE_TITLE_GAMEMONEY";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.YWIN_PURCHASE_TITLE_GAMEMONEY);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_YWIN_PURCHASE_TITLE_RESEARCH";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.YWIN_PURCHASE_TITLE_RESEARCH);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_YWIN_FARMOUTPUTSTATUS_ENOUGH___TITLE";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.YWIN_FARMOUTPUTSTATUS_ENOUGH___TITLE);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_YWIN_FARMOUTPUTSTATUS_ENOUGH___DESC";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.YWIN_FARMOUTPUTSTATUS_ENOUGH___DESC);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_YWIN_FARMOUTPUTSTATUS_INSUFFICIENT___TITLE";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.YWIN_FARMOUTPUTSTATUS_INSUFFICIENT___TITLE);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_YWIN_FARMOUTPUTSTATUS_INSUFFICIENT___DESC";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.YWIN_FARMOUTPUTSTATUS_INSUFFICIENT___DESC);
			// Stat labels and local-status strings; each key is UI_ plus the field name.
			UI_STRING_OBJECT_LOCALIZE.key = "UI_MPGLO_Stat_SmokingRate";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.MPGLO_Stat_SmokingRate);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_MPGLO_Stat_MarketShare";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.MPGLO_Stat_MarketShare);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_MPGLO_Stat_PriceRate";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.MPGLO_Stat_PriceRate);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_MPGLO_Stat_EarningRate";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.MPGLO_Stat_EarningRate);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_MPGLO_Stat_SalesRate";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.MPGLO_Stat_SalesRate);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_MPGLO_Stat_Default";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.MPGLO_Stat_Default);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_BundleArea_SmokingRate";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_BundleArea_SmokingRate);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_BundleArea_MarketShareRate";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_BundleArea_MarketShareRate);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Market_Share";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_Market_Share);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_NetProfitPerDay";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_NetProfitPerDay);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_NoYetStartStatus";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_NoYetStartStatus);
			// The three global-map strings, then Payback, which uses Common_String_Payback instead
			// of a UI_ key.
			UI_STRING_OBJECT_LOCALIZE.key = "UI_MPGLO_String_MyMarketNum";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.MPGLO_String_MyMarketNum);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_MPGLO_String_SmokingRate";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.MPGLO_String_SmokingRate);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_MPGLO_String_MarketShare";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.MPGLO_String_MarketShare);
			UI_STRING_OBJECT_LOCALIZE.key = "Common_String_Payback";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.String_Payback);
			// Inventory parts, CEO-item names and expert names, all with UI_ plus the field name,
			// in the same ability order as their fields.
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_Ability_RankPart";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_INVENTORY_Ability_RankPart);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_Ability_ItemPart";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_INVENTORY_Ability_ItemPart);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_Ability_ExpertPart";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_INVENTORY_Ability_ExpertPart);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_CEOITEM_Charisma";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_INVENTORY_CEOITEM_Charisma);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_CEOITEM_Farm_management";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_INVENTORY_CEOITEM_Farm_management);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_CEOITEM_Laborator_management";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_INVENTORY_CEOITEM_Laborator_management);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_CEOITEM_Asset_management";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_INVENTORY_CEOITEM_Asset_management);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_CEOITEM_Information_gathering";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_INVENTORY_CEOITEM_Information_gathering);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_CEOITEM_Lobbying_activity";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_INVENTORY_CEOITEM_Lobbying_activity);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_CEOITEM_Luck";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_INVENTORY_CEOITEM_Luck);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_EXPERT_Charisma";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_INVENTORY_EXPERT_Charisma);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_EXPERT_Farm_management";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_INVENTORY_EXPERT_Farm_management);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_EXPERT_Laborator_management";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_INVENTORY_EXPERT_Laborator_management);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_EXPERT_Asset_management";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_INVENTORY_EXPERT_Asset_management);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_EXPERT_Information_gathering";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_INVENTORY_EXPERT_Information_gathering);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_EXPERT_Lobbying_activity";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_INVENTORY_EXPERT_Lobbying_activity);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_EXPERT_Luck";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_INVENTORY_EXPERT_Luck);
			// NoProduct uses its bare name as key; the two company-name fields use UI_ keys.
			UI_STRING_OBJECT_LOCALIZE.key = "Common_String_NoProduct";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.Common_String_NoProduct);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_MyCompanyName_NotSet";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.MyCompanyName_NotSet);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_MyCompanyName_NotSet_Eng";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.MyCompanyName_NotSet_Eng);
			// Global-status tab, summary and rating strings, which the Summary_Item_ and Status_
			// aliases read.
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_GLOBALSTATUS_Tab_Ranking_Sales";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_GLOBALSTATUS_Tab_Ranking_Sales);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_GLOBALSTATUS_Tab_Ranking_MarketShare";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_GLOBALSTATUS_Tab_Ranking_MarketShare);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_GLOBALSTATUS_String_TotalSummary";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_GLOBALSTATUS_String_TotalSummary);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_GLOBALSTATUS_String_TotalGood";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_GLOBALSTATUS_String_TotalGood);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_GLOBALSTATUS_String_TotalNormal";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_GLOBALSTATUS_String_TotalNormal);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_GLOBALSTATUS_String_TotalBad";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_GLOBALSTATUS_String_TotalBad);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_GLOBALSTATUS_String_TotalUnknown";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_GLOBALSTATUS_String_TotalUnknown);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_GLOBALSTATUS_String_Population";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_GLOBALSTATUS_String_Population);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_GLOBALSTATUS_String_Smoker";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_GLOBALSTATUS_String_Smoker);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_GLOBALSTATUS_String_SmokingRate";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_GLOBALSTATUS_String_SmokingRate);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_GLOBALSTATUS_String_ScaleOfMarket";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_GLOBALSTATUS_String_ScaleOfMarket);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_GLOBALSTATUS_String_MyMarketNum";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_GLOBALSTATUS_String_MyMarketNum);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_GLOBALSTATUS_String_TotalMarketNum";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_GLOBALSTATUS_String_TotalMarketNum);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_GLOBALSTATUS_String_EstimateSalesPerYear";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_GLOBALSTATUS_String_EstimateSalesPerYear);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_GLOBALSTATUS_String_SalesPerWeek";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_GLOBALSTATUS_String_SalesPerWeek);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_GLOBALSTATUS_String_CostOfMaintenancePerWeek";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_GLOBALSTATUS_String_CostOfMaintenancePerWeek);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_GLOBALSTATUS_String_NetProfitPerWeek";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_GLOBALSTATUS_String_NetProfitPerWeek);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_GLOBALSTATUS_String_EmployeeNum";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_GLOBALSTATUS_String_EmployeeNum);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_GLOBALSTATUS_String_MarketShare";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_GLOBALSTATUS_String_MarketShare);
			// Branch strings; Branch_Level and Branch_Level_Complete are looked up by their bare
			// names.
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_Tab_Branch_String";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_Tab_Branch_String);
			UI_STRING_OBJECT_LOCALIZE.key = "Branch_Level";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.Branch_Level);
			UI_STRING_OBJECT_LOCALIZE.key = "Branch_Level_Complete";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.Branch_Level_Complete);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_Tab_Branch_String_EmployeeNum";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_Tab_Branch_String_EmployeeNum);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_SalesPerDay";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_SalesPerDay);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_TaxPerDay";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_TaxPerDay);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_My_Branch_Summary";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_My_Branch_Summary);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_CostOfMaintenancePerDay";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_CostOfMaintenancePerDay);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_PaymentDay";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_PaymentDay);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_HeadHunting";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_HeadHunting);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Output";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_Output);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_NeedProductValue";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_NeedProductValue);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Marketing_Power";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_Marketing_Power);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Lobbying_Power";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_Lobbying_Power);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Smoking_Rate";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_Smoking_Rate);
			// Area and country figures, current and _2015, each from its own UI_WI_LOCALSTATUS_
			// key.
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_BundleArea_Average_GDP_Per_Person";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_BundleArea_Average_GDP_Per_Person);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_BundleArea_Average_GDP_Per_Person_2015";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_BundleArea_Average_GDP_Per_Person_2015);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_BundleArea_Population";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_BundleArea_Population);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_BundleArea_Population_2015";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_BundleArea_Population_2015);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_BundleArea_Cigarette_Price_2015";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_BundleArea_Cigarette_Price_2015);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_BundleArea_Cigarette_Price";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_BundleArea_Cigarette_Price);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_BundleArea_SmokingRate_2015";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_BundleArea_SmokingRate_2015);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_YearConsumptionCigarette_Per_Smoker";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_YearConsumptionCigarette_Per_Smoker);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_SoldProudcts_Per_Year";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_SoldProudcts_Per_Year);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_MarketSize_Per_Year";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_MarketSize_Per_Year);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_BundleArea_TaxRate";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_BundleArea_TaxRate);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Capital";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_Capital);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Language";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_Language);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Desc";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_Desc);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Cigarette_Price_2015";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_Cigarette_Price_2015);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Cigarette_Price";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_Cigarette_Price);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_GDP_Per_Person";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_GDP_Per_Person);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_GDP_Per_Person_2015";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_GDP_Per_Person_2015);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Population";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_Population);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Population_2015";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_Population_2015);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_SmokingRate_Male_2015";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_SmokingRate_Male_2015);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_SmokingRate_Female_2015";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_SmokingRate_Female_2015);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_SmokingRate";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_SmokingRate);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_TaxRate";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_TaxRate);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_MarketAdvancedDate";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_String_MarketAdvancedDate);
			// Ranking sub-tabs and product-tab buttons, then the Common_String_ fields, which use
			// their own names as keys.
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_Tab_RegionInfo_SubTab_Ranking_Sales";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_Tab_RegionInfo_SubTab_Ranking_Sales);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_Tab_RegionInfo_SubTab_Ranking_MarketShare";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_Tab_RegionInfo_SubTab_Ranking_MarketShare);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_Tab_Product_String_Development";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_Tab_Product_String_Development);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_Tab_Product_String_AddLine";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_LOCALSTATUS_Tab_Product_String_AddLine);
			UI_STRING_OBJECT_LOCALIZE.key = "Common_String_Product";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.Common_String_Product);
			UI_STRING_OBJECT_LOCALIZE.key = "Common_String_Products";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.Common_String_Products);
			UI_STRING_OBJECT_LOCALIZE.key = "Common_String_NotAvailable";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.Common_String_NotAvailable);
			UI_STRING_OBJECT_LOCALIZE.key = "Common_String_MarketAdvanceNum";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.Common_String_MarketAdvanceNum);
			UI_STRING_OBJECT_LOCALIZE.key = "Common_String_1stMarketShareNum";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.Common_String_1stMarketShareNum);
			UI_STRING_OBJECT_LOCALIZE.key = "Common_String_TotalSalesPerWeek";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.Common_String_TotalSalesPerWeek);
			UI_STRING_OBJECT_LOCALIZE.key = "Common_String_MarketShareAverage";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.Common_String_MarketShareAverage);
			UI_STRING_OBJECT_LOCALIZE.key = "Common_String_MIN";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.Common_String_MIN);
			UI_STRING_OBJECT_LOCALIZE.key = "Common_String_MAX";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.Common_String_MAX);
			// The XWIN_PSD strings, from keys without the WI_ prefix their fields carry.
			UI_STRING_OBJECT_LOCALIZE.key = "UI_XWIN_PSD_LocalMarketShare";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_XWIN_PSD_LocalMarketShare);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_XWIN_PSD_LocalProductLineShare";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_XWIN_PSD_LocalProductLineShare);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_XWIN_PSD_LocalSoldNum_Per_Day";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_XWIN_PSD_LocalSoldNum_Per_Day);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_XWIN_PSD_LocalSoldNum_Acc";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_XWIN_PSD_LocalSoldNum_Acc);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_XWIN_PSD_LocalNoProductLine";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_XWIN_PSD_LocalNoProductLine);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_XWIN_PSD_ProductAddMarketingPower";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_XWIN_PSD_ProductAddMarketingPower);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_XWIN_PSD_LocalNotYetProductDevelopment";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.WI_XWIN_PSD_LocalNotYetProductDevelopment);
			// Keys not derived from field names: Common_String_None, UI_YWIN_WelcomeBack_Full and
			// Common_String_Branch.
			UI_STRING_OBJECT_LOCALIZE.key = "Common_String_None";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.None);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_YWIN_WelcomeBack_Full";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.m_Full);
			UI_STRING_OBJECT_LOCALIZE.key = "Common_String_Branch";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.Company);
			// Ability basics and the seven _Effect strings that fill the sz fields.
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_Ability_String_Basic";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.szBasic);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_Ability_String_List";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.szList);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_Ability_String_Rate";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.szRate);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_Ability_Charisma_Effect";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.szCharisma);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_Ability_Farm_management_Effect";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.szFarmManagement);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_Ability_Laborator_management_Effect";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.szLaboratoryManagement);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_Ability_Asset_management_Effect";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.szAssetManagement);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_Ability_Information_gathering_Effect";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.szInformationGathering);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_Ability_Lobbying_activity_Effect";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.szLobbyingActivity);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_Ability_Luck_Effect";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.szLuck);
			// Expert benefit labels, each from a UI_WI_INVENTORY_EXPERT_Benefit_ key.
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_EXPERT_Benefit_Building";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.UI_BUILDING);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_EXPERT_Benefit_Harvest";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.UI_HARVEST);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_EXPERT_Benefit_Tuition";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.UI_TUITION);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_EXPERT_Benefit_AdmissionCharge";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.UI_ADMISSIONCHARGE);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_EXPERT_Benefit_ProductSales";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.UI_PRODUCT_SALES);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_EXPERT_Benefit_Translation";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.UI_TRANSLATION);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_INVENTORY_EXPERT_Benefit_Auction";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.UI_AUCTION);
			// Two single lookups with keys that do not match their field names.
			UI_STRING_OBJECT_LOCALIZE.key = "UI_XWIN_PSD_InvestmentDevelopment";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.s_InvestmentDevelopment);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_ActualPayment";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.BRANCH_ACTUAL_PAYMENT);
			// The ten summary strings, each from UI_WI_LOCALSTATUS_String_Summary_ plus the part
			// of the field name after m_str_Summary_.
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Summary_StartMoney";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.m_str_Summary_StartMoney);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Summary_StartResearch";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.m_str_Summary_StartResearch);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Summary_SmokingRate";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.m_str_Summary_SmokingRate);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Summary_PresentMoney";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.m_str_Summary_PresentMoney);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Summary_PresentResearch";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.m_str_Summary_PresentResearch);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Summary_PresentSales";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.m_str_Summary_PresentSales);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Summary_Evolution";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.m_str_Summary_Evolution);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Summary_MyCompany";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.m_str_Summary_MyCompany);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Summary_PaymentPerDay";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.m_str_Summary_PaymentPerDay);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Summary_ProfitPerDay";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.m_str_Summary_ProfitPerDay);
			// The eight country strings, from UI_WI_LOCALSTATUS_String_Country_ keys built the
			// same way, ending the reload.
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Country_StartMoney";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.m_str_Country_StartMoney);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Country_StartResearch";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.m_str_Country_StartResearch);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Country_SmokingRateMin";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.m_str_Country_SmokingRateMin);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Country_SmokingRateMax";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.m_str_Country_SmokingRateMax);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Country_PresentSales";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.m_str_Country_PresentSales);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Country_PresentMoney";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.m_str_Country_PresentMoney);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Country_PresentResearch";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.m_str_Country_PresentResearch);
			UI_STRING_OBJECT_LOCALIZE.key = "UI_WI_LOCALSTATUS_String_Country_Evolution";
			UI_STRING_OBJECT_LOCALIZE.GetLocalizeString(ref UI_Common_String.m_str_Country_Evolution);
		}
	}
}
