/*
 * Tutorial trigger actions numbered 1 to 13, with None at zero.
 */
namespace GameLogic
{
	public enum eTutorial_Trigger
	{
		None = 0,
		/// <summary>
		/// These values start at 1 while eTutorialSeq starts at 0, so Do_Open_Task_Panel is 1 where
		/// Open_Task_Panel is 0.
		/// </summary>
		Do_Open_Task_Panel = 1,
		Do_Press_Task_Panel = 2,
		Do_Close_Task_Panel = 3,
		Do_Select_Region = 4,
		Do_Click_Local_Panel = 5,
		Do_MarketAdvance = 6,
		Do_Tab_LocalProduct = 7,
		Do_SelectProduct = 8,
		Do_DevelopProduct = 9,
		Do_AddProductLine = 10,
		Do_Close_LocalStatus = 11,
		Do_GetReward = 12,
		Do_Tutorial_MessageBox_Close = 13
	}
}
