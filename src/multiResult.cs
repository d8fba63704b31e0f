/*
 * Fills the multiplayer results table from ScoreManager each time it is enabled. Each of the six
 * jump cells shows its distance only after multiTurns passes that cell's threshold, and a dash
 * before then. The larger value in each player pair is tinted green. Totals show summed distances
 * when multi is 2 or win counts when multi is 1, and the status line is written only once
 * multiTurns reaches 6.
 */
using UnityEngine;
using UnityEngine.UI;
public class multiResult : MonoBehaviour {

	public Text jump11;
	public Text jump12;
	public Text jump13;
	public Text jump21;
	public Text jump22;
	public Text jump23;
	public Text total1;
	public Text total2;
	public Text status;
	Color32 greenC;
	
	void OnEnable () {
		greenC = new Color32(153,204,51,255);
		// Thresholds per cell: jump11 at 1, jump21 at 3, jump12 at 4, jump22 at 5, and jump13 and
		// jump23 at 6. Example: at multiTurns 4, jump11, jump21 and jump12 show values and the
		// other three show a dash.
		if (ScoreManager.multiTurns >= 1)
			jump11.text = ScoreManager.jump11 + "m";
		else
			jump11.text = "-";
		if(ScoreManager.multiTurns >3)
			jump12.text =ScoreManager.jump12 + "m";
		else
			jump12.text = "-";
		if(ScoreManager.multiTurns >5)
			jump13.text =ScoreManager.jump13 + "m";
		else
			jump13.text = "-";
		if(ScoreManager.multiTurns >2)
			jump21.text = ScoreManager.jump21 + "m";
		else
			jump21.text = "-";
		if(ScoreManager.multiTurns >4)
			jump22.text = ScoreManager.jump22 + "m";
		else
			jump22.text = "-";
		if(ScoreManager.multiTurns==6)
			jump23.text = ScoreManager.jump23 + "m";
		else
			jump23.text = "-";
		// A tie within a pair tints neither cell; the comparisons use the stored values even for
		// cells that still show a dash.
		if(ScoreManager.jump11>ScoreManager.jump21)
			jump11.color = greenC;
		else if (ScoreManager.jump11 < ScoreManager.jump21)
			jump21.color = greenC;
		if(ScoreManager.jump12>ScoreManager.jump22)
			jump12.color = greenC;
		else if (ScoreManager.jump12 < ScoreManager.jump22)
			jump22.color = greenC;
		if(ScoreManager.jump13>ScoreManager.jump23)
			jump13.color = greenC;
		else if (ScoreManager.jump13 < ScoreManager.jump23)
			jump23.color = greenC;
		if (ScoreManager.multi == 2)
		{    
			total1.text = (ScoreManager.jump11 + ScoreManager.jump12 + ScoreManager.jump13) + "m";
			total2.text = (ScoreManager.jump21 + ScoreManager.jump22 + ScoreManager.jump23) + "m";
			if((ScoreManager.jump11 + ScoreManager.jump12 + ScoreManager.jump13) > (ScoreManager.jump21 + ScoreManager.jump22 + ScoreManager.jump23))
				total1.color = greenC;
			else if((ScoreManager.jump11 + ScoreManager.jump12 + ScoreManager.jump13) < (ScoreManager.jump21 + ScoreManager.jump22 + ScoreManager.jump23))
				total2.color = greenC;
		}
		else if(ScoreManager.multi == 1)
		{
			// Plural rule: 0 or more than 1 gives "wins", and exactly 1 gives "win".
			if(ScoreManager.win1>1 || ScoreManager.win1 == 0)
				total1.text = ScoreManager.win1 + " wins";
			else
				total1.text = ScoreManager.win1 + " win";
			if(ScoreManager.win2>1 || ScoreManager.win2 == 0)
				total2.text = ScoreManager.win2 + " wins";
			else
				total2.text = ScoreManager.win2 + " win";
			if(ScoreManager.win1 > ScoreManager.win2)
				total1.color = greenC;
			else if(ScoreManager.win1 < ScoreManager.win2)
				total2.color = greenC;
		}
		// The winner is decided by win count when multi is 1 and by summed distance otherwise;
		// equal values give DRAW!.
		if (ScoreManager.multiTurns == 6)
		{
			if (ScoreManager.multi == 1)
			{
				if(ScoreManager.win1 > ScoreManager.win2)
					status.text = "PLAYER1   WON!";
				else if(ScoreManager.win1 < ScoreManager.win2)
					status.text = "PLAYER2   WON!";
				else 
					status.text = "DRAW!";
			}
			else 
			{
				if((ScoreManager.jump11 + ScoreManager.jump12 + ScoreManager.jump13) > (ScoreManager.jump21 + ScoreManager.jump22 + ScoreManager.jump23))
					status.text = "PLAYER1   WON!";
				else if((ScoreManager.jump11 + ScoreManager.jump12 + ScoreManager.jump13) < (ScoreManager.jump21 + ScoreManager.jump22 + ScoreManager.jump23))
					status.text = "PLAYER2   WON!";
				else
					status.text = "DRAW!";
			}
		}

	}
}
