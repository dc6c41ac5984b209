/*
 * Task kinds numbered 1 to 10 without gaps, with None at zero.
 */
namespace GameLogic
{
	public enum eGameTaskType
	{
		None = 0,
		Rank = 1,
		Branch_MarketAdvace = 2,
		Hire = 3,
		Facility = 4,
		MarketShare = 5,
		Smoking = 6,
		Dev_Product = 7,
		Dev_Species = 8,
		Dev_Additive = 9,
		Dev_Additive_Filter = 10
	}
}
