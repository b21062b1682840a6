/*
 * Checks saving through the options screen: the SAVE button, the autosave period set by the
 * slider, the wide flat swipe that saves, the restart that loads prices, achievements and slider
 * locally and the counters from the server, the share of FBPS earned while away, reset, pause and
 * resume, and the rate link. Each test starts from a fresh save and reads the backend through
 * Play.Post.
 */
using System;
using System.Threading;
using UnityEngine;
using Xunit;

public class SaveTests
{
	/// <summary>
	/// The left arrow, which leads from the main screen to OPTIONS.
	/// </summary>
	private const string Options = "tap 20 20";

	/// <summary>
	/// The SAVE button, whose top edge is at 149 on the options screen.
	/// </summary>
	private const string Save = "tap 240 190";

	[Fact]
	public void SaveWritesThePlayerPrefsAndSendsTheCountersToTheServer()
	{
		Play.StartWith("20", "30", "4");
		string screen = Play.Do(Options, "wait 1", Save);
		Assert.Contains("label \"SAVE IN PROGRESS\" 0,149", screen);
		Assert.Contains("label \"SAVE IN PROGRESS...DON'T QUIT\" 36,62", screen);
		screen = Play.Do("wait 1");
		Assert.Contains("sound soundSave", screen);
		Assert.Contains("button \"SAVE\" 0,149", screen);
		Assert.Equal("20$30$4", Play.Post("loadingCounters.php"));
		Assert.Equal(1, PlayerPrefs.GetInt("firstLunchingPref"));
		Assert.Equal(30, PlayerPrefs.GetInt("sliderValuePref"));
		Assert.Equal("9,999,999.00", PlayerPrefs.GetString("priceArray8"));
		Assert.True(PlayerPrefs.HasKey("AchievBooleanPref18"));
	}

	[Fact]
	public void AutosaveComesEverySliderValueSeconds()
	{
		Play.Start();
		Assert.Contains("label \"AUTOSAVE EVERY 30 SECONDS\"", Play.Do(Options, "wait 1"));
		Assert.DoesNotContain("sound soundSave", Play.Do("wait 27"));
		Assert.Contains("sound soundSave", Play.Do("wait 3"));
		// Tapping the slider's left end, at x 72, sets the autosave period to 5 seconds.
		string screen = Play.Do("tap 72 580");
		Assert.Contains("label \"AUTOSAVE EVERY 5 SECONDS\"", screen);
		Assert.Contains("slider \"5\" 72,557 336x48", screen);
		Assert.Contains("sound soundSave", Play.Do(Save, "wait 1"));
		// The manual save restarts the countdown: 1 + 2.9 = 3.9 s after it no autosave has come,
		// and by 5.1 s one has.
		Assert.DoesNotContain("sound soundSave", Play.Do("wait 2.9"));
		Assert.Contains("sound soundSave", Play.Do("wait 1.2"));
	}

	[Fact]
	public void AWideFlatSwipeSavesUnlessASaveCameLessThanTwoSecondsAgo()
	{
		Play.Start();
		// A 200-pixel flat swipe does not save, and neither does a 350-pixel one that also moves
		// 200 down; 350 across and 50 down does save.
		Assert.DoesNotContain("sound soundSave", Play.Do("swipe 400 400 200 400", "wait 1"));
		Assert.DoesNotContain("sound soundSave", Play.Do("swipe 400 300 50 500", "wait 1"));
		Assert.Contains("sound soundSave", Play.Do("swipe 400 400 50 450", "wait 0.5"));
		// The same wide swipe half a second after a save is ignored, and it saves again once more
		// than two seconds have passed.
		Assert.DoesNotContain("sound soundSave", Play.Do("swipe 50 400 400 400", "wait 0.5"));
		Assert.Contains("sound soundSave", Play.Do("wait 2", "swipe 50 400 400 400", "wait 0.5"));
	}

	[Fact]
	public void ANewStartLoadsStuffPricesAchievementsAndSliderHereAndTheCountsFromTheServer()
	{
		Play.StartWith("600", "600", "99");
		Play.Do("tap 240 400", "tap 460 20", "wait 1", "tap 400 700", "wait 1");
		Play.Do(Options, Options, "wait 1", "tap 104 580", Save, "wait 1");
		Assert.Null(Engine.Command("quit"));
		string[] counters = Play.Post("loadingCounters.php").Split('$');
		Engine.Start("level001");
		Assert.Contains("label \"" + double.Parse(counters[0]).ToString("N1") + "\" 36,6", Play.Do("wait 0.5"));
		string screen = Play.Do("tap 460 20", "wait 1");
		Assert.Contains("label \"OWN : 1\" 12,677", screen);
		// The item bought for 500 now costs 575, which is 15% more.
		Assert.Contains("label \"575\" 36,629", screen);
		screen = Play.Do("tap 460 20", "tap 460 20", "wait 1");
		// The stats show 100 taps, 1.0 FBPS and an FBPT of 0.2, which the hundredth tap unlocked.
		Assert.Contains("label \"100\" 36,353", screen);
		Assert.Contains("label \"1.0\" 36,569", screen);
		Assert.Contains("label \"0.2\" 36,665", screen);
		Assert.Contains("label \"AUTOSAVE EVERY 10 SECONDS\"", Play.Do("tap 460 20", "tap 460 20", "wait 1"));
	}

