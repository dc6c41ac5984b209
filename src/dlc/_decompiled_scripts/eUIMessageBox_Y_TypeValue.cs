/*
 * Message box sub-values grouped in numbered blocks, with purchases in the 50s and 60s, OK notices
 * from 100, and farm output at 130.
 */
namespace GameLogic
{
	public enum eUIMessageBox_Y_TypeValue
	{
		None = 0,
		/// <summary>
		/// Purchase values 51 to 55 and 61 to 62 leave 56 to 60 undefined.
		/// </summary>
		Purchase_CEOItem = 51,
		Purchase_Expert = 52,
		Purchase_Additive = 53,
		Purchase_Species = 54,
		Purchase_Product = 55,
		Purchase_GameMoney = 61,
		Purchase_Research = 62,
		/// <summary>
		/// The OK values form the blocks 100 to 106, 110 to 112, and 120 to 121, with gaps between
		/// them.
		/// </summary>
		OK_Insufficient_Diamond = 100,
		OK_Insufficient_Research = 101,
		OK_Insufficient_GameMoney = 102,
		OK_RestorePurchase_Success = 103,
		OK_RestorePurchase_Fail = 104,
		OK_RestorePurchase_Already = 105,
		OK_RestorePurchase_NoRecord = 106,
		OK_IAP_Purchase_Success = 110,
		OK_IAP_Purchase_Fail = 111,
		OK_IAP_Purchase_Cancel = 112,
		OK_SIMPLE_SUCESS_DEVELOPMENT = 120,
		OK_SIMPLE_FAILED_DEVELOPMENT = 121,
		/// <summary>
		/// The Good and Bad farm output values sit next to each other at 130 and 131.
		/// </summary>
		Global_Farm_OutputStatus_Good = 130,
		Global_Farm_OutputStatus_Bad = 131,
		OK_Need_Diamond_For_Use_FastTimeMode = 150,
		OK_Tutorial_End = 160
	}
}
