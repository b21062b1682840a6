// Stand-in for the Unity engine (the host that runs the game's scripts): its objects, their components and coroutines.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		internal bool destroyed;

		/// <summary>
		/// A GameObject and its children go at once, with their coroutines stopped, unlike Unity,
		/// which destroys after the current Update loop.
		/// </summary>
		public static void Destroy(Object _object)
		{
			if (_object is GameObject)
			{
				Engine.Destroy((GameObject)_object);
			}
			else if (!ReferenceEquals(_object, null))
			{
				_object.destroyed = true;
			}
		}

		public static implicit operator bool(Object _object)
		{
			return !ReferenceEquals(_object, null) && !_object.destroyed;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();

		internal bool activeSelf = true;

		public Transform transform;

		public GameObject()
		{
			name = "New Game Object";
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}

		internal bool IsActive()
		{
			return activeSelf && !destroyed && (ReferenceEquals(transform.parent, null) || transform.parent.gameObject.IsActive());
		}

		public Component AddComponent(Type _type)
		{
			Component component = (Component)Activator.CreateInstance(_type);
			component.gameObject = this;
			components.Add(component);
			Engine.Added(component);
			return component;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component GetComponent(Type _type)
		{
			return components.Find(component => _type.IsInstanceOfType(component) && !component.destroyed);
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public void SetActive(bool _value)
		{
			activeSelf = _value;
			if (!_value)
			{
				Engine.StopCoroutines(this);
			}
		}

		public static GameObject Find(String _name)
		{
			return Engine.objects.Find(gameObject => gameObject.name == _name && gameObject.IsActive());
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public Camera camera { get { return GetComponent<Camera>(); } }

		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public Component GetComponent(Type _type)
		{
			return gameObject.GetComponent(_type);
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;

		public Vector3 localScale = new Vector3(1, 1, 1);

		public Vector3 eulerAngles;

		public Transform parent;

		public void Translate(Vector3 _translation)
		{
			// Only the z angle turns the step within the x-y plane, unlike Unity, which applies
			// the transform's whole rotation.
			float angle = eulerAngles.z * Mathf.PI / 180;
			float cos = (float)Math.Cos(angle);
			float sin = (float)Math.Sin(angle);
			position = new Vector3(position.x + _translation.x * cos - _translation.y * sin, position.y + _translation.x * sin + _translation.y * cos, position.z + _translation.z);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator _routine)
		{
			return Engine.StartCoroutine(this, _routine);
		}

		public static void print(object _message)
		{
			Debug.Log(_message);
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;

		internal IEnumerator routine;

		internal object waitingFor;

		internal double resumeAt;

		internal int steppedFrame;

		internal bool done;
	}

	public sealed class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float _seconds)
		{
			seconds = _seconds;
		}
	}

	public class HideInInspector : Attribute
	{
	}

	public class Camera : Component
	{
		public Color backgroundColor;
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		/// <summary>
		/// Plays no sound and only adds a "sound" line with the clip's name to the next printed
		/// screen.
		/// </summary>
		public void PlayOneShot(AudioClip _clip)
		{
			Engine.Report("sound " + _clip.name);
		}
	}

	public class Texture : Object
	{
		public int width;

		public int height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int _width, int _height)
		{
			width = _width;
			height = _height;
		}
	}

	public struct Bounds
	{
		public Vector3 size;
	}

	public class Sprite : Object
	{
		public Bounds bounds;

		public static Sprite Create(Texture2D _texture, Rect _rect, Vector2 _pivot)
		{
			Sprite sprite = new Sprite();
			// The texture and pivot are dropped; only the rect size is kept, at Unity's default of
			// 100 pixels per unit.
			sprite.bounds.size = new Vector3(_rect.width / 100, _rect.height / 100, 0);
			return sprite;
		}
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public class Rigidbody2D : Component
	{
		public bool isKinematic;
	}

	public class BoxCollider2D : Component
	{
	}
}
