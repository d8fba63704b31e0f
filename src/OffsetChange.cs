/*
 * Scrolls the material texture horizontally in step with the chosen character. "chero" 1–4 picks
 * the body to follow in Start, and Update adds deltaTime × velocity.x × velocityKoef to the
 * offset.
 */
using UnityEngine;

public class OffsetChange : MonoBehaviour {

	private GameObject player = null;
	public GameObject giraffe;
	public GameObject rhino;
	public GameObject pug;
	public GameObject croco;

	public float velocityKoef = 0.1f;

	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("chero") == 1) {
			player = giraffe;
		} else if (PlayerPrefs.GetInt ("chero") == 2) {
			player = rhino;
		} else if (PlayerPrefs.GetInt ("chero") == 3) {
			player = pug;
		} else if (PlayerPrefs.GetInt ("chero") == 4) {
			player = croco;
		}
	}

	// Update is called once per frame
	void Update () {
		// E.g. velocity.x 20, deltaTime 0.02 and velocityKoef 0.1 add 0.04 per frame. Only offsets
		// above 1 wrap back to zero.
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2 (GetComponent<Renderer>().material.mainTextureOffset.x + Time.deltaTime * player.GetComponent<Rigidbody2D>().velocity.x * velocityKoef, 0f);
		if (GetComponent<Renderer>().material.mainTextureOffset.x > 1f) {
			GetComponent<Renderer>().material.mainTextureOffset = Vector2.zero;
		}
	}
}
