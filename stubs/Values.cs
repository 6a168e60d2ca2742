// Stand-in for the Unity engine's values and services (UnityEngine): vectors, random numbers,
// time, the log, saved settings, keys and levels, with the members that the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		// The maximum is left out.
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}

		// The maximum is taken in.
		public static float Range(float min, float max)
		{
			return min + (max - min) * (float)(random.Next(int.MaxValue) / (double)(int.MaxValue - 1));
		}

		public static Vector3 insideUnitSphere
		{
			get
			{
				Vector3 point;
				do
					point = new Vector3(Range(-1f, 1f), Range(-1f, 1f), Range(-1f, 1f));
				while (point.x * point.x + point.y * point.y + point.z * point.z > 1);
				return point;
			}
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
	}

	public static class Debug
	{
		// The engine's log goes to standard error.
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			return ints.TryGetValue(key, out int value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key)
		{
			return pressed.Contains(key);
		}
	}

	public static class Application
	{
		internal static string[] levels = new string[0];

		public static int loadedLevel { get; private set; }
		public static string loadedLevelName { get { return levels[loadedLevel]; } }

		public static void LoadLevel(string name)
		{
			LoadLevel(Array.IndexOf(levels, name));
		}

		// The scene that was loaded ends: its objects count as destroyed.
		public static void LoadLevel(int index)
		{
			foreach (GameObject loaded in Engine.objects)
				loaded.Kill();
			Engine.objects.Clear();
			loadedLevel = index;
		}
	}
}
