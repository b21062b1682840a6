using UnityEngine;

// touch-drag scrolling for the scroll views, whose scrollbars are hidden
public static class GUIDrag
{
	private static Rect position;

	private static Rect viewRect;

	private static int idOnScreen = -1;

	public static Vector2 BeginScrollView(Rect _position, Vector2 _scrollPosition, Rect _viewRect, int _id)
	{
		position = _position;
		viewRect = _viewRect;
		idOnScreen = _id;
		return GUI.BeginScrollView(_position, _scrollPosition, _viewRect);
	}

	public static void EndScrollView()
	{
		GUI.EndScrollView();
	}

	public static Vector2 Update(Vector2 _scrollPosition, int _id)
	{
		if (_id != idOnScreen)
		{
			return _scrollPosition;
		}
		foreach (Touch touch in Input.touches)
		{
			// touches count from the bottom left, the GUI from the top left
			Vector2 point = new Vector2(touch.position.x, Screen.height - touch.position.y);
			if (touch.phase == TouchPhase.Moved && position.Contains(point))
			{
				_scrollPosition.y = Mathf.Clamp(_scrollPosition.y + touch.deltaPosition.y, 0, Mathf.Max(0, viewRect.height - position.height));
			}
		}
		return _scrollPosition;
	}
}
