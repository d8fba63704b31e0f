/*
 * Holds nine challenge types' per-level thresholds (the X lists) and cash rewards (the CX lists);
 * the end panel indexes matching lists by the level saved under "unlocked0" to "unlocked8".
 */
using UnityEngine;
using System.Collections.Generic;

public class challenges : MonoBehaviour {

	public List<int> jumpX;
	public List<int> coinsX;
	public List<int> boostsX;
	public List<int> ringsX;
	public List<int> altitudeX;
	public List<int> backflipsX;
	public List<int> frontflipsX;
	public List<int> airX;
	public List<int> hitsX;

	public List<int> jumpCX;
	public List<int> coinsCX;
	public List<int> boostsCX;
	public List<int> ringsCX;
	public List<int> altitudeCX;
	public List<int> backflipsCX;
	public List<int> frontflipsCX;
	public List<int> airCX;
	public List<int> hitsCX;

}
