/*
 * News face ids in which several names share one value, so converting a number back to a name can
 * be ambiguous.
 */
namespace GameLogic
{
	public enum eGameNewsFaceType
	{
		None = 0,
		CEO_01 = 3,
		CEO_02 = 4,
		CEO_03 = 5,
		CEO_04 = 6,
		CEO_05 = 7,
		CEO_06 = 8,
		CEO_07 = 9,
		CEO_08 = 10,
		CEO_09 = 11,
		CEO_10 = 12,
		CEO_11 = 13,
		CEO_12 = 14,
		CEO_13 = 15,
		CEO_14 = 16,
		CEO_15 = 17,
		CEO_16 = 18,
		CEO_17 = 19,
		NewsAnchor_1 = 1,
		NewsAnchor_2 = 2,
		/// <summary>
		/// CEO_Player equals CEO_14 at 16, and Null equals None at zero, so ToString on either
		/// value may return either name.
		/// </summary>
		CEO_Player = 16,
		Null = 0
	}
}
