/*
 * Only Exit at 1 is defined, besides None at zero.
 */
namespace GameLogic
{
	public enum eUIMessageBox_Z
	{
		None = 0,
		Exit = 1
	}
}
