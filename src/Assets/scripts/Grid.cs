/*
 * Draws Unity GUI labels, buttons and textures on a grid whose unit is a twentieth of the screen
 * width. Each helper turns its unit rectangle into pixels through UnitRect before it calls GUI, so
 * heights use the same width-based unit.
 */
using System;
using UnityEngine;

public static class Grid
{
	public static float screenWidth
	{
		get { return Screen.width; }
	}

	public static float screenHeight
	{
		get { return Screen.height; }
	}

	// the screen is 20 units wide
	public static float Unit(float _value)
	{
		// With Screen.width 800, Unit(1) is 40 and Unit(20) is the full 800.
		return _value * Screen.width / 20;
	}

	private static Rect UnitRect(float _x, float _y, float _width, float _height)
	{
		return new Rect(Unit(_x), Unit(_y), Unit(_width), Unit(_height));
	}

	public static void LabelString(float _x, float _y, float _width, float _height, String _text)
	{
		GUI.Label(UnitRect(_x, _y, _width, _height), _text);
	}

	public static bool ButtonString(float _x, float _y, float _width, float _height, String _text)
	{
		return GUI.Button(UnitRect(_x, _y, _width, _height), _text);
	}

	public static void LabelDrawTexture(float _x, float _y, float _width, float _height, Texture _texture)
	{
		GUI.DrawTexture(UnitRect(_x, _y, _width, _height), _texture);
	}

	public static void LabelTexture(float _x, float _y, float _width, float _height, Texture _texture)
	{
		GUI.Label(UnitRect(_x, _y, _width, _height), _texture);
	}

	public static bool ButtonStringCenterHeight(float _x, float _width, float _height, String _text)
	{
		// Only y is in pixels here: on an 800 by 600 screen, height 2 is 80 px, so y is (600 - 80)
		// / 2 = 260.
		return GUI.Button(new Rect(Unit(_x), (Screen.height - Unit(_height)) / 2, Unit(_width), Unit(_height)), _text);
	}

	// the straight line through (x1, y1) and (x2, y2), kept within y1..y2
	public static float AffineFunc(float _value, float _x1, float _x2, float _y1, float _y2)
	{
		// For example, value 5 on the line from (0, 100) to (10, 200) gives 150, and value 15
		// gives 250, which is clamped to 200.
		float y = _y1 + (_value - _x1) * (_y2 - _y1) / (_x2 - _x1);
		return Mathf.Clamp(y, Mathf.Min(_y1, _y2), Mathf.Max(_y1, _y2));
	}
}
