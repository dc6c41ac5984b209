/*
 * Four special payment kinds numbered 1 to 4, with None at zero.
 */
namespace GameLogic
{
	public enum eSpecialPayType
	{
		None = 0,
		PayBack = 1,
		Farm_Pay = 2,
		Lab_Pay = 3,
		Interest = 4
	}
}
