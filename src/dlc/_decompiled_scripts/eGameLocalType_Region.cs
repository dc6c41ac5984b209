/*
 * Regions numbered 1 to 9, with None at zero and GlobalAll at 10, after the regions.
 */
namespace GameLogic
{
	public enum eGameLocalType_Region
	{
		None = 0,
		Western_Europe = 1,
		Eastern_Europe = 2,
		Middle_East = 3,
		Southeast_Asia = 4,
		Northeast_Asia = 5,
		North_America = 6,
		CentralAndSouth_America = 7,
		Africa = 8,
		Oceania = 9,
		GlobalAll = 10
	}
}
