/*
 * Blinks the attached Text: shown for blinkSpeed seconds, hidden for the next blinkSpeed, then
 * repeats; 0.5 gives a one-second cycle.
 */
using UnityEngine;
using UnityEngine.UI;

public class blinktapText : MonoBehaviour
{

	// Blink speed.
	public float blinkSpeed = 0.5f;
	float timer;
	Text text;


	void Start()
	{
		text = GetComponent<Text>();
	}
	// Update is called once per frame
	void Update()
	{
		timer += Time.deltaTime;
		if (timer > blinkSpeed) {
			text.enabled = false;
			
		} else {
			text.enabled = true;	
		}
		if (timer >= 2 * blinkSpeed) {
			timer = 0;
		}
	}
}
