// Stand-in for the Unity engine, not Unity: the vector, rotation, colour and rectangle values that src/ uses.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 down => new Vector3(0f, -1f, 0f);

		internal float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);

		/// <summary>
		/// Any axis other than 0 or 1 gives z in this stub, unlike Unity, whose Vector3 indexer
		/// throws for an index outside 0 to 2.
		/// </summary>
		internal float this[int axis] => axis == 0 ? x : axis == 1 ? y : z;

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator /(Vector3 a, float d)
		{
			return new Vector3(a.x / d, a.y / d, a.z / d);
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * Clamp01(t);
		}

		internal static float Clamp01(float t)
		{
			return Math.Max(0f, Math.Min(1f, t));
		}
	}

	public struct Quaternion
	{
		public float x;

		public float y;

		public float z;

		public float w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Quaternion identity => new Quaternion(0f, 0f, 0f, 1f);

		/// <summary>
		/// Turns about z first, then x, then y, each in degrees.
		/// </summary>
		public static Quaternion Euler(float x, float y, float z)
		{
			return Turn(y, new Vector3(0f, 1f, 0f)) * Turn(x, new Vector3(1f, 0f, 0f)) * Turn(z, new Vector3(0f, 0f, 1f));
		}

		static Quaternion Turn(float degrees, Vector3 axis)
		{
			double half = degrees * Math.PI / 360.0;
			Vector3 v = axis * (float)Math.Sin(half);
			return new Quaternion(v.x, v.y, v.z, (float)Math.Cos(half));
		}

		public static Quaternion operator *(Quaternion a, Quaternion b)
		{
			return new Quaternion(a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y, a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x, a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w, a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			Quaternion turned = q * new Quaternion(v.x, v.y, v.z, 0f) * new Quaternion(-q.x, -q.y, -q.z, q.w);
			return new Vector3(turned.x, turned.y, turned.z);
		}

		/// <summary>
		/// Blends along the shorter way and normalises the result.
		/// </summary>
		public static Quaternion Lerp(Quaternion a, Quaternion b, float t)
		{
			t = Vector3.Clamp01(t);
			float s = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0f ? -t : t;
			Quaternion q = new Quaternion(a.x * (1f - t) + b.x * s, a.y * (1f - t) + b.y * s, a.z * (1f - t) + b.z * s, a.w * (1f - t) + b.w * s);
			float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
		}
	}

	public struct Color
	{
		public float r;

		public float g;

		public float b;

		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white => new Color(1f, 1f, 1f, 1f);

		public static Color red => new Color(1f, 0f, 0f, 1f);
	}

	public struct Rect
	{
		public float x;

		public float y;

		public float width;

		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}
}
