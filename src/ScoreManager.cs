/*
 * Keeps the run's score, tuning values and two-player state in static fields, so other scripts can
 * read and write them without a reference, and copies them into UI text every frame. Awake calls
 * restart to reset the per-run values on each load, because statics outlive the scene. In
 * two-player play, multi selects the rules: 1 shows player 1's current jump or the win tallies,
 * and 2 shows each player's total over three jumps.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScoreManager : MonoBehaviour {
	public static float pipiras0;
	public static float pipiras1;
	public static float pipiras2;
	public static float sumustinis0;
	public static float sumustinis1;
	public static float sumustinis2;
	public static int boosts = 0;
	public static int multi;
	public static int multiTurns = 1;
	public static int bought1;
	public static int bought2;
	public static int bought3;
	public static int bought4;
	public static int bought5;
	public static int bought6;
	public static int distance;
	public static int coins;
	public static int frontflips;
	public static int backflips;
	public static int hits;
	public static int rims;
	public static int jump11 = 0;
	public static int jump12 = 0;
	public static int jump13 = 0;
	public static int jump21 = 0;
	public static int jump22 = 0;
	public static int jump23 = 0;
	public static int win1 = 0;
	public static int win2 = 0;
	public Text distanceT;
	public Text distanceT1;
	public Text coinsT;
	public Text p1;
	public Text p2;

	public static float longestair;
	public static float altitude;
	public static float currentAltitude;
	public static float refill0;
	public static float refill1;
	public static float refill2;

	void Awake()
	{
		restart();
	}

	/// <summary>
	/// Leaves multi and the bought counters as they are, so a chosen mode carries across restarts.
	/// multiTurns goes back to 1, which TurnText reads as player 1's first jump.
	/// </summary>
	public static void restart()
	{
		boosts = 0;
		jump11 = 0;
		jump12 = 0;
		jump13 = 0;
		jump21 = 0;
		jump22 = 0;
		jump23 = 0;
		win1 = 0;
		win2 = 0;
		multiTurns = 1;
		distance = 0;
		coins = 0;
		frontflips = 0;
		backflips = 0;
		hits = 0;
		rims = 0;
		longestair = 0;
		altitude = 0;
		currentAltitude = 0;
		sumustinis0 = 0.1f;
		sumustinis1 = 0.085f;
		sumustinis2 = 0.07f;
		pipiras0 = 1f;
		pipiras1 = 1.2f;
		pipiras2 = 1.3f;
		refill0 = 7f;
		refill1 = 11f;
		refill2 = 20f;
	}
	// Update is called once per frame
	void Update () {
		distanceT.text = distance + "m";
		distanceT1.text = distance + "m";
		coinsT.text = coins + "";
		if (multi == 1)
		{
			// Even turns belong to player 2. Turn 2, 4 or 6 shows player 1's first, second or
			// third jump beside IN PLAY; any other even value leaves p1 unchanged.
			if (multiTurns%2==0)
			{
				if (multiTurns == 2)
				{
					p1.text = jump11 + "m";
				}
				else if (multiTurns == 4)
				{
					p1.text = jump12 + "m";
				}
				else if (multiTurns == 6)
				{
					p1.text = jump13 + "m";
				}
				p2.text = "IN PLAY";
			}
			else
			{
				// On odd turns both labels show win counts, singular only for exactly one, e.g. 0
				// wins, 1 win, 2 wins.
				if (win1 > 1 || win1 == 0)
				{
					p1.text = (win1 + " wins");
				}
				else
				{
					p1.text = (win1 + " win");
				}

				if (win2 > 1 || win2 == 0)
				{
					p2.text = (win2 + " wins");
				}
				else
				{
					p2.text =  (win2 + " win");
				}
			}
		}
		else if (multi == 2)
		{
			// Mode 2 sums each player's three jumps, e.g. 10 + 12 + 8 shows 30m.
			p1.text = (jump11+jump12+jump13) + "m";
			p2.text = (jump21 + jump22 + jump23) + "m";
		}
	}
}
