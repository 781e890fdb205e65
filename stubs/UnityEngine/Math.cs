// Stand-in for the Unity engine's value types and random numbers, which are not here.
using System;

namespace UnityEngine
{
	/// <summary>
	/// A point or direction in the plane.
	/// </summary>
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 operator -(Vector2 a, Vector2 b)
		{
			return new Vector2(a.x - b.x, a.y - b.y);
		}

		/// <summary>
		/// Lies in the plane z = 0.
		/// </summary>
		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
		}
	}

	/// <summary>
	/// A point or direction in space.
	/// </summary>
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

		public static Vector3 Cross(Vector3 a, Vector3 b)
		{
			return new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
	}

	/// <summary>
	/// An RGBA colour, each channel from 0 to 1.
	/// </summary>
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
	}

	/// <summary>
	/// Float helpers.
	/// </summary>
	public static class Mathf
	{
		public static float Min(float a, float b)
		{
			return Math.Min(a, b);
		}
	}

	/// <summary>
	/// Random numbers, as the engine gives them.
	/// </summary>
	public static class Random
	{
		private static readonly System.Random source = new System.Random();

		/// <summary>
		/// Includes both ends: the roll is one of 2^24 + 1 evenly spaced values from min to max.
		/// </summary>
		public static float Range(float min, float max)
		{
			return min + (max - min) * (source.Next((1 << 24) + 1) / (float)(1 << 24));
		}
	}
}
