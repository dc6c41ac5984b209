/*
 * Special skills; only theory_5, numbered 9, is listed.
 */
namespace GameLogic
{
	public enum eSpecialSkillList
	{
		theory_5 = 9
	}
}
