/*
 * Draws this object toward the player that the main camera follows, every frame.
 */
using UnityEngine;
using UnityEngine.UI;
public class trauka : MonoBehaviour {

	public float magnetSpeed = 30;
	public float atstumas = 3f;
	// Update is called once per frame
	void Update () {
		Vector2 target = Camera.main.transform.GetComponent<CameraFollow>().player.transform.position;
		// Speed is magnetSpeed plus the player's current speed, e.g. 30 + 10 = 40 units per
		// second, so it still gains on a moving player; MoveTowards stops at the target without
		// overshooting.
		transform.position = Vector2.MoveTowards (transform.position, target, (magnetSpeed+Camera.main.transform.GetComponent<CameraFollow>().player.GetComponent<Rigidbody2D>().velocity.magnitude)*Time.deltaTime);
	}
}
