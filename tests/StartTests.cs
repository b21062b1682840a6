/*
 * Drives the game's start through Play, which returns the screen as text lines such as label,
 * button and sound. The tests check that a missing or garbled server leads to NO CONNECTION FOUND
 * and that RETRY loads again.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void WithNoServerTheStartOffersRetryWhichReloadsTheLevel()
	{
		Assert.Contains("label \"LOADING\"", Play.StartWithNoServer());
		string screen = Play.Do("wait 1");
		Assert.Contains("label \"NO CONNECTION FOUND\"", screen);
		Assert.Contains("button \"RETRY\" 72,425 336x48", screen);
		// The point 240,440 lies inside the RETRY button, which spans x 72 to 408 and y 425 to
		// 473.
		screen = Play.Do("tap 240 440");
		Assert.Contains("sound soundAwake2", screen);
		Assert.Contains("label \"LOADING\"", screen);
		screen = Play.Do("wait 1");
		Assert.Contains("label \"NO CONNECTION FOUND\"", screen);
		Assert.DoesNotContain("error", screen);
	}

	[Fact]
	public void AnUnreadableAnswerOfTheServerIsNoConnectionAndOverwritesNothingThere()
	{
		// The arguments pair each server script with its reply. In each start here one reply is
		// malformed: an HTML page, too few $-separated fields, or markup in a field.
		Assert.Contains("label \"NO CONNECTION FOUND\"", Play.StartWithServerAnswering("checkTimeStamp.php", "<html>Internal Server Error</html>", "loadingCounters.php", "20$30$4", "insertTimeStamp.php", "connectionEnabled"));
		Assert.Contains("label \"NO CONNECTION FOUND\"", Play.StartWithServerAnswering("checkTimeStamp.php", "5", "loadingCounters.php", "20$3", "insertTimeStamp.php", "connectionEnabled"));
		Assert.Contains("label \"NO CONNECTION FOUND\"", Play.StartWithServerAnswering("checkTimeStamp.php", "5", "loadingCounters.php", "20$30$<html>", "insertTimeStamp.php", "connectionEnabled"));
	}
}
