/*
 * Resets ScoreManager, sets the game mode to whichMulti, then swaps this button's panel for the
 * shop.
 */
using UnityEngine;
using UnityEngine.UI;

public class MultiPlay1 : MonoBehaviour {
	public GameObject shop;
	public int whichMulti;
	public void multiPlay(){
		Sounds.PlayClick();
		ScoreManager.restart ();
		ScoreManager.multi = whichMulti;
		transform.parent.gameObject.SetActive (false);
		shop.SetActive (true);
	}
}
