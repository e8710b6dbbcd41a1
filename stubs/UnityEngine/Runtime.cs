// Stand-in for Unity's static services, as far as the game's scripts call them: application,
// time, input, screen, physics, immediate GUI, logging, saved preferences, the phone's achievement
// service and device information. Input, platform and screen come from EngineHost.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;

namespace UnityEngine
{
	public enum RuntimePlatform { LinuxPlayer, IPhonePlayer, Android, WP8Player }
	public enum KeyCode { Space, E, Q, R }
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public enum DeviceType { Unknown, Handheld, Console, Desktop }

	public struct Touch
	{
		public int fingerId;
		public TouchPhase phase;
		public Vector2 position, deltaPosition;
		public float deltaTime;
	}

	public static class Application
	{
		public static RuntimePlatform platform => EngineHost.platform;
		public static int loadedLevel { get; internal set; }

		// The scene is loaded at the end of the frame.
		public static void LoadLevel(int index) {
			EngineHost.levelToLoad = index;
		}

		/// <summary>
		/// Only prints the address here, while Unity hands it to the system to open.
		/// </summary>
		public static void OpenURL(string url) {
			Console.WriteLine("URL opened: " + url);
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime => EngineHost.deltaTime;
	}

	public static class Screen
	{
		public static int width => EngineHost.screenWidth;
		public static int height => EngineHost.screenHeight;
	}

	public static class Input
	{
		public static int touchCount => EngineHost.touches.Count;
		public static Touch GetTouch(int index) => EngineHost.touches[index];
		public static Vector3 acceleration => EngineHost.acceleration;
		public static Vector3 mousePosition => EngineHost.mousePosition;
		/// <summary>
		/// Any other axis name gives 0 here, while Unity raises an error for an axis not set up in
		/// its input settings.
		/// </summary>
		public static float GetAxis(string axisName) => axisName == "Horizontal" ? EngineHost.horizontal : axisName == "Vertical" ? EngineHost.vertical : 0f;
		public static bool GetKeyDown(KeyCode key) => EngineHost.keysDown.Contains(key);
		public static bool GetKeyUp(KeyCode key) => EngineHost.keysUp.Contains(key);
		/// <summary>
		/// Only button 0 is ever reported down or up here, while Unity also reports the other mouse
		/// buttons.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && EngineHost.mouseDown;
		public static bool GetMouseButtonUp(int button) => button == 0 && EngineHost.mouseUp;
	}

	public struct RaycastHit
	{
		public float distance;
		public Vector3 point;
		public Collider collider;
		public Transform transform => collider?.transform;
	}

	public static class Physics
	{
		// The nearest collider of an active object along the ray.
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo) {
			hitInfo = new RaycastHit { distance = float.MaxValue };
			direction = direction.normalized;
			foreach (GameObject go in EngineHost.objects)
				if (go.activeInHierarchy)
					foreach (Collider c in go.own<Collider>())
						if (c.hit(origin, direction, out float d) && d < hitInfo.distance)
							hitInfo = new RaycastHit { distance = d, point = origin + direction * d, collider = c };
			return hitInfo.collider is not null;
		}
	}

	public static class GUI
	{
		public static void DrawTexture(Rect position, Texture image) {
			EngineHost.draws.Add((image, position, GUIUtility.angle));
		}
	}

	public static class GUIUtility
	{
		// The turn of what is drawn next, in degrees.
		internal static float angle;

		/// <summary>
		/// The pivot point is ignored and the angle only adds up for later DrawTexture records,
		/// while Unity turns the GUI matrix around the pivot.
		/// </summary>
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) {
			GUIUtility.angle += angle;
		}
	}

	public static class Debug
	{
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	// Kept in a file, a line a key: key, tab, value.
	public static class PlayerPrefs
	{
		internal static string file = "PlayerPrefs.txt";
		internal static Dictionary<string, string> data;

		static Dictionary<string, string> all() {
			if (data == null) {
				data = new Dictionary<string, string>();
				if (File.Exists(file))
					foreach (string line in File.ReadAllLines(file)) {
						string[] pair = line.Split('\t', 2);
						if (pair.Length == 2) data[pair[0]] = pair[1];
					}
			}
			return data;
		}

		static string get(string key) => all().TryGetValue(key, out string value) ? value : null;

		public static int GetInt(string key, int defaultValue) => get(key) is string v ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
		public static float GetFloat(string key, float defaultValue) => get(key) is string v ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
		public static string GetString(string key, string defaultValue) => get(key) ?? defaultValue;
		public static void SetInt(string key, int value) => all()[key] = value.ToString(CultureInfo.InvariantCulture);
		public static void SetFloat(string key, float value) => all()[key] = value.ToString("R", CultureInfo.InvariantCulture);
		public static void SetString(string key, string value) => all()[key] = value;

		public static void Save() {
			File.WriteAllLines(file, all().Select(p => p.Key + "\t" + p.Value));
		}
	}

	// The phone's achievement service: it prints what is reported and answers that it was taken.
	public static class Social
	{
		public static void ReportProgress(string achievementID, double progress, Action<bool> callback) {
			Console.WriteLine("achievement " + achievementID + " reported at " + progress + "%");
			callback(true);
		}
	}

	public class WWW
	{
		public static string EscapeURL(string s) => WebUtility.UrlEncode(s);
	}

	// Read from this machine.
	public static class SystemInfo
	{
		public static string deviceModel => RuntimeInformation.OSArchitecture + " " + Environment.MachineName;
		public static DeviceType deviceType => DeviceType.Desktop;
		public static string deviceUniqueIdentifier => File.Exists("/etc/machine-id") ? File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
		public static string graphicsDeviceName => "none";
		public static string graphicsDeviceVersion => "none";
		public static string graphicsDeviceVendor => "none";
		public static string operatingSystem => RuntimeInformation.OSDescription;
		public static bool supportsAccelerometer => false;
	}
}
