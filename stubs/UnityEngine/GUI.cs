// Stand-in for the Unity engine's immediate-mode GUI: keeps what the scripts draw as text, and hands a tap to the button or slider under it.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public enum TextAnchor
	{
		UpperLeft,
		UpperCenter,
		UpperRight,
		MiddleCenter
	}

	public class RectOffset
	{
		public int top;

		public int bottom;
	}

	public class GUIStyleState
	{
		public Color textColor;

		public Texture2D background;
	}

	public class GUIStyle
	{
		public int fontSize;

		public TextAnchor alignment;

		public GUIStyleState normal = new GUIStyleState();

		public GUIStyleState hover = new GUIStyleState();

		public GUIStyleState active = new GUIStyleState();

		public float fixedWidth;

		public float fixedHeight;

		public RectOffset overflow = new RectOffset();
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();

		public GUIStyle button = new GUIStyle();

		public GUIStyle verticalScrollbar = new GUIStyle();

		public GUIStyle verticalScrollbarThumb = new GUIStyle();

		public GUIStyle horizontalSlider = new GUIStyle();

		public GUIStyle horizontalSliderThumb = new GUIStyle();
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();

		/// <summary>
		/// Nothing here reads depth, so OnGUI draws in object order, unlike Unity, where GUI.depth
		/// orders the scripts' GUI.
		/// </summary>
		public static int depth;

		// what the clipping lets through, and where (0, 0) of the drawing stands, in screen pixels
		private static List<Rect> clips = new List<Rect>();

		private static List<Vector2> origins = new List<Vector2>();

		internal static List<string> drawn = new List<string>();

		internal static Vector2? tap;

		internal static void BeginFrame()
		{
			clips.Clear();
			origins.Clear();
			clips.Add(new Rect(0, 0, Screen.width, Screen.height));
			origins.Add(Vector2.zero);
			drawn.Clear();
		}

		private static Rect OnScreen(Rect _rect)
		{
			Vector2 origin = origins[origins.Count - 1];
			return new Rect(_rect.x + origin.x, _rect.y + origin.y, _rect.width, _rect.height);
		}

		private static bool Visible(Rect _rect)
		{
			Rect clip = clips[clips.Count - 1];
			return _rect.x < clip.x + clip.width && clip.x < _rect.x + _rect.width && _rect.y < clip.y + clip.height && clip.y < _rect.y + _rect.height;
		}

		private static bool Tapped(Rect _rect)
		{
			if (tap.HasValue && _rect.Contains(tap.Value) && clips[clips.Count - 1].Contains(tap.Value))
			{
				tap = null;
				return true;
			}
			return false;
		}

		private static void Draw(string _kind, string _text, Rect _rect)
		{
			if (Visible(_rect))
			{
				drawn.Add(String.Format(CultureInfo.InvariantCulture, "{0} \"{1}\" {2:0},{3:0} {4:0}x{5:0}", _kind, _text.Replace("\n", "\\n"), _rect.x, _rect.y, _rect.width, _rect.height));
			}
		}

		private static void Push(Rect _clip, Vector2 _origin)
		{
			Rect clip = clips[clips.Count - 1];
			float x = Math.Max(clip.x, _clip.x);
			float y = Math.Max(clip.y, _clip.y);
			clips.Add(new Rect(x, y, Math.Max(0, Math.Min(clip.x + clip.width, _clip.x + _clip.width) - x), Math.Max(0, Math.Min(clip.y + clip.height, _clip.y + _clip.height) - y)));
			origins.Add(_origin);
		}

		private static void Pop()
		{
			clips.RemoveAt(clips.Count - 1);
			origins.RemoveAt(origins.Count - 1);
		}

		public static void Label(Rect _position, String _text)
		{
			Draw("label", _text, OnScreen(_position));
		}

		/// <summary>
		/// Texture labels here, and DrawTexture below, draw and record nothing, unlike Unity, which
		/// draws the image.
		/// </summary>
		public static void Label(Rect _position, Texture _image)
		{
		}

		public static void DrawTexture(Rect _position, Texture _image)
		{
		}

		public static bool Button(Rect _position, String _text)
		{
			Rect rect = OnScreen(_position);
			Draw("button", _text, rect);
			return Tapped(rect);
		}

		public static float HorizontalSlider(Rect _position, float _value, float _leftValue, float _rightValue)
		{
			Rect rect = OnScreen(_position);
			Vector2? point = tap;
			if (Tapped(rect))
			{
				// A tap sets the value at once from its x, so a tap a quarter of the way across a
				// 0 to 1 slider gives 0.25; swipes never move the slider, unlike Unity, where
				// dragging the thumb does.
				_value = _leftValue + (_rightValue - _leftValue) * (point.Value.x - rect.x) / rect.width;
			}
			Draw("slider", _value.ToString(CultureInfo.InvariantCulture), rect);
			return _value;
		}

		public static void BeginGroup(Rect _position)
		{
			Rect rect = OnScreen(_position);
			Push(rect, new Vector2(rect.x, rect.y));
		}

		public static void EndGroup()
		{
			Pop();
		}

		public static Vector2 BeginScrollView(Rect _position, Vector2 _scrollPosition, Rect _viewRect)
		{
			Rect rect = OnScreen(_position);
			_scrollPosition.x = Mathf.Clamp(_scrollPosition.x, 0, Mathf.Max(0, _viewRect.width - _position.width));
			_scrollPosition.y = Mathf.Clamp(_scrollPosition.y, 0, Mathf.Max(0, _viewRect.height - _position.height));
			Push(rect, new Vector2(rect.x - _scrollPosition.x, rect.y - _scrollPosition.y));
			return _scrollPosition;
		}

		public static void EndScrollView()
		{
			Pop();
		}
	}
}
