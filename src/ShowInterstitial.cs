/*
 * Shows an interstitial through Waterfall unless the "ads" preference is positive.
 */
using UnityEngine;
using UnityEngine.UI;


public class ShowInterstitial : MonoBehaviour {


	
	void showInterstitial()
	{
		if (PlayerPrefs.GetInt ("ads") <= 0) {
			Waterfall.showInterstitial ();
		}
	}
}
