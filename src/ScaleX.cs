/*
 * Widens this object by how far the tracked transform has moved past x = -5, from scale 2 upward,
 * so x = 0 gives scale 7.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScaleX : MonoBehaviour
{
	public Transform giraffe;

	void Update()
	{
		if (giraffe.position.x > -5)
		{
			transform.localScale = new Vector2(2 + giraffe.position.x + 5, 1);
		}
	}
}
