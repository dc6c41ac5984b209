/*
 * Two targets, Target_L at 1 and Target_R at 2, with None at zero.
 */
namespace GameLogic
{
	public enum eGameFacilityConversation_Target
	{
		None = 0,
		Target_L = 1,
		Target_R = 2
	}
}
