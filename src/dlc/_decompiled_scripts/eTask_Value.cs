/*
 * The values rise from NotSee at -1 through See and Complete to AlreadyGet at 2, so See is the
 * default.
 */
namespace GameLogic
{
	public enum eTask_Value
	{
		NotSee = -1,
		See = 0,
		Complete = 1,
		AlreadyGet = 2
	}
}
