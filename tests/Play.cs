using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts level001 as the example builds it, with a fresh save, and types the console's commands.
public static class Play
{
	// the scenes, registered as the example does when this assembly loads
	[ModuleInitializer]
	internal static void Register()
	{
		// This runs when the assembly loads, before any test can start a scene.
		Scenes.Register();
	}

	public static int FreePort()
	{
		// Port 0 lets the system pick a free port. It is freed again at Stop, so another process
		// could take it before it is used.
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	// the server's stand-in, started once in this process on a loopback port
	private static string server;

	private static string Server()
	{
		if (server == null)
		{
			server = "http://127.0.0.1:" + FreePort();
			Environment.SetEnvironmentVariable("http_proxy", server);
			string[] arguments = { "--urls", server, "--Logging:LogLevel:Default=Warning" };
			// The Backend's entry point runs in this process. The background thread keeps it from
			// holding the test run open.
			Thread thread = new Thread(() => Assembly.Load("Backend").EntryPoint.Invoke(null, new object[] { arguments }));
			thread.IsBackground = true;
			thread.Start();
			// A failed request leaves the text empty, so this polls up to 200 × 50 ms = 10 s until
			// the server answers at all.
			for (int i = 0; i < 200 && Post("checkTimeStamp.php") == ""; i++)
			{
				Thread.Sleep(50);
			}
		}
		return server;
	}

	// a page of the game's server, posted by hand for this device or another
	public static string Post(string _page, params string[] _fields)
	{
		WWWForm form = new WWWForm();
		// This adds this device's id only when no argument equals "deviceId". Every odd argument
		// is a field value.
		if (Array.IndexOf(_fields, "deviceId") < 0)
		{
			form.AddField("deviceId", SystemInfo.deviceUniqueIdentifier);
		}
		for (int i = 0; i < _fields.Length; i += 2)
		{
			form.AddField(_fields[i], _fields[i + 1]);
		}
		// The text is empty when the request fails.
		return new WWW("http://www.clicker-backend.example/Unity3D/soccer/" + _page, form).text;
	}

	// a new player: no save here, the device unknown to the server; then the main screen
	public static string Start()
	{
		Environment.SetEnvironmentVariable("http_proxy", Server());
		// The server and the save are wiped before the level starts, so the level registers a
		// brand-new device.
		Post("resetData.php");
		PlayerPrefs.DeleteAll();
		Engine.Start("level001");
		return Do("wait 1");
	}

	// a new player whose counters the server already holds
	public static string StartWith(string _count, string _total, string _taps)
	{
		Start();
		Post("insertTimeStamp.php", "nbrZombie", _count, "nbrZombieTotal", _total, "tapOnEarth", _taps);
		Engine.Start("level001");
		return Do("wait 1");
	}

	// the game's server address goes to a loopback port where nothing answers
	public static string StartWithNoServer()
	{
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + FreePort());
		PlayerPrefs.DeleteAll();
		return Engine.Start("level001");
	}

	// a server that answers the given pages as given, and the others with nothing
	public static string StartWithServerAnswering(params string[] _pagesAndAnswers)
	{
		string address = "http://127.0.0.1:" + FreePort() + "/";
		HttpListener listener = new HttpListener();
		// The "*" host accepts any Host header, which proxied requests carry as the game server's
		// host.
		listener.Prefixes.Add(address.Replace("127.0.0.1", "*"));
		listener.Start();
		Thread thread = new Thread(() =>
		{
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				// The page is the last URL segment, and its answer is the argument right after it.
				int page = Array.IndexOf(_pagesAndAnswers, context.Request.Url.Segments[context.Request.Url.Segments.Length - 1]);
				byte[] answer = Encoding.UTF8.GetBytes(page < 0 ? "" : _pagesAndAnswers[page + 1]);
				context.Response.OutputStream.Write(answer, 0, answer.Length);
				context.Response.Close();
			}
		});
		thread.IsBackground = true;
		thread.Start();
		Environment.SetEnvironmentVariable("http_proxy", address);
		PlayerPrefs.DeleteAll();
		Engine.Start("level001");
		return Do("wait 1");
	}

	public static string Do(params string[] _commands)
	{
		string screen = null;
		foreach (string command in _commands)
		{
			// Only the screen after the last command is returned.
			screen = Engine.Command(command);
		}
		return screen;
	}
}
