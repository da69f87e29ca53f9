// Stand-in for Unity's services and built-in components (namespace UnityEngine): Time, Debug, PlayerPrefs,
// Input, Screen, Application, GUI, Animator, Rigidbody, AudioSource and the like. No rendering, physics or
// sound here: each keeps the state the game's scripts set and read, as Unity documents it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get { return EngineHost.deltaTime; } }
		public static float time { get { return EngineHost.time; } }
	}

	public static class Debug
	{
		public static void Log(object message) { EngineHost.Out.WriteLine(message); }
	}

	/// <summary>Saved values, kept in a file in the current folder that the first use reads back.</summary>
	public static class PlayerPrefs
	{
		public static string FilePath = "PlayerPrefs.txt";
		private static Dictionary<string, object> prefs;

		private static Dictionary<string, object> Prefs
		{
			get
			{
				if (prefs != null) return prefs;
				prefs = new Dictionary<string, object>();
				if (File.Exists(FilePath))
					foreach (string[] f in File.ReadAllLines(FilePath).Select(l => l.Split('\t')).Where(f => f.Length == 3))
						prefs[f[0]] = f[1] == "int" ? int.Parse(f[2], CultureInfo.InvariantCulture) : (object)float.Parse(f[2], CultureInfo.InvariantCulture);
				return prefs;
			}
		}

		public static int GetInt(string key) { return Prefs.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static float GetFloat(string key) { return Prefs.TryGetValue(key, out object v) && v is float f ? f : 0f; }
		public static void SetInt(string key, int value) { Prefs[key] = value; }
		public static void SetFloat(string key, float value) { Prefs[key] = value; }
		public static void DeleteAll() { Prefs.Clear(); }

		public static void Save()
		{
			File.WriteAllLines(FilePath, Prefs.Select(p => p.Key + "\t" + (p.Value is int ? "int" : "float") + "\t"
				+ Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
		}
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		/// <summary>True in the frame in which the host says the key went up.</summary>
		public static bool GetKeyUp(KeyCode key) { return EngineHost.keyUp == key; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }

		/// <summary>Switches at the end of the frame.</summary>
		public static void LoadLevel(int index) { EngineHost.ScheduleLoad(index, 0f); }

		/// <summary>Switches one second of game time later, so the old scene's fade-out plays meanwhile.</summary>
		public static void LoadLevelAsync(int index) { EngineHost.ScheduleLoad(index, 1f); }
		public static void LoadLevelAsync(string levelName) { EngineHost.ScheduleLoad(EngineHost.SceneIndex(levelName), 1f); }

		/// <summary>No browser here: the URL is printed.</summary>
		public static void OpenURL(string url) { EngineHost.Out.WriteLine("OpenURL: " + url); }

		public static void Quit()
		{
			PlayerPrefs.Save();
			EngineHost.Out.WriteLine("Application.Quit");
			EngineHost.Quitting = true;
		}
	}

	public class Texture : Object { }

	public class GUIStyle { }

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
		public GUIStyle horizontalSlider = new GUIStyle();
		public GUIStyle horizontalSliderThumb = new GUIStyle();
	}

	public static class GUI
	{
		public static void Label(Rect position, string text, GUIStyle style) { }

		/// <summary>The value the host dragged the slider to, else the value given; clamped to the range.</summary>
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue, GUIStyle slider, GUIStyle thumb)
		{
			if (EngineHost.SliderDrag.HasValue)
			{
				value = EngineHost.SliderDrag.Value;
				EngineHost.SliderDrag = null;
			}
			return Mathf.Clamp(value, leftValue, rightValue);
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute { }

	/// <summary>Keeps the parameters and the state it is told to play; no clips run here.</summary>
	public class Animator : Behaviour
	{
		private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		private readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public int playedState = -1;

		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
		public void SetFloat(string name, float value) { floats[name] = value; }
		public float GetFloat(string name) { return floats.TryGetValue(name, out float v) ? v : 0f; }
		public void Play(int stateNameHash) { playedState = stateNameHash; }
		public IReadOnlyDictionary<string, bool> Bools { get { return bools; } }
	}

	public class Animation : Behaviour { }

	public enum RigidbodyConstraints { None = 0, FreezePosition = 14 }

	/// <summary>No physics step: the host moves things and sets their velocity.</summary>
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public RigidbodyConstraints constraints;
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class Collider : Component { }

	public class Collision
	{
		public GameObject gameObject { get; private set; }
		public Collision(GameObject other) { gameObject = other; }
	}
}
