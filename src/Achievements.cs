/*
 * Plays a click, logs the press, then opens the Play Games achievements screen if signed in,
 * otherwise starts sign-in.
 */
using UnityEngine;

public class Achievements : MonoBehaviour {
	public void loadAchievements(){
		Sounds.PlayClick();
		Prime31.FlurryAnalytics.logEvent ("Achievements pressed");

		if (Prime31.PlayGameServices.isSignedIn ()) {
			Prime31.PlayGameServices.showAchievements ();
		}else{
			Prime31.PlayGameServices.authenticate ();
		}
	}
}
