// Stand-in for the Unity engine's value types and maths (vectors, rectangles, colours, Mathf, Random).
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;

		public float y;

		public Vector2(float _x, float _y)
		{
			x = _x;
			y = _y;
		}

		public static Vector2 zero { get { return new Vector2(0, 0); } }
	}

	public struct Vector3
	{
		public float x;

		public float y;

		public float z;

		public Vector3(float _x, float _y, float _z)
		{
			x = _x;
			y = _y;
			z = _z;
		}

		public Vector3 normalized
		{
			get
			{
				float length = (float)Math.Sqrt(x * x + y * y + z * z);
				// Only an exact zero length gives the zero vector, unlike Unity, which also
				// returns zero for very short vectors.
				return length > 0 ? this * (1 / length) : new Vector3(0, 0, 0);
			}
		}

		public static Vector3 operator *(Vector3 _vector, float _factor)
		{
			return new Vector3(_vector.x * _factor, _vector.y * _factor, _vector.z * _factor);
		}
	}

	public struct Rect
	{
		public float x;

		public float y;

		public float width;

		public float height;

		public Rect(float _x, float _y, float _width, float _height)
		{
			x = _x;
			y = _y;
			width = _width;
			height = _height;
		}

		public bool Contains(Vector2 _point)
		{
			return _point.x >= x && _point.x < x + width && _point.y >= y && _point.y < y + height;
		}
	}

	public struct Color
	{
		public float r;

		public float g;

		public float b;

		public float a;

		public Color(float _r, float _g, float _b, float _a)
		{
			r = _r;
			g = _g;
			b = _b;
			a = _a;
		}
	}

	public struct Color32
	{
		public byte r;

		public byte g;

		public byte b;

		public byte a;

		public Color32(byte _r, byte _g, byte _b, byte _a)
		{
			r = _r;
			g = _g;
			b = _b;
			a = _a;
		}

		public static implicit operator Color(Color32 _color)
		{
			return new Color(_color.r / 255f, _color.g / 255f, _color.b / 255f, _color.a / 255f);
		}
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;

		public static float Round(float _value)
		{
			return (float)Math.Round(_value);
		}

		public static float Pow(float _value, float _power)
		{
			return (float)Math.Pow(_value, _power);
		}

		public static float Max(float _a, float _b)
		{
			return Math.Max(_a, _b);
		}

		public static float Min(float _a, float _b)
		{
			return Math.Min(_a, _b);
		}

		public static float Clamp(float _value, float _min, float _max)
		{
			return Math.Max(_min, Math.Min(_max, _value));
		}
	}

	public static class Random
	{
		private static System.Random random = new System.Random();

		public static int Range(int _min, int _max)
		{
			return random.Next(_min, _max);
		}

		public static float Range(float _min, float _max)
		{
			// The result never reaches _max here, unlike Unity, whose float Range can return _max
			// itself.
			return _min + (float)random.NextDouble() * (_max - _min);
		}
	}
}
