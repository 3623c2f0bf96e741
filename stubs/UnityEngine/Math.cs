// Stand-in for the Unity engine's math types (Vector2, Vector3, Quaternion, Mathf, Color, Random,
// LayerMask): only the members the game's scripts call. Random has a fixed seed, so runs repeat.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y); } }
		public static Vector2 operator + (Vector2 a, Vector2 b) { return new Vector2 (a.x + b.x, a.y + b.y); }
		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2 (a.x - b.x, a.y - b.y); }
		public static Vector2 operator * (Vector2 a, float d) { return new Vector2 (a.x * d, a.y * d); }
		public static Vector2 operator / (Vector2 a, float d) { return new Vector2 (a.x / d, a.y / d); }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
		public static implicit operator Vector3 (Vector2 v) { return new Vector3 (v.x, v.y, 0); }
		public static float Angle (Vector2 from, Vector2 to) { return Vector3.Angle (from, to); }
		public static float Distance (Vector2 a, Vector2 b) { return (a - b).magnitude; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y) : this (x, y, 0) { }
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }
		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y + z * z); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static float Distance (Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp01 (t);
			return a + (b - a) * t;
		}
		public static float Angle (Vector3 from, Vector3 to)
		{
			float m = from.magnitude * to.magnitude;
			if (m == 0)
				return 0;
			float cos = Mathf.Clamp ((from.x * to.x + from.y * to.y + from.z * to.z) / m, -1, 1);
			return (float)Math.Acos (cos) * Mathf.Rad2Deg;
		}
	}

	public struct Quaternion
	{
		Vector3 euler;
		public static Quaternion identity { get { return new Quaternion (); } }
		public static Quaternion Euler (float x, float y, float z) { return new Quaternion { euler = new Vector3 (x, y, z) }; }
		public Vector3 eulerAngles { get { return euler; } }
	}

	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180);
		public const float Rad2Deg = (float)(180 / Math.PI);
		public static float Clamp (float v, float min, float max) { return v < min ? min : v > max ? max : v; }
		public static float Clamp01 (float v) { return Clamp (v, 0, 1); }
		public static float Abs (float v) { return Math.Abs (v); }
		public static float Sqrt (float v) { return (float)Math.Sqrt (v); }
		public static float Sin (float v) { return (float)Math.Sin (v); }
		public static float Cos (float v) { return (float)Math.Cos (v); }
		public static int RoundToInt (float v) { return (int)Math.Round (v); }
		public static float Lerp (float a, float b, float t) { return a + (b - a) * Clamp01 (t); }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b) : this (r, g, b, 1) { }
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color (1, 1, 1); } }
		public static Color red { get { return new Color (1, 0, 0); } }
		public override string ToString () { return string.Format ("({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r, g, b, a); }
	}

	public static class Random
	{
		static readonly System.Random generator = new System.Random (7);
		public static int Range (int min, int max) { return min >= max ? min : generator.Next (min, max); }
		public static float Range (float min, float max) { return min + (float)generator.NextDouble () * (max - min); }
	}

	public struct LayerMask
	{
		public int value;
	}
}
