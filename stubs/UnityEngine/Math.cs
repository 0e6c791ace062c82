// Stand-in for the Unity engine, which cannot run here: its vector math, with the engine's
// conventions (left-handed, Y up, Z forward, Euler angles applied Z, then X, then Y).
using System;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }

		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public Vector3 normalized { get { float m = magnitude; return m > 1e-5f ? this / m : zero; } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator - (Vector3 a) { return new Vector3(-a.x, -a.y, -a.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator / (Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }

		public static float Distance (Vector3 a, Vector3 b)
		{
			return (a - b).magnitude;
		}

		public static Vector3 Reflect (Vector3 inDirection, Vector3 inNormal)
		{
			return inDirection - inNormal * (2 * N.Vector3.Dot(inDirection.n, inNormal.n));
		}

		internal N.Vector3 n { get { return new N.Vector3(x, y, z); } }
		internal static Vector3 From (N.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }
	}

	public struct Quaternion
	{
		N.Quaternion q;

		Quaternion (N.Quaternion q)
		{
			this.q = q;
		}

		public static Quaternion identity { get { return new Quaternion(N.Quaternion.Identity); } }

		public static Quaternion Euler (float x, float y, float z)
		{
			return new Quaternion(Axis(Vector3.up, y) * Axis(new Vector3(1, 0, 0), x) * Axis(Vector3.forward, z));
		}

		static N.Quaternion Axis (Vector3 axis, float degrees)
		{
			return N.Quaternion.CreateFromAxisAngle(axis.n, degrees * (float)Math.PI / 180);
		}

		static float Degrees (double radians)
		{
			return (float)((radians * 180 / Math.PI % 360 + 360) % 360);
		}

		public Vector3 eulerAngles
		{
			get
			{
				Vector3 f = this * Vector3.forward, u = this * Vector3.up, r = this * new Vector3(1, 0, 0);
				return new Vector3(Degrees(Math.Asin(Mathf.Clamp(-f.y, -1, 1))), Degrees(Math.Atan2(f.x, f.z)), Degrees(Math.Atan2(r.y, u.y)));
			}
		}

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t)
		{
			return new Quaternion(N.Quaternion.Slerp(a.q, b.q, Mathf.Clamp(t, 0, 1)));
		}

		// Faces along forward with world up kept up.
		public static Quaternion LookRotation (Vector3 forward)
		{
			Vector3 f = forward.normalized;
			return Euler(Degrees(Math.Asin(Mathf.Clamp(-f.y, -1, 1))), Degrees(Math.Atan2(f.x, f.z)), 0);
		}

		public static Quaternion FromToRotation (Vector3 fromDirection, Vector3 toDirection)
		{
			N.Vector3 a = fromDirection.normalized.n, b = toDirection.normalized.n;
			N.Vector3 axis = N.Vector3.Cross(a, b);
			float dot = N.Vector3.Dot(a, b);
			if (axis.Length() < 1e-6f)
			{
				if (dot >= 0)
					return identity;
				axis = N.Vector3.Cross(a, Math.Abs(a.X) < 0.9f ? N.Vector3.UnitX : N.Vector3.UnitY);
			}
			return new Quaternion(N.Quaternion.CreateFromAxisAngle(N.Vector3.Normalize(axis), (float)Math.Acos(Mathf.Clamp(dot, -1, 1))));
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) { return new Quaternion(a.q * b.q); }
		public static Vector3 operator * (Quaternion rotation, Vector3 point) { return Vector3.From(N.Vector3.Transform(point.n, rotation.q)); }

		internal N.Matrix4x4 matrix { get { return N.Matrix4x4.CreateFromQuaternion(q); } }
	}

	public struct Matrix4x4
	{
		N.Matrix4x4 m;

		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s)
		{
			return new Matrix4x4 { m = N.Matrix4x4.CreateScale(s.n) * q.matrix * N.Matrix4x4.CreateTranslation(pos.n) };
		}

		public Matrix4x4 inverse
		{
			get
			{
				N.Matrix4x4 i;
				N.Matrix4x4.Invert(m, out i);
				return new Matrix4x4 { m = i };
			}
		}

		public Vector3 MultiplyVector (Vector3 vector)
		{
			return Vector3.From(N.Vector3.TransformNormal(vector.n, m));
		}
	}

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}
	}

	public static class Random
	{
		static readonly System.Random source = new System.Random();

		// The max is left out.
		public static int Range (int min, int max)
		{
			return source.Next(min, max);
		}

		/// <summary>
		/// This comes from NextDouble, so in this stub value never reaches 1, unlike Unity, whose
		/// Random.value can return 1.
		/// </summary>
		public static float value { get { return (float)source.NextDouble(); } }
	}
}
