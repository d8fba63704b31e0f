/*
 * Sets the turn banner from ScoreManager each time it is enabled. The first turn gets the first
 * background and a rule text for mode 1 or 2; later turns get the other background and no text.
 */
using UnityEngine;
using UnityEngine.UI;

public class TurnText : MonoBehaviour {
	public Text turn;
	public Text kelintas;
	public Text aprasymas;
	public Image fonas;
	public Sprite first;
	public Sprite not;

	void OnEnable () {
		if (ScoreManager.multiTurns == 1)
		{ fonas.sprite = first;
			if (ScoreManager.multi == 1)
			{
				aprasymas.text = "Player with longer separate jumps wins.\n Each player has 3 attempts.";
			}
			else if (ScoreManager.multi == 2)
			{
				aprasymas.text = "Player with higher total distance wins.\n Each player has 3 attempts.";
			}
			else 
			{
				aprasymas.text = "";
			}
		}
		else
		{
		fonas.sprite = not;
		aprasymas.text = "";
		}

		// Odd turns 1, 3 and 5 map to jumps 1, 2 and 3 for player 1, and even turns 2, 4 and 6 map
		// to jumps 1, 2 and 3 for player 2. Integer division already floors, so turn 5 gives 2 + 1
		// = 3.
		if (ScoreManager.multiTurns % 2 != 0)
		{
			turn.text = "PLAYER 1 TURN";
			kelintas.text = Mathf.FloorToInt(ScoreManager.multiTurns/2)+1+" OF 3 JUMPS";
		}
		else
		{
			turn.text = "PLAYER 2 TURN";
			kelintas.text = Mathf.FloorToInt(ScoreManager.multiTurns / 2) +" OF 3 JUMPS";
		}
	}
}
