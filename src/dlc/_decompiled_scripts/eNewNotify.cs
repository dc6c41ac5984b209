/*
 * Not_Confirm, New and Current all equal zero and cannot be told apart at run time; only Confirm
 * differs.
 */
namespace GameLogic
{
	public enum eNewNotify
	{
		Not_Confirm = 0,
		Confirm = 1,
		New = 0,
		Current = 0
	}
}
