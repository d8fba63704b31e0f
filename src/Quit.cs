/*
 * Plays a click, logs QUIT, hides the parent panel and loads scene index 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Quit : MonoBehaviour {
	public void quit(){
		Sounds.PlayClick();
		Prime31.FlurryAnalytics.logEvent ("QUIT");
		transform.parent.gameObject.SetActive (false);
		
		SceneManager.LoadScene(0);
	}

}
