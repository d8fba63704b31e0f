/*
 * Plays a click, logs the press and opens a YouTube channel page.
 */
using UnityEngine;

public class Youtube : MonoBehaviour {
	public void you(){
		Sounds.PlayClick();
		Prime31.FlurryAnalytics.logEvent ("Youtube pressed");
		Application.OpenURL ("https://www.youtube.com/user/melnotro");
	}
}
