using UnityEngine;

/// <summary>
/// Moves the layer vertically in step with the camera; koef sets the ratio and minriba is a lower
/// bound.
/// </summary>
public class VerticalParallax : MonoBehaviour {

	public float koef = 2.0f; 
	public float minriba;

	private float yp;
	private GameObject giraffe;

	void Start () {
		giraffe = GameObject.FindGameObjectWithTag("MainCamera");
		yp = transform.position.y;
	}

	// Update is called once per frame
	void Update () {


		transform.position = new Vector3 (transform.position.x, // / paralaksinis efektas!
			                     Mathf.Max(yp + (giraffe.transform.position.y * koef), minriba), transform.position.z);
	}
}
