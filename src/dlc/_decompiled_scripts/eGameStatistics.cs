/*
 * Two statistic kinds, MarketShare at 1 and SmokingRate at 2, with None at zero.
 */
namespace GameLogic
{
	public enum eGameStatistics
	{
		None = 0,
		MarketShare = 1,
		SmokingRate = 2
	}
}
