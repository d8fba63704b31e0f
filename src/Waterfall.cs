/*
 * Owns ad and analytics setup and routes ad events. Awake caps the frame rate, caches the shop
 * setup and publishes itself as Instance; Start registers the two ad listeners, starts the ad SDK,
 * prefetches a rewarded ad and opens analytics and game services. Both listeners pause the game
 * while an ad is shown and resume it on hide, and a completed rewarded ad credits cash through
 * Instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class Waterfall : MonoBehaviour {
	public static ShopSetup shopSetup;


	public static Waterfall Instance { get;private set; }
	/// <summary>
	/// Cash added per completed rewarded ad by updateReward.
	/// </summary>
	public static int reward = 50;
	/// <summary>
	/// Interstitials show only when this is 1 or a multiple of 3; Start resets it to 1.
	/// </summary>
	public static int skaitliukas = 1;




	void Awake()
	{
		Application.targetFrameRate = 60;

		// Needs a scene object named PlayerPrefs carrying a Prefs component, or Awake throws
		// before Instance is set.
		shopSetup = GameObject.Find("PlayerPrefs").transform.GetComponent<Prefs>().shopSetup;
		Instance = this;
	}

	Heyzap.HZInterstitialAd.AdDisplayListener interstitialListener = delegate(string adState, string adTag) {
		if (adState.Equals("show")) {
			Time.timeScale = 0;
		}
		if (adState.Equals("hide")) {
			Time.timeScale = 1;
		}
		if (adState.Equals("click")) {
		}
		if (adState.Equals("failed")) {
		}
		if (adState.Equals("available")) {
		}
		if (adState.Equals("fetch_failed")) {
		}
		if (adState.Equals("audio_starting")) {
		}
		if (adState.Equals("audio_finished")) {
		}
	};

	Heyzap.HZIncentivizedAd.AdDisplayListener rewardedListener = delegate(string adState, string adTag) {
		if (adState.Equals("show")) {
			// The method implies that the ad begins to show on the device.
			Time.timeScale = 0;
		}
		if (adState.Equals("hide")) {
			// This method gets called when an ad is removed from view.
			Time.timeScale = 1;
			if (!Heyzap.HZIncentivizedAd.IsAvailable()){
				Heyzap.HZIncentivizedAd.Fetch();
			}
		}
		if (adState.Equals("click")) {
		}
		if (adState.Equals("failed")) {
		}
		if (adState.Equals("available")) {
		}
		if (adState.Equals("fetch_failed")) {
		}
		if (adState.Equals("incentivized_result_complete")) {
			// The ad was watched all the way through, so the user earned the reward.

			if (!Heyzap.HZIncentivizedAd.IsAvailable()){
				Heyzap.HZIncentivizedAd.Fetch();

			}
			// Relies on Awake having set Instance and shopSetup; credits cash and refreshes the
			// shop.
			Instance.updateReward();
		}
		if (adState.Equals("incentivized_result_incomplete")) {
			// The ad was closed before the user was awarded, meaning the user
			// didn't watch the ad through.
			if (!Heyzap.HZIncentivizedAd.IsAvailable()){
				Heyzap.HZIncentivizedAd.Fetch();
			}
			Time.timeScale = 1;
		}
	};


	void Start()
	{
		skaitliukas = 1;
		Heyzap.HZInterstitialAd.SetDisplayListener (interstitialListener);
		Heyzap.HZIncentivizedAd.SetDisplayListener (rewardedListener);
		Heyzap.HeyzapAds.Start ("YOUR_HEYZAP_PUBLISHER_ID", 0);
		Heyzap.HZIncentivizedAd.Fetch();
		Prime31.FlurryAnalytics.setContinueSessionMillis (5000);
		Prime31.FlurryAnalytics.startSession ("YOUR_FLURRY_API_KEY", false);
		Prime31.PlayGameServices.authenticate();

	}

	public void updateReward()
	{
		PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + reward);
		PlayerPrefs.Save();
		shopSetup.updateShop();
	}
	public void showUnity ()
	{
		// When no ad is ready the call only starts a fetch, so a later call can show it.
		if (Heyzap.HZIncentivizedAd.IsAvailable()) {
			Heyzap.HZIncentivizedAd.Show();
		}
		else {
			Heyzap.HZIncentivizedAd.Fetch();
		}
	}



	public static void showInterstitial ()
	{
		if (skaitliukas == 1 || skaitliukas%3 == 0) {
			if (PlayerPrefs.GetInt ("ads") <= 0) {
				
				if (Heyzap.HZInterstitialAd.IsAvailable ()) {
					Heyzap.HZInterstitialAd.Show ();
				} else {
					Heyzap.HZInterstitialAd.Fetch ();
				}
			}
		}
	}
}
