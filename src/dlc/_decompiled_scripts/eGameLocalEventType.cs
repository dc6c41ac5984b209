/*
 * Money, Research and Diamond use the values 1 to 3, the same numbers as those names in
 * eGameCostType.
 */
namespace GameLogic
{
	public enum eGameLocalEventType
	{
		None = 0,
		Money = 1,
		Research = 2,
		Diamond = 3
	}
}
