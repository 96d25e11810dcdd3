// Stand-in for the Unity engine's static services (no engine on these machines): time, screen,
// cursor, preferences, log, level loading and input, with the members the game's scripts use.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	/// <summary>The host's part sets the size of the screen.</summary>
	public static class Screen
	{
		public static int width = 1280, height = 720;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	/// <summary>Preferences kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static bool HasKey(string key) => prefs.ContainsKey(key);

		public static void DeleteAll() => prefs.Clear();

		public static void SetInt(string key, int value) => prefs[key] = value;

		/// <summary>Nothing to write: the prefs live as long as the run.</summary>
		public static void Save() { }
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);

		public static void LogWarning(object message) => Console.WriteLine("Warning: " + message);

		public static void LogError(object message) => Console.WriteLine("Error: " + message);
	}

	/// <summary>A level load that is asked for; no level is loaded here.</summary>
	public class AsyncOperation
	{
		public readonly string levelName;
		public bool allowSceneActivation = true;

		internal AsyncOperation(string levelName) => this.levelName = levelName;
	}

	public static class Application
	{
		public static AsyncOperation LoadLevelAsync(string name)
		{
			Debug.Log("Loading level " + name);
			return new AsyncOperation(name);
		}
	}

	/// <summary>The host's part sets the attitude the device reports.</summary>
	public class Gyroscope
	{
		public bool enabled;
		public Quaternion attitude = new Quaternion(0f, 0f, 0f, 1f);
	}

	public static class Input
	{
		public static readonly Gyroscope gyro = new Gyroscope();
	}
}
