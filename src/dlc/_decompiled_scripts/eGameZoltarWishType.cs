/*
 * Zoltar wish kinds numbered 1 to 5, with None at zero.
 */
namespace GameLogic
{
	public enum eGameZoltarWishType
	{
		None = 0,
		MarketAdvance = 1,
		Product = 2,
		CEOItem = 3,
		Species = 4,
		Expert = 5
	}
}
