/*
 * Prize kinds in which each GET or UPGRADE result is followed by its _Fail value, one higher.
 */
namespace GameLogic
{
	public enum eGamePrizeType
	{
		None = 0,
		Money = 1,
		Research = 2,
		Diamond = 3,
		/// <summary>
		/// Ticket values 10 to 12 equal the members of the same names in eGameCostType.
		/// </summary>
		TICKET_net_income_up = 10,
		TICKET_market_advance_cost_free = 11,
		TICKET_zoltar = 12,
		No_Prize = 13,
		/// <summary>
		/// Each success is even and its failure is odd, for example GET_Market at 20 and
		/// GET_Market_Fail at 21.
		/// </summary>
		GET_Market = 20,
		GET_Market_Fail = 21,
		GET_Product = 22,
		GET_Product_Fail = 23,
		GET_Species = 24,
		GET_Species_Fail = 25,
		GET_Additive = 26,
		GET_Additive_Fail = 27,
		GET_CEOItem = 28,
		GET_CEOItem_Fail = 29,
		GET_Expert = 30,
		GET_Expert_Fail = 31,
		UPGRADE_Branch = 50,
		UPGRADE_Branch_Fail = 51,
		GET_GlobalFarm = 60,
		GET_GlobalFarm_Fail = 61,
		UPGRADE_GlobalFarm = 62,
		UPGRADE_GlobalFarm_Fail = 63,
		GET_GlobalLab = 70,
		GET_GlobalLab_Fail = 71,
		UPGRADE_GlobalLab = 72,
		UPGRADE_GlobalLab_Fail = 73
	}
}
