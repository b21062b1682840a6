// Stand-in for the game's PHP server (www.clicker-backend.example/Unity3D/soccer/*.php): keeps each device's
// three counters and the time of its last time stamp in memory. Start it with --urls http://127.0.0.1:PORT.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

Dictionary<string, Device> devices = new Dictionary<string, Device>();
WebApplication app = WebApplication.Create(args);

// each page: the posted form and the devices in, the answer out
void Page(string _name, Func<IFormCollection, string> _answer)
{
	app.MapPost("/Unity3D/soccer/" + _name, async (HttpRequest request) =>
	{
		IFormCollection form = await request.ReadFormAsync();
		lock (devices)
		{
			return _answer(form);
		}
	});
}

Device Of(IFormCollection _form)
{
	Device device;
	return devices.TryGetValue(_form["deviceId"], out device) ? device : new Device();
}

string Number(double _value)
{
	return _value.ToString(CultureInfo.InvariantCulture);
}

string Top(Func<Device, double> _counter)
{
	List<string> top = devices.Values.Select(_counter).OrderByDescending(value => value).Take(10).Select(Number).ToList();
	while (top.Count < 10)
	{
		top.Add("0");
	}
	return string.Concat(top.Select(value => value + "$"));
}

string Rank(Device _device, Func<Device, double> _counter)
{
	return (1 + devices.Values.Count(other => _counter(other) > _counter(_device))).ToString(CultureInfo.InvariantCulture);
}

Page("inscriptionDevice.php", form =>
{
	if (!devices.ContainsKey(form["deviceId"]))
	{
		devices[form["deviceId"]] = new Device();
	}
	return "";
});
Page("checkTimeStamp.php", form => devices.ContainsKey(form["deviceId"]) ? ((long)(DateTime.UtcNow - devices[form["deviceId"]].stamp).TotalSeconds).ToString(CultureInfo.InvariantCulture) : "-2");
Page("loadingCounters.php", form =>
{
	Device device = Of(form);
	return Number(device.nbrZombie) + "$" + Number(device.nbrZombieTotal) + "$" + Number(device.tapOnEarth);
});
Page("insertTimeStamp.php", form =>
{
	Device device = new Device();
	device.nbrZombie = double.Parse(form["nbrZombie"], CultureInfo.InvariantCulture);
	device.nbrZombieTotal = double.Parse(form["nbrZombieTotal"], CultureInfo.InvariantCulture);
	device.tapOnEarth = double.Parse(form["tapOnEarth"], CultureInfo.InvariantCulture);
	devices[form["deviceId"]] = device;
	return "connectionEnabled";
});
Page("loadLeaderBoard.php", form => Top(device => device.nbrZombie));
Page("loadLeaderBoardTG.php", form => Top(device => device.nbrZombieTotal));
Page("loadLeaderBoardTap.php", form => Top(device => device.tapOnEarth));
Page("loadLeaderBoardPos.php", form =>
{
	Device device = Of(form);
	return Rank(device, other => other.nbrZombie) + "$" + Rank(device, other => other.nbrZombieTotal) + "$" + Rank(device, other => other.tapOnEarth) + "$" + devices.Count.ToString(CultureInfo.InvariantCulture);
});
Page("resetData.php", form =>
{
	devices.Remove(form["deviceId"]);
	return "";
});
app.Run();

class Device
{
	public double nbrZombie;

	public double nbrZombieTotal;

	public double tapOnEarth;

	public DateTime stamp = DateTime.UtcNow;
}
