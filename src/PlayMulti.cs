/*
 * On the frame the primary mouse button goes down, plays a click, hides the parent panel and
 * enables the counter.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayMulti : MonoBehaviour {
	public GameObject ingame;
	public Slider bar;
	public counter counter;
	
	// Update is called once per frame
	 public void Update () {
		if(Input.GetMouseButtonDown(0)){
			Sounds.PlayClick();
			transform.parent.gameObject.SetActive (false);
			counter.enabled = true;
		}
	}
}
