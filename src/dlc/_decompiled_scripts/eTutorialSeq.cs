/*
 * Tutorial steps numbered 0 to 13 in order, and both END and Tutorial_End equal 14.
 */
namespace GameLogic
{
	public enum eTutorialSeq
	{
		Open_Task_Panel = 0,
		Press_Task_Panel = 1,
		Close_Task_Panel = 2,
		Select_Region = 3,
		Click_Local_Btn = 4,
		Click_LocalMarketAdvance_Btn = 5,
		Click_ProductTab_Btn = 6,
		Click_SelectProduct_Item = 7,
		Click_Develop_Btn = 8,
		Click_AddProductLine_Btn = 9,
		Click_Close_Local = 10,
		Reward_Open_Task = 11,
		Reward_Click_Btn = 12,
		Tutorial_MessageBox = 13,
		/// <summary>
		/// END is one past the last step, so it equals the number of steps, 14.
		/// </summary>
		END = 14,
		Tutorial_End = 14
	}
}
