/*
 * Sound effect ids numbered 1 to 22, then 30 and 31; nothing is zero, so a default value names no
 * effect.
 */
namespace GameLogic
{
	public enum eGameSoundEffectType
	{
		Button = 1,
		Button_Tab = 2,
		Close = 3,
		Event_Dispatch_Rotary = 4,
		Task_GetReward = 5,
		Open = 6,
		Open_Insufficient = 7,
		Rotary_Attach = 8,
		Rotary_Fail = 9,
		Rotary_Fire = 10,
		Rotary_Success = 11,
		Simple_Fail = 12,
		Simple_Success = 13,
		Warning_Insufficient_Leaf = 14,
		World_Get_Diamond = 15,
		World_Get_Money_High = 16,
		World_Get_Money_Low = 17,
		World_Get_Research = 18,
		Zoltar_Add_Batting_Success = 19,
		Zoltar_Judgment = 20,
		Zoltar_Success = 21,
		Zoltar_Cheat_Laugh = 22,
		/// <summary>
		/// Values 23 to 29 are not defined, so the cash sounds start at 30.
		/// </summary>
		Cash_Bill_Counter = 30,
		Cash_Register = 31
	}
}
