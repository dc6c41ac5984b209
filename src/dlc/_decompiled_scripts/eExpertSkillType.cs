/*
 * Expert skill types; only ChiefAcadministrator, numbered 8, is listed.
 */
namespace GameLogic
{
	public enum eExpertSkillType
	{
		ChiefAcadministrator = 8
	}
}
