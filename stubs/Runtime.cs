// Stand-in for UnityEngine's runtime classes: Application, Input, Screen, Time, PlayerPrefs, Physics
// and the immediate-mode GUI. What a device would report (screen, sensors, touches, taps) is set by
// the host; GUI.Button answers the frame's tap.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static bool isEditor;

		// The switch happens at the end of the frame.
		public static void LoadLevel(string name)
		{
			Engine.pending = name;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("Opening URL " + url);
		}
	}

	public struct Touch
	{
		// Screen pixels from the bottom left.
		public Vector2 position;
	}

	public class Gyroscope
	{
		public Quaternion attitude = Quaternion.identity;
	}

	public enum LocationServiceStatus { Stopped, Running }

	public class LocationService
	{
		public LocationServiceStatus status;

		public void Start() { status = LocationServiceStatus.Running; }

		public void Stop() { status = LocationServiceStatus.Stopped; }
	}

	public class Compass
	{
		public bool enabled;
	}

	public static class Input
	{
		public static Touch[] touches = new Touch[0];
		public static Vector3 acceleration;
		public static bool isGyroAvailable;
		public static readonly Gyroscope gyro = new Gyroscope();
		public static readonly LocationService location = new LocationService();
		public static readonly Compass compass = new Compass();
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static float GetAxis(string axisName)
		{
			float value;
			axes.TryGetValue(axisName, out value);
			return value;
		}
	}

	public enum ScreenOrientation { Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight }

	public static class Screen
	{
		public static int width, height;
		public static ScreenOrientation orientation;
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Physics
	{
		public static readonly Vector3 gravity = new Vector3(0f, -9.81f, 0f);
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) { ints[key] = value; }

		public static void DeleteAll() { ints.Clear(); }
	}

	public enum ScaleMode { StretchToFill }

	public static class GUI
	{
		public static Matrix4x4 matrix;
		public static GUISkin skin;

		public static bool Button(Rect position, string text) { return Hit(position); }

		public static bool Button(Rect position, string text, GUIStyle style) { return Hit(position); }

		public static bool Button(Rect position, Texture image, GUIStyle style) { return Hit(position); }

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend)
		{
		}

		// The frame's tap, in screen pixels from the top left, hits the rect as matrix maps it to
		// the screen; the first button it hits uses it up.
		static bool Hit(Rect position)
		{
			if (Engine.tap == null)
				return false;
			Vector3 a = matrix.MultiplyPoint3x4(new Vector3(position.x, position.y, 0f));
			Vector3 b = matrix.MultiplyPoint3x4(new Vector3(position.x + position.width, position.y + position.height, 0f));
			if (!new Rect(a.x, a.y, b.x - a.x, b.y - a.y).Contains(Engine.tap.Value))
				return false;
			Engine.tap = null;
			return true;
		}
	}
}
