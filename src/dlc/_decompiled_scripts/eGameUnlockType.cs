/*
 * UNLOCK_Product through UNLOCK_Expert, plus UNLOCK_GlobalFarm and UNLOCK_GlobalLab, share their
 * numbers with the matching GET members of eGamePrizeType, such as 22 for products.
 */
namespace GameLogic
{
	public enum eGameUnlockType
	{
		None = 0,
		UNLOCK_Product = 22,
		UNLOCK_Species = 24,
		UNLOCK_Additive = 26,
		UNLOCK_CEOItem = 28,
		UNLOCK_Expert = 30,
		UNLOCK_Branch_Lv2 = 50,
		UNLOCK_Branch_Lv3 = 51,
		UNLOCK_GlobalFarm = 60,
		UNLOCK_GlobalLab = 70
	}
}
