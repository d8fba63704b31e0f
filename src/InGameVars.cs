/*
 * Shows the single-player object or the multiplayer one, chosen by ScoreManager.multi, on start
 * and on every enable.
 */
using UnityEngine;

public class InGameVars : MonoBehaviour {

	public GameObject single = null;
	public GameObject multi = null;

	void Start () {
		cText ();
	}

	void OnEnable () {
		cText ();
	}

	void cText () {
		if (ScoreManager.multi == 0) {
			single.SetActive (true);
			multi.SetActive (false);
		} else {
			single.SetActive (false);
			multi.SetActive (true);
		}
	}
}
