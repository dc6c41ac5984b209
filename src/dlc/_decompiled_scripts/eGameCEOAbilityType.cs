/*
 * Seven CEO ability kinds numbered 1 to 7, with None at zero as the default.
 */
namespace GameLogic
{
	public enum eGameCEOAbilityType
	{
		None = 0,
		Charisma = 1,
		Farm_management = 2,
		Laboratory_management = 3,
		Asset_management = 4,
		Information_gathering = 5,
		Lobbying_activity = 6,
		Luck = 7
	}
}
