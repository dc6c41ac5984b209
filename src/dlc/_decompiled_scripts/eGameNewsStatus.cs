/*
 * Achievement is 101, and the next four members count on automatically to 102, 103, 104 and 105.
 */
namespace GameLogic
{
	public enum eGameNewsStatus
	{
		None = 0,
		Achievement = 101,
		Good,
		JobFinished,
		Warning,
		Critical
	}
}
