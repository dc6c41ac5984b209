/*
 * Game states: MessageBox_Close is 1 and MessageBox_Ending is 3.
 */
namespace GameLogic
{
	public enum eGameState
	{
		MessageBox_Close = 1,
		MessageBox_Ending = 3
	}
}
