/*
 * Company-name values: NONE is -1 and MyCompany is 70.
 */
namespace GameLogic
{
	public enum eCompanyName
	{
		NONE = -1,
		MyCompany = 70
	}
}
