/*
 * Scrolls the material texture horizontally by a fixed velocityKoef per frame and wraps to zero
 * past 1, so the scroll speed depends on frame rate.
 */
using UnityEngine;

public class MenuFonasOffsetChange : MonoBehaviour {

	public float velocityKoef = 0.1f;

	// Update is called once per frame
	void Update () {
		GetComponent<Renderer>().material.mainTextureOffset = new Vector2 (GetComponent<Renderer>().material.mainTextureOffset.x + velocityKoef, 0f);
		if (GetComponent<Renderer>().material.mainTextureOffset.x > 1f) {
			GetComponent<Renderer>().material.mainTextureOffset = Vector2.zero;
		}
	}
}
