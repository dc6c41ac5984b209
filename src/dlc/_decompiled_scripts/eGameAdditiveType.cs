/*
 * Additive is zero, so it is the default, Filter is one, and Null sits at -1, outside the other
 * values.
 */
namespace GameLogic
{
	public enum eGameAdditiveType
	{
		Additive = 0,
		Filter = 1,
		Null = -1
	}
}
