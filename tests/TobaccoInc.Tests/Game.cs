// Starts the game as the host does, with its own save folder; every test shares the engine's statics, so none run in parallel.
using System;
using System.IO;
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

	// The game scene again, as a later start of the program would build it, over the same save folder.
	public static GameObject Reload()
	{
		Application.LoadLevelNow(1);
		Commands.Wait(Commands.Frame);
		return Commands.Find("GAMELOGIC");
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
