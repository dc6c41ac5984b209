/*
 * NotHave_NotSee is -1, NotHave is 0, and Have through Have_Lv9 run 1 to 9, so a numeric value
 * above zero equals its level.
 */
namespace GameLogic
{
	public enum eHaveStatus
	{
		NotHave_NotSee = -1,
		NotHave = 0,
		Have = 1,
		Have_Lv2 = 2,
		Have_Lv3 = 3,
		Have_Lv4 = 4,
		Have_Lv5 = 5,
		Have_Lv6 = 6,
		Have_Lv7 = 7,
		Have_Lv8 = 8,
		Have_Lv9 = 9,
		/// <summary>
		/// Level9 is an alias of Have_Lv9, since both are 9.
		/// </summary>
		Level9 = 9
	}
}
