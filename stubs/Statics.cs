// Stand-in for Unity's static services (time, input, screen, GUI, saved settings, the app) on a
// 480 x 768 phone. Not Unity's code.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time => (float)Engine.time;
		public static float timeScale = 1;
	}

	public enum KeyCode { Escape = 27 }

	public struct Touch
	{
		public Vector2 position;
	}

	public static class Input
	{
		/// <summary>
		/// Only x carries the tilt; y and z are always 0, unlike a phone's reading, which includes
		/// gravity.
		/// </summary>
		public static Vector3 acceleration => new Vector3(Engine.tilt, 0, 0);
		public static int touchCount => Engine.touches.Length;
		public static Touch GetTouch(int index) => new Touch { position = Engine.touches[index] };
		public static bool GetKeyDown(KeyCode key) => Engine.key == key;
	}

	public static class Screen
	{
		public static int width => 480;
		public static int height => 768;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public class GUIStyle
	{
		public string name;
	}

	public static class GUI
	{
		/// <summary>True when this frame's tap lies in the rect and no earlier button took it.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Engine.drawn.Add(style.name);
			if (Engine.tap is Vector2 tap && position.Contains(tap))
			{
				Engine.tap = null;
				return true;
			}
			return false;
		}
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory for this process, whereas Unity saves PlayerPrefs on the
		/// device.
		/// </summary>
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public static void SetInt(string key, int value) => ints[key] = value;
		public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
		public static void DeleteKey(string key) => ints.Remove(key);
	}

	public static class Application
	{
		public static void LoadLevel(string name) => Engine.LoadLevel(name);

		public static void Quit()
		{
			Engine.quit = true;
			Console.WriteLine("phone: quit");
		}

		public static void OpenURL(string url) => Console.WriteLine("phone: open " + url);
	}
}
