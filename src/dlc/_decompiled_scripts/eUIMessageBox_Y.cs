/*
 * Message box kinds with gaps between blocks: 1 to 3, then 10, 11 and 15, then 20 and 21, then 30
 * to 36.
 */
namespace GameLogic
{
	public enum eUIMessageBox_Y
	{
		None = 0,
		Help = 1,
		OK = 2,
		Yes_Or_No = 3,
		GameStart = 10,
		GameEnd = 11,
		Global_Farm_OutputStatus = 15,
		Event_Rotary_Result = 20,
		Event_Zoltar_Result = 21,
		Market_Overseas_Expansion = 30,
		Purchase = 31,
		Rank_Up_Congratulation = 32,
		/// <summary>
		/// Values 33 and 34 are not defined, so Welcome_Back jumps to 35.
		/// </summary>
		Welcome_Back = 35,
		Indie_Game_Developer = 36
	}
}
