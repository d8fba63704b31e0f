/*
 * Plays a click, logs the press and hides the parent panel.
 */
using UnityEngine;

public class Statistics : MonoBehaviour {
	public void statistics(){
		Sounds.PlayClick();
		Prime31.FlurryAnalytics.logEvent ("Statistics");
		transform.parent.gameObject.SetActive (false);
	}
}
