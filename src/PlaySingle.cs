/*
 * Acts when the primary mouse button is released rather than pressed: hides the parent panel,
 * shows ingame and enables cnt.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlaySingle : MonoBehaviour {
	public GameObject ingame;
	public counter cnt;

	// Update is called once per frame
	public void Update () {
		if(Input.GetMouseButtonUp(0)){
			Sounds.PlayClick();
			transform.parent.gameObject.SetActive (false);
			ingame.SetActive (true);
			cnt.enabled = true;
		}
	}
}
