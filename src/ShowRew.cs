/*
 * Logs a free-coins event and requests a rewarded ad when one is ready and the free-coins sprite
 * shows.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowRew : MonoBehaviour {

	public Waterfall waterfall;
	private Sprite sprite;


	public void showR()
	{
		sprite = GetComponent<Image> ().sprite;
		if (Heyzap.HZIncentivizedAd.IsAvailable () && sprite.name == "bar_coins_freecoins") {
			Prime31.FlurryAnalytics.logEvent ("Free coins",false);
			waterfall.showUnity ();
		}
	}
}
