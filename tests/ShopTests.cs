/*
 * Covers the shop opened by Single or by a match mode. It checks reset run scores, prices shown
 * against the bank, power-up and hero purchases within cash and limits, hero switching, rewarded
 * ads for coins, and the scroll stop in a match. Button states print as a bracketed sprite name
 * after the button name, which the asserts match.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests
{
	/// <summary>
	/// Costs are coloured yellow when the bank covers them and red otherwise.
	/// </summary>
	static readonly Color Yellow = new Color32(255, 213, 0, 255);
	static readonly Color Red = new Color32(235, 86, 56, 255);

	[Fact]
	public void SingleGameResetsScoresAndOpensTheShop()
	{
		Play.Start(() => PlayerPrefs.SetInt("cash", 180));
		ScoreManager.coins = 9;
		ScoreManager.multi = 2;
		// Opening the shop zeroes the coins and the multi mode left over from earlier.
		string screen = Play.Screen(Play.Run("press Single"));
		Assert.Equal(0, ScoreManager.coins);
		Assert.Equal(0, ScoreManager.multi);
		Assert.Contains("Bank: 180", screen);
		Assert.Contains("MagnetCost: 100", screen);
		Assert.Contains("Magnet [buy]", screen);
		// With 180 in the bank, Magnet at 100 is buyable while Bounce and Rhino are not. The
		// giraffe is shown as already in use.
		Assert.Contains("Bounce [buy_disabled]", screen);
		Assert.Contains("MagnetBought: BOUGHT 0 OF 1", screen);
		Assert.Contains("Giraffe [use_disabled]", screen);
		Assert.Contains("Rhino [buy_disabled]", screen);
		Assert.Contains("RhinoPicture [rhino_disabled]", screen);
		Assert.Equal(Yellow, Play.Find<Text>("MagnetCost").color);
		Assert.Equal(Red, Play.Find<Text>("BounceCost").color);
	}

	[Fact]
	public void BuyingAPowerUpTakesItsPriceAndCountsIt()
	{
		Play.Start(() => PlayerPrefs.SetInt("cash", 400));
		string screen = Play.Screen(Play.Run("press Single", "press Hamburger"));
		// Each Hamburger costs 150, so two buys take 400 to 250 and then 100, up to its limit of
		// 2.
		Assert.Equal(250, PlayerPrefs.GetInt("cash"));
		Assert.Equal(1, PlayerPrefs.GetInt("bought2"));
		Assert.Contains("Bank: 250", screen);
		Assert.Contains("HamburgerBought: BOUGHT 1 OF 2", screen);
		Assert.Contains("sound: buy", Play.Run("press Hamburger"));
		Assert.Equal(2, PlayerPrefs.GetInt("bought2"));
		Assert.Equal(100, PlayerPrefs.GetInt("cash"));
	}

	[Fact]
	public void PurchasesNeedEnoughCashAndRoomUnderTheLimit()
	{
		Play.Start(() => PlayerPrefs.SetInt("cash", 120));
		Play.Run("press Single", "press Hamburger", "press Rhino");
		// With 120 cash, neither the Hamburger nor the Rhino can be bought, so cash and choice
		// stay unchanged.
		Assert.Equal(120, PlayerPrefs.GetInt("cash"));
		Assert.Equal(0, PlayerPrefs.GetInt("bought2") + PlayerPrefs.GetInt("hero2"));
		Assert.Equal(1, PlayerPrefs.GetInt("chero"));

		string screen = Play.Screen(Play.Run("press Magnet", "press Magnet"));
		Assert.Equal(20, PlayerPrefs.GetInt("cash"));
		Assert.Equal(1, PlayerPrefs.GetInt("bought1"));
		// The magnet limit is 1, so the second press is refused and its button is disabled.
		Assert.Contains("Magnet [buy_disabled]", screen);
	}

	[Fact]
	public void AHeroIsBoughtOrSelectedAndTheCameraFollowsIt()
	{
		Play.Start(() => PlayerPrefs.SetInt("cash", 1500));
		string screen = Play.Screen(Play.Run("press Single", "press Rhino"));
		// The Rhino costs 1000 of the 1500 and becomes the chosen hero the camera follows.
		Assert.Equal(500, PlayerPrefs.GetInt("cash"));
		Assert.Equal(1, PlayerPrefs.GetInt("hero2"));
		Assert.Equal(2, PlayerPrefs.GetInt("chero"));
		Assert.Equal("rhino body", Play.Hero.name);
		Assert.Contains("Rhino [use_disabled]", screen);
		Assert.Contains("RhinoPicture [rhino]", screen);
		Assert.Contains("Giraffe [use]", screen);

		// Selecting an owned hero costs nothing.
		Play.Run("press Giraffe");
		Assert.Equal(1, PlayerPrefs.GetInt("chero"));
		Assert.Equal(500, PlayerPrefs.GetInt("cash"));
		Assert.Equal("giraffe body", Play.Hero.name);
		Play.Run("press Go", "tap", "wait 3");
		Assert.True(Play.Find<Transform>("giraffe body").GetComponent<GiraffeControl>().enabled);
	}

	[Fact]
	public void FreeCoinsPlayARewardedAdAndPayFifty()
	{
		Play.Start(() => PlayerPrefs.SetInt("cash", 30));
		Play.Run("press Single");
		string text = Play.Run("press FreeCoins");
		Assert.Contains("ads: rewarded shown", text);
		Assert.Contains("Bank: 80", Play.Screen(text));
		Assert.Equal(80, PlayerPrefs.GetInt("cash"));
		// Each rewarded ad pays 50, and time scale is back at 1 afterwards.
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("ads: rewarded shown", Play.Run("press FreeCoins"));
		Assert.Equal(130, PlayerPrefs.GetInt("cash"));
	}

	[Fact]
	public void TheShopScrollStopsAt086OnlyInAMatch()
	{
		Play.Start();
		Play.Run("press Single", "scroll 0.5");
		Assert.Equal(0.5f, GameObject.FindObjectsOfType<ScrollRect>()[0].verticalNormalizedPosition);
		Play.Run("press Back", "press Trial", "scroll 0.5");
		// A match clamps the shop scroll to 0.86, while a single game keeps 0.5.
		Assert.Equal(0.86f, GameObject.FindObjectsOfType<ScrollRect>()[0].verticalNormalizedPosition);
		Assert.Null(GameObject.Find("MagnetRow"));
	}
}
