/*
 * Expert values; only Manager_Commission, numbered 2, is listed.
 */
namespace GameLogic
{
	public enum eExpert
	{
		Manager_Commission = 2
	}
}
