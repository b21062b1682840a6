/*
 * Swaps a SpriteRenderer's sprite through a frame array at framesPerSecond, picking each frame
 * from elapsed time rather than from an update count. InitWithSprites must run first to fetch the
 * renderer and the frames. Loop and Single are coroutines that stop once the renderer is gone or
 * animMustPlay is cleared by StopCurrentAnim. Ended and FrameChanged are virtual hooks.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class SpriteAnimator : MonoBehaviour
{
	public Sprite[] sprites;

	public float framesPerSecond;

	private SpriteRenderer spriteRenderer;

	private float startingTime;

	private int tempIndex;

	private int index;

	private int counter;

	private int totalFrame;

	private int numberOfFramePlayed;

	private int lastIndex;

	private bool isLooping;

	private bool animMustPlay;

	public SpriteAnimator()
	{
		framesPerSecond = 9f;
	}

	public virtual void Start()
	{
	}

	public virtual void InitWithSprites(Sprite[] _sprites)
	{
		// A SpriteRenderer must already be on the object, and an empty array makes sprites[0]
		// throw.
		spriteRenderer = (SpriteRenderer)GetComponent(typeof(SpriteRenderer));
		startingTime = Time.time;
		sprites = _sprites;
		totalFrame = sprites.Length;
		spriteRenderer.sprite = sprites[0];
	}

	public virtual void Awake()
	{
	}

	public virtual IEnumerator Loop()
	{
		// Loop keeps running until EndLoop clears isLooping. Ended is called by EndLoop, not by
		// Loop itself.
		isLooping = true;
		startingTime = Time.time;
		animMustPlay = true;
		while (isLooping && animMustPlay && spriteRenderer)
		{
			// At 9 fps, 0.5 s elapsed gives counter 4, and with 3 sprites index is 1.
			counter = (int)((Time.time - startingTime) * framesPerSecond);
			index = counter % sprites.Length;
			// lastIndex starts at 0, so showing frame 0 first does not count as a change.
			if (index != lastIndex)
			{
				FrameChanged();
			}
			spriteRenderer.sprite = sprites[index];
			lastIndex = index;
			yield return null;
		}
	}

	public virtual void EndLoop()
	{
		isLooping = false;
		Ended();
	}

	public virtual void Single()
	{
		StartCoroutine(Single(1, false));
	}

	public virtual void SingleAndDestroy()
	{
		StartCoroutine(Single(1, true));
	}

	public virtual IEnumerator Single(int _times, bool _destroy)
	{
		animMustPlay = true;
		startingTime = Time.time;
		// Plays until elapsed frames reach totalFrame * _times. With 6 sprites at 9 fps and one
		// pass, that is about 0.67 s. Ended and the optional destroy still run if the loop exits
		// early.
		while (!((Time.time - startingTime) * framesPerSecond >= totalFrame * _times) && animMustPlay && spriteRenderer)
		{
			counter = (int)((Time.time - startingTime) * framesPerSecond);
			index = counter % sprites.Length;
			if (index != lastIndex)
			{
				FrameChanged();
			}
			spriteRenderer.sprite = sprites[index];
			lastIndex = index;
			yield return null;
		}
		Ended();
		if (_destroy)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public virtual void StopCurrentAnim()
	{
		StartCoroutine(StopCurrentAnim(0f));
	}

	public virtual IEnumerator StopCurrentAnim(float _delay)
	{
		// animMustPlay is cleared only after the delay, and any Loop or Single started later sets
		// it back to true.
		yield return new WaitForSeconds(_delay);
		animMustPlay = false;
	}

	public virtual void Ended()
	{
	}

	public virtual void FrameChanged()
	{
		numberOfFramePlayed++;
	}
}
