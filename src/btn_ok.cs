/*
 * Plays a click, logs, stores and saves consent, then hides the panel that holds this button.
 */
using UnityEngine;

public class btn_ok : MonoBehaviour {
	public void ok(){
		Sounds.PlayClick();
		Prime31.FlurryAnalytics.logEvent ("Consent: ok");
		PlayerPrefs.SetInt ("consent", 1);
		PlayerPrefs.Save ();
		transform.parent.gameObject.SetActive (false);
	}
}
