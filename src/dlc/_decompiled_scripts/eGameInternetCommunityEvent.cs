/*
 * Index values jump from 4 to 28, so these members do not form a dense range starting at zero.
 */
namespace GameLogic
{
	public enum eGameInternetCommunityEvent
	{
		Index_AppRate = 0,
		Index_Twitter = 1,
		Index_Facebook = 2,
		Index_Email = 3,
		Index_jean_nicot = 4,
		Index_ppomppu = 28,
		Index_parkoz = 29,
		Index_ruliweb = 30,
		/// <summary>
		/// Index_rgrong_last holds 31, the largest value listed.
		/// </summary>
		Index_rgrong_last = 31
	}
}
