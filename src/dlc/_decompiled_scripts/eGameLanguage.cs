/*
 * Six game languages numbered 1 to 6, with None at zero as the default.
 */
namespace GameLogic
{
	public enum eGameLanguage
	{
		None = 0,
		English = 1,
		Japanese = 2,
		Chinese_Traditional = 3,
		Chinese_Simplified = 4,
		Korean = 5,
		Spanish = 6
	}
}
