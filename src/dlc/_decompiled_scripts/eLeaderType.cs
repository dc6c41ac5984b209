/*
 * Three leader titles numbered 0 to 2, so President is the default value.
 */
namespace GameLogic
{
	public enum eLeaderType
	{
		President = 0,
		Prime_minister = 1,
		Governor = 2
	}
}
