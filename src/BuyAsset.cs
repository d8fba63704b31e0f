/*
 * Buys shop item number kelintas. If the price shown in cost is affordable and the stored purchase
 * count is below the ShopSetup limit, it logs the item, deducts the cash, increments the count,
 * saves and tells ShopSetup to refresh.
 */
using UnityEngine;
using UnityEngine.UI;

public class BuyAsset : MonoBehaviour {
	public ShopSetup shopSetup;
	public Text cost;
	public int kelintas = 0;

	public void buyAsset(){
		int cash = PlayerPrefs.GetInt ("cash");
		int boughtN = PlayerPrefs.GetInt ("bought" + kelintas);
		// limits is indexed from 0 while kelintas starts at 1, hence the minus one. int.Parse
		// throws if the cost text is not a whole number.
		if (int.Parse(cost.text) <= cash && boughtN < shopSetup.limits [kelintas-1]) {
			Sounds.PlayBuy();
			if (kelintas == 1) {
				Prime31.FlurryAnalytics.logEvent ("Buy magnet");
			}else if (kelintas == 2) {
				Prime31.FlurryAnalytics.logEvent ("Buy hamburger");
			}else if (kelintas == 3) {
				Prime31.FlurryAnalytics.logEvent ("Buy bounciness");
			}else if (kelintas == 4) {
				Prime31.FlurryAnalytics.logEvent ("Buy double coins");
			}else if (kelintas == 5) {
				Prime31.FlurryAnalytics.logEvent ("Buy magnet");
			}else if (kelintas == 6) {
				Prime31.FlurryAnalytics.logEvent ("Buy hot pepper");
			}else if (kelintas == 7) {
				Prime31.FlurryAnalytics.logEvent ("Buy refill");
			}
			PlayerPrefs.SetInt ("cash", cash - int.Parse (cost.text));
			PlayerPrefs.SetInt ("bought" + kelintas, boughtN + 1);
			PlayerPrefs.Save ();
			shopSetup.updateShop();
		}
	}
}
