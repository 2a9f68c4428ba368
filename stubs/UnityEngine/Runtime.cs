// Stand-in for the Unity engine (UnityEngine): time, screen, input set by the host, scenes,
// resources the host registers, saved values in memory, the console. Not Unity's code.
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public static class Time
	{
		public static float time, deltaTime, fixedTime;
		public static float fixedDeltaTime = 0.02f;
		public static float timeScale = 1;
		public static int frameCount;

		internal static void Reset()
		{
			time = deltaTime = fixedTime = 0;
			timeScale = 1;
			frameCount = 0;
		}
	}

	public static class Screen
	{
		public static int width = 480;
		public static int height = 320;
	}

	public static class Application
	{
		public static int loadedLevel;

		public static void LoadLevel(int index)
		{
			Engine.pendingLevel = index;
		}
	}

	public static class Resources
	{
		public static Dictionary<string, Object> registry = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			return registry.TryGetValue(path, out Object o) ? o : null;
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Saved values live only in this dictionary, so they are lost when the process ends,
		/// unlike Unity, which writes PlayerPrefs to disk.
		/// </summary>
		public static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		}

		public static float GetFloat(string key, float defaultValue = 0)
		{
			return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
		}

		public static bool HasKey(string key) { return values.ContainsKey(key); }

		public static void SetInt(string key, int value) { Set(key, value, value.ToString()); }

		public static void SetFloat(string key, float value) { Set(key, value, value.ToString(CultureInfo.InvariantCulture)); }

		static void Set(string key, object value, string text)
		{
			values[key] = value;
			Engine.Record("pref", key + " = " + text);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Record("log", message == null ? "Null" : message.ToString());
		}

		// A line drawn in the editor's scene view only; a player never sees it.
		public static void DrawRay(Vector3 start, Vector3 dir, Color color)
		{
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
	}

	public static class Input
	{
		/// <summary>Set by the host: where the mouse is and whether its left button is down.</summary>
		public static Vector3 mousePosition;
		public static bool mouseHeld;
		/// <summary>Set by the host for the next frame.</summary>
		public static Touch[] touches = new Touch[0];
		static bool wasHeld, down, up;

		internal static void Clear()
		{
			mousePosition = Vector3.zero;
			mouseHeld = wasHeld = down = up = false;
			touches = new Touch[0];
		}

		internal static void BeginFrame()
		{
			down = mouseHeld && !wasHeld;
			up = !mouseHeld && wasHeld;
			wasHeld = mouseHeld;
		}

		internal static void EndFrame()
		{
			down = up = false;
		}

		/// <summary>
		/// Only button 0 answers here, so the right and middle buttons always read false, unlike
		/// Unity, which reports them.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && mouseHeld; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		/// <summary>
		/// Any name other than "Fire1" gives false in this stub, unlike Unity, which throws for a
		/// button name that is not set up.
		/// </summary>
		public static bool GetButton(string buttonName) { return buttonName == "Fire1" && mouseHeld; }
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
	}
}
