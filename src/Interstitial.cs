using UnityEngine;

/// <summary>
/// Shows an interstitial once, when this object first starts.
/// </summary>
public class Interstitial : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Waterfall.showInterstitial ();
	}
}
