// Stand-in for LeanTween (a tweening library): moves an LTRect to a point over a time, with its easing, a step each frame.
using System;
using System.Collections.Generic;
using UnityEngine;

public class LTRect
{
	public Rect rect;

	public LTRect(float _x, float _y, float _width, float _height)
	{
		rect = new Rect(_x, _y, _width, _height);
	}
}

/// <summary>
/// This stub has only two ease types, while LeanTween itself offers many more.
/// </summary>
public enum LeanTweenType
{
	linear,
	easeOutElastic
}

public class LTDescr
{
	internal LTRect target;

	internal Vector2 from;

	internal Vector2 to;

	internal float time;

	internal float passed;

	internal LeanTweenType ease;

	public LTDescr setEase(LeanTweenType _ease)
	{
		ease = _ease;
		return this;
	}

	internal float Eased(float _ratio)
	{
		if (ease == LeanTweenType.linear || _ratio >= 1)
		{
			return _ratio;
		}
		return (float)(Math.Pow(2, -10 * _ratio) * Math.Sin((_ratio * 10 - 0.75) * 2 * Math.PI / 3) + 1);
	}
}

public static class LeanTween
{
	private static List<LTDescr> tweens = new List<LTDescr>();

	public static LTDescr move(LTRect _ltRect, Vector2 _to, float _time)
	{
		LTDescr tween = new LTDescr();
		tween.target = _ltRect;
		tween.from = new Vector2(_ltRect.rect.x, _ltRect.rect.y);
		tween.to = _to;
		tween.time = _time;
		tweens.Add(tween);
		return tween;
	}

	public static bool isTweening(LTRect _ltRect)
	{
		return tweens.Exists(tween => tween.target == _ltRect);
	}

	internal static void update(float _deltaTime)
	{
		foreach (LTDescr tween in tweens)
		{
			tween.passed += _deltaTime;
			float ratio = tween.Eased(Math.Min(1, tween.passed / tween.time));
			tween.target.rect.x = tween.from.x + (tween.to.x - tween.from.x) * ratio;
			tween.target.rect.y = tween.from.y + (tween.to.y - tween.from.y) * ratio;
		}
		tweens.RemoveAll(tween => tween.passed >= tween.time);
	}
}
