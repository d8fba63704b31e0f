/*
 * Makes the main camera follow the hero picked by chero. updateHero sets the follow speed and the
 * hero body, and other scripts call it again after the hero changes. LateUpdate, after the frame's
 * movement, eases the zoom toward cameraZoomTo while the hero is faster than
 * startZoomAtGirraffeSpeed and toward 3.3 otherwise, then eases the camera toward the hero.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour {
	public Rigidbody2D giraffe;
	public Rigidbody2D rhino;
	public Rigidbody2D pug;
	public Rigidbody2D croco;
	public Rigidbody2D player;
	public float lerpKoefX = 0.3f;
	public float lerpKoefY = 0.3f;
	public float startZoomAtGirraffeSpeed = 15F;
	public float cameraZoomTo = 5.5F;
	public float zoomLerp = 0.1F;

	// Use this for initialization
	void Start () {
		updateHero ();
	}

	public void updateHero () {
		// Single mode uses 0.5 or 0.6 when bought5 is 1 or 2; every other case uses 0.4.
		if (ScoreManager.multi == 0) {
			if (ScoreManager.bought5 == 1) {
				lerpKoefX = lerpKoefY = 0.5f;
			} else if (ScoreManager.bought5 == 2) {
				lerpKoefX = lerpKoefY = 0.6f;
			} else {
				lerpKoefX = lerpKoefY = 0.4f;
			}
		} else {
			lerpKoefX = lerpKoefY = 0.4f;
		}

		if (PlayerPrefs.GetInt("chero") == 1) { player = giraffe; }
		else if (PlayerPrefs.GetInt ("chero") == 2) { player = rhino; }
		else if (PlayerPrefs.GetInt ("chero") == 3) { player = pug; }
		else if (PlayerPrefs.GetInt ("chero") == 4) { player = croco; }
	}

	void LateUpdate () {
		if (player.gameObject.activeSelf == true) {
			if (Mathf.Abs(player.velocity.magnitude) > startZoomAtGirraffeSpeed) {
				Camera.main.orthographicSize = Mathf.Lerp (Camera.main.orthographicSize, cameraZoomTo, zoomLerp);
			}else {
				Camera.main.orthographicSize = Mathf.Lerp (Camera.main.orthographicSize, 3.3F, zoomLerp);
			}
		}
		// Each frame closes lerpKoef of the gap: at 0.4, a 10-unit lag becomes 6. x is held at -18
		// or more and y at -1 or more.
		Camera.main.transform.position = new Vector3(Mathf.Lerp(Mathf.Max(-18f,Camera.main.transform.position.x), Mathf.Max(-18,player.transform.position.x), lerpKoefX),
			Mathf.Max(-1,Mathf.Lerp(Camera.main.transform.position.y, player.transform.position.y, lerpKoefY)), Camera.main.transform.position.z);
	}
}
