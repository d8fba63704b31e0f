/*
 * Plays a click, logs the press, hides this button's parent panel and loads scene index 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Back : MonoBehaviour {
	public GameObject main;

	public void back(){
		Sounds.PlayClick ();
		Prime31.FlurryAnalytics.logEvent ("Back pressed");
		transform.parent.gameObject.SetActive (false);

		SceneManager.LoadScene(0);
	}
}
