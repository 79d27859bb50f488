// Stand-in for Unity's engine (UnityEngine), not the real thing: the value types the scripts use.
using N = System.Numerics;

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

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static explicit operator N.Vector3(Vector3 v)
		{
			return new N.Vector3(v.x, v.y, v.z);
		}

		public static explicit operator Vector3(N.Vector3 v)
		{
			return new Vector3(v.X, v.Y, v.Z);
		}

		/// <summary>
		/// Drops trailing zeros, so (1, 0, 0) prints as "(1, 0, 0)", unlike Unity, which prints a
		/// fixed number of decimals.
		/// </summary>
		public override string ToString()
		{
			return "(" + x.ToString("0.##") + ", " + y.ToString("0.##") + ", " + z.ToString("0.##") + ")";
		}
	}

	public struct Quaternion
	{
		public float x;

		public float y;

		public float z;

		public float w;

		public static readonly Quaternion identity = new Quaternion { w = 1 };

		public static explicit operator N.Quaternion(Quaternion q)
		{
			return new N.Quaternion(q.x, q.y, q.z, q.w);
		}

		public static explicit operator Quaternion(N.Quaternion q)
		{
			return new Quaternion { x = q.X, y = q.Y, z = q.Z, w = q.W };
		}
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

		public bool Contains(Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			return "(" + x.ToString("0.#") + ", " + y.ToString("0.#") + ", " + width.ToString("0.#") + ", " + height.ToString("0.#") + ")";
		}
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
	}

	public enum KeyCode
	{
		/// <summary>
		/// Only Escape is defined here, unlike Unity's KeyCode, which lists every key.
		/// </summary>
		Escape
	}
}
