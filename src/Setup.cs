using System.Collections.Generic;
using UnityEngine;

public class Setup : MonoBehaviour
{
	/// <summary>
	/// These lists must start empty in the Inspector, or the captured values append after stale
	/// entries and indices stop matching child order.
	/// </summary>
	public List<Vector3> positions;
	public List<Quaternion> rotations;
	public List<bool> fixedAngles;

	// Use this for initialization
	void Start()
	{
		// loads every local transform of rigidbodies on scene load
		for (int i = 0; i < transform.childCount; i++)
		{
			positions.Add(transform.GetChild(i).transform.localPosition);
			rotations.Add(transform.GetChild(i).transform.localRotation);
			// Every child needs a Rigidbody2D, or GetComponent returns null and this line throws.
			fixedAngles.Add(transform.GetChild(i).GetComponent<Rigidbody2D>().freezeRotation);
		}
	}
}
