// Stand-in for the Unity engine's value types and Mathf (no engine on these machines): the members
// the game's scripts use.
using System;

namespace UnityEngine
{
	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		/// <summary>Linear blend from a to b, with t clamped to 0..1.</summary>
		public static Color Lerp(Color a, Color b, float t)
		{
			t = Mathf.Clamp01(t);
			return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;
	}

	public static class Mathf
	{
		public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);

		/// <summary>From from to to along 3t² − 2t³, with t clamped to 0..1.</summary>
		public static float SmoothStep(float from, float to, float t)
		{
			t = Clamp01(t);
			t = t * t * (3f - 2f * t);
			return from + (to - from) * t;
		}

		public static int FloorToInt(float f) => (int)Math.Floor(f);
	}
}
