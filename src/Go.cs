/*
 * Starts a run from the shop. It picks the hero object from chero, falling back to giraffe, hides
 * the shop panel, turns on the level, hero, background and their follow and scroll scripts, and
 * counts the start in tgames. Single mode (multi 0) shows challenge and moves the purchases into
 * ScoreManager. Other modes show the in-game and multiplayer panels and turn off both coin
 * spawners on scoreManager.
 */
using UnityEngine;

public class Go : MonoBehaviour {
	public GameObject challenge;
	public GameObject scene;
	public GameObject giraffe;
	public GameObject rhino;
	public GameObject pug;
	public GameObject croco;
	public GameObject ground;
	public GameObject marker;
	public GameObject fonas;
	public GameObject ingame;
	public GameObject scoreManager;
	public GameObject multiplayer;
	public void go(){
		Sounds.PlayClick();
		GameObject pasirinktasHeroj = giraffe;
		if (PlayerPrefs.GetInt ("chero") == 1) { pasirinktasHeroj = giraffe; }
		else if (PlayerPrefs.GetInt ("chero") == 2) { pasirinktasHeroj = rhino; }
		else if (PlayerPrefs.GetInt ("chero") == 3) { pasirinktasHeroj = pug; }
		else if (PlayerPrefs.GetInt ("chero") == 4) { pasirinktasHeroj = croco; }
		transform.parent.gameObject.SetActive (false);
		CameraFollow camFlw = Camera.main.transform.GetComponent<CameraFollow> ();
		scoreManager.SetActive (true);
		if (ScoreManager.multi == 0) {
			
			Waterfall.skaitliukas++;
			challenge.SetActive (true);
		}else{	//multi:
			// Other modes use a fixed follow speed of 0.4, the same value updateHero sets.
			camFlw.lerpKoefX = camFlw.lerpKoefY = 0.4f;
			ingame.SetActive (true);
			multiplayer.SetActive (true);
		}
		GameObject.FindGameObjectWithTag ("FonasMenu").SetActive (false);
		scene.SetActive (true);
		pasirinktasHeroj.SetActive (true);
		ground.SetActive (true);
		marker.SetActive (true);
		fonas.SetActive (true);
		Camera.main.transform.GetComponent<CameraFollow> ().enabled = true;
		Camera.main.transform.GetComponent<FonasFollow> ().enabled = true;
		foreach(OffsetChange oc in fonas.transform.GetComponentsInChildren<OffsetChange>()){
			oc.enabled = true;
		}
		foreach(VerticalParallax vp in fonas.transform.GetComponentsInChildren<VerticalParallax>()){
			vp.enabled = true;
		}
		foreach(CloudsOffsetChange coc in fonas.transform.GetComponentsInChildren<CloudsOffsetChange>()){
			coc.enabled = true;
		}

		// Each start counts, but only the single-mode branch calls Save here.
		PlayerPrefs.SetInt ("tgames", PlayerPrefs.GetInt ("tgames") + 1);

		//Jeigu singlePlayer
		if (ScoreManager.multi == 0) {
			Prime31.FlurryAnalytics.logEvent ("GO single");
			// The counts are copied into ScoreManager before storage is cleared below, so the run
			// keeps them.
			ScoreManager.bought1 = PlayerPrefs.GetInt ("bought1");
			ScoreManager.bought2 = PlayerPrefs.GetInt ("bought2");
			ScoreManager.bought3 = PlayerPrefs.GetInt ("bought3");
			ScoreManager.bought4 = PlayerPrefs.GetInt ("bought4");
			ScoreManager.bought5 = PlayerPrefs.GetInt ("bought5");
			ScoreManager.bought6 = PlayerPrefs.GetInt ("bought6");
			// Same rule as CameraFollow.updateHero: bought5 of 1 gives 0.5, 2 gives 0.6, anything
			// else 0.4.
			if (ScoreManager.bought5 == 1) {
				camFlw.lerpKoefX = camFlw.lerpKoefY = 0.5f;
			}else if (ScoreManager.bought5 == 2) {
				camFlw.lerpKoefX = camFlw.lerpKoefY = 0.6f;
			}else {
				camFlw.lerpKoefX = camFlw.lerpKoefY = 0.4f;
			}
			// Clears bought1 to bought6, so items bought in the shop last for this one run.
			for (int i = 1; i<7; i++) {
				PlayerPrefs.SetInt ("bought" + i, 0);
			}
			PlayerPrefs.Save ();
		} else {
			if (ScoreManager.multi == 1) {
				Prime31.FlurryAnalytics.logEvent ("GO trial");
			} else if (ScoreManager.multi == 2) {
				Prime31.FlurryAnalytics.logEvent ("GO marathon");
			}
			foreach (AddCoins ad in scoreManager.GetComponents<AddCoins> ()) {
				ad.enabled = false;
			}
			foreach (AddCoinsLast adl in scoreManager.GetComponents<AddCoinsLast> ()) {
				adl.enabled = false;
			}
		}
	}
}