	[Theory]
	[InlineData("1000", 0.05)]
	[InlineData("1000000", 0.1)]
	[InlineData("1000000000", 0.25)]
	[InlineData("100000000000", 0.5)]
	public void AStartAfterSecondsAwayAddsAShareOfTheFbpsByTheTotalReached(string _total, double _share)
	{
		Play.StartWith("100000", _total, "0");
		Play.Do("tap 460 20", "wait 1", "swipe 240 700 240 200", "tap 400 640", "tap 400 640", "wait 1", "swipe 400 400 50 400", "wait 1");
		Engine.Command("quit");
		double saved = double.Parse(Play.Post("loadingCounters.php").Split('$')[0]);
		Thread.Sleep(2100);
		Engine.Start("level001");
		string screen = Play.Do("wait 0.5");
		double seconds = GameObject.Find("Main Camera").GetComponent<clickerScript>().checkTimeStampFromStringToDouble;
		// The factor 10 is the FBPS the test expects; for example, 3 seconds away with a total of
		// 1000 give 0.05 × 3 × 10 = 1.5, rounded to 2.
		double earned = Math.Round(_share * seconds * 10);
		Assert.True(seconds >= 2);
		Assert.Contains("label \"" + earned.ToString("N1") + "\" 36,84", screen);
		Assert.Contains("label \"you earned\" 36,60", screen);
		Assert.Contains("label \"football balls during your absence\" 36,108", screen);
		Assert.Contains("label \"" + (saved + earned).ToString("N1") + "\" 36,6", screen);
		// The message stays about ten seconds: it is still there 9.5 s after the start and gone by
		// 11.5 s.
		Assert.Contains("you earned", Play.Do("wait 9"));
		Assert.DoesNotContain("you earned", Play.Do("wait 2"));
	}

	[Fact]
	public void ResetAsksAndOnYesWipesTheSaveHereAndOnTheServer()
	{
		Play.StartWith("20", "30", "4");
		string screen = Play.Do(Options, "wait 1", Save, "wait 1", "tap 240 310");
		Assert.Contains("button \"ARE YOU SURE ?\" 0,269", screen);
		Assert.Contains("button \"YES\" 0,389 228x96", screen);
		screen = Play.Do("tap 380 430");
		Assert.Contains("button \"RESET\" 0,269", screen);
		Assert.DoesNotContain("YES", screen);
		Assert.Equal("20$30$4", Play.Post("loadingCounters.php"));
		Assert.Equal(1, PlayerPrefs.GetInt("firstLunchingPref"));
		screen = Play.Do("tap 240 310", "tap 100 430");
		Assert.Contains("sound soundReset", screen);
		Assert.Contains("label \"RESET IN PROGRESS...DON'T QUIT\" 36,62", screen);
		// -2 means the server no longer knows the device.
		Assert.Equal("-2", Play.Post("checkTimeStamp.php"));
		Assert.Contains("label \"0.0\" 36,6", Play.Do("wait 1"));
		Assert.Equal("0$0$0", Play.Post("loadingCounters.php"));
		Assert.False(PlayerPrefs.HasKey("firstLunchingPref"));
	}

	[Fact]
	public void BackFromTheBackgroundTheLevelReloadsTheSave()
	{
		Play.StartWith("20", "20", "0");
		Play.Do("tap 460 20", "wait 1", "tap 400 270", "wait 1", "swipe 400 200 50 200", "wait 1", "tap 400 270");
		Assert.Contains("label \"OWN : 2\" 12,245", Play.Do("pause"));
		Assert.Contains("sound soundAwake2", Play.Do("resume"));
		Assert.Contains("label \"OWN : 2\" 12,245", Play.Do("wait 1", "tap 460 20", "wait 1"));
	}

	[Fact]
	public void RateItOpensTheStorePage()
	{
		Play.Start();
		Assert.Contains("url https://play.google.com/store/apps/details?id=com.example.footballballclicker", Play.Do(Options, "wait 1", "tap 240 650"));
	}
}
