/*
 * Toggles the stored mute flag between 0 and 1, saving and logging each change. Whenever the
 * button is enabled or toggled, its Image shows the matching sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class Mute : MonoBehaviour {
	public Sprite mute;
	public Sprite not;
	// Use this for initialization
	void OnEnable() {
		updateSprite();
	}
	
	public void toggleMute() {
		Sounds.PlayClick();
		if (PlayerPrefs.GetInt ("mute") == 0) {
			Prime31.FlurryAnalytics.logEvent ("Sound OFF");
			PlayerPrefs.SetInt ("mute", 1);
			PlayerPrefs.Save ();
			updateSprite ();
		} else {
			Prime31.FlurryAnalytics.logEvent ("Sound ON");
			PlayerPrefs.SetInt ("mute", 0);
			PlayerPrefs.Save ();
			updateSprite ();
		}
	}

	void updateSprite() {
		// Any stored value other than 0 counts as muted.
		if (PlayerPrefs.GetInt("mute") == 0) { 
			GetComponent<Image>().sprite = not; 
		} else { 
			GetComponent<Image>().sprite = mute; 
		}
	}
}
