// Test helper: a fresh start of the game on the start program's own scenes, driven by its commands.
using System.IO;
using System.Linq;
using GameStart;
using UnityEngine;
using UnityEngine.UI;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	public class Game
	{
		public readonly StringWriter Output = new StringWriter();
		private readonly Commands commands;

		/// <summary>A fresh save, a fixed seed, and the scene loaded.</summary>
		public Game(int scene = 0, int seed = 1, System.Action save = null)
		{
			EngineHost.Reset();
			EngineHost.Out = Output;
			PlayerPrefs.DeleteAll();
			save?.Invoke();
			UnityEngine.Random.InitState(seed);
			GameScenes.Register();
			EngineHost.LoadScene(scene);
			commands = new Commands(Output);
		}

		/// <summary>From the garage on the given car (unlocked in the save) into the driving scene.</summary>
		public static Game Drive(int car = 0, int seed = 1)
		{
			Game game = new Game(1, seed, () => { PlayerPrefs.SetInt("CurrentCarId", car); PlayerPrefs.SetInt("Car" + (car + 1) + "_Locked", 1); });
			game.Do("click Btn_StartGame", "wait 1");
			return game;
		}

		public Game Do(params string[] lines)
		{
			foreach (string line in lines) commands.Run(line);
			return this;
		}

		public static GameObject Object(string name) { return Commands.Find(name); }
		public static T Get<T>(string name) { return Object(name).GetComponent<T>(); }
		public static string Text(string name) { return Get<Text>(name).text; }
		public static bool Active(string name) { return Object(name).activeInHierarchy; }
		public static int Money { get { return PlayerPrefs.GetInt("CurrentMoney"); } }
		public static GameObject Car { get { return GameObject.FindGameObjectWithTag("Player"); } }

		public static string ActiveMarker()
		{
			return Enumerable.Range(1, 4).Select(i => "MissionPoint_" + i).Single(Active);
		}

		public static string ActiveEnemy()
		{
			return Enumerable.Range(1, 4).Select(i => "EnemyCar_" + i).Single(Active);
		}
	}
}
