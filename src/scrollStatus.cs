/*
 * In multiplayer (multi non-zero), stops the scroll view from going below normalized position 0.86
 * and cancels its inertia when clamped.
 */
using UnityEngine;
using UnityEngine.UI;

public class scrollStatus : MonoBehaviour {

	public ScrollRect scroll;
	
	public void changedVal()
	{
		if(scroll.verticalNormalizedPosition<0.86f && ScoreManager .multi!=0)
		{
			scroll.StopMovement();
			scroll.verticalNormalizedPosition = 0.86f;
		}
	}
}
