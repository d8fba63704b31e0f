/*
 * Gives the object's Rigidbody2D one rightward impulse of forceSpeed when it starts.
 */
using UnityEngine;

public class AddForce : MonoBehaviour {
	public float forceSpeed = 20f;
	// Use this for initialization
	void Start () {
		GetComponent<Rigidbody2D> ().AddForce (Vector2.right * forceSpeed, ForceMode2D.Impulse);
	}
}
