/*
 * Plays a click and opens a store search through a market URL.
 */
using UnityEngine;

public class MoreGames : MonoBehaviour {
	public void more(){
		Sounds.PlayClick();
		Application.OpenURL ("market://search?q=pub:UAB Seltenix");
	}
}
