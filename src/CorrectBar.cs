/*
 * Each time the bar is enabled, it shows the single sprite when ScoreManager.multi is 0 and the
 * multi sprite otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class CorrectBar : MonoBehaviour {
	public Sprite multi;
	public Sprite single;
	
	void OnEnable () {
		if (ScoreManager.multi == 0) {
			transform.GetComponent<Image> ().sprite = single;
		}else{
			transform.GetComponent<Image> ().sprite = multi;
		}
	}
	
}
