/*
 * Checks the screens reached by the arrows and what they show: the slide-in of each title, buying
 * in the shop with prices that grow with each item, achievements unlocked by taps and totals along
 * with the value per tap they set, and the stats.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ScreenTests
{
	[Fact]
	public void TheArrowsCycleThroughTheScreensWhichSlideIn()
	{
		Play.Start();
		foreach (string title in new string[] { "SHOP", "ACHIEVEMENTS", "STATS", "LEADERBOARD", "OPTIONS" })
		{
			// Right after the tap the title has not yet slid into place at 36,-6; a second later
			// it has.
			Assert.DoesNotContain("label \"" + title + "\" 36,-6", Play.Do("tap 460 20"));
			Assert.Contains("label \"" + title + "\" 36,-6", Play.Do("wait 1"));
		}
		Assert.Contains("button \"\" 72,232 336x336", Play.Do("tap 460 20", "wait 1"));
		Assert.Contains("label \"OPTIONS\" 36,-6", Play.Do("tap 20 20", "wait 1"));
		Assert.Contains("label \"LEADERBOARD\" 36,-6", Play.Do("tap 20 20", "wait 1"));
	}

	[Fact]
	public void BuyIsTakenOnlyWhenTheCountCoversThePriceWhichGrowsFifteenPercentAnItem()
	{
		Play.StartWith("11", "11", "0");
		string screen = Play.Do("tap 460 20", "wait 1");
		Assert.Contains("label \"5\" 36,197", screen);
		Assert.Contains("button \"BUY\" 360,251 96x46", screen);
		// With 11 balls the first item costs 5; buying leaves 6.0 and raises the shown price to 6.
		screen = Play.Do("tap 400 270");
		Assert.Contains("label \"6.0\" 36,79", screen);
		Assert.Contains("label \"6\" 36,197", screen);
		Assert.Contains("label \"OWN : 1\" 12,245", screen);
		Assert.Contains("sound soundBuy", screen);
		// Buying at 6 leaves 0.0, the price then shows 7, and the two items give 0.2 FBPS.
		screen = Play.Do("tap 400 270");
		Assert.Contains("label \"0.0\" 36,79", screen);
		Assert.Contains("label \"7\" 36,197", screen);
		Assert.Contains("label \"TOTAL FBPS  : 0.2\" 12,269", screen);
		// With 0.0 left, the third tap buys nothing.
		screen = Play.Do("tap 400 270");
		Assert.Contains("label \"OWN : 2\" 12,245", screen);
		Assert.DoesNotContain("sound soundBuy", screen);
		Assert.DoesNotContain("label \"9,999,999\"", screen);
		Assert.Contains("label \"9,999,999\"", Play.Do("swipe 240 700 240 200", "swipe 240 700 240 200", "swipe 240 700 240 200"));
	}

	[Fact]
	public void ReachingTapsAndTotalsUnlocksAchievementsWhichShowTheirAfterText()
	{
		Play.StartWith("0", "999.9", "99");
		string screen = Play.Do("tap 460 20", "tap 460 20", "wait 1");
		Assert.Contains("label \"Tap 100 times on the football ball\\nand FBPT will be 0.2\"", screen);
		// One tap makes 100 taps and a total of 1000.0, which unlocks the tap achievement with its
		// after text.
		screen = Play.Do("tap 20 20", "tap 20 20", "wait 1", "tap 240 400", "wait 1", "tap 460 20", "tap 460 20", "wait 1");
		Assert.Contains("label \"Production of football balls per tap\\nis now 0.2\"", screen);
		Assert.Contains("label \"Tap 500 times on the football ball\\nand FBPT will be 1\"", screen);
		screen = Play.Do("swipe 240 700 240 200", "swipe 240 700 240 200");
		Assert.Contains("label \"clicker better\"", screen);
		Assert.Contains("label \"Your stuff continues to produce\\nfootball balls when the game is turned off.\\nYou will earn 5% of your total FBPS\"", screen);
		Assert.Contains("label \"Reach a total number of football balls of 1,000,000\\nto produce", screen);
	}

	[Theory]
	[InlineData(99, 999, "00000000000", 0.1f)]
	[InlineData(100, 1000, "10000001000", 0.2f)]
	[InlineData(500, 1000000, "11000001100", 1)]
	[InlineData(1000, 1000000000, "11100001110", 5)]
	[InlineData(5000, 100000000000, "11110001111", 100)]
	[InlineData(20000, 0, "11111000000", 1000)]
	[InlineData(100000, 0, "11111100000", 10000)]
	[InlineData(1000000, 0, "11111110000", 100000)]
	public void EachThresholdUnlocksItsAchievementsAndValuePerTap(double _taps, double _total, string _unlocked, float _valuePerTap)
	{
		Play.StartWith("0", _total.ToString(), _taps.ToString());
		Play.Do("wait 1");
		clickerScript game = GameObject.Find("Main Camera").GetComponent<clickerScript>();
		// One digit for each of the first eleven achievements, 1 where unlocked.
		Assert.Equal(_unlocked, string.Concat(game.AchievBoolean.Take(11).Select(unlocked => unlocked ? "1" : "0")));
		Assert.Equal(_valuePerTap, game.tempClickValue);
	}

	[Fact]
	public void StatsShowTheCountsTapsStuffFbpsFbptAndTheStartDate()
	{
		Play.StartWith("20", "30", "0");
		Play.Do(Enumerable.Repeat("tap 240 400", 5).ToArray());
		Play.Do("tap 460 20", "wait 1", "tap 400 270", "tap 460 20");
		string screen = Play.Do("tap 460 20", "wait 1");
		Assert.Contains("label \"STATS\" 36,-6", screen);
		// 20 + 5 × 0.1 = 20.5, minus the price of 5, plus 0.1 from the item during the last
		// second, gives 15.6; the total, 30 + 0.5 + 0.1, is 30.6.
		Assert.Contains("label \"15.6\" 36,161", screen);
		Assert.Contains("label \"30.6\" 36,257", screen);
		Assert.Contains("label \"5\" 36,353", screen);
		Assert.Contains("label \"1\" 36,449", screen);
		Assert.Contains("label \"0.1\" 36,569", screen);
		Assert.Contains("label \"0.1\" 36,665", screen);
		Assert.Contains("label \"" + System.DateTime.Now.ToString("dddd, dd MMMM yyyy"), screen);
	}
}
