/*
 * Shows the current altitude every frame with two decimals and metres.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UpdateMeter : MonoBehaviour {

	void Update () {

		GetComponent<Text>().text = ScoreManager.currentAltitude.ToString("F2")+"m";
	
	}
}
