/*
 * Runs a three-second start countdown, showing 3, 2, 1 and playing the first AudioSource as each
 * second begins. At 2.4 seconds it enables the player's control and particles; at 3 it plays the
 * second sound, clears the text and disables itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class counter : MonoBehaviour {

	public float timer = 0;
	public Text tekstas;
	bool three = false;
	bool two = false;
	bool one = false;

	/// <summary>
	/// Clears the sound flags on each activation; timer is zeroed when the count ends.
	/// </summary>
	void OnEnable () {
	
		three = false;
		two = false;
		one = false;
	}


	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		tekstas.text = (3 - Mathf.FloorToInt (timer)).ToString();
		if (3 - timer <= 3 && !three) {
			three = true;
			Sounds.PlayOnce(GetComponents<AudioSource>()[0]);
		}
		if (3 - timer <= 2 && !two) {
			two = true;
			Sounds.PlayOnce(GetComponents<AudioSource>()[0]);
		}
		if (3 - timer <= 1 && !one) {
			one = true;
			Sounds.PlayOnce(GetComponents<AudioSource>()[0]);
		}
		// 3 - timer <= 0.6 means timer >= 2.4; the enabled check keeps this from repeating each
		// frame.
		if (3 - timer <= 0.6f && !Camera.main.transform.GetComponent<CameraFollow>().player.GetComponentInChildren<GiraffeControl>().enabled) {
			Camera.main.transform.GetComponent<CameraFollow>().player.GetComponentInChildren<GiraffeControl>().enabled = true;
			Camera.main.transform.GetComponent<CameraFollow>().player.transform.GetChild(1).GetComponent<ParticleSystem>().Play();
		}
		if (3-Mathf.FloorToInt (timer) <= 0) {
			Sounds.PlayOnce(GetComponents<AudioSource>()[1]);
			timer = 0;
			GetComponent<counter> ().enabled = false;
			tekstas.text = string.Empty;
		}
	}
}
