/*
 * Cost kinds, with resources at 1 to 5 and tickets starting at 10, leaving 6 to 9 undefined; None
 * is zero.
 */
namespace GameLogic
{
	public enum eGameCostType
	{
		None = 0,
		Money = 1,
		Research = 2,
		Diamond = 3,
		Marketing = 4,
		Lobby = 5,
		/// <summary>
		/// Ticket values 10 to 12 equal the members of the same names in eGamePrizeType.
		/// </summary>
		TICKET_net_income_up = 10,
		TICKET_market_advance_cost_free = 11,
		TICKET_zoltar = 12
	}
}
