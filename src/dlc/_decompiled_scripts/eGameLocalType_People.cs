/*
 * Seven people groups numbered 1 to 7; no member is zero, so a default value matches none of them.
 */
namespace GameLogic
{
	public enum eGameLocalType_People
	{
		A_Western = 1,
		B_SouthAmerica_Africa = 2,
		C_Arab = 3,
		D_Asia_Common = 4,
		E_China = 5,
		F_Japan = 6,
		G_Korea = 7
	}
}
