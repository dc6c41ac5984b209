/*
 * Checks achievements one per call, cycling through 55 entries of GameConstData's achievement
 * table. When an entry's condition passes, the achievement is marked as had and the company panel
 * refreshes. CheckUpdate does nothing until OnGameLoaded has cached the components.
 */
using UnityEngine;

namespace GameLogic
{
    public class InGame_AchievementManager : MonoBehaviour
    {
        private GameLogicData			m_GameLogicData;
        private GameLogicData_LoadSave	m_GameLogicData_LoadSave;
        private GameOnOffManager		m_GameOnOffManager;

		public GameObject		m_GameObject_Panel_Company;
		private Panel_Company	m_Panel_Company;

        private int m_SubTick = 0;

		public InGame_AchievementManager()
		{

		}

		public void OnGameInit()
		{

		}

		public void OnGameLoaded()
		{
			m_GameLogicData = gameObject.GetComponent<GameLogicData>();
			m_GameLogicData_LoadSave = gameObject.GetComponent<GameLogicData_LoadSave>();
			m_GameOnOffManager = gameObject.GetComponent<GameOnOffManager>();
			m_Panel_Company = m_GameObject_Panel_Company.GetComponent<Panel_Company>();
		}

		public void CheckUpdate()
		{
			if (null == m_GameLogicData) return;

			// The cursor wraps before it is used, so the index stays in 0..54, and a full pass
			// over all entries takes 55 calls.
			if (55 <= m_SubTick) m_SubTick = 0;

			// Entries whose stored value is already 1 or more are skipped, but the cursor still
			// advances.
			if (1 > (int)m_GameLogicData_LoadSave.m_vS_Achievements_Value[m_SubTick])
			{
				GameConstData_Achievement curAch = GameConstData.Instance.m_Const_lstAchievements[m_SubTick];
				if (m_GameLogicData.Check_Condition(curAch.m_TargetValueType, curAch.m_CompareType, curAch.m_TargetValue, curAch.m_n_Count))
				{
					//	Set..
					m_GameLogicData_LoadSave.m_vS_Achievements_Value[m_SubTick] = eHaveStatus.Have;

					m_Panel_Company.Refresh_CompanyAchievement();
				}
			}

			++m_SubTick;
		}

		void Awake()
		{

		}
		void Start()
		{

		}

		void Update()
		{

		}

    }
} // end of namespace
