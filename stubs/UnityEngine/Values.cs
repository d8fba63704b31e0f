// Stand-in for the engine's value types and static services (vectors, rotation, colour, Mathf,
// Random, Time, Application, Input, PlayerPrefs), with the engine's names.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static Vector2 up { get { return new Vector2(0, 1); } }
		public static Vector2 right { get { return new Vector2(1, 0); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y); } }

		public static Vector2 MoveTowards(Vector2 current, Vector2 target, float maxDistanceDelta)
		{
			Vector2 d = target - current;
			float dist = d.magnitude;
			return dist <= maxDistanceDelta || dist == 0 ? target : current + d * (maxDistanceDelta / dist);
		}

		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.x - b.x, a.y - b.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static Vector2 operator /(Vector2 a, float d) { return new Vector2(a.x / d, a.y / d); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
		public override string ToString() { return "(" + x.ToString("F2", CultureInfo.InvariantCulture) + ", " + y.ToString("F2", CultureInfo.InvariantCulture) + ")"; }
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 one { get { return new Vector3(1, 1, 1); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
	}

	/// <summary>A rotation about z only, kept as a unit quaternion.</summary>
	public struct Quaternion
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public static Quaternion identity { get { return new Quaternion { w = 1 }; } }

		public static Quaternion Euler(float x, float y, float z)
		{
			double half = z * Mathf.Deg2Rad / 2;
			return new Quaternion { z = (float)Math.Sin(half), w = (float)Math.Cos(half) };
		}

		/// <summary>z in 0..360.</summary>
		public Vector3 eulerAngles
		{
			get
			{
				float a = (float)(2 * Math.Atan2(z, w) * Mathf.Rad2Deg) % 360f;
				return new Vector3(0, 0, a < 0 ? a + 360f : a);
			}
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1, 1, 1, 1); } }
	}

	public struct Color32
	{
		public byte r;
		public byte g;
		public byte b;
		public byte a;
		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static implicit operator Color(Color32 c) { return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f); }
	}

	public static class Mathf
	{
		public const float Rad2Deg = 57.29578f;
		public const float Deg2Rad = 0.01745329f;
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Max(float a, float b) { return a > b ? a : b; }
		public static int Max(int a, int b) { return a > b ? a : b; }
		public static int Min(int a, int b) { return a < b ? a : b; }
		public static float Floor(float f) { return (float)Math.Floor(f); }
		public static int FloorToInt(float f) { return (int)Math.Floor(f); }
		public static float Atan2(float y, float x) { return (float)Math.Atan2(y, x); }
		public static float Cos(float f) { return (float)Math.Cos(f); }
		public static float Sin(float f) { return (float)Math.Sin(f); }
		public static float Lerp(float a, float b, float t) { return a + (b - a) * Math.Clamp(t, 0f, 1f); }
	}

	public static class Random
	{
		static System.Random rng = new System.Random();
		public static void InitState(int seed) { rng = new System.Random(seed); }
		/// <summary>max excluded.</summary>
		public static int Range(int min, int max) { return min >= max ? min : rng.Next(min, max); }
		/// <summary>max included.</summary>
		public static float Range(float min, float max) { return min + (max - min) * rng.Next(0, 1000001) / 1000000f; }
	}

	public static class Time
	{
		internal static double clock;
		public static float deltaTime { get; internal set; }
		/// <summary>
		/// Fixed at 0.02 with no setter, whereas Unity lets scripts set fixedDeltaTime.
		/// </summary>
		public static float fixedDeltaTime { get { return 0.02f; } }
		/// <summary>0 stops game time: no fixed steps, deltaTime 0.</summary>
		public static float timeScale { get; set; } = 1;
	}

	public static class Application
	{
		public static int targetFrameRate { get; set; }
		/// <summary>
		/// Prints the URL instead of opening it, as Unity does.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("open: " + url); }
	}

	public enum TouchPhase { Began, Stationary }

	public struct Touch
	{
		public TouchPhase phase;
	}

	/// <summary>The pointer the host sets: button 0, and one touch while it is down.</summary>
	public static class Input
	{
		static bool held, down, up;

		internal static void Set(bool pressed)
		{
			down = pressed && !held;
			up = !pressed && held;
			held = pressed;
		}

		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static int touchCount { get { return held ? 1 : 0; } }
		/// <summary>
		/// On the release frame this is empty, where Unity would report the touch with
		/// TouchPhase.Ended; Moved is never reported.
		/// </summary>
		public static Touch[] touches
		{
			get { return held ? new[] { new Touch { phase = down ? TouchPhase.Began : TouchPhase.Stationary } } : new Touch[0]; }
		}
	}

	/// <summary>Keys live in one plain text file in the working directory, read at first use and
	/// written by Save; a missing key reads 0.</summary>
	public static class PlayerPrefs
	{
		const string File = "PlayerPrefs.txt";
		static Dictionary<string, string> keys;

		static Dictionary<string, string> Keys
		{
			get
			{
				if (keys == null)
				{
					keys = new Dictionary<string, string>();
					if (System.IO.File.Exists(File))
						foreach (string line in System.IO.File.ReadAllLines(File))
						{
							int eq = line.IndexOf('=');
							if (eq > 0) keys[line.Substring(0, eq)] = line.Substring(eq + 1);
						}
				}
				return keys;
			}
		}

		public static int GetInt(string key) { return Keys.TryGetValue(key, out string v) && int.TryParse(v, out int i) ? i : 0; }
		public static float GetFloat(string key)
		{
			return Keys.TryGetValue(key, out string v) && v.EndsWith("f") && float.TryParse(v.TrimEnd('f'), NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : 0;
		}
		public static void SetInt(string key, int value) { Keys[key] = value.ToString(CultureInfo.InvariantCulture); }
		public static void SetFloat(string key, float value) { Keys[key] = value.ToString("R", CultureInfo.InvariantCulture) + "f"; }

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, string> k in Keys) lines.Add(k.Key + "=" + k.Value);
			System.IO.File.WriteAllLines(File, lines);
		}

		public static void DeleteAll()
		{
			Keys.Clear();
			Save();
		}
	}
}
