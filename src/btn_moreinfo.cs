/*
 * Logs the press, opens the privacy page, and stores and saves consent, so consentAwake hides the
 * prompt afterwards.
 */
using UnityEngine;

public class btn_moreinfo : MonoBehaviour {
	public void moreinfo(){
		Sounds.PlayClick();
		Prime31.FlurryAnalytics.logEvent ("Consent: more info");
		Application.OpenURL ("http://www.seltenix.lt/privacy/");
		PlayerPrefs.SetInt ("consent", 1);
		PlayerPrefs.Save ();
	}
}
