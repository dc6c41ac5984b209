/*
 * Four modes, SR, MS, PR and ER, numbered 1 to 4, with None at zero.
 */
namespace GameLogic
{
	public enum eGameVisualStatisticsMode
	{
		None = 0,
		SR = 1,
		MS = 2,
		PR = 3,
		ER = 4
	}
}
