/*
 * Works out rank advancement by comparing the accumulated package count with the per-rank
 * thresholds in GameConstData.Instance.m_Const_lstRank. It also keeps the saved rank within 1..50
 * and refreshes three panels when the rank goes up. OnUpdateRank moves at most one rank per call
 * and returns the new rank, which the caller then stores.
 */
using UnityEngine;

namespace GameLogic
{
	public class GameRankSystem : MonoBehaviour
	{
		private GameOnOffManager m_GameOnOff;

		public GameRankSystem()
		{
		}

		/// <summary>
		/// Ranks outside 1..50 return 0 and leave both ref outputs untouched, and rank 50 returns
		/// 50 with both outputs zeroed. Otherwise the rank rises by one only when nowPack is
		/// strictly greater than the next rank's threshold. Example: rank 3 gives idx 2, and a
		/// nowPack above entry 3 returns 4 with myRank_NeedPack = entry 3 and nextRank_NeedPack =
		/// entry 4. On the step from 49 to 50, nextRank_NeedPack keeps its incoming value.
		/// </summary>
		public int OnUpdateRank(int myRank, ulong nowPack, ref ulong myRank_NeedPack, ref ulong nextRank_NeedPack)
		{
			if ((0 >= myRank) || (50 < myRank)) return 0;	/// 지나치게 낭비되지 않기 위함.

			if (50 <= myRank)
			{
				myRank_NeedPack = 0;
				nextRank_NeedPack = 0;
				return 50;
			}

			// Entry idx of the table holds the threshold of the current rank, and entry idx + 1
			// holds the threshold of the rank above it.
			int idx = myRank - 1;
			if (idx < 49)
			{
				if (nowPack > GameConstData.Instance.m_Const_lstRank[idx + 1].m_InUse_NeedPackage)
				{
					myRank_NeedPack = GameConstData.Instance.m_Const_lstRank[idx + 1].m_InUse_NeedPackage;
					if ((idx + 2) < 50)
					{
						nextRank_NeedPack = GameConstData.Instance.m_Const_lstRank[idx + 2].m_InUse_NeedPackage;
					}

					// The panels refresh here, before the caller has written the returned rank
					// into the save data.
					OnChangeRankUp();

					return myRank + 1;
				}
			}

			myRank_NeedPack = GameConstData.Instance.m_Const_lstRank[idx].m_InUse_NeedPackage;
			if (idx < 49)
				nextRank_NeedPack = GameConstData.Instance.m_Const_lstRank[idx + 1].m_InUse_NeedPackage;
			else
				nextRank_NeedPack = 0;

			return myRank;
		}

		public void Check_Integrity()
		{
			GameLogicData_LoadSave loadSave = GetComponent<GameLogicData_LoadSave>();
			if (null == loadSave) return;

			// The rank runs from 1 to 50.
			if (1u > loadSave.m_S_Rank) loadSave.m_S_Rank = 1u;
			if (50u < loadSave.m_S_Rank) loadSave.m_S_Rank = 50u;
		}

		public void OnChangeRankUp()
		{
			// m_GameOnOff is only assigned in Start, so a rank-up before then skips the refresh.
			if (m_GameOnOff)
			{
				m_GameOnOff.m_Panel_Company.GetComponent<Panel_Company>().Refresh_UI();
				m_GameOnOff.m_Panel_MainControl.GetComponent<Panel_MainControl>().Refresh_UI();
				m_GameOnOff.m_Panel_Status.GetComponent<Panel_Status>().Refresh_UI();
			}
		}

		void Awake()
		{
		}

		void Start()
		{
			m_GameOnOff = gameObject.GetComponent<GameOnOffManager>();
		}

		void Update()
		{
		}
	}
} // end of namespace
