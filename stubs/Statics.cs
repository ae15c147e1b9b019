// Stand-in for the Unity engine's static services that the game's scripts use (Time, Input,
// PlayerPrefs, Application): time and touches come from the host in Host.cs, prefs are kept in
// memory, and a scene load or quit is only recorded.
using System.Collections.Generic;
using StandIn;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale { get; set; } = 1;
		public static float deltaTime => Host.Step * timeScale;
	}

	public struct Touch
	{
		public Vector2 position { get; set; }
	}

	public static class Input
	{
		public static int touchCount => Host.Touches.Count;
		public static Touch GetTouch(int index) => Host.Touches[index];
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out int value) ? value : defaultValue;
		public static void SetInt(string key, int value) => values[key] = value;
	}

	public enum NetworkReachability
	{
		NotReachable,
		ReachableViaLocalAreaNetwork
	}

	public static class Application
	{
		/// <summary>
		/// The running scene's index; the host sets it.
		/// </summary>
		public static int loadedLevel { get; set; }
		/// <summary>
		/// Set by the host; NotReachable unless it says otherwise.
		/// </summary>
		public static NetworkReachability internetReachability { get; set; }
		public static void LoadLevel(int index) => Host.LevelsAsked.Add(index);
		public static void Quit() => Host.QuitAsked = true;
	}
}
