// dotnet run --project host: starts the game at the title screen and takes typed commands (README.md).
using System;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		Scenes.Register();
		Application.LoadLevelNow(0);
		Commands.Wait(Commands.Frame);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				if (!Commands.Execute(line, Console.Out)) break;
			}
			catch (Exception e)
			{
				Console.WriteLine("error: " + (e.InnerException ?? e).Message);
			}
		}
		return 0;
	}
}
