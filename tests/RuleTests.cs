/*
 * Drives game rules directly rather than through full runs. It sets ScoreManager statics, places
 * the hero with Play.Move and Play.EndRunAt, or steps single frames with Engine.Frame. The rules
 * covered are flip counting, the distance floor, achievement tiers, challenge tiers, match scoring
 * in Trial and Marathon, and boosts, rings and the magnet.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RuleTests
{
	/// <summary>
	/// Rotates the hero by a number of degrees per step and runs one frame per step, so the program
	/// sees every intermediate angle.
	/// </summary>
	static void Turn(float degrees, int steps)
	{
		Transform hero = Play.Hero.transform;
		for (int i = 0; i < steps; i++)
		{
			hero.eulerAngles = new Vector3(0, 0, hero.eulerAngles.z + degrees);
			Engine.Frame();
		}
	}

	[Fact]
	public void FlipsCountAcrossTheWrapBothWays()
	{
		Play.Start();
		Play.ToControl();
		// 23 steps of −15° make −345°, short of a full turn, so no front flip is counted. Two more
		// reach −375° and count one.
		Turn(-15, 23);
		Assert.Equal(0, ScoreManager.frontflips);
		Turn(-15, 2);
		Assert.Equal(1, ScoreManager.frontflips);
		// From −375°, 24 steps of +15° reach −15° with no back flip. Two more reach +15° and count
		// one.
		Turn(15, 24);
		Assert.Equal(0, ScoreManager.backflips);
		Turn(15, 2);
		Assert.Equal(new[] { 1, 1 }, new[] { ScoreManager.frontflips, ScoreManager.backflips });
	}

	[Fact]
	public void DistanceStaysAtZeroUntilPositiveThenFallsNoLowerThanMinus30()
	{
		Play.Start();
		Play.ToControl();
		// A negative position before any positive distance leaves the distance at 0.
		Play.Move(-100);
		Assert.Equal(0, ScoreManager.distance);
		Play.Move(30);
		// These values fit (x − 10.5) / 10 rounded down, the mapping EndRunAt uses. x = 30 gives
		// 1, x = −100 gives −12, and x = −400 would give −41 but is held at −30.
		Assert.Equal(1, ScoreManager.distance);
		Play.Move(-100);
		Assert.Equal(-12, ScoreManager.distance);
		Play.Move(-400);
		Assert.Equal(-30, ScoreManager.distance);
	}

	static string[] Unlocked(string text)
	{
		// Returns the achievement suffixes in the order they were printed.
		return Regex.Matches(text, "unlocked YOUR_ACHIEVEMENT_ID_(\\w+)").Select(m => m.Groups[1].Value).ToArray();
	}

	[Fact]
	public void AchievementsUnlockEachTierReached()
	{
		Play.Start();
		Play.ToControl();
		// The stats are set exactly on or between tiers. For example, 29 front flips unlock only
		// FRONTFLIPS_15, and 1200 m unlocks both distance tiers. The list must match exactly, in
		// this order.
		ScoreManager.coins = 250;
		ScoreManager.boosts = 3;
		ScoreManager.rims = 7;
		ScoreManager.backflips = 15;
		ScoreManager.frontflips = 29;
		ScoreManager.hits = 20;
		ScoreManager.longestair = 45;
		ScoreManager.altitude = 100;
		Assert.Equal(new[] { "DISTANCE_500", "DISTANCE_1000", "ALTITUDE_100", "COINS_250", "BOOSTS_3", "RIMS_3", "RIMS_7",
			"BACKFLIPS_15", "FRONTFLIPS_15", "HITS_20", "AIRTIME_30", "AIRTIME_45" }, Unlocked(Play.EndRunAt(1200)));

		Play.Start();
		Play.ToControl();
		// A run ending at −30 m unlocks only NEGATIVE.
		Assert.Equal(new[] { "NEGATIVE" }, Unlocked(Play.EndRunAt(-30)));
	}

	[Fact]
	public void AMetChallengePaysItsTierAndTheTierStopsAtTheLast()
	{
		Play.Start(() =>
		{
			// The save starts with challenge 1 at tier 3 and ch2 and ch3 set to 1 and 2.
			PlayerPrefs.SetInt("unlocked0", 3);
			PlayerPrefs.SetInt("ch2", 1);
			PlayerPrefs.SetInt("ch3", 2);
		});
		Play.ToControl();
		ScoreManager.coins = 4;
		Play.EndRunAt(60);
		string screen = Play.Screen(Play.WaitFor("EndWindow"));
		Assert.Contains("EndChallenge1Text: JUMP AT LEAST 60m", screen);
		Assert.Contains("EndChallenge1Reward: 400", screen);
		Assert.Contains("EndChallenge1Icon [challenge_done]", screen);
		Assert.Contains("EndChallenge2Icon [challenge]", screen);
		// With no starting cash, 4 coins plus the tier-3 reward of 400 give 404.
		Assert.Equal(404, PlayerPrefs.GetInt("cash"));
		// The tier stays at 3 because it is the last one.
		Assert.Equal(3, PlayerPrefs.GetInt("unlocked0"));
		Assert.Equal(0, PlayerPrefs.GetInt("unlocked1"));
		// Only ch1 is redrawn, into 3..8; ch2 and ch3 keep their values.
		Assert.InRange(PlayerPrefs.GetInt("ch1"), 3, 8);
		Assert.Equal(new[] { 1, 2 }, new[] { PlayerPrefs.GetInt("ch2"), PlayerPrefs.GetInt("ch3") });
	}

	[Fact]
	public void RoundsAreWonByTheLongerJumpAndTotalsCanDraw()
	{
		Play.Start();
		Play.Run("press Trial", "press Go", "tap", "wait 3");
		// With multiTurns at 4 this run counts as player 2's second jump. Its 4 m loses to player
		// 1's preset 7 m, so player 1 takes the round.
		ScoreManager.multiTurns = 4;
		ScoreManager.jump12 = 7;
		Play.EndRunAt(4);
		Assert.Equal(new[] { 1, 0 }, new[] { ScoreManager.win1, ScoreManager.win2 });
		Assert.Contains("P1: 1 win", Play.WaitFor("Turn"));
		// Two equal 9 m jumps tie the last round, so neither player gains a win.
		foreach (int jump in new[] { 9, 9 })
		{
			Play.Run("tap", "wait 3");
			Play.EndRunAt(jump);
			Play.WaitFor(ScoreManager.multiTurns < 6 ? "Turn" : "GameOver");
		}
		string screen = Play.Screen(Play.Run("wait 0.1"));
		Assert.Contains("Winner: PLAYER1   WON!", screen);
		Assert.Contains("P1Total: 1 win", screen);
		// A count of zero is printed as "wins".
		Assert.Contains("P2Total: 0 wins", screen);

		Play.Start();
		Play.Run("press Marathon", "press Go", "tap", "wait 3");
		// In Marathon, totals are summed. Player 1 has 10 m, and player 2 has 4 + 4 + 2 = 10 m
		// from this final run, which gives a draw.
		ScoreManager.multiTurns = 6;
		ScoreManager.jump11 = 10;
		ScoreManager.jump21 = 4;
		ScoreManager.jump22 = 4;
		Play.EndRunAt(2);
		screen = Play.Screen(Play.WaitFor("GameOver"));
		Assert.Contains("P1Total: 10m", screen);
		Assert.Contains("P2Total: 10m", screen);
		Assert.Contains("Winner: DRAW!", screen);
	}

	[Fact]
	public void BoostsKickRingsRefillAndOnlyABoughtMagnetPullsCoins()
	{
		Play.Start();
		Play.ToControl();
		Play.Move(30);
		GameObject set = Play.Find<AddCoins>("ScoreM").sets[0];
		// A coin set placed 2.5 units ahead of a resting hero is not collected without a magnet.
		GameObject coins = Object.Instantiate(set, Play.Hero.transform.position + new Vector3(2.5f, 0, 0), Quaternion.identity);
		Play.Run("wait 0.5");
		Assert.Equal(0, ScoreManager.coins);

		Play.Start(() => PlayerPrefs.SetInt("cash", 100));
		Play.ToControl("press Magnet");
		Play.Move(30);
		coins = Object.Instantiate(set, Play.Hero.transform.position + new Vector3(2.5f, 0, 0), Quaternion.identity);
		Play.Run("wait 0.5");
		// With a bought magnet exactly one coin is pulled in, and four remain in the set.
		Assert.Equal(1, ScoreManager.coins);
		Assert.Equal(4, coins.transform.childCount);

		Object.Instantiate(Play.Find<AddBoost>("ScoreM").boost, Play.Hero.transform.position, Quaternion.identity);
		Assert.Contains("StatusLabel: BOOST!!!", Play.Run("wait 0.1"));
		Assert.Equal(1, ScoreManager.boosts);
		// Touching the boost shows its label and raises the x speed above 5; the label clears
		// within a second.
		Assert.True(Play.Hero.velocity.x > 5);
		Assert.DoesNotContain("StatusLabel", Play.Run("wait 1"));

		Play.Move(30);
		Play.Find<Slider>("Energy").value = 50;
		Object.Instantiate(Play.Find<AddRing>("ScoreM").ring, Play.Hero.transform.position + new Vector3(3, 0, 0), Quaternion.identity);
		Play.Hero.velocity = new Vector2(12, 0);
		Assert.Contains("StatusLabel: GOT MORE ENERGY!", Play.Run("wait 1"));
		Assert.Equal(1, ScoreManager.rims);
		// 50 energy plus the 7-point ring refill gives 57.
		Assert.Equal(57, Play.Energy);
	}
}
