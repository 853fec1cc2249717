// A plain stand-in for the Unity engine: the vector, rotation and matrix types that the scripts call.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
		public static Vector3 up { get { return new Vector3(0, 1, 0); } }
		public static Vector3 left { get { return new Vector3(-1, 0, 0); } }
		public static Vector3 right { get { return new Vector3(1, 0, 0); } }
		public static Vector3 forward { get { return new Vector3(0, 0, 1); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return a + -b; }
		public static Vector3 operator -(Vector3 a) { return a * -1; }
		public static Vector3 operator *(Vector3 a, float f) { return new Vector3(a.x * f, a.y * f, a.z * f); }
		public static float Dot(Vector3 a, Vector3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * Mathf.Clamp01(t); }
		/// <summary>
		/// A zero vector becomes NaN here, whereas Unity's Normalize sets a vector too small to
		/// normalize to zero.
		/// </summary>
		public void Normalize() { this = this * (1 / (float)Math.Sqrt(Dot(this, this))); }
		public static implicit operator Vector4(Vector3 v) { return new Vector4(v.x, v.y, v.z, 0); }
		public override string ToString() { return string.Format("({0:F2}, {1:F2}, {2:F2})", x, y, z); }
	}

	public struct Vector4
	{
		public float x, y, z, w;
		public Vector4(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		/// <summary>
		/// Any index other than 0, 1 or 2 reads w, and there is no setter; Unity throws for an
		/// index outside 0 to 3.
		/// </summary>
		public float this[int i] { get { return i == 0 ? x : i == 1 ? y : i == 2 ? z : w; } }
		public static Vector4 operator *(Vector4 a, float f) { return new Vector4(a.x * f, a.y * f, a.z * f, a.w * f); }
		public static float Dot(Vector4 a, Vector4 b) { return a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w; }
	}

	public struct Quaternion
	{
		public float x, y, z, w;
		public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }

		// The shortest turn that takes the z axis onto the direction d.
		internal static Quaternion Facing(Vector3 d)
		{
			d.Normalize();
			if (d.z < -0.9999f) return new Quaternion(0, 1, 0, 0);
			var q = new Vector4(-d.y, d.x, 0, 1 + d.z);
			q = q * (1 / (float)Math.Sqrt(Vector4.Dot(q, q)));
			return new Quaternion(q.x, q.y, q.z, q.w);
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			var u = new Vector3(q.x, q.y, q.z);
			var t = Cross(u, v) * 2;
			return v + t * q.w + Cross(u, t);
		}

		static Vector3 Cross(Vector3 a, Vector3 b) { return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
	}

	// Unity's layout: element (row, column) is m[row + 4 * column].
	public struct Matrix4x4
	{
		/// <summary>
		/// A default Matrix4x4 has no array, so indexing it throws, unlike Unity, where the default
		/// is the zero matrix.
		/// </summary>
		float[] m;
		public float this[int i] { get { return m[i]; } set { m[i] = value; } }
		public float this[int row, int column] { get { return m[row + 4 * column]; } set { m[row + 4 * column] = value; } }

		internal static Matrix4x4 Rows(params float[] rows)
		{
			var r = new Matrix4x4 { m = new float[16] };
			for (int i = 0; i < 16; i++) r[i / 4, i % 4] = rows[i];
			return r;
		}

		internal Matrix4x4 Copy() { return new Matrix4x4 { m = (float[])m.Clone() }; }

		internal static Matrix4x4 Perspective(float fov, float aspect, float near, float far)
		{
			float f = 1 / (float)Math.Tan(fov * Math.PI / 360);
			return Rows(f / aspect, 0, 0, 0, 0, f, 0, 0, 0, 0, (far + near) / (near - far), 2 * far * near / (near - far), 0, 0, -1, 0);
		}

		public Matrix4x4 inverse
		{
			get
			{
				var a = new double[4, 8];
				for (int r = 0; r < 4; r++) { for (int c = 0; c < 4; c++) a[r, c] = this[r, c]; a[r, 4 + r] = 1; }
				for (int c = 0; c < 4; c++)
				{
					int p = c;
					for (int r = c + 1; r < 4; r++) if (Math.Abs(a[r, c]) > Math.Abs(a[p, c])) p = r;
					for (int k = 0; k < 8; k++) { var t = a[c, k]; a[c, k] = a[p, k]; a[p, k] = t; }
					var d = a[c, c];
					for (int k = 0; k < 8; k++) a[c, k] /= d;
					for (int r = 0; r < 4; r++)
						if (r != c) { var f = a[r, c]; for (int k = 0; k < 8; k++) a[r, k] -= f * a[c, k]; }
				}
				var inv = Rows(new float[16]);
				for (int r = 0; r < 4; r++) for (int c = 0; c < 4; c++) inv[r, c] = (float)a[r, 4 + c];
				return inv;
			}
		}

		public static Vector4 operator *(Matrix4x4 a, Vector4 v)
		{
			var o = new float[4];
			for (int r = 0; r < 4; r++) for (int c = 0; c < 4; c++) o[r] += a[r, c] * v[c];
			return new Vector4(o[0], o[1], o[2], o[3]);
		}

		public Vector3 MultiplyPoint(Vector3 p)
		{
			var v = this * new Vector4(p.x, p.y, p.z, 1);
			return new Vector3(v.x / v.w, v.y / v.w, v.z / v.w);
		}

		public Vector3 MultiplyVector(Vector3 p)
		{
			var v = this * (Vector4)p;
			return new Vector3(v.x, v.y, v.z);
		}

		public override string ToString()
		{
			var s = "";
			for (int r = 0; r < 4; r++) s += string.Format("[{0:F3} {1:F3} {2:F3} {3:F3}]", this[r, 0], this[r, 1], this[r, 2], this[r, 3]);
			return s;
		}
	}

	public static class Mathf
	{
		public static float Clamp01(float f) { return Math.Max(0, Math.Min(1, f)); }
		public static float Sign(float f) { return f >= 0 ? 1 : -1; }
		public static float PingPong(float t, float length)
		{
			// For a negative t the % here leaves a negative remainder, so the result differs from
			// Unity, which first wraps t into 0 to 2 × length.
			t = t % (2 * length);
			return length - Math.Abs(t - length);
		}
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color red { get { return new Color(1, 0, 0, 1); } }
		public static Color green { get { return new Color(0, 1, 0, 1); } }
		public override string ToString() { return string.Format("RGBA({0}, {1}, {2}, {3})", r, g, b, a); }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}
}
