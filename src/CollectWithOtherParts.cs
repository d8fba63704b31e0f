using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Trigger on a hero part that picks up coins and boosts for the hero's first sibling.
/// </summary>
public class CollectWithOtherParts : MonoBehaviour {
	public GameObject status;
	Text statusText;
	GameObject sounds;
	GiraffeControl gir;
	// Use this for initialization
	void Start () {
		sounds = GameObject.FindGameObjectWithTag ("SM");
		// The status panel's second child holds the label text.
		statusText = status.transform.GetChild (1).GetComponent<Text> ();
		gir = transform.parent.GetChild (0).transform.GetComponent<GiraffeControl> ();
	}

	//Touching collider
	void OnTriggerEnter2D(Collider2D other){
		
		if (other.gameObject.tag == "coin" && other.gameObject) {
			Sounds.PlayOncePitchRandom (sounds.transform.GetComponents<AudioSource> () [3]);
			// Double coins applies only when exactly one was bought.
			if (ScoreManager.bought4 == 1) {
				ScoreManager.coins += 2;
			} else {
				ScoreManager.coins += 1;
			}
			Destroy (other.gameObject);
			other.gameObject.tag = "Untagged";


		}
		if (other.gameObject.tag == "boost" && other.gameObject) {
			status.SetActive (true);
			// Resetting the timer restarts the label animation.
			status.transform.GetChild (1).GetComponent<textAppear> ().timer = 0f;
			ScoreManager.boosts += 1;
			statusText.text = "BOOST!!!";
			// Kicks the hero forward along its facing direction with its own kickForce.
			transform.parent.GetChild (0).GetComponent<Rigidbody2D>().AddForceAtPosition(transform.parent.GetChild(0).transform.right * transform.parent.GetChild(0).GetComponent<GiraffeControl>().kickForce, transform.position, ForceMode2D.Impulse);
			// Destroy takes effect at the end of the frame, so the tag is cleared at once and
			// another part cannot take the same boost.
			Destroy (other.gameObject);
			other.gameObject.tag = "Untagged";
			gir.boost = true;
			Sounds.PlayOnce (sounds.transform.GetComponents<AudioSource> () [1]);
		}
	}
}
