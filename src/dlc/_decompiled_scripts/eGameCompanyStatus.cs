/*
 * Company status grades Good, Normal and Bad numbered 1 to 3, with None at zero.
 */
namespace GameLogic
{
	public enum eGameCompanyStatus
	{
		None = 0,
		Good = 1,
		Normal = 2,
		Bad = 3
	}
}
