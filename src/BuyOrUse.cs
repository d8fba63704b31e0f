/*
 * Shop button for hero whichHero. An unowned hero (stored flag below 1) is bought only if cash
 * covers its price. Buying marks the hero owned and selects it. An owned hero is only selected.
 * Both paths save, make the camera re-read the hero and refresh the shop.
 */
using UnityEngine;

public class BuyOrUse : MonoBehaviour {
	public int whichHero;
	public ShopSetup shopSetup;

	public void buyOrUse(){
		if (PlayerPrefs.GetInt ("hero" + whichHero) < 1) {
			// Hero prices follow the item prices in costs, at index whichHero+5; hero 2 is priced
			// at costs[7]. Too little cash does nothing.
			if (PlayerPrefs.GetInt ("cash") >= shopSetup.costs[whichHero+5]){
				Sounds.PlayBuy();
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") - shopSetup.costs[whichHero+5]);
				if (whichHero == 2) {
					Prime31.FlurryAnalytics.logEvent ("Buy rhino");
				}else if (whichHero == 3) {
					Prime31.FlurryAnalytics.logEvent ("Buy pug");
				}else if (whichHero == 4) {
					Prime31.FlurryAnalytics.logEvent ("Buy crocodile");
				}
				PlayerPrefs.SetInt ("hero" + whichHero, 1);
				PlayerPrefs.SetInt ("chero", whichHero);
				PlayerPrefs.Save ();
				Camera.main.transform.GetComponent<CameraFollow> ().updateHero ();
				shopSetup.updateShop();
			}
		}else{
			if (whichHero == 1) {
				Prime31.FlurryAnalytics.logEvent ("Use giraffe");
			}else if (whichHero == 2) {
				Prime31.FlurryAnalytics.logEvent ("Use rhino");
			}else if (whichHero == 3) {
				Prime31.FlurryAnalytics.logEvent ("Use pug");
			}else if (whichHero == 4) {
				Prime31.FlurryAnalytics.logEvent ("Use crocodile");
			}
			Sounds.PlayClick();
			PlayerPrefs.SetInt ("chero", whichHero);
			PlayerPrefs.Save ();
			Camera.main.transform.GetComponent<CameraFollow> ().updateHero ();
			shopSetup.updateShop();
		}
	}
}
