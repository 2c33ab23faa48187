// Stand-in for Unity's math types, as far as src and the example call them.
// A Quaternion keeps its Euler angles in degrees and turns a vector about z, then x, then y, as
// Unity does.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

		public override string ToString() => FormattableString.Invariant($"({x:0.##}, {y:0.##}, {z:0.##})");
	}

	public struct Quaternion
	{
		/// <summary>
		/// A plain field that keeps the angles as given, so Euler(-30, 0, 0) reads back -30,
		/// whereas Unity derives eulerAngles from the stored x, y, z, w and returns each in 0 to
		/// 360.
		/// </summary>
		public Vector3 eulerAngles;

		public static Quaternion identity => new Quaternion();

		public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };

		public static Vector3 operator *(Quaternion rotation, Vector3 v)
		{
			Vector3 e = rotation.eulerAngles;
			(v.x, v.y) = Turn(v.x, v.y, e.z);
			(v.y, v.z) = Turn(v.y, v.z, e.x);
			(v.z, v.x) = Turn(v.z, v.x, e.y);
			return v;
		}

		static (float, float) Turn(float a, float b, float degrees)
		{
			double r = degrees * Math.PI / 180, cos = Math.Cos(r), sin = Math.Sin(r);
			return ((float)(a * cos - b * sin), (float)(a * sin + b * cos));
		}
	}

	public struct Matrix4x4
	{
		// Only the scale is kept: the GUI is all that src hands a matrix.
		public float m00, m11;

		public static Matrix4x4 TRS(Vector3 position, Quaternion rotation, Vector3 scale) => new Matrix4x4 { m00 = scale.x, m11 = scale.y };
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;

		/// <summary>
		/// Prints bare numbers, where Unity's Rect labels them x:, y:, width: and height:.
		/// </summary>
		public override string ToString() => FormattableString.Invariant($"({x}, {y}, {width:0.#}, {height:0.#})");
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white => new Color(1, 1, 1, 1);
	}

	public static class Mathf
	{
		public static float Floor(float f) => (float)Math.Floor(f);
		public static float Round(float f) => (float)Math.Round(f);
		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
	}
}
