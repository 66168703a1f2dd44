// Stand-in for the Unity engine (UnityEngine.dll): only the members that src/ calls, written from
// those calls. Here: Time, Input and touches, PlayerPrefs, Application and Debug.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	/// <summary>A frame is 0.02 s of game time, scaled by timeScale.</summary>
	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime { get { return 0.02f * timeScale; } }

		public static int frameCount { get; internal set; }
	}

	/// <summary>What the host gives holds for one frame only.</summary>
	public static class Input
	{
		internal static bool mouseDown, mouseUp;
		internal static string keyDown;
		internal static GameObject over;
		internal static readonly List<Touch> touches = new List<Touch>();

		public static Vector3 mousePosition { get; internal set; }

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseDown;
		}

		public static bool GetMouseButtonUp(int button)
		{
			return button == 0 && mouseUp;
		}

		public static bool GetKeyDown(string name)
		{
			return keyDown == name;
		}

		public static int touchCount { get { return touches.Count; } }

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		internal static void Clear()
		{
			mouseDown = mouseUp = false;
			keyDown = null;
			over = null;
			touches.Clear();
		}
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Stationary,
		Ended
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>Kept in playerprefs.txt in the folder the program runs in, one "key=value" a line.</summary>
	public static class PlayerPrefs
	{
		const string file = "playerprefs.txt";
		static SortedDictionary<string, string> values;

		public static SortedDictionary<string, string> all
		{
			get
			{
				if (values == null)
				{
					values = new SortedDictionary<string, string>();
					if (File.Exists(file))
						foreach (string line in File.ReadAllLines(file))
						{
							int equals = line.IndexOf('=');
							if (equals > 0)
								values[line.Substring(0, equals)] = line.Substring(equals + 1);
						}
				}
				return values;
			}
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			string value;
			int result;
			return all.TryGetValue(key, out value) && int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue = 0)
		{
			string value;
			float result;
			return all.TryGetValue(key, out value) && float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result) ? result : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static void SetFloat(string key, float value)
		{
			Set(key, value.ToString("R", CultureInfo.InvariantCulture));
		}

		static void Set(string key, string value)
		{
			all[key] = value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in values)
				lines.Add(pair.Key + "=" + pair.Value);
			File.WriteAllLines(file, lines);
		}

		internal static void DeleteAll()
		{
			values = new SortedDictionary<string, string>();
			File.Delete(file);
		}
	}

	/// <summary>A level asked is loaded at the end of the frame; Quit ends the host's run.</summary>
	public static class Application
	{
		public static void LoadLevel(int index)
		{
			Engine.level = index.ToString(CultureInfo.InvariantCulture);
		}

		public static void LoadLevel(string name)
		{
			Engine.level = name;
		}

		public static void Quit()
		{
			Engine.quit = true;
		}
	}

	/// <summary>One line each on standard output.</summary>
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine(message);
		}
	}
}
