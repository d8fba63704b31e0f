/*
 * Scrolls the material's texture sideways by velocityKoef each frame and resets the offset to zero
 * once its size passes 1, so the value stays small.
 */
using UnityEngine;

public class CloudsOffsetChange : MonoBehaviour {
	public float velocityKoef = 0.1F;

	// Update is called once per frame
	void Update () {
		GetComponent<Renderer> ().material.mainTextureOffset = new Vector2 (GetComponent<Renderer>().material.mainTextureOffset.x + velocityKoef, 0);
		if (Mathf.Abs (GetComponent<Renderer> ().material.mainTextureOffset.x) > 1) {
			GetComponent<Renderer> ().material.mainTextureOffset = Vector2.zero;
		}
	}
}
