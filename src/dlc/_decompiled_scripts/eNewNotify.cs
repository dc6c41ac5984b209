namespace GameLogic
{
	public enum eNewNotify
	{
		Not_Confirm = 0,
		Confirm = 1
	}
}
