using UnityEngine;
using UnityEngine.SceneManagement;

public class ToMulti : MonoBehaviour {
	// Update is called once per frame
	public void Update () {
		// Any tap returns to scene 0.
		if(Input.GetMouseButtonDown(0)){
			Sounds.PlayClick();
			SceneManager.LoadScene(0);
		}
	}
}
