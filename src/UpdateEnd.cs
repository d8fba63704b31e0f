/*
 * Fills the end-of-run panel each time it is enabled: run statistics from ScoreManager, then three
 * challenge slots whose type (0 to 8) is stored under "ch1" to "ch3" and whose difficulty level
 * per type is stored under "unlocked0" to "unlocked8". Each level indexes the threshold and reward
 * lists of the challenges component. After the text is set, checkWin compares the run against each
 * slot, pays the reward into "cash", raises that type's level and replaces the slot with a type no
 * slot currently holds, saving prefs each time. A release of the primary mouse button then reloads
 * scene 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;

public class UpdateEnd : MonoBehaviour {

	public Text distance;
	public Text coins;
	public Sprite completed;
	public Sprite notc;
	public List<Text> titles;
	public List<Text> descriptions;
	public List<Text> costs;
	public challenges ch;
	public List<GameObject> ticks;
	public List<Image> icons;
	public Text front;
	public Text back;
	public Text hits;
	public Text rims;
	public Text air;
	public Text altitude;
	/// <summary>
	/// Exclusive upper bound for new challenge types, so Random.Range yields 0 to 8, matching the
	/// nine branches below.
	/// </summary>
	int max = 9;
	/// <summary>
	/// Runs on every activation, so enabling the panel again checks the slots again, now against
	/// the replacement challenges and raised levels.
	/// </summary>
	void OnEnable () {
		front.text = ScoreManager.frontflips.ToString();
		back.text = ScoreManager.backflips.ToString();
		hits.text = ScoreManager.hits.ToString();
		rims.text = ScoreManager.rims.ToString();
		// Truncates to two decimals rather than rounding: 3.4567 becomes Floor(345.67) = 345,
		// shown as 3.45s.
		air.text = (Mathf.Floor(ScoreManager.longestair * 100f) / 100f).ToString()+"s";
		altitude.text = (Mathf.Floor(ScoreManager.altitude * 100f) / 100f).ToString()+"m";
		distance.text = ScoreManager.distance.ToString()+"m";
		coins.text = ScoreManager.coins.ToString();
		// i runs 1 to 3 to match the "ch" key suffixes, while the lists are indexed from 0 with
		// i-1, so each list needs at least three entries.
		for (int i = 1; i < 4; i++){
			// Every slot starts as not completed; checkWin later flips only the ones whose target
			// was met.
			ticks[i-1].SetActive(false);
			icons[i-1].sprite = notc;
			// A slot whose stored type matches none of 0 to 8 keeps its previous title,
			// description and cost text; a key never saved reads as 0, the jump challenge.
			if (PlayerPrefs.GetInt("ch"+i) == 0) {
				titles[i-1].text = "JUMP CHALLENGE";
				// The current level of this type picks both the shown threshold and the shown
				// reward, e.g. unlocked0 = 2 shows jumpX[2] and jumpCX[2].
				descriptions[i-1].text = "JUMP AT LEAST "+ch.jumpX[PlayerPrefs.GetInt("unlocked0")]+"m";
				costs[i-1].text = ch.jumpCX[PlayerPrefs.GetInt("unlocked0")].ToString();
			} else if (PlayerPrefs.GetInt("ch"+i) == 1) {
				titles[i-1].text = "COINS CHALLENGE";
				descriptions[i-1].text = "COLLECT AT LEAST "+ch.coinsX[PlayerPrefs.GetInt("unlocked1")]+" COINS";
				costs[i-1].text = ch.coinsCX[PlayerPrefs.GetInt("unlocked1")].ToString();
			} else if (PlayerPrefs.GetInt("ch"+i) == 2) {
				titles[i-1].text = "BOOSTS CHALLENGE";
				descriptions[i-1].text = "COLLECT AT LEAST "+ch.boostsX[PlayerPrefs.GetInt("unlocked2")]+" BOOSTS";
				costs[i-1].text = ch.boostsCX[PlayerPrefs.GetInt("unlocked2")].ToString();
			} else if (PlayerPrefs.GetInt("ch"+i) == 3) {
				titles[i-1].text = "RINGS CHALLENGE";
				descriptions[i-1].text = "JUMP THROUGH AT LEAST "+ch.ringsX[PlayerPrefs.GetInt("unlocked3")]+" RIMS";
				costs[i-1].text = ch.ringsCX[PlayerPrefs.GetInt("unlocked3")].ToString();
			} else if (PlayerPrefs.GetInt("ch"+i) == 4) {
				titles[i-1].text = "ALTITUDE CHALLENGE";
				descriptions[i-1].text = "REACH AT LEAST "+ch.altitudeX[PlayerPrefs.GetInt("unlocked4")]+"m HEIGHT";
				costs[i-1].text = ch.altitudeCX[PlayerPrefs.GetInt("unlocked4")].ToString();
			} else if (PlayerPrefs.GetInt("ch"+i) == 5) {
				titles[i-1].text = "BACKFLIPS CHALLENGE";
				descriptions[i-1].text = "MAKE AT LEAST "+ch.backflipsX[PlayerPrefs.GetInt("unlocked5")]+" BACKFLIPS";
				costs[i-1].text = ch.backflipsCX[PlayerPrefs.GetInt("unlocked5")].ToString();
			} else if (PlayerPrefs.GetInt("ch"+i) == 6) {
				titles[i-1].text = "FRONTFLIPS CHALLENGE";
				descriptions[i-1].text = "MAKE AT LEAST "+ch.frontflipsX[PlayerPrefs.GetInt("unlocked6")]+" FRONTFLIPS";
				costs[i-1].text = ch.frontflipsCX[PlayerPrefs.GetInt("unlocked6")].ToString();
			} else if (PlayerPrefs.GetInt("ch"+i) == 7) {
				titles[i-1].text = "AIRTIME CHALLENGE";
				descriptions[i-1].text = "DON'T HIT THE GROUND AT LEAST "+ch.airX[PlayerPrefs.GetInt("unlocked7")]+"s";
				costs[i-1].text = ch.airCX[PlayerPrefs.GetInt("unlocked7")].ToString();
			} else if (PlayerPrefs.GetInt("ch"+i) == 8) {
				titles[i-1].text = "HITS CHALLENGE";
				descriptions[i-1].text = "HIT THE GROUND AT LEAST "+ch.hitsX[PlayerPrefs.GetInt("unlocked8")]+" TIMES";
				costs[i-1].text = ch.hitsCX[PlayerPrefs.GetInt("unlocked8")].ToString();
			}

		}
		// Must follow the display step: checkWin may overwrite "ch"+i and raise levels, so the
		// panel keeps describing the challenge that was just attempted.
		checkWin();
	}

	/// <summary>
	/// Each of the nine branches repeats the same steps for one type: compare the run stat with the
	/// threshold at the current level, mark the slot done, add the reward at that level to "cash",
	/// advance the level, pick a new type, save.
	/// </summary>
	void checkWin () {
		for (int i = 1; i < 4; i++){
			if (PlayerPrefs.GetInt("ch"+i) == 0) {
				// Uses >=, so meeting the threshold exactly counts, e.g. distance 50 against jumpX
				// = 50 completes.
				if (ScoreManager.distance >= ch.jumpX[PlayerPrefs.GetInt("unlocked0")]){
				icons[i-1].sprite = completed;
				ticks[i-1].SetActive(true);
				// The reward is read before the level is raised, so the player gets the amount for
				// the level just beaten.
				PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + ch.jumpCX[PlayerPrefs.GetInt("unlocked0")]);
					// The level stops at the last index of the reward list: with 5 entries, level
					// 4 stays 4 and that challenge repeats.
					PlayerPrefs.SetInt("unlocked0", Mathf.Min(PlayerPrefs.GetInt("unlocked0") + 1, ch.jumpCX.Count -1));
					// Redraws until the value differs from all three slots' types, which still
					// include this slot's finished type, so it cannot come straight back; at most
					// three of nine values are excluded, so the loop ends.
					int ncj = Random.Range(0, max);
					while (ncj == PlayerPrefs.GetInt("ch1") || ncj == PlayerPrefs.GetInt("ch2") || ncj == PlayerPrefs.GetInt("ch3"))
					{
						ncj = Random.Range(0, max);
					}
					// Later slots in this loop read the updated key, so two slots completing in
					// one check never receive the same new type.
					PlayerPrefs.SetInt("ch" + i, ncj);
				// Written per completed slot so cash, level and slot type persist together.
				PlayerPrefs.Save();
				}
			} else if (PlayerPrefs.GetInt("ch"+i) == 1) {
				// Same steps as the jump branch, for coins collected in the run.
				if (ScoreManager.coins >= ch.coinsX[PlayerPrefs.GetInt("unlocked1")]){
				icons[i-1].sprite = completed;
				ticks[i-1].SetActive(true);
				PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + ch.coinsCX[PlayerPrefs.GetInt("unlocked1")]);
					PlayerPrefs.SetInt("unlocked1", Mathf.Min(PlayerPrefs.GetInt("unlocked1") + 1, ch.coinsCX.Count -1));
					int ncj = Random.Range(0, max);
					while (ncj == PlayerPrefs.GetInt("ch1") || ncj == PlayerPrefs.GetInt("ch2") || ncj == PlayerPrefs.GetInt("ch3"))
					{
						ncj = Random.Range(0, max);
					}
					PlayerPrefs.SetInt("ch" + i, ncj);
				PlayerPrefs.Save();
				}
			} else if (PlayerPrefs.GetInt("ch"+i) == 2) {
				// Same steps, for boosts collected.
				if (ScoreManager.boosts >= ch.boostsX[PlayerPrefs.GetInt("unlocked2")]){
				icons[i-1].sprite = completed;
				ticks[i-1].SetActive(true);
				PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + ch.boostsCX[PlayerPrefs.GetInt("unlocked2")]);
					PlayerPrefs.SetInt("unlocked2", Mathf.Min(PlayerPrefs.GetInt("unlocked2") + 1, ch.boostsCX.Count -1));
						int ncj = Random.Range(0, max);
						while (ncj == PlayerPrefs.GetInt("ch1") || ncj == PlayerPrefs.GetInt("ch2") || ncj == PlayerPrefs.GetInt("ch3"))
						{
							ncj = Random.Range(0, max);
						}
						PlayerPrefs.SetInt("ch" + i, ncj);
					PlayerPrefs.Save();
				}
			}  else if (PlayerPrefs.GetInt("ch"+i) == 3) {
				// Same steps; the rings type is measured by ScoreManager.rims.
				if (ScoreManager.rims >= ch.ringsX[PlayerPrefs.GetInt("unlocked3")]){
				icons[i-1].sprite = completed;
				ticks[i-1].SetActive(true);
				PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + ch.ringsCX[PlayerPrefs.GetInt("unlocked3")]);
					PlayerPrefs.SetInt("unlocked3", Mathf.Min(PlayerPrefs.GetInt("unlocked3") + 1, ch.ringsCX.Count -1));
						int ncj = Random.Range(0, max);
						while (ncj == PlayerPrefs.GetInt("ch1") || ncj == PlayerPrefs.GetInt("ch2") || ncj == PlayerPrefs.GetInt("ch3"))
						{
							ncj = Random.Range(0, max);
						}
						PlayerPrefs.SetInt("ch" + i, ncj);
					PlayerPrefs.Save();
				}
			} else if (PlayerPrefs.GetInt("ch"+i) == 4) {
				// Compares the run's altitude with altitudeX at the current level.
				if (ScoreManager.altitude >= ch.altitudeX[PlayerPrefs.GetInt("unlocked4")]){
				icons[i-1].sprite = completed;
				ticks[i-1].SetActive(true);
				PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + ch.altitudeCX[PlayerPrefs.GetInt("unlocked4")]);
					PlayerPrefs.SetInt("unlocked4", Mathf.Min(PlayerPrefs.GetInt("unlocked4") + 1, ch.altitudeCX.Count -1));
						int ncj = Random.Range(0, max);
						while (ncj == PlayerPrefs.GetInt("ch1") || ncj == PlayerPrefs.GetInt("ch2") || ncj == PlayerPrefs.GetInt("ch3"))
						{
							ncj = Random.Range(0, max);
						}
						PlayerPrefs.SetInt("ch" + i, ncj);
					PlayerPrefs.Save();
				}
			} else if (PlayerPrefs.GetInt("ch"+i) == 5) {
				if (ScoreManager.backflips >= ch.backflipsX[PlayerPrefs.GetInt("unlocked5")]){
				icons[i-1].sprite = completed;
				ticks[i-1].SetActive(true);
				PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + ch.backflipsCX[PlayerPrefs.GetInt("unlocked5")]);
					PlayerPrefs.SetInt("unlocked5", Mathf.Min(PlayerPrefs.GetInt("unlocked5") + 1, ch.backflipsCX.Count -1));
						int ncj = Random.Range(0, max);
						while (ncj == PlayerPrefs.GetInt("ch1") || ncj == PlayerPrefs.GetInt("ch2") || ncj == PlayerPrefs.GetInt("ch3"))
						{
							ncj = Random.Range(0, max);
						}
						PlayerPrefs.SetInt("ch" + i, ncj);
					PlayerPrefs.Save();
				}
			} else if (PlayerPrefs.GetInt("ch"+i) == 6) {
				if (ScoreManager.frontflips >= ch.frontflipsX[PlayerPrefs.GetInt("unlocked6")]){
				icons[i-1].sprite = completed;
				ticks[i-1].SetActive(true);
				PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + ch.frontflipsCX[PlayerPrefs.GetInt("unlocked6")]);
					PlayerPrefs.SetInt("unlocked6", Mathf.Min(PlayerPrefs.GetInt("unlocked6") + 1, ch.frontflipsCX.Count -1));
						int ncj = Random.Range(0, max);
						while (ncj == PlayerPrefs.GetInt("ch1") || ncj == PlayerPrefs.GetInt("ch2") || ncj == PlayerPrefs.GetInt("ch3"))
						{
							ncj = Random.Range(0, max);
						}
						PlayerPrefs.SetInt("ch" + i, ncj);
					PlayerPrefs.Save();
				}
			} else if (PlayerPrefs.GetInt("ch"+i) == 7) {
				// Airtime uses the longest single air time of the run, not a total.
				if (ScoreManager.longestair >= ch.airX[PlayerPrefs.GetInt("unlocked7")]){
				icons[i-1].sprite = completed;
				ticks[i-1].SetActive(true);
				PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + ch.airCX[PlayerPrefs.GetInt("unlocked7")]);
					PlayerPrefs.SetInt("unlocked7", Mathf.Min(PlayerPrefs.GetInt("unlocked7") + 1, ch.airCX.Count -1));
						int ncj = Random.Range(0, max);
						while (ncj == PlayerPrefs.GetInt("ch1") || ncj == PlayerPrefs.GetInt("ch2") || ncj == PlayerPrefs.GetInt("ch3"))
						{
							ncj = Random.Range(0, max);
						}
						PlayerPrefs.SetInt("ch" + i, ncj);
					PlayerPrefs.Save();
				}
			} else if (PlayerPrefs.GetInt("ch"+i) == 8) {
				// Same steps, for ground hits.
				if (ScoreManager.hits >= ch.hitsX[PlayerPrefs.GetInt("unlocked8")]){
				icons[i-1].sprite = completed;
				ticks[i-1].SetActive(true);
				PlayerPrefs.SetInt("cash", PlayerPrefs.GetInt("cash") + ch.hitsCX[PlayerPrefs.GetInt("unlocked8")]);
					PlayerPrefs.SetInt("unlocked8", Mathf.Min(PlayerPrefs.GetInt("unlocked8") + 1, ch.hitsCX.Count -1));
						int ncj = Random.Range(0, max);
						while (ncj == PlayerPrefs.GetInt("ch1") || ncj == PlayerPrefs.GetInt("ch2") || ncj == PlayerPrefs.GetInt("ch3"))
						{
							ncj = Random.Range(0, max);
						}
						PlayerPrefs.SetInt("ch" + i, ncj);
					PlayerPrefs.Save();
				}
			}
		}

	}

	public void Update () {
	
		// Any release of the primary button while the panel is active leaves it and reloads the
		// scene with build index 0.
		if (Input.GetMouseButtonUp (0)) {
			SceneManager.LoadScene(0);

		}
	}
}
