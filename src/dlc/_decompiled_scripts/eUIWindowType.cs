/*
 * Window kinds numbered 2 to 7, so no member has the value 1.
 */
namespace GameLogic
{
	public enum eUIWindowType
	{
		None = 0,
		Company = 2,
		Global_Farm = 3,
		Global_Inventory = 4,
		Global_Lab = 5,
		Global_Status = 6,
		Local_Status = 7
	}
}
