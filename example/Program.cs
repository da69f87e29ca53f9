// The start: registers the build's three scenes, loads the first and takes a player's input as typed
// commands, one a line (see Commands). When the input ends or the game quits, PlayerPrefs are saved.
using System;
using UnityEngine;

namespace GameStart
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			GameScenes.Register();
			EngineHost.LoadScene(0);
			Commands commands = new Commands(Console.Out);
			string line;
			while (!EngineHost.Quitting && (line = Console.ReadLine()) != null)
			{
				if (Console.IsInputRedirected && line.Trim().Length > 0) Console.WriteLine("> " + line);
				try { commands.Run(line); }
				catch (Exception e) { Console.WriteLine("error: " + e.Message); }
			}
			PlayerPrefs.Save();
			return 0;
		}
	}
}
