/*
 * Tries the Twitter app first and opens the web profile if no application pause arrives within one
 * second. tw clears leftApp before each attempt.
 */
using UnityEngine;
using System.Collections;

public class Twitter : MonoBehaviour {
	bool leftApp = false;
	public void tw(){
		Sounds.PlayClick();
		Prime31.FlurryAnalytics.logEvent ("Twitter pressed");
		leftApp = false;
		StartCoroutine ("OpenTwitterPage");
	}
	
	IEnumerator OpenTwitterPage() {
		Application.OpenURL("twitter://user?screen_name=Seltenix");
		yield return new WaitForSeconds (1f);
		if (leftApp) {
			leftApp = false;
		}
		else{
			Application.OpenURL("https://twitter.com/Seltenix");
		}
	}
	
	void OnApplicationPause () {
		leftApp = true;
	}
}
