// Stand-in for the Unity engine's services to the scripts: screen, time, input, logging, PlayerPrefs, the device and the network.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Http;

namespace UnityEngine
{
	public static class Screen
	{
		/// <summary>
		/// Fixed at 480 by 800 in this stub, whereas Unity gives the actual screen's size in
		/// pixels.
		/// </summary>
		public static int width { get { return 480; } }

		public static int height { get { return 800; } }
	}

	public static class Time
	{
		public static float time { get { return (float)Engine.now; } }

		/// <summary>
		/// Always one sixtieth of a second here, whereas Unity reports how long the last frame
		/// actually took.
		/// </summary>
		public static float deltaTime { get { return 1f / 60; } }
	}

	public static class Debug
	{
		/// <summary>
		/// Discards the message, unlike Unity, which writes it to the console and log.
		/// </summary>
		public static void Log(object _message)
		{
		}

		public static void LogError(object _message)
		{
			Engine.Report("error " + _message);
		}
	}

	public static class Application
	{
		public static int targetFrameRate;

		public static void LoadLevel(String _name)
		{
			Engine.LoadLevel(_name);
		}

		public static void OpenURL(String _url)
		{
			Engine.Report("url " + _url);
		}
	}

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier { get { return Environment.MachineName; } }
	}

	public enum TouchPhase
	{
		Began,
		Moved,
		Ended
	}

	public struct Touch
	{
		public TouchPhase phase;

		public Vector2 position;

		public Vector2 deltaPosition;
	}

	public static class Input
	{
		public static Touch[] touches { get { return Engine.touches; } }
	}

	// kept in a file in the program's output folder, written at each change
	public static class PlayerPrefs
	{
		private static string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

		private static Dictionary<string, object> values;

		private static Dictionary<string, object> Values()
		{
			if (values == null)
			{
				values = new Dictionary<string, object>();
				foreach (string line in File.Exists(path) ? File.ReadAllLines(path) : new string[0])
				{
					string[] parts = line.Split('\t');
					values[parts[0]] = parts[1] == "int" ? int.Parse(parts[2], CultureInfo.InvariantCulture) : parts[1] == "float" ? (object)float.Parse(parts[2], CultureInfo.InvariantCulture) : parts[2];
				}
			}
			return values;
		}

		private static void Set(string _key, object _value)
		{
			Values()[_key] = _value;
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> pair in values)
			{
				string kind = pair.Value is int ? "int" : pair.Value is float ? "float" : "string";
				lines.Add(pair.Key + "\t" + kind + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
			}
			File.WriteAllLines(path, lines);
		}

		private static T Get<T>(string _key, T _default)
		{
			object value;
			return Values().TryGetValue(_key, out value) && value is T ? (T)value : _default;
		}

		public static void SetInt(string _key, int _value)
		{
			Set(_key, _value);
		}

		public static void SetFloat(string _key, float _value)
		{
			Set(_key, _value);
		}

		public static void SetString(string _key, string _value)
		{
			Set(_key, _value);
		}

		public static int GetInt(string _key)
		{
			return Get(_key, 0);
		}

		public static float GetFloat(string _key)
		{
			return Get(_key, 0f);
		}

		public static string GetString(string _key)
		{
			return Get(_key, "");
		}

		public static bool HasKey(string _key)
		{
			return Values().ContainsKey(_key);
		}

		public static void DeleteAll()
		{
			values = new Dictionary<string, object>();
			File.Delete(path);
		}
	}

	public class WWWForm
	{
		internal List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

		public void AddField(string _fieldName, string _value)
		{
			fields.Add(new KeyValuePair<string, string>(_fieldName, _value));
		}
	}

	// a real HTTP POST, made at once; the proxy comes from http_proxy
	public class WWW
	{
		public string text = "";

		// null, or why the request failed
		public string error;

		/// <summary>
		/// The request completes inside the constructor here, whereas Unity's WWW starts it and
		/// fills text and error later, once isDone is true.
		/// </summary>
		public WWW(string _url, WWWForm _form)
		{
			string proxy = Environment.GetEnvironmentVariable("http_proxy");
			HttpClientHandler handler = new HttpClientHandler();
			handler.UseProxy = !String.IsNullOrEmpty(proxy);
			if (handler.UseProxy)
			{
				handler.Proxy = new WebProxy(proxy);
			}
			using (HttpClient client = new HttpClient(handler))
			{
				try
				{
					HttpResponseMessage response = client.PostAsync(_url, new FormUrlEncodedContent(_form.fields)).Result;
					text = response.Content.ReadAsStringAsync().Result;
					if (!response.IsSuccessStatusCode)
					{
						error = (int)response.StatusCode + " " + response.ReasonPhrase;
					}
				}
				catch (AggregateException exception)
				{
					error = exception.InnerException.Message;
				}
			}
		}
	}
}
