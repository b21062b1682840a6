/*
 * Checks the main screen with the backend: the device registered at start and its counter shown,
 * taps on the ball counted with a value per tap that doubles at one hundred taps, owned stuff
 * producing every second, and the clamped mapping from FBPS to zombies a second.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MainScreenTests
{
	[Fact]
	public void TheStartRegistersTheDeviceAndShowsTheCountersOnTheServer()
	{
		string screen = Play.Start();
		Assert.Contains("label \"0.0\" 36,6 408x120", screen);
		Assert.Contains("button \"<\" 0,0 36x48", screen);
		Assert.Contains("button \">\" 444,0 36x48", screen);
		// The ball is a 336-pixel button centred on the 480 by 800 screen, so tap 240 400 hits its
		// middle: 72 + 168 = 240 and 232 + 168 = 400.
		Assert.Contains("button \"\" 72,232 336x336", screen);
		// 0 seconds have passed since the stamp made at registration; the backend answers -2 for a
		// device it does not know.
		Assert.Equal("0", Play.Post("checkTimeStamp.php"));
		Assert.Equal("0$0$0", Play.Post("loadingCounters.php"));
		Play.Post("insertTimeStamp.php", "nbrZombie", "12.5", "nbrZombieTotal", "20", "tapOnEarth", "3");
		Engine.Start("level001");
		Assert.Contains("label \"12.5\" 36,6 408x120", Play.Do("wait 1"));
	}

	[Fact]
	public void TappingTheBallCountsAndEveryTenthTapSendsAHumanToZombieFlying()
	{
		Play.Start();
		string screen = Play.Do(Enumerable.Repeat("tap 240 400", 9).ToArray());
		Assert.Contains("label \"0.9\" 36,6", screen);
		Assert.Contains("sound soundClick", screen);
		Assert.DoesNotContain("sprites:", screen);
		screen = Play.Do("tap 240 400");
		Assert.Contains("label \"1.0\" 36,6", screen);
		Assert.Contains("sprites: human to zombie 1", screen);
		Assert.DoesNotContain("sprites:", Play.Do("wait 3"));
	}

	[Fact]
	public void FromOneHundredTapsTheValuePerTapIsTwiceAndEveryFifthTapSendsOneFlying()
	{
		Play.Start();
		Play.Do(Enumerable.Repeat("tap 240 400", 100).ToArray());
		string screen = Play.Do("wait 3");
		Assert.Contains("label \"10.0\" 36,6", screen);
		Assert.DoesNotContain("sprites:", screen);
		screen = Play.Do(Enumerable.Repeat("tap 240 400", 4).ToArray());
		// 100 taps at 0.1 gave 10.0; four more at 0.2 give 10.8, and only the fifth of them sends
		// a sprite flying.
		Assert.Contains("label \"10.8\" 36,6", screen);
		Assert.DoesNotContain("sprites:", screen);
		Assert.Contains("sprites: human to zombie 1", Play.Do("tap 240 400"));
	}

	[Fact]
	public void OwnedStuffProducesItsFbpsEverySecondAndZombiesFlyFromOne()
	{
		Play.Start();
		Play.Post("insertTimeStamp.php", "nbrZombie", "500", "nbrZombieTotal", "500", "tapOnEarth", "0");
		Engine.Start("level001");
		Play.Do("wait 1", "tap 460 20", "wait 1");
		// The 500 balls buy one item through the button at 400,700, which leaves 0.0; from then on
		// it adds 1.0 a second.
		Assert.Contains("label \"0.0\" 36,79", Play.Do("tap 400 700"));
		string[] screens = Enumerable.Range(0, 10).Select(i => Play.Do(i == 0 ? "tap 20 20" : "wait 0.1")).ToArray();
		Assert.Contains(screens, screen => screen.Contains("sprites: zombie 1"));
		Assert.Contains("label \"1.0\"", screens.Last());
		Assert.Contains("label \"2.0\" 36,6", Play.Do("wait 1"));
	}

	[Fact]
	public void TheZombiesASecondFollowTheFbpsBetweenOneAndAThousand()
	{
		Assert.Equal(1, Grid.AffineFunc(0.5f, 1, 50, 1, 1000));
		Assert.Equal(1, Grid.AffineFunc(1, 1, 50, 1, 1000));
		Assert.Equal(1000, Grid.AffineFunc(50, 1, 50, 1, 1000));
		Assert.Equal(1000, Grid.AffineFunc(5000, 1, 50, 1, 1000));
	}
}
