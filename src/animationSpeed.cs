/*
 * Sets the attached Animator's playback speed at start and plays the AudioSource clip unless the
 * mute preference is set.
 */
using UnityEngine;

public class animationSpeed : MonoBehaviour {

	public float speed = 2f;
	AudioSource audios;

	// Use this for initialization
	void Start () {
		GetComponent<Animator> ().speed = speed;
		audios = GetComponent<AudioSource>();
	}
	public void PlaySound()
	{
		if (PlayerPrefs.GetInt ("mute") == 0) {
			audios.PlayOneShot (audios.GetComponent<AudioSource> ().clip);
		}
	}
}
