/*
 * Moves the object vertically in proportion to the camera height, never below minriba.
 */
using UnityEngine;

public class VerticalParallax : MonoBehaviour {

	public float koef = 2.0f; 
	public float minriba;

	private float yp;
	private GameObject mainCamera;

	void Start () {
		mainCamera = GameObject.FindGameObjectWithTag("MainCamera");
		// Start height is the baseline; e.g. yp 1, camera y 4, koef 0.5 gives 3.
		yp = transform.position.y;
	}

	// Update is called once per frame
	void Update () {


		transform.position = new Vector3 (transform.position.x, // / paralaksinis efektas!
			                     Mathf.Max(yp + (mainCamera.transform.position.y * koef), minriba), transform.position.z);
	}
}
