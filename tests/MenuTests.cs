/*
 * Exercises the menu screens and the services they call. It covers the consent panel and its
 * stored flag, mute, statistics, social links with their web fallback, Play Games sign-in, back
 * and quit reloading the menu, objects kept across loads, and the one-frame tap check. Calls to
 * outside services are observed through the printed "open:", "sound:" and "play games:" lines.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	[Fact]
	public void ConsentStaysHiddenOnceGiven()
	{
		Assert.Contains("ConsentText:", Play.Start());
		// Ok stores consent as 1, and later menu loads skip the panel.
		Assert.DoesNotContain("ConsentText:", Play.Screen(Play.Run("press Ok")));
		Assert.Equal(1, PlayerPrefs.GetInt("consent"));
		Assert.DoesNotContain("ConsentText:", Play.Run("press Stats", "press Back"));

		Play.Start();
		// After the fresh start has cleared consent, pressing MoreInfo opens the privacy page and
		// also stores consent.
		string text = Play.Run("press MoreInfo");
		Assert.Contains("open: http://www.seltenix.lt/privacy/", text);
		Assert.Equal(1, PlayerPrefs.GetInt("consent"));
	}

	[Fact]
	public void MuteSilencesClicksBuysCoinsAndHits()
	{
		Play.Start(() => PlayerPrefs.SetInt("cash", 500));
		// The click still sounds on the Mute press itself, and the off icon shows 0.1 s later.
		Assert.Contains("sound: click", Play.Run("press Mute"));
		Assert.Equal(1, PlayerPrefs.GetInt("mute"));
		Assert.Contains("Mute [btn_sound_off]", Play.Screen(Play.Run("wait 0.1")));
		string text = Play.ToControl("press Magnet") + Play.Run("hold 8");
		Assert.True(ScoreManager.coins > 0 && ScoreManager.hits > 0);
		// Once muted, buying, coins and hits print no sound lines.
		Assert.DoesNotContain("sound:", text);
		// The bought magnet has moved from the save into the run, so the two counts sum to 1.
		Assert.Equal(1, PlayerPrefs.GetInt("bought1") + ScoreManager.bought1);
	}

	[Fact]
	public void StatisticsShowTheSaveAndBackReloadsTheMenu()
	{
		Play.Start(() =>
		{
			PlayerPrefs.SetInt("tgames", 3);
			PlayerPrefs.SetInt("sumd", 120);
			PlayerPrefs.SetInt("rlongest", 50);
			PlayerPrefs.SetFloat("rair", 2.5f);
		});
		string screen = Play.Screen(Play.Run("press Stats"));
		Assert.Contains("TotalGames: 3", screen);
		Assert.Contains("TotalDistance: 120m", screen);
		Assert.Contains("BestDistance: 50m", screen);
		Assert.Contains("BestAirtime: 2.5s", screen);
		// The statistics screen hides the menu buttons until Back reloads the menu.
		Assert.DoesNotContain("Single [", screen);
		Assert.Contains("Single [btn_single]", Play.Run("press Back"));
	}

	[Fact]
	public void AppLinksFallBackToTheWebUnlessTheProgramLeft()
	{
		Play.Start();
		string text = Play.Run("press Facebook");
		Assert.Contains("open: fb://profile/321067011341391", text);
		// The app link opens first; the web page opens only after a further second.
		Assert.DoesNotContain("https://www.facebook.com", text);
		Assert.Contains("open: https://www.facebook.com/Seltenix?fref=ts", Play.Run("wait 1"));

		Assert.Contains("open: twitter://user?screen_name=Seltenix", Play.Run("press Twitter"));
		// Pausing before the second passes marks the program as left, so no fallback opens.
		Assert.DoesNotContain("open:", Play.Run("pause", "wait 1.5"));

		Assert.Contains("open: https://www.youtube.com/user/melnotro", Play.Run("press Youtube"));
		Assert.Contains("open: market://search?q=pub:UAB Seltenix", Play.Run("press MoreGames"));
	}

	[Fact]
	public void LeaderboardAndAchievementsShowWhenSignedInElseSignIn()
	{
		Play.Start();
		Assert.Contains("play games: leaderboards shown", Play.Run("press Leaderboard"));
		Assert.Contains("play games: achievements shown", Play.Run("press Achievements"));

		// Clearing the private static signedIn through reflection simulates a signed-out player.
		typeof(Prime31.PlayGameServices).GetField("signedIn", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		// While signed out, Leaderboard signs in and shows nothing.
		string text = Play.Run("press Leaderboard");
		Assert.Contains("play games: signed in", text);
		Assert.DoesNotContain("shown", text);
		Assert.True(Prime31.PlayGameServices.isSignedIn());
	}

	[Fact]
	public void BackAndQuitReloadTheMenu()
	{
		Play.Start();
		Assert.Contains("Single [btn_single]", Play.Screen(Play.Run("press Single", "press Back")));
		Play.ToControl();
		Assert.Contains("Single [btn_single]", Play.Screen(Play.Run("press Quit")));
		// Quit reloads the menu and removes the run's hero.
		Assert.Null(GameObject.Find("giraffe body"));
	}

	[Fact]
	public void KeptObjectsStayOneCopyAndTheMenuBackgroundReturns()
	{
		Play.Start();
		Play.ToControl();
		Assert.Null(GameObject.Find("FonasMenu"));
		// A quit, stats and back cycle reloads the scene several times. Each kept object must
		// still exist exactly once afterwards.
		Play.Run("press Quit", "press Stats", "press Back");
		foreach (string name in new[] { "Waterfall", "FonasMenu", "DontDestroyLoadCross", "DontDestroy" })
			Assert.Single(GameObject.FindObjectsOfType<Transform>(), t => t.name == name);
		Assert.Single(GameObject.FindObjectsOfType<Waterfall>());
	}

	[Fact]
	public void TapIsTrueOnlyInTheFrameATouchBegins()
	{
		Play.Start();
		// tapto is true only in the frame the pointer goes down. It is false while the pointer is
		// held and after release.
		Engine.SetPointer(true);
		Engine.Frame();
		Assert.True(Prefs.tapto());
		Engine.Frame();
		Assert.False(Prefs.tapto());
		Engine.SetPointer(false);
		Engine.Frame();
		Assert.False(Prefs.tapto());
	}
}
