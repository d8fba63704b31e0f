using UnityEngine;

public class FonasFollow : MonoBehaviour {
	public GameObject fonas;
	
	// Update is called once per frame
	void Update () {
		// Moves the background only on x; its height stays put.
		fonas.transform.position = new Vector3 (transform.position.x, fonas.transform.position.y, fonas.transform.position.z);
	}
}
