/*
 * Hides its parent object howLong seconds after its Text becomes non-empty, resetting the timer so
 * the next activation starts a fresh count.
 */
using UnityEngine;
using UnityEngine.UI; 
public class textAppear : MonoBehaviour 
{ 
	public float howLong=1f;
	public float timer;
	private Text tekstas;
	
	void Start()
	{
		tekstas = GetComponent<Text> ();
	}
	void Update () 
	{ 
		if(tekstas.text!=string.Empty)
		{ 
			timer+=Time.deltaTime;
			if(timer>=howLong)
			{ 	timer=0f; 
				transform.parent.gameObject.SetActive(false); 
			} 
		}
	} 
} 
