/*
 * Expert kinds numbered 0 to 10 without gaps, with None placed at -1.
 */
namespace GameLogic
{
	public enum eGameExpert
	{
		/// <summary>
		/// Because banker is zero, a default eGameExpert value reads as banker rather than None.
		/// </summary>
		None = -1,
		banker = 0,
		fund_manager = 1,
		real_estate_agent = 2,
		tax_accountant = 3,
		lawyer = 4,
		body_guard = 5,
		spy = 6,
		fortune_teller = 7,
		agriculture_consultant = 8,
		fertilizer_scientist = 9,
		pesticides_scientist = 10
	}
}
