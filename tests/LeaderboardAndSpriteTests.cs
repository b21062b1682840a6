/*
 * Checks the leaderboard against counters held by the backend, also when no server answers, and
 * the sprite helpers: the fifty flying zombies of the testAnimation scene, and EzSprite placing,
 * scaling, animating and destroying sprites. The leaderboard tests add other devices through
 * Play.Post and read the screen as the console's text lines, each with its position and size.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LeaderboardAndSpriteTests
{
	[Fact]
	public void TheLeaderboardShowsTheTopTenByTotalAndByTapsAndYourRankAmongAllPlayers()
	{
		Play.StartWith("100", "100", "20");
		Play.Post("insertTimeStamp.php", "deviceId", "other player 1", "nbrZombie", "50", "nbrZombieTotal", "500", "tapOnEarth", "5");
		Play.Post("insertTimeStamp.php", "deviceId", "other player 2", "nbrZombie", "10", "nbrZombieTotal", "10", "tapOnEarth", "900");
		// From the main screen the left arrow at 0,0 leads to OPTIONS, and a second press leads to
		// LEADERBOARD, which shows loading... until the answers arrive.
		string screen = Play.Do("tap 20 20", "tap 20 20");
		Assert.Contains("label \"loading...\"", screen);
		screen = Play.Do("wait 1");
		// The other devices are removed again so that later tests, which share this backend, do
		// not count them among the players.
		Play.Post("resetData.php", "deviceId", "other player 1");
		Play.Post("resetData.php", "deviceId", "other player 2");
		Assert.DoesNotContain("loading...", screen);
		// The total list holds 500, 100 and 10, then zeros that pad it to ten rows placed 24
		// pixels apart from 221.
		Assert.Contains("label \"500\" 36,221 408x120\nlabel \"100\" 36,245 408x120\nlabel \"10\" 36,269 408x120\nlabel \"0\" 36,293", screen);
		Assert.Contains("label \"0\" 36,437", screen);
		// Rank 2 of 3 players: one of the other devices has more, and the count covers all three
		// devices.
		Assert.Contains("label \"2<color=#01a451> / </color>3\" 36,533", screen);
		Assert.Contains("label \"100\" 36,629", screen);
		screen = Play.Do("swipe 240 700 240 100", "swipe 240 700 240 100");
		Assert.Contains("label \"900\" 36,104 408x120\nlabel \"20\" 36,128 408x120\nlabel \"5\" 36,152 408x120\nlabel \"0\" 36,176", screen);
		Assert.Contains("label \"2<color=#01a451> / </color>3\" 36,416", screen);
		Assert.Contains("label \"20\" 36,512", screen);
	}

	[Fact]
	public void WhenTheServerNoLongerAnswersTheLeaderboardStillLoads()
	{
		Play.Start();
		// Each request now goes to a loopback port where nothing listens, so every WWW ends with
		// an error and the rank and count stay empty around the separator.
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + Play.FreePort());
		string screen = Play.Do("tap 20 20", "tap 20 20", "wait 1");
		Assert.DoesNotContain("loading...", screen);
		Assert.Contains("label \"<color=#01a451> / </color>\" 36,533", screen);
	}

	[Fact]
	public void TheAnimationSceneSendsFiftyZombiesFlyingOffFromMidHeightInAllDirections()
	{
		Assert.Contains("sprites: Zombie 50", Engine.Start("testAnimation"));
		GameObject[] zombies = GameObject.Find("Main Camera").GetComponent<testAnimation>().zombieGO;
		Assert.All(zombies, zombie => Assert.InRange(zombie.transform.position.y, 400 - 34, 400 + 34));
		Assert.Contains(zombies, zombie => zombie.transform.position.x < 230);
		Assert.Contains(zombies, zombie => zombie.transform.position.x > 250);
		Assert.DoesNotContain("sprites:", Play.Do("wait 1"));
	}

	[Fact]
	public void CreateAnimatePlacesAndScalesInGridUnitsAndItsAnimatorStepsTheFrames()
	{
		Engine.Start("testAnimation");
		Sprite[] frames = GameObject.Find("Main Camera").GetComponent<SpriteImporter>().zombie;
		GameObject zombie = EzSprite.CreateAnimate(frames, "walker", new Vector2(3, 2), new Vector3(10, 5, 1));
		Assert.Equal(new Vector3(240, 680, 1), zombie.transform.position);
		Assert.Equal(new Vector3(72, 48, 1), zombie.transform.localScale);
		SpriteAnimator animator = zombie.GetComponent<SpriteAnimator>();
		SpriteRenderer spriteRenderer = zombie.GetComponent<SpriteRenderer>();
		animator.StartCoroutine(animator.Loop());
		Assert.Same(frames[0], spriteRenderer.sprite);
		Play.Do("wait 0.25");
		Assert.Same(frames[2], spriteRenderer.sprite);
		Play.Do("wait 0.5");
		Assert.Same(frames[2], spriteRenderer.sprite);
		animator.EndLoop();
		animator.Single();
		Assert.Contains("sprites: walker 1", Play.Do("wait 0.4"));
		Assert.Same(frames[3], spriteRenderer.sprite);
		Play.Do("wait 0.5");
		Assert.Same(frames[3], spriteRenderer.sprite);
		// SingleAndDestroy keeps the sprite for at least 0.35 s and removes it before 0.55 s;
		// Assert.False relies on Unity's rule that a destroyed object tests as false.
		animator.SingleAndDestroy();
		Assert.Contains("walker", Play.Do("wait 0.35"));
		Assert.DoesNotContain("walker", Play.Do("wait 0.2"));
		Assert.False(zombie);
	}

	[Fact]
	public void WithNoFramesCreateAnimateLogsItsErrorAndCreateTakesOneSprite()
	{
		Engine.Start("testAnimation");
		// With no frames, CreateAnimate returns null and reports its error through Debug.LogError.
		Assert.Null(EzSprite.CreateAnimate(new Sprite[0], "nobody", new Vector2(3, 3), new Vector3(10, 5, 1)));
		Assert.Contains("error Please add the sprites for nobody", Play.Do("wait 0"));
		Sprite sprite = GameObject.Find("Main Camera").GetComponent<SpriteImporter>().humanToZombie[1];
		GameObject still = EzSprite.Create(sprite, "still", new Vector2(2, 2), new Vector3(5, 10, 0));
		Assert.Same(sprite, still.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal(new Vector3(120, 560, 0), still.transform.position);
		Assert.Equal(new Vector3(48, 48, 1), still.transform.localScale);
	}
}
