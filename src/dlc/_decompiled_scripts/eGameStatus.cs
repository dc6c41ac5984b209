/*
 * Renames four eGame_Status values; GameOveringTime equals eGame_Status.MissionComplete.
 */
namespace GameLogic
{
	public enum eGameStatus
	{
		Begin = eGame_Status.Begin,
		Playing = eGame_Status.Playing,
		GameOveringTime = eGame_Status.MissionComplete,
		KeepGoing = eGame_Status.KeepGoing
	}
}
