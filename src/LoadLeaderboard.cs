/*
 * Plays a click, logs the press, and shows Play Games leaderboards when signed in or starts
 * sign-in otherwise.
 */
using UnityEngine;

public class LoadLeaderboard : MonoBehaviour {
	public void loadLeaderbaord(){
		Sounds.PlayClick();
		Prime31.FlurryAnalytics.logEvent ("Leaderboard pressed");
		if (Prime31.PlayGameServices.isSignedIn ()) {
			Prime31.PlayGameServices.showLeaderboards ();
		}else{
			Prime31.PlayGameServices.authenticate ();
		}

	}
}
