/*
 * Steps the texture's vertical offset by 0.25 every animSpeed seconds and wraps it to zero at 1,
 * cycling through offsets 0, 0.25, 0.5 and 0.75 as four animation frames.
 */
using UnityEngine;

public class fireAnimation : MonoBehaviour {

	private float timer;
	public float animSpeed = 0.2f;
	
	// Update is called once per frame
	void Update () {
		timer += Time.deltaTime;
		if(timer > animSpeed)
		{
			GetComponent<Renderer> ().material.mainTextureOffset = new Vector2 (0, GetComponent<Renderer> ().material.mainTextureOffset.y + 0.25f);
			if (GetComponent<Renderer> ().material.mainTextureOffset.y >= 1)
			{
				GetComponent<Renderer> ().material.mainTextureOffset = Vector2.zero;
			}
			timer = 0;
		}
	}
}
