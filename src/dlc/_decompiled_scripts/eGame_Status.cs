/*
 * Game states Begin, Playing, MissionComplete and KeepGoing numbered 0 to 3, so Begin is the
 * default.
 */
namespace GameLogic
{
	public enum eGame_Status
	{
		Begin = 0,
		Playing = 1,
		MissionComplete = 2,
		KeepGoing = 3
	}
}
