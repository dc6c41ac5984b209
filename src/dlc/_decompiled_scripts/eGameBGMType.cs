/*
 * None is zero, and the six other eGameBGMType values run 1 to 6 without gaps.
 */
namespace GameLogic
{
	public enum eGameBGMType
	{
		None = 0,
		GameMain = 1,
		GameTitleAndEnd = 2,
		Global_Farm = 3,
		Global_Lab = 4,
		Rotary = 5,
		Zoltar = 6
	}
}
