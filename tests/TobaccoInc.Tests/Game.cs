// Starts the game as the host does, with its own save folder; every test shares the engine's statics, so none run in parallel.
using System;
using System.Globalization;
using System.IO;
using GameLogic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public static class Game
{
	public static string DataDir;

	// A fresh save folder (optionally holding the named files) and the title scene.
	public static void StartTitle(params string[] saveFiles)
	{
		DataDir = Path.Combine(Path.GetTempPath(), "tobaccoinc-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(DataDir);
		Environment.SetEnvironmentVariable("TOBACCOINC_DATA", DataDir);
		foreach (string f in saveFiles) File.WriteAllBytes(Path.Combine(DataDir, f), new byte[] { 1 });
		Application.ResetForTests();
		Scenes.Register();
		Application.LoadLevelNow(0);
		Commands.Wait(Commands.Frame);
	}

	// From the title, as a player starts a new game (or continues a saved one): New (or Continue), the story skipped, the game scene.
	public static GameObject StartGame(params string[] saveFiles)
	{
		StartTitle(saveFiles);
		if (saveFiles.Length == 0) Run("wait 2.2", "send GameStartScene OnClick_NewBtn", "send GameStartScene OnClick_SkipBtn", "wait 1");
		else Run("wait 2.2", "send GameStartScene OnClick_ContinueBtn", "wait 1");
		return Commands.Find("GAMELOGIC");
	}

	// A new game with the GameStart box answered by its OK button, as the player leaves it (after reading it that many seconds).
	public static GameObject StartPlaying(float readFor = 0)
	{
		GameObject logic = StartGame();
		if (readFor > 0) Run("wait " + readFor.ToString(CultureInfo.InvariantCulture));
		Run("send Y_Window_Root OnClick_OK");
		return logic;
	}

	// A new game whose tutorial is already finished (the GameStart box still up; with closeBox, closed by the game's OK handler).
	public static GameLogicData_LoadSave StartPastTutorial(bool closeBox = false)
	{
		var ls = StartGame().GetComponent<GameLogicData_LoadSave>();
		ls.m_S_Tutorial_Seq = (short)eTutorialSeq.END;
		if (closeBox) Run("send GAMELOGIC On_Y_MessageBox_Click_OK");
		return ls;
	}

	// A game past its tutorial (no region lock on the map), saved and continued from its save, any box it opens with closed.
	public static GameObject ContinuePastTutorial()
	{
		GameObject logic = StartGame();
		logic.GetComponent<GameLogicData_LoadSave>().m_S_Tutorial_Seq = (short)eTutorialSeq.Tutorial_End;
		logic.GetComponent<GameLogicData>().GameSaveFile();
		logic = Reload();
		if (OnOff.IsVisible_Y_MessageBox()) Run("send GAMELOGIC On_Y_MessageBox_Click_CLOSE");
		return logic;
	}

	// The game scene again, as a later start of the program would build it, over the same save folder.
	public static GameObject Reload()
	{
		Application.LoadLevelNow(1);
		Commands.Wait(Commands.Frame);
		return Commands.Find("GAMELOGIC");
	}

	// The game's state (money, rank, regions…) and its window and box switch, on the game scene now running.
	public static GameLogicData_LoadSave Data => Commands.Find("GAMELOGIC").GetComponent<GameLogicData_LoadSave>();
	public static GameOnOffManager OnOff => Commands.Find("GAMELOGIC").GetComponent<GameOnOffManager>();
	public static GameConstData_Calculate_Total Calc => GameConstData.Instance.m_Const_Calculate_Total[0];

	// The text a label shows, the label named by its path (or the end of it) or given.
	public static string Label(string path) => Label(Commands.Find(path));
	public static string Label(GameObject go) => go.GetComponent<UILabel>().text;

	// Money put at that amount, as if earned or spent.
	public static void SetMoney(GameLogicData_LoadSave ls, long money) => ls.AddSub_Money(money - ls.Get_Money_UIValue());

	// The OK box the game raised to refuse (and with noEvent, no Zoltar or other event started), closed again as the player taps OK.
	public static void AssertRefused(eUIMessageBox_Y_TypeValue why, bool noEvent = false)
	{
		Assert.Equal(eUIMessageBox_Y.OK, OnOff.m_CurrentMessageBox_Y);
		Assert.Equal(why, OnOff.m_CurrentMessageBox_Y_Value);
		if (noEvent) Assert.False(OnOff.IsEventStatus());
		Run("send GAMELOGIC On_Y_MessageBox_Click_OK");
	}

	// A wish at Zoltar: the fee paid, the draw, the result tapped away, back to the game scene.
	public static readonly string[] Wish = { "send UI_Event_Zoltar OnClick_Q1_Yes", "wait 1", "send UI_Event_Zoltar OnClick_Q2_Execute", "wait 5", "tap 640 360", "wait 4" };
	// The same wish, Zoltar first called back from his holiday with diamonds.
	public static readonly string[] CallBackAndWish = ["send UI_Event_Zoltar OnClick_Call_Zoltar", "wait 1", .. Wish];

	// Runs the clock until it next strikes the hour (at most two days).
	public static void WaitForHour(GameLogicData_LoadSave ls, int hour)
	{
		ulong start = ls.m_S_TurnCnt_Acc;
		for (int i = 0; i < 24 * 30 && (ls.m_S_TurnCnt_Acc == start || ls.m_S_Time24 != hour); i++) Commands.Wait(Commands.Frame);
		Assert.Equal(hour, ls.m_S_Time24);
	}

	// The map's mask art is not here: the mask painted at its size (2048 x 1024, as its name gives), a square of it as the region,
	// whose point (where its spot and bonus point sit) is the square's centre, mid-map. Gives the tap at the region's spot.
	public static string PaintMap(int region)
	{
		const int x = 1024, y = 512;
		var mask = Commands.Find("WorldLayer1_Hud").GetComponent<BorderMask>();
		foreach (var (size, value) in new[] { ("m_nTexWidth", 2048), ("m_nTexHeight", 1024) })
			typeof(BorderMask).GetField(size, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(mask, value);
		mask.m_RegionMask = new byte[2048 * 1024];
		for (int j = y - 16; j < y + 16; j++) Array.Fill(mask.m_RegionMask, (byte)region, j * 2048 + x - 16, 32);
		mask.m_vRegionPoint = new Vector2[256];
		mask.m_vRegionPoint[region] = new Vector2(x, y);
		var spots = Commands.Find("Spot").GetComponent<SpotManager>();
		spots.Update_SpotPostion(true);
		Vector3 at = Field<Camera>(spots, "m_UI_Camera").WorldToScreenPoint(Field<System.Collections.Generic.List<GameObject>>(spots, "m_pList_Regions")[region].transform.position);
		return FormattableString.Invariant($"tap {at.x} {at.y}");
	}

	public static string Run(params string[] lines)
	{
		var output = new StringWriter();
		foreach (string line in lines) Commands.Execute(line, output);
		return output.ToString();
	}

	public static T Field<T>(object owner, string name)
	{
		return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(owner);
	}
}
