// Stand-in for the Unity engine, not Unity: input, time, chance and levels. The host sets what is held each frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		internal static HashSet<string> held = new HashSet<string>();

		internal static HashSet<string> before = new HashSet<string>();

		public static bool GetButton(string buttonName)
		{
			return held.Contains(buttonName);
		}

		public static bool GetButtonDown(string buttonName)
		{
			return held.Contains(buttonName) && !before.Contains(buttonName);
		}

		public static bool GetKey(KeyCode key)
		{
			return held.Contains(key.ToString());
		}
	}

	public static class Time
	{
		internal static int frames;

		internal static double now => frames * 0.02;

		public static float deltaTime => 0.02f;
	}

	public static class Random
	{
		static System.Random source = new System.Random();

		public static int Range(int min, int max)
		{
			return source.Next(min, max);
		}

		public static float Range(float min, float max)
		{
			return min + (float)source.NextDouble() * (max - min);
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// Set when the player asks to quit; the host reads it.
		/// </summary>
		public static bool quitAsked { get; internal set; }

		public static void LoadLevel(string name)
		{
			loadedLevelName = name;
		}

		public static void Quit()
		{
			quitAsked = true;
		}
	}
}
