/*
 * Opens the page in the Facebook app, waits one second, then opens the web page unless an
 * application pause came in between, which shows the app opened.
 */
using UnityEngine;
using System.Collections;

public class FacebookButton : MonoBehaviour {
	bool leftApp = false;
	public void fb(){
		Sounds.PlayClick();
		Prime31.FlurryAnalytics.logEvent ("Facebook pressed");
		leftApp = false;
		StartCoroutine ("OpenFacebookPage");
	}

	IEnumerator OpenFacebookPage() {
		Application.OpenURL("fb://profile/321067011341391");
		yield return new WaitForSeconds (1f);
		if (leftApp) {
			leftApp = false;
		}
		else{
			Application.OpenURL("https://www.facebook.com/Seltenix?fref=ts");
		}
	}
		
	void OnApplicationPause () {
		leftApp = true;
	}
}
