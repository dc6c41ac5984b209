/*
 * Checks the save and load component: the values a new game starts with, a saved game coming back
 * after a reload, and the fall back from a damaged main file to the backup and then to a new game.
 * It also checks that money is kept in an encoded form and that news comes out first in, first
 * out. Game.StartGame gives the logic object whose GameLogicData_LoadSave component the tests read
 * and change, and Game.Reload loads it again from the files in Game.DataDir.
 */
using System;
using System.IO;
using GameLogic;
using UnityEngine;
using Xunit;

public class SaveGameTests
{
	/// <summary>
	/// The defaults a fresh game must show; the damaged-files case reuses them, so both checks stay
	/// in step.
	/// </summary>
	static void AssertNewGame(GameLogicData_LoadSave ls)
	{
		Assert.Equal(500000000, ls.Get_Money_UIValue());
		Assert.Equal(200, ls.Get_ResearchPower_UIValue());
		Assert.Equal(900, ls.Get_Diamond_UIValue());
		Assert.Equal(1u, ls.m_S_Rank);
		Assert.Equal(eHaveStatus.Have, ls.m_vS_GlobalFarm_Value[0]);
		Assert.Equal(5, ls.m_vS_GlobalFarmWorkerNum[0]);
		Assert.Equal(0, ls.m_S_Tutorial_Seq);
		Assert.Equal(1, ls.m_S_GameSpeed);
	}

	[Fact]
	public void NewGameStartsFromTheDefaults()
	{
		var ls = Game.StartGame().GetComponent<GameLogicData_LoadSave>();
		AssertNewGame(ls);
		// Only the date is compared, since the game clock starts from the current date and its
		// time of day differs.
		Assert.Equal(DateTime.Now.Date, ls.m_CurrentGameTime.Date);
	}

	[Fact]
	public void SavedGameLoadsBackAndADamagedFileFallsBack()
	{
		GameObject logic = Game.StartGame();
		var ls = logic.GetComponent<GameLogicData_LoadSave>();
		ls.AddSub_Money(-1234);
		ls.Add_Market(255);
		ls.m_vS_Product_Value[7] = eHaveStatus.Have;
		ls.m_CurrentGameTime = new DateTime(2031, 5, 17);
		// The two saves, the second passing true, leave both the main and the backup file holding
		// this state, which the damage steps below depend on.
		logic.GetComponent<GameLogicData>().GameSaveFile();
		logic.GetComponent<GameLogicData>().GameSaveFile(true);

		ls = Game.Reload().GetComponent<GameLogicData_LoadSave>();
		// 500000000 - 1234 = 499998766, the starting money less the spend made before saving.
		Assert.Equal(500000000 - 1234, ls.Get_Money_UIValue());
		Assert.True(ls.m_lstRegions[255].IsUseRegion());
		Assert.Equal(eHaveStatus.Have, ls.m_vS_Product_Value[7]);
		Assert.Equal(new DateTime(2031, 5, 17), ls.m_CurrentGameTime.Date);

		// The main file cut short: the backup still holds the game.
		string main = Path.Combine(Game.DataDir, "TC_SaveFile_Main.dat"), bak = Path.Combine(Game.DataDir, "TC_SaveFile_Bak.dat");
		// Keeps only the first 100 bytes, so the main file can no longer be read whole.
		File.WriteAllBytes(main, File.ReadAllBytes(main)[..100]);
		ls = Game.Reload().GetComponent<GameLogicData_LoadSave>();
		Assert.Equal(500000000 - 1234, ls.Get_Money_UIValue());

		// Both cut short: a new game.
		File.WriteAllBytes(bak, File.ReadAllBytes(bak)[..100]);
		// With neither file readable, loading ends in the same state as a new game.
		AssertNewGame(Game.Reload().GetComponent<GameLogicData_LoadSave>());
	}

	[Fact]
	public void MoneyIsKeptWithATokenAndNewsComeBackInOrder()
	{
		var ls = Game.StartGame().GetComponent<GameLogicData_LoadSave>();
		// m_Money is read through reflection and differs from the shown amount, so the field never
		// holds plain money and changes must go through AddSub_Money.
		long stored = Game.Field<long>(ls, "m_Money");
		Assert.NotEqual(ls.Get_Money_UIValue(), stored);
		long before = ls.Get_Money_UIValue();
		ls.AddSub_Money(-777);
		Assert.Equal(before - 777, ls.Get_Money_UIValue());

		while (ls.GetNum_News() > 0) ls.Remove_News();
		ls.Add_News(5, 1, 255);
		ls.Add_News(9, 2, 61);
		ushort index = 0; byte arg = 0; short target = 0;
		Assert.True(ls.Get_News(ref index, ref arg, ref target));
		Assert.Equal((5, 1, 255), (index, arg, target));
		ls.Remove_News();
		Assert.True(ls.Get_News(ref index, ref arg, ref target));
		Assert.Equal((9, 2, 61), (index, arg, target));
		ls.Remove_News();
		Assert.False(ls.Get_News(ref index, ref arg, ref target));
	}
}
