// Stand-in for the Unity engine's player: runs the scenes' scripts frame by frame and is the device's console,
// printing what the GUI drew and taking taps and swipes as typed commands.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> objects = new List<GameObject>();

		private static List<Coroutine> coroutines = new List<Coroutine>();

		private static Dictionary<string, Action> scenes = new Dictionary<string, Action>();

		private static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		// the behaviours of the scene being built, waiting for their Awake
		private static List<MonoBehaviour> building;

		private static string scene;

		private static string levelToLoad;

		private static int frame;

		internal static double now;

		internal static Touch[] touches = new Touch[0];

		private static StringBuilder reports = new StringBuilder();

		public static void AddScene(string _name, Action _build)
		{
			scenes[_name] = _build;
		}

		internal static void Report(string _line)
		{
			reports.AppendLine(_line);
		}

		internal static void LoadLevel(string _name)
		{
			if (scenes.ContainsKey(_name))
			{
				levelToLoad = _name;
			}
			else
			{
				Report("error Level '" + _name + "' couldn't be loaded because it has not been added to the build settings.");
			}
		}

		private static void Build(string _name)
		{
			foreach (GameObject gameObject in objects)
			{
				gameObject.destroyed = true;
			}
			objects.Clear();
			coroutines.Clear();
			scene = _name;
			building = new List<MonoBehaviour>();
			scenes[_name]();
			List<MonoBehaviour> built = building;
			building = null;
			foreach (MonoBehaviour behaviour in built)
			{
				Call(behaviour, "Awake");
			}
		}

		internal static void Added(Component _component)
		{
			MonoBehaviour behaviour = _component as MonoBehaviour;
			if (behaviour == null)
			{
				return;
			}
			// Outside a scene build, Awake runs at once even on an inactive object, unlike Unity,
			// which waits until the object is activated.
			if (building != null)
			{
				building.Add(behaviour);
			}
			else
			{
				Call(behaviour, "Awake");
			}
		}

		internal static void Destroy(GameObject _gameObject)
		{
			_gameObject.destroyed = true;
			objects.Remove(_gameObject);
			StopCoroutines(_gameObject);
			foreach (GameObject child in objects.Where(child => ReferenceEquals(child.transform.parent, _gameObject.transform)).ToList())
			{
				Destroy(child);
			}
		}

		private static void Call(MonoBehaviour _behaviour, string _method, params object[] _arguments)
		{
			string key = _behaviour.GetType().FullName + "." + _method;
			MethodInfo method;
			if (!methods.TryGetValue(key, out method))
			{
				method = _behaviour.GetType().GetMethod(_method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, _arguments.Select(argument => argument.GetType()).ToArray(), null);
				methods[key] = method;
			}
			if (method == null)
			{
				return;
			}
			try
			{
				method.Invoke(_behaviour, _arguments);
			}
			catch (TargetInvocationException exception)
			{
				ReportException(exception.InnerException, key);
			}
		}

		private static void ReportException(Exception _exception, string _where)
		{
			Report("error " + _exception.GetType().Name + ": " + _exception.Message + " in " + _where);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour _owner, IEnumerator _routine)
		{
			Coroutine coroutine = new Coroutine();
			coroutine.owner = _owner;
			coroutine.routine = _routine;
			coroutines.Add(coroutine);
			Step(coroutine);
			return coroutine;
		}

		internal static void StopCoroutines(GameObject _gameObject)
		{
			foreach (Coroutine coroutine in coroutines)
			{
				if (ReferenceEquals(coroutine.owner.gameObject, _gameObject))
				{
					coroutine.done = true;
				}
			}
		}

		private static void Step(Coroutine _coroutine)
		{
			_coroutine.steppedFrame = frame;
			try
			{
				if (!_coroutine.routine.MoveNext())
				{
					_coroutine.done = true;
					return;
				}
			}
			catch (Exception exception)
			{
				_coroutine.done = true;
				ReportException(exception, _coroutine.owner.GetType().FullName + " coroutine");
				return;
			}
			_coroutine.waitingFor = _coroutine.routine.Current;
			if (_coroutine.waitingFor is WaitForSeconds)
			{
				_coroutine.resumeAt = now + ((WaitForSeconds)_coroutine.waitingFor).seconds;
			}
		}

		private static bool Ready(Coroutine _coroutine)
		{
			if (_coroutine.done || _coroutine.steppedFrame == frame)
			{
				return false;
			}
			if (!_coroutine.owner || !_coroutine.owner.gameObject.IsActive())
			{
				_coroutine.done = true;
				return false;
			}
			if (_coroutine.waitingFor is WaitForSeconds)
			{
				return now >= _coroutine.resumeAt - 1e-6;
			}
			if (_coroutine.waitingFor is Coroutine)
			{
				return ((Coroutine)_coroutine.waitingFor).done;
			}
			return true;
		}

		private static List<MonoBehaviour> Behaviours()
		{
			// There is no enabled flag, so every behaviour on an active object gets Start, Update
			// and OnGUI, unlike Unity, which skips disabled behaviours.
			return objects.Where(gameObject => gameObject.IsActive()).SelectMany(gameObject => gameObject.components.OfType<MonoBehaviour>()).Where(behaviour => behaviour).ToList();
		}

		// one frame of 1/60 s: Start, Update, the tweens, the coroutines, OnGUI, then the level asked for
		private static void Frame(Touch[] _touches)
		{
			touches = _touches;
			List<MonoBehaviour> behaviours = Behaviours();
			foreach (MonoBehaviour behaviour in behaviours.Where(behaviour => !behaviour.started))
			{
				behaviour.started = true;
				Call(behaviour, "Start");
			}
			foreach (MonoBehaviour behaviour in behaviours.Where(behaviour => behaviour && behaviour.gameObject.IsActive()))
			{
				Call(behaviour, "Update");
			}
			LeanTween.update(Time.deltaTime);
			foreach (Coroutine coroutine in coroutines.ToList())
			{
				if (Ready(coroutine))
				{
					Step(coroutine);
				}
			}
			coroutines.RemoveAll(coroutine => coroutine.done);
			GUI.BeginFrame();
			foreach (MonoBehaviour behaviour in Behaviours())
			{
				Call(behaviour, "OnGUI");
			}
			GUI.tap = null;
			touches = new Touch[0];
			frame++;
			// Time moves exactly 1/60 s per frame however long the frame takes, unlike Unity's
			// player, where time follows the clock.
			now = frame / 60.0;
			if (levelToLoad != null)
			{
				string name = levelToLoad;
				levelToLoad = null;
				Build(name);
				Frame(new Touch[0]);
			}
		}

		private static Touch Touch(TouchPhase _phase, float _x, float _y, float _deltaX, float _deltaY)
		{
			Touch touch = new Touch();
			touch.phase = _phase;
			touch.position = new Vector2(_x, Screen.height - _y);
			touch.deltaPosition = new Vector2(_deltaX, -_deltaY);
			return touch;
		}

		// what is on screen: what the last frame drew, the sprites on screen by name, and what was reported since the last print
		private static string Print()
		{
			StringBuilder text = new StringBuilder();
			text.AppendLine(String.Format(CultureInfo.InvariantCulture, "-- {0}, {1:0.00} s --", scene, now));
			foreach (string line in GUI.drawn)
			{
				text.AppendLine(line);
			}
			IEnumerable<string> sprites = objects.Where(gameObject => gameObject.IsActive() && gameObject.GetComponent<SpriteRenderer>() && gameObject.transform.position.x >= 0 && gameObject.transform.position.x <= Screen.width && gameObject.transform.position.y >= 0 && gameObject.transform.position.y <= Screen.height).GroupBy(gameObject => gameObject.name).OrderBy(group => group.Key).Select(group => group.Key + " " + group.Count());
			if (sprites.Any())
			{
				text.AppendLine("sprites: " + String.Join(", ", sprites));
			}
			text.Append(reports);
			reports.Clear();
			return text.ToString();
		}

		// builds the scene, runs its first frame and prints the screen
		public static string Start(string _scene)
		{
			if (!scenes.ContainsKey(_scene))
			{
				return "unknown scene " + _scene + "\n";
			}
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			Build(_scene);
			Frame(new Touch[0]);
			return Print();
		}

		// runs one console command and prints the screen; null for quit
		public static string Command(string _line)
		{
			string[] words = _line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			float number;
			float[] numbers = words.Skip(1).Select(word => float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? number : float.NaN).ToArray();
			string command = words.Length > 0 && !numbers.Any(float.IsNaN) ? words[0] : "";
			if (command == "tap" && numbers.Length == 2)
			{
				GUI.tap = new Vector2(numbers[0], numbers[1]);
				Frame(new Touch[] { Touch(TouchPhase.Began, numbers[0], numbers[1], 0, 0) });
				Frame(new Touch[] { Touch(TouchPhase.Ended, numbers[0], numbers[1], 0, 0) });
			}
			else if (command == "swipe" && numbers.Length == 4)
			{
				Frame(new Touch[] { Touch(TouchPhase.Began, numbers[0], numbers[1], 0, 0) });
				Frame(new Touch[] { Touch(TouchPhase.Moved, numbers[2], numbers[3], numbers[2] - numbers[0], numbers[3] - numbers[1]) });
				Frame(new Touch[] { Touch(TouchPhase.Ended, numbers[2], numbers[3], 0, 0) });
			}
			else if (command == "wait" && numbers.Length == 1)
			{
				for (int i = 0; i < Math.Round(numbers[0] * 60); i++)
				{
					Frame(new Touch[0]);
				}
			}
			else if (command == "pause" || command == "resume")
			{
				foreach (MonoBehaviour behaviour in Behaviours())
				{
					Call(behaviour, "OnApplicationPause", command == "pause");
				}
				if (command == "resume")
				{
					Frame(new Touch[0]);
				}
			}
			else if (command == "quit")
			{
				return null;
			}
			else
			{
				return "commands: tap X Y, swipe X1 Y1 X2 Y2, wait S, pause, resume, quit\n";
			}
			return Print();
		}

		public static void Run(string _scene, TextReader _input, TextWriter _output)
		{
			_output.Write(Start(_scene));
			string line;
			while ((line = _input.ReadLine()) != null)
			{
				string screen = Command(line);
				if (screen == null)
				{
					return;
				}
				_output.Write(screen);
			}
		}
	}
}
