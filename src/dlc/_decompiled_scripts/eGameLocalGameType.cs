/*
 * Only two local game types are defined, at 4 and 5, so values 1 to 3 name no member.
 */
namespace GameLogic
{
	public enum eGameLocalGameType
	{
		None = 0,
		Casino_China = 4,
		Casino_USA = 5
	}
}
