/*
 * Turns off its own object on Awake once consent has been stored.
 */
using UnityEngine;

public class consentAwake : MonoBehaviour {
	void Awake () {
		if (PlayerPrefs.GetInt ("consent") > 0) {
			gameObject.SetActive (false);
		}
	}
}
