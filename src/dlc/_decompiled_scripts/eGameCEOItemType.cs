/*
 * Individual CEO items numbered from 0 to 29 without gaps, with None at -1 so that it sits outside
 * that range.
 */
namespace GameLogic
{
	public enum eGameCEOItemType
	{
		/// <summary>
		/// Because diary takes zero, which is the enum's default value, an unset eGameCEOItemType
		/// field reads as diary, not None.
		/// </summary>
		None = -1,
		diary = 0,
		laptop_computer = 1,
		tablet_pc = 2,
		pad = 3,
		smartphone = 4,
		satellite_telephone = 5,
		glasse = 6,
		sunglass = 7,
		lighter = 8,
		fountain_pen = 9,
		business_Card_Book = 10,
		wallet = 11,
		leather_briefcase = 12,
		luxury_briefcase = 13,
		titanium_briefcase = 14,
		encrypted_USB_Drives = 15,
		strongbox = 16,
		/// <summary>
		/// Lucky coins take consecutive values 17 to 21, and lucky rings take 25 to 27.
		/// </summary>
		lucky_coin_copper = 17,
		lucky_coin_silver = 18,
		lucky_coin_gold = 19,
		lucky_coin_platinum = 20,
		lucky_coin_Renaissance = 21,
		ring_gold = 22,
		ring_platinum = 23,
		ring_etc = 24,
		lucky_ring_emerald = 25,
		lucky_ring_sapphire = 26,
		lucky_ring_diamond = 27,
		travel_carrier = 28,
		smartClock = 29
	}
}
