/*
 * Three window kinds numbered 1 to 3, with None at zero.
 */
namespace GameLogic
{
	public enum eUIWindowType_X
	{
		None = 0,
		Company_Detail = 1,
		Product_Sales_Detail = 2,
		CashStore = 3
	}
}
