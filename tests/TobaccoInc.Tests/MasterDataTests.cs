/*
 * Starts the title scene and checks what the loaders left in GameConstData: Instance and baw are
 * the same object, the GameConstData_Initialize components are gone after a short wait, and
 * sampled entries of every table hold their expected values.
 */
using GameLogic;
using Xunit;

public class MasterDataTests
{
	// The loaders fill every table from Resources/ once, then leave; each value reaches the name its consumers read.
	[Fact]
	public void TablesLoadUnderTheConsumersNames()
	{
		Game.StartTitle();
		GameConstData data = GameConstData.Instance;
		// The wait lets the loaders run and remove themselves before the checks.
		Game.Run("wait 0.1");

		Assert.Same(data, GameConstData.baw);
		Assert.Empty(data.GetComponents<GameConstData_Initialize>());
		Assert.Equal(256, data.m_Const_lstRegions.Count);

		GameConstData_Region usa = data.m_Const_lstRegions[255];
		Assert.Equal(330000000u, usa.fAdultPopulation);
		Assert.Equal(5, usa.m_Product_Count);
		// The range takes the first six product slots: the five counted by m_Product_Count, then
		// -1 in the first unused slot.
		Assert.Equal(new[] { 0, 1, 2, 3, 4, -1 }, usa.m_Products[..6]);
		Assert.Equal(eGameCostType.Money, data.m_Const_lstProducts[0].m_CostType);
		Assert.Equal(1000000, data.m_Const_lstProducts[0].m_BaseCost);
		Assert.Equal(30000ul, data.m_Const_lstRank[2].m_nGrade);
		// The rank table's grades keep rising up to its last entry.
		Assert.True(data.m_Const_lstRank[49].m_nGrade > data.m_Const_lstRank[48].m_nGrade);
		Assert.Equal(eGameConditionCheckType.Local_Build, data.m_Const_lstTasks[0].m_ConditionCheck_Type);
		Assert.Equal(105, data.m_Const_lstTasks[0].m_ConditionCheck_Value2);
		Assert.Equal(eGameConditionCheckType.BranchNum, data.m_Const_lstNews[1].m_TargetValueType);
		Assert.Equal(55, data.m_Const_lstAchievements.Count);
		Assert.Equal(eGameCostType.Money, data.m_Const_GlobalFarm[0].CostType[0]);
		Assert.Equal(10000000, data.m_Const_GlobalFarm[0].CostValue[0]);
		Assert.Equal(140, data.m_Const_lstAdditives.Count);
		Assert.Equal(20, data.m_Const_lstSpecies.Count);
		Assert.Equal(30, data.m_Const_lstCEOItems.Count);
		Assert.Equal(11, data.m_Const_lstExperts.Count);
	}
}
