/*
 * Five CEO item categories numbered 1 to 5, with None at zero as the default.
 */
namespace GameLogic
{
	public enum eGameCEOItemCategory
	{
		None = 0,
		Document = 1,
		Computer = 2,
		Peripheral = 3,
		Luxury = 4,
		Accessory = 5
	}
}
