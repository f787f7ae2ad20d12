// Stand-in for Unity's engine (UnityEngine): the math types that the scripts use, plain.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y) : this(x, y, 0) { }
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		internal static Vector3 zero => new Vector3(0, 0, 0);
		internal static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		public static float Magnitude(Vector3 v) => v.magnitude;
		internal static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		internal static Vector3 Cross(Vector3 a, Vector3 b) => new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		public static Vector3 Normalize(Vector3 v) { float m = v.magnitude; return m > 1e-5f ? v / m : zero; }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { t = Mathf.Clamp01(t); return a + (b - a) * t; }
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.x, -a.y, -a.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator *(float d, Vector3 a) => a * d;
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);
		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity => new Quaternion(0, 0, 0, 1);

		static Quaternion Axis(Vector3 axis, float degrees)
		{
			float half = degrees * Mathf.Deg2Rad / 2, s = Mathf.Sin(half);
			return new Quaternion(axis.x * s, axis.y * s, axis.z * s, Mathf.Cos(half));
		}
		// Unity turns about z, then x, then y.
		public static Quaternion Euler(float x, float y, float z) => Axis(Vector3.up, y) * Axis(new Vector3(1, 0, 0), x) * Axis(Vector3.forward, z);
		public static Quaternion Euler(Vector3 euler) => Euler(euler.x, euler.y, euler.z);

		internal static Quaternion Inverse(Quaternion q) => new Quaternion(-q.x, -q.y, -q.z, q.w);

		public static Quaternion Slerp(Quaternion a, Quaternion b, float t)
		{
			t = Mathf.Clamp01(t);
			float cos = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w;
			if (cos < 0) { cos = -cos; b = new Quaternion(-b.x, -b.y, -b.z, -b.w); }
			float wa = 1 - t, wb = t;
			if (cos < 0.9995f)
			{
				float angle = (float)Math.Acos(cos), sin = Mathf.Sin(angle);
				wa = Mathf.Sin(wa * angle) / sin;
				wb = Mathf.Sin(wb * angle) / sin;
			}
			var q = new Quaternion(a.x * wa + b.x * wb, a.y * wa + b.y * wb, a.z * wa + b.z * wb, a.w * wa + b.w * wb);
			float n = (float)Math.Sqrt(q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion(q.x / n, q.y / n, q.z / n, q.w / n);
		}

		// The turn that points z at forward, with y kept as near to up as it goes.
		public static Quaternion LookRotation(Vector3 forward)
		{
			Vector3 f = Vector3.Normalize(forward), r = Vector3.Normalize(Vector3.Cross(Vector3.up, f));
			if (r.magnitude < 0.5f) r = new Vector3(1, 0, 0);
			Vector3 u = Vector3.Cross(f, r);
			float trace = r.x + u.y + f.z;
			if (trace > 0)
			{
				float s = (float)Math.Sqrt(trace + 1) * 2;
				return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
			}
			if (r.x > u.y && r.x > f.z)
			{
				float s = (float)Math.Sqrt(1 + r.x - u.y - f.z) * 2;
				return new Quaternion(s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
			}
			if (u.y > f.z)
			{
				float s = (float)Math.Sqrt(1 + u.y - r.x - f.z) * 2;
				return new Quaternion((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
			}
			float sz = (float)Math.Sqrt(1 + f.z - r.x - u.y) * 2;
			return new Quaternion((f.x + r.z) / sz, (f.y + u.z) / sz, sz / 4, (r.y - u.x) / sz);
		}

		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y + a.y * b.w + a.z * b.x - a.x * b.z,
			a.w * b.z + a.z * b.w + a.x * b.y - a.y * b.x,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var p = q * new Quaternion(v.x, v.y, v.z, 0) * Inverse(q);
			return new Vector3(p.x, p.y, p.z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Ray
	{
		public Vector3 origin, direction;
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = Vector3.Normalize(direction); }
	}

	public struct RaycastHit
	{
		public Collider collider;
		public float distance;
	}

	public static class Mathf
	{
		internal const float Deg2Rad = (float)(Math.PI / 180);
		public static float Abs(float f) => Math.Abs(f);
		public static float Sin(float f) => (float)Math.Sin(f);
		internal static float Cos(float f) => (float)Math.Cos(f);
		internal static float Clamp01(float f) => f < 0 ? 0 : f > 1 ? 1 : f;
		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
		public static int FloorToInt(float f) => (int)Math.Floor(f);
	}

	public static class Random
	{
		/// <summary>
		/// Seeded with a fixed 1, and seeded so again by EngineHost.Reset, so every run draws the
		/// same numbers; Unity seeds its generator differently on each start.
		/// </summary>
		internal static System.Random source = new System.Random(1);
		// The whole-number form leaves max out, the other takes it in, as Unity's do.
		public static int Range(int min, int max) => max <= min ? min : source.Next(min, max);
		/// <summary>
		/// NextDouble stays below 1, so the result can equal min but never max, unlike Unity's
		/// float Range, which can return max too.
		/// </summary>
		public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
	}
}
