// Stand-in for the engine (UnityEngine): the value types, enums and maths the scripts use.
using System.Globalization;

namespace UnityEngine;

public struct Vector2
{
		public float x, y;

		public Vector2 (float x, float y)
		{
				this.x = x;
				this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v)
		{
				return new Vector3 (v.x, v.y, 0);
		}
}

public struct Vector3
{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
				this.x = x;
				this.y = y;
				this.z = z;
		}

		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
				return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
				return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator - (Vector3 a)
		{
				return new Vector3 (-a.x, -a.y, -a.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
				return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public override string ToString ()
		{
				return string.Format (CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
}

/// <summary>
/// Holds a rotation as its Euler angles.
/// </summary>
public struct Quaternion
{
		public Vector3 eulerAngles;

		public Quaternion (Vector3 eulerAngles)
		{
				this.eulerAngles = eulerAngles;
		}
}

public struct Rect
{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
				this.x = x;
				this.y = y;
				this.width = width;
				this.height = height;
		}

		public bool Contains (Vector3 point)
		{
				return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
}

public struct RaycastHit
{
		public Collider collider;
}

public struct Touch
{
		public Vector2 position;
		public TouchPhase phase;
}

public enum TouchPhase { Began, Ended }

public enum KeyCode { Escape }

public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, OSXWebPlayer, WindowsWebPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, WP8Player }

public static class Mathf
{
		public const float Infinity = float.PositiveInfinity;
}

public static class Random
{
		private static readonly System.Random random = new System.Random ();

		/// <summary>
		/// The upper bound is excluded.
		/// </summary>
		public static int Range (int min, int max)
		{
				return random.Next (min, max);
		}

		public static float Range (float min, float max)
		{
				// Unity's float Range includes max, but NextDouble stays below 1, so this one
				// never returns max.
				return min + (float)random.NextDouble () * (max - min);
		}
}
