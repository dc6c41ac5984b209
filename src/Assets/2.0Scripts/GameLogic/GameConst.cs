/*
 * Holds two compile-time integer limits that other game logic reads by name.
 */
namespace GameLogic
{
	public static class GameConst
	{
		public const int GCONST_8_OtherCompanyNum = 10;
		public const int GCONST_9_ProductMaxNum = 20;
	}
}
