/*
 * Resets ScoreManager, selects single mode (multi 0) and swaps this button's panel for the shop.
 */
using UnityEngine;
using UnityEngine.UI;

public class SinglePlay : MonoBehaviour {
	public GameObject shop;
	public void singlePlay(){
		Sounds.PlayClick();
		ScoreManager.restart ();
		ScoreManager.multi = 0;
		transform.parent.gameObject.SetActive (false);
		shop.SetActive (true);
	}
}
