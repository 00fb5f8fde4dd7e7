// Stand-in for the Unity engine: time, input, screen, assets, saved preferences, immediate-mode GUI,
// the console, the application and the phone's Java activity, with only the members that the game's
// scripts use.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		internal static float unscaledDeltaTime;
		public static float timeScale = 1;
		public static float deltaTime { get { return unscaledDeltaTime * timeScale; } }
	}

	public enum TouchPhase { Began, Moved, Ended }
	public enum KeyCode { None = 0, Escape = 27 }
	public enum ScaleMode { StretchToFill }

	public struct Touch
	{
		public TouchPhase phase;
		/// <summary>In screen pixels, origin at the bottom left.</summary>
		public Vector2 position;
		public Touch(TouchPhase phase, Vector2 position) { this.phase = phase; this.position = position; }
	}

	/// <summary>The phone's touch screen; its first touch also acts as mouse button 0.</summary>
	public static class Input
	{
		internal static Touch[] current = new Touch[0];
		internal static KeyCode key, lastKey;
		public static bool multiTouchEnabled { get; set; }
		public static int touchCount { get { return current.Length; } }
		public static Touch[] touches { get { return (Touch[])current.Clone(); } }
		public static Touch GetTouch(int index) { return current[index]; }
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && touchCount > 0 && current[0].phase == TouchPhase.Began; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && touchCount > 0 && current[0].phase == TouchPhase.Ended; }
		public static bool GetMouseButton(int button) { return button == 0 && touchCount > 0 && current[0].phase != TouchPhase.Ended; }
		/// <summary>True in the frame the key goes down, not while it is held.</summary>
		public static bool GetKeyDown(KeyCode k) { return k != KeyCode.None && key == k && lastKey != k; }
	}

	public static class Screen
	{
		public static int width { get; private set; } = 480;
		public static int height { get; private set; } = 800;
		public static void SetResolution(int width, int height, bool fullscreen) { Screen.width = width; Screen.height = height; }
	}

	/// <summary>Prefabs are those the host registers by name; any other path gives a blank
	/// placeholder asset named by that path (a sound, the GUI skin, or a texture).</summary>
	public static class Resources
	{
		static readonly Dictionary<string, Object> art = new Dictionary<string, Object>();

		public static Object Load(string path)
		{
			GameObject prefab;
			if (Host.Prefabs.TryGetValue(path, out prefab)) return prefab;
			return Load(path, path.StartsWith("GUISkin/") ? typeof(GUISkin) : typeof(Texture2D));
		}
		public static Object Load(string path, Type systemTypeInstance)
		{
			if (systemTypeInstance == typeof(GameObject))
			{
				GameObject prefab;
				return Host.Prefabs.TryGetValue(path, out prefab) ? prefab : null;
			}
			string key = systemTypeInstance.Name + ":" + path;
			Object asset;
			if (!art.TryGetValue(key, out asset))
			{
				asset = (Object)Activator.CreateInstance(systemTypeInstance);
				asset.name = path;
				art[key] = asset;
			}
			return asset;
		}
	}

	/// <summary>Kept in a text file, one key a line: type (int, float or string), key and value,
	/// separated by tabs. The file is PLAYERPREFS if that is set, else
	/// ~/.config/unity3d/PlayerPrefs.txt; it is written on Save() and at quit.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		internal static string FilePath
		{
			get
			{
				string p = Environment.GetEnvironmentVariable("PLAYERPREFS");
				if (!string.IsNullOrEmpty(p)) return p;
				return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".config", "unity3d", "PlayerPrefs.txt");
			}
		}

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null) return values;
				values = new Dictionary<string, object>();
				if (File.Exists(FilePath))
				{
					foreach (string line in File.ReadAllLines(FilePath))
					{
						string[] f = line.Split(new[] { '\t' }, 3);
						if (f.Length < 3) continue;
						if (f[0] == "int") values[f[1]] = int.Parse(f[2], CultureInfo.InvariantCulture);
						else if (f[0] == "float") values[f[1]] = float.Parse(f[2], CultureInfo.InvariantCulture);
						else if (f[0] == "string") values[f[1]] = f[2];
					}
				}
				return values;
			}
		}

		static T Get<T>(string key, T defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
		}
		public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
		public static float GetFloat(string key, float defaultValue = 0) { return Get(key, defaultValue); }
		public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
		public static void SetInt(string key, int value) { Values[key] = value; }
		public static void SetFloat(string key, float value) { Values[key] = value; }
		public static void SetString(string key, string value) { Values[key] = value; }
		public static bool HasKey(string key) { return Values.ContainsKey(key); }
		public static void DeleteKey(string key) { Values.Remove(key); }
		public static void DeleteAll() { Values.Clear(); }

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> kv in Values)
			{
				string type = kv.Value is int ? "int" : kv.Value is float ? "float" : "string";
				lines.Add(type + "\t" + kv.Key + "\t" + Convert.ToString(kv.Value, CultureInfo.InvariantCulture));
			}
			string dir = Path.GetDirectoryName(Path.GetFullPath(FilePath));
			Directory.CreateDirectory(dir);
			File.WriteAllLines(FilePath, lines);
		}
	}

	/// <summary>Immediate-mode GUI: each frame's draw calls are recorded for the host to show, and a
	/// tap presses the first button drawn under it.</summary>
	public static class GUI
	{
		public static GUISkin skin;
		public static Matrix4x4 matrix = Host.Identity;

		public static bool Button(Rect position, string text, string style)
		{
			Rect r = matrix.Apply(position);
			Host.Drawn.Add(new Host.Drawing("button", style, r));
			return Host.TakeClick(r);
		}
		public static void DrawTexture(Rect position, Texture image)
		{
			if (image != null) Host.Drawn.Add(new Host.Drawing("texture", image.name, matrix.Apply(position)));
		}
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) { DrawTexture(position, image); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend) { DrawTexture(position, image); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect) { DrawTexture(position, image); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine("[log] " + message); }
	}

	public static class Application
	{
		/// <summary>Ends the player at the end of this frame, after OnApplicationQuit.</summary>
		public static void Quit() { Host.QuitRequested = true; }
	}

	/// <summary>The phone's Java side: the activity with its ad and offer-wall services. A call is
	/// printed and does nothing more; in particular nothing ever pays coins back.</summary>
	public class AndroidJavaObject
	{
		readonly string className;
		public AndroidJavaObject(string className) { this.className = className; }
		public void Call(string methodName, params object[] args)
		{
			Console.WriteLine("[android] " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
		public T GetStatic<T>(string fieldName)
		{
			return typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject(fieldName) : default(T);
		}
	}

	public static class Physics
	{
		/// <summary>The nearest collider along the ray.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float best = float.PositiveInfinity;
			foreach (Collider c in Host.Colliders())
			{
				Vector3 oc = ray.origin - c.worldCenter;
				float b = Vector3.Dot(oc, ray.direction);
				float disc = b * b - (Vector3.Dot(oc, oc) - c.radius * c.radius);
				if (disc < 0) continue;
				float t = -b - (float)Math.Sqrt(disc);
				if (t < 0) t = -b + (float)Math.Sqrt(disc);
				if (t < 0 || t >= best) continue;
				best = t;
				hitInfo.collider = c;
			}
			return hitInfo.collider != null;
		}
	}
}
