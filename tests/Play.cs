using System;
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts level001 as the example builds it, with a fresh save, and types the console's commands.
public static class Play
{
	static Play()
	{
		Scenes.Register();
	}

	public static int FreePort()
	{
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		return port;
	}

	// the game's server address goes to a loopback port where nothing answers
	public static string StartWithNoServer()
	{
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + FreePort());
		PlayerPrefs.DeleteAll();
		return Engine.Start("level001");
	}

	public static string Do(params string[] _commands)
	{
		string screen = null;
		foreach (string command in _commands)
		{
			screen = Engine.Command(command);
		}
		return screen;
	}
}
