/*
 * Sets the object's start scale from ScoreManager.bought5, with preset sizes for the values 0 to
 * 2; any other value keeps the existing scale.
 */
using UnityEngine;

public class scaleFire : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(ScoreManager.bought5 == 0)
			transform.localScale=new Vector3(0.532f,0.641f,0.641f);
		else if(ScoreManager.bought5 == 1)
			transform.localScale=new Vector3(0.653f,0.723f,0.723f);
		else if(ScoreManager.bought5 == 2)
			transform.localScale=new Vector3(0.817f,0.852f,0.852f);
	}
}
