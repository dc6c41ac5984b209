/*
 * An on/off switch: Disable is 0 and Enable is 1.
 */
namespace GameLogic
{
	public enum eGlobalFarmProductionOutputActivation
	{
		Disable = 0,
		Enable = 1
	}
}
