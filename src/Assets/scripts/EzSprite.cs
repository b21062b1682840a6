/*
 * Static helpers that create named GameObjects with a SpriteRenderer, and optionally a
 * SpriteAnimator. They then size and place each object by passing its sizes and coordinates
 * through Grid.Unit. Scale reads the renderer's current sprite, so each creator assigns the sprite
 * before scaling.
 */
using System;
using UnityEngine;

public static class EzSprite
{
	public static GameObject CreateAnimate(Sprite[] _sprites, String _name, Vector2 _scale, Vector3 _pos)
	{
		// An empty array logs an error and returns null, so callers must check the result for
		// null.
		if (_sprites.Length > 0)
		{
			GameObject gameObject = new GameObject();
			gameObject.name = _name;
			gameObject.AddComponent(typeof(SpriteRenderer));
			SpriteAnimator spriteAnimator = (SpriteAnimator)gameObject.AddComponent(typeof(SpriteAnimator));
			spriteAnimator.InitWithSprites(_sprites);
			// Scale must run after InitWithSprites, because it measures the sprite that
			// InitWithSprites puts on the renderer as the first frame.
			Scale(gameObject, _scale);
			Position(gameObject, _pos);
			return gameObject;
		}
		Debug.LogError("Please add the sprites for " + _name);
		return null;
	}

	public static GameObject Create(Sprite _sprite, String _name)
	{
		GameObject gameObject = new GameObject();
		gameObject.name = _name;
		SpriteRenderer spriteRenderer = (SpriteRenderer)gameObject.AddComponent(typeof(SpriteRenderer));
		spriteRenderer.sprite = _sprite;
		return gameObject;
	}

	public static GameObject Create(Sprite _sprite, String _name, Vector2 _scale, Vector3 _pos)
	{
		GameObject gameObject = new GameObject();
		gameObject.name = _name;
		SpriteRenderer spriteRenderer = (SpriteRenderer)gameObject.AddComponent(typeof(SpriteRenderer));
		spriteRenderer.sprite = _sprite;
		Scale(gameObject, _scale);
		Position(gameObject, _pos);
		return gameObject;
	}

	public static void Scale(GameObject _gameObject, Vector2 _size)
	{
		float x = ((SpriteRenderer)_gameObject.GetComponent(typeof(SpriteRenderer))).sprite.bounds.size.x;
		float y = ((SpriteRenderer)_gameObject.GetComponent(typeof(SpriteRenderer))).sprite.bounds.size.y;
		// Divides the target size by the sprite's own bounds so the rendered size matches the
		// converted size. For example, bounds 2 wide and Grid.Unit(x) of 4 give localScale.x 2.
		// The existing z scale is kept.
		_gameObject.transform.localScale = new Vector3(Grid.Unit(_size.x) / x, Grid.Unit(_size.y) / y, _gameObject.transform.localScale.z);
	}

	public static Vector3 Position(GameObject _gameObject, Vector3 _pos)
	{
		// y counts down from Grid.screenHeight, so a y of 0 puts the object at that height. z is
		// used as given, without conversion.
		_gameObject.transform.position = new Vector3(Grid.Unit(_pos.x), Grid.screenHeight - Grid.Unit(_pos.y), _pos.z);
		return _gameObject.transform.position;
	}

	public static Vector3 PosXFromScreenWidth(GameObject _gameObject, float _posX)
	{
		// x counts leftward from Grid.screenWidth, and the current y and z are kept.
		float newX = Grid.screenWidth - Grid.Unit(_posX);
		_gameObject.transform.position = new Vector3(newX, _gameObject.transform.position.y, _gameObject.transform.position.z);
		return _gameObject.transform.position;
	}

	public static void AddRigidKineAndBox(GameObject _gameObject)
	{
		Rigidbody2D rigidbody2D = (Rigidbody2D)_gameObject.AddComponent(typeof(Rigidbody2D));
		// Kinematic, so physics forces do not move the body while the box collider still takes
		// part in collisions.
		rigidbody2D.isKinematic = true;
		_gameObject.AddComponent(typeof(BoxCollider2D));
	}
}
