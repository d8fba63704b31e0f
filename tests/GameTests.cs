/*
 * Plays the single-game flow from start to finish through the Play helper. It covers the shop, the
 * countdown before control, flying while input is held, spawned pickups, the end-of-run save and
 * challenge payout, interstitial pacing, the six-turn two-player match and the moving backgrounds.
 * Each test begins with Play.Start, which clears the save, seeds Random and may write starting
 * cash before launch. Asserts read both the printed screens and static ScoreManager fields, so
 * they must come after the commands that update those fields.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
	[Fact]
	public void GoShowsTheHeroMovesPowerUpsIntoTheRunAndCountsDown()
	{
		Play.Start(() => PlayerPrefs.SetInt("cash", 300));
		// With 300 cash, Single opens the shop, Magnet buys one magnet, and Go starts the run.
		string screen = Play.Screen(Play.Run("press Single", "press Magnet", "press Go"));
		// After Go the saved magnet count is back to 0 while ScoreManager.bought1 holds 1, so the
		// purchase moves from the save into the run.
		Assert.Equal(0, PlayerPrefs.GetInt("bought1"));
		Assert.Equal(1, ScoreManager.bought1);
		// Exactly one Go from an empty save gives a games-started count of 1.
		Assert.Equal(1, PlayerPrefs.GetInt("tgames"));
		Assert.NotNull(GameObject.Find("ground"));
		// The default hero choice puts only the giraffe in the scene.
		Assert.Null(GameObject.Find("rhino body"));
		Assert.Contains("Challenge1: JUMP CHALLENGE", screen);
		Assert.Contains("Challenge2Text: COLLECT AT LEAST 5 COINS", screen);
		Assert.Contains("Challenge3Reward: 50", screen);
		GiraffeControl control = Play.Find<GiraffeControl>("giraffe body");
		// Half a second after the tap the counter shows 3. Control is still off at 0.5 + 1.8 = 2.3
		// s and on by 2.5 s.
		Assert.Contains("Counter: 3", Play.Run("tap", "wait 0.5"));
		Play.Run("wait 1.8");
		Assert.False(control.enabled);
		Play.Run("wait 0.2");
		Assert.True(control.enabled);
	}

	[Fact]
	public void HoldingFliesAndTheHudShowsTheRun()
	{
		Play.Start();
		Play.ToControl();
		string screen = Play.Screen(Play.Run("hold 9"));
		// A nine-second hold must drain the energy slider below 100.
		Assert.True(Play.Energy < 100);
		Assert.True(ScoreManager.distance > 0 && ScoreManager.altitude > 1 && ScoreManager.longestair > 0 && ScoreManager.hits > 0);
		Assert.True(ScoreManager.frontflips + ScoreManager.backflips > 0);
		// The HUD prints distance in whole metres with an "m" suffix.
		Assert.Contains("Distance: " + ScoreManager.distance + "m", screen);
	}

	[Fact]
	public void SpawnedPickupsCountAndRingsRefillEnergy()
	{
		Play.Start(() => PlayerPrefs.SetInt("cash", 250));
		// DoubleCoins is bought from 250 cash before control starts.
		Play.ToControl("press DoubleCoins");
		Play.Run("hold 10");
		Assert.True(ScoreManager.coins > 0);
		// An even coin total is expected once DoubleCoins is bought.
		Assert.Equal(0, ScoreManager.coins % 2);
		Assert.True(ScoreManager.boosts >= 1 && ScoreManager.rims >= 1);
		// The final energy is expected to be 50 plus 7 per ring, within 0.2. RuleTests checks the
		// same 7-point refill directly.
		Assert.Equal(50 + 7 * ScoreManager.rims, Play.Energy, 0.2f);
	}

	[Fact]
	public void ASingleRunEndsAtRestIsSavedAndPaysItsChallenges()
	{
		// Starting cash of 10 keeps the challenge payout separable from the coins earned.
		Play.Start(() => PlayerPrefs.SetInt("cash", 10));
		Play.Run("press Single");
		// skaitliukas is preset to 2; the asserts below expect this run's end to show an
		// interstitial.
		Waterfall.skaitliukas = 2;
		Play.Run("press Go", "tap", "wait 3");
		string text = Play.Run("hold 23", "wait 10");
		// Distance and coins are read once after the run stops. The end screen, analytics line,
		// leaderboard score and save must all agree with them.
		int d = ScoreManager.distance, c = ScoreManager.coins;
		string screen = Play.Screen(text);
		Assert.Contains("EndDistance: " + d + "m", screen);
		Assert.Contains("EndCoins: " + c, screen);
		Assert.Contains("EndHits: " + ScoreManager.hits, screen);
		Assert.Contains("analytics: Game over Distance=" + d + ", Coins=" + c, text);
		Assert.Contains("play games: score " + d + " to YOUR_LEADERBOARD_ID", text);
		Assert.Contains("ads: interstitial shown", text);
		// On a first game from an empty save, total distance, longest distance and total coins all
		// equal this run's values.
		Assert.Equal(new[] { d, d, c }, new[] { PlayerPrefs.GetInt("sumd"), PlayerPrefs.GetInt("rlongest"), PlayerPrefs.GetInt("tcoins") });
		Assert.Contains("EndChallenge1Icon [challenge_done]", screen);
		// Split yields one more piece than there are markers, hence the minus 1.
		int met = screen.Split("[challenge_done]").Length - 1;
		// Cash is 10 + coins + 50 per met challenge. For example, 12 coins and two met challenges
		// give 10 + 12 + 100 = 122.
		Assert.Equal(10 + c + 50 * met, PlayerPrefs.GetInt("cash"));
		Assert.Equal(1, PlayerPrefs.GetInt("unlocked0"));
		// After the payout the three challenge ids stay distinct, and ch1 leaves its default of 0.
		Assert.Equal(3, new[] { "ch1", "ch2", "ch3" }.Select(PlayerPrefs.GetInt).Distinct().Count());
		Assert.NotEqual(0, PlayerPrefs.GetInt("ch1"));
		// A tap on the end screen returns to the menu.
		Assert.Contains("Single [btn_single]", Play.Run("tap"));
	}

	[Fact]
	public void InterstitialsShowFirstThenEveryThirdRunUnlessAdsAreOff()
	{
		Play.Start();
		Assert.Contains("ads: interstitial shown", Play.Run("event Logo showInterstitial"));
		// The second request only fetches an interstitial and shows nothing.
		string text = Play.Run("event Logo showInterstitial");
		Assert.Contains("ads: interstitial fetched", text);
		Assert.DoesNotContain("shown", text);
		Waterfall.skaitliukas = 2;
		// With skaitliukas at 2 no ad line is printed; at 3 one is shown.
		Assert.DoesNotContain("ads:", Play.Run("event Logo showInterstitial"));
		Waterfall.skaitliukas = 3;
		Assert.Contains("ads: interstitial shown", Play.Run("event Logo showInterstitial"));
		// Setting "ads" to 1 suppresses the interstitial even when skaitliukas is 6.
		PlayerPrefs.SetInt("ads", 1);
		Waterfall.skaitliukas = 6;
		Assert.DoesNotContain("ads:", Play.Run("event Logo showInterstitial"));
	}

	[Fact]
	public void AMatchPlaysSixTurnsAndShowsTheWinner()
	{
		Play.Start();
		Play.Run("press Trial");
		// A match opens the shop without the magnet row.
		Assert.Null(GameObject.Find("MagnetRow"));
		string screen = Play.Screen(Play.Run("press Go"));
		Assert.Contains("TurnTitle: PLAYER 1 TURN", screen);
		Assert.Contains("TurnRules: Player with longer separate jumps wins.", screen);
		// Both coin spawners are off in a match, which is why coins stay 0 at the end.
		Assert.False(Play.Find<AddCoins>("ScoreM").enabled || Play.Find<AddCoinsLast>("ScoreM").enabled);
		for (int turn = 1; turn <= 6; turn++)
		{
			// Each turn is a tap, the three-second countdown, then holding until the energy runs
			// out.
			Play.Run("tap", "wait 3");
			Play.HoldUntilEmpty();
			screen = Play.Screen(Play.WaitFor(turn < 6 ? "Turn" : "GameOver"));
			if (turn == 6) break;
			// After turn t it is player t % 2 + 1's turn on jump t / 2 + 1. For example, after
			// turn 1 it is player 2 on jump 1, and after turn 2 it is player 1 on jump 2.
			Assert.Contains("TurnTitle: PLAYER " + (turn % 2 + 1) + " TURN", screen);
			Assert.Contains("TurnJump: " + (turn / 2 + 1) + " OF 3 JUMPS", screen);
			// Every new turn puts the hero back at x = 8.
			Assert.Equal(8, Play.Hero.transform.position.x);
		}
		Assert.Equal(0, ScoreManager.coins);
		Assert.Contains("P1Jump3: " + ScoreManager.jump13 + "m", screen);
		Assert.Contains("P2Jump3: " + ScoreManager.jump23 + "m", screen);
		Assert.Contains("P1Total: " + ScoreManager.win1 + " win", screen);
		// The winner text keeps three spaces before WON! and becomes DRAW! on equal wins.
		string winner = ScoreManager.win1 > ScoreManager.win2 ? "PLAYER1   WON!" : ScoreManager.win1 < ScoreManager.win2 ? "PLAYER2   WON!" : "DRAW!";
		Assert.Contains("Winner: " + winner, screen);
		Assert.Contains("Single [btn_single]", Play.Run("tap"));
	}

	[Fact]
	public void BackgroundsAndEffectsMoveWithTheGame()
	{
		Play.Start();
		Vector2 menuBack = Play.Find<Renderer>("FonasMenu").material.mainTextureOffset;
		Play.Run("wait 0.5");
		// In half a second the menu background offset is expected to advance by 30 × 0.002 = 0.06.
		Assert.Equal(menuBack.x + 30 * 0.002f, Play.Find<Renderer>("FonasMenu").material.mainTextureOffset.x, 0.001f);
		Assert.Equal(2, Play.Find<Animator>("Logo").speed);
		Assert.Contains("sound: whoosh", Play.Run("event Logo PlaySound"));

		Play.Run("press Single", "press Go");
		// The tap prompt prints within the first 0.4 s after Go but not in the following 0.5 s.
		Assert.Contains("TapToPlay:", Play.Run("wait 0.4"));
		Assert.DoesNotContain("TapToPlay:", Play.Run("wait 0.5"));
		Play.Run("tap", "wait 3");
		string screen = Play.Screen(Play.Run("hold 1"));
		Assert.Contains("TopBar [bar_single]", screen);
		Assert.Null(GameObject.Find("MultiPanel"));
		// Altitude prints with exactly two decimals.
		Assert.Matches(@"Altitude: \d+\.\d\dm", screen);
		Transform camera = GameObject.Find("Main Camera").transform, hero = Play.Hero.transform;
		Assert.True(camera.position.x > -18);
		// The backdrop tracks the camera's x within 0.5.
		Assert.Equal(camera.position.x, GameObject.Find("Fonas").transform.position.x, 0.5f);
		float[] start = { 2, 4, 0 }, koef = { 0.5f, 0.3f, 0.2f };
		string[] layers = { "Mountains", "Clouds", "Hills" };
		for (int i = 0; i < 3; i++)
		{
			Assert.NotEqual(0, Play.Find<Renderer>(layers[i]).material.mainTextureOffset.x);
			// Each layer's y is max(start + camera y × koef, 0). For example, a camera y of 10
			// puts Mountains at 2 + 5 = 7.
			Assert.Equal(Mathf.Max(start[i] + camera.position.y * koef[i], 0), GameObject.Find(layers[i]).transform.position.y, 0.2f);
		}
		// Progress width is hero x + 7, so a hero at x = 20 gives 27.
		Assert.Equal(2 + hero.position.x + 5, Play.Find<Transform>("Progress").localScale.x, 0.001f);
		Transform fire = hero.GetChild(2);
		Assert.Equal(0.532f, fire.localScale.x);
		// The fire's texture y offset moves in steps of 0.25.
		Assert.Equal(0, fire.GetComponent<Renderer>().material.mainTextureOffset.y % 0.25f);
	}
}
