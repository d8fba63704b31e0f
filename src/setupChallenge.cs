/*
 * Fills three challenge slots with a title, a target description and a cost each time the object
 * is enabled, and logs one analytics event per slot. Slot i reads its challenge type from the
 * PlayerPrefs key "ch"+i and its tier from "unlocked"+type. That tier indexes the matching target
 * and cost arrays on ch.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using Prime31;
public class setupChallenge : MonoBehaviour {

	public List<Text> titles;
	public List<Text> descriptions;
	public List<Text> costs;
	public challenges ch;

	void OnEnable () {
	
		// i runs from 1 to 3 for the PlayerPrefs keys, while the slot lists are indexed at i-1, so
		// titles, descriptions and costs each need at least three entries.
		for (int i=1; i<4; i++)
		{
			// PlayerPrefs.GetInt returns 0 for a missing key, so an unset slot shows the jump
			// challenge and an unset tier uses index 0. Types outside 0 to 8 leave the slot's text
			// unchanged and log nothing.
			if (PlayerPrefs.GetInt("ch"+i) == 0)
			{
				titles[i-1].text = "JUMP CHALLENGE";
				// Example: with ch1 = 0 and unlocked0 = 2, titles[0] gets JUMP CHALLENGE, the
				// description uses ch.jumpX[2] and the cost is ch.jumpCX[2]; the tier must be
				// within both arrays.
				descriptions [i-1].text = "JUMP AT LEAST "+ch.jumpX[PlayerPrefs.GetInt ("unlocked0")]+"m";
				costs [i-1].text = ch.jumpCX[PlayerPrefs.GetInt ("unlocked0")] + "";
				// The event name matches the slot title, and Target is the value shown in the
				// description; this runs on every enable, so reopening the panel logs the events
				// again.
				var d = new Dictionary<string,string>(); d.Add("Target","" +ch.jumpX[PlayerPrefs.GetInt ("unlocked0")]); FlurryAnalytics.logEvent("JUMP CHALLENGE",d,false);
			}
			else if (PlayerPrefs.GetInt("ch"+i) == 1)
			{
				// Every type follows the same pattern: its ...X array gives the target, its ...CX
				// array gives the cost, and both are indexed by that type's unlocked tier.
				titles[i-1].text = "COINS CHALLENGE";
				descriptions [i-1].text = "COLLECT AT LEAST "+ch.coinsX[PlayerPrefs.GetInt ("unlocked1")]+" COINS";
				costs [i-1].text = ch.coinsCX[PlayerPrefs.GetInt ("unlocked1")] + "";
				var d = new Dictionary<string,string>(); d.Add("Target","" +ch.coinsX[PlayerPrefs.GetInt ("unlocked1")]); FlurryAnalytics.logEvent("COINS CHALLENGE",d,false);
			}
			else if (PlayerPrefs.GetInt("ch"+i) == 2)
			{
				titles[i-1].text = "BOOSTS CHALLENGE";
				descriptions [i-1].text = "COLLECT AT LEAST "+ch.boostsX[PlayerPrefs.GetInt ("unlocked2")]+" BOOSTS";
				costs [i-1].text = ch.boostsCX[PlayerPrefs.GetInt ("unlocked2")] + "";
				var d = new Dictionary<string,string>(); d.Add("Target","" +ch.boostsX[PlayerPrefs.GetInt ("unlocked2")]); FlurryAnalytics.logEvent("BOOSTS CHALLENGE",d,false);
			}
			else if (PlayerPrefs.GetInt("ch"+i) == 3)
			{
				titles[i-1].text = "RIMS CHALLENGE";
				descriptions [i-1].text = "JUMP THROUGH AT LEAST "+ch.ringsX[PlayerPrefs.GetInt ("unlocked3")]+" RIMS";
				costs [i-1].text = ch.ringsCX[PlayerPrefs.GetInt ("unlocked3")] + "";
				var d = new Dictionary<string,string>(); d.Add("Target","" +ch.ringsX[PlayerPrefs.GetInt ("unlocked3")]); FlurryAnalytics.logEvent("RIMS CHALLENGE",d,false);
			}
			else if (PlayerPrefs.GetInt("ch"+i) == 4)
			{
				titles[i-1].text = "ALTITUDE CHALLENGE";
				descriptions [i-1].text = "REACH AT LEAST "+ch.altitudeX[PlayerPrefs.GetInt ("unlocked4")]+"m HEIGHT";
				costs [i-1].text = ch.altitudeCX[PlayerPrefs.GetInt ("unlocked4")] + "";
				var d = new Dictionary<string,string>(); d.Add("Target","" +ch.altitudeX[PlayerPrefs.GetInt ("unlocked4")]); FlurryAnalytics.logEvent("ALTITUDE CHALLENGE",d,false);
			}
			else if (PlayerPrefs.GetInt("ch"+i) == 5)
			{
				titles[i-1].text = "BACKFLIPS CHALLENGE";
				descriptions [i-1].text = "MAKE AT LEAST "+ch.backflipsX[PlayerPrefs.GetInt ("unlocked5")]+" BACKFLIPS";
				costs [i-1].text = ch.backflipsCX[PlayerPrefs.GetInt ("unlocked5")] + "";
				var d = new Dictionary<string,string>(); d.Add("Target","" +ch.backflipsX[PlayerPrefs.GetInt ("unlocked5")]); FlurryAnalytics.logEvent("BACKFLIPS CHALLENGE",d,false);

			}
			else if (PlayerPrefs.GetInt("ch"+i) == 6)
			{
				titles[i-1].text = "FRONTFLIPS CHALLENGE";
				descriptions [i-1].text = "MAKE AT LEAST "+ch.frontflipsX[PlayerPrefs.GetInt ("unlocked6")]+" FRONTFLIPS";
				costs [i-1].text = ch.frontflipsCX[PlayerPrefs.GetInt ("unlocked6")] + "";
				var d = new Dictionary<string,string>(); d.Add("Target","" +ch.frontflipsX[PlayerPrefs.GetInt ("unlocked6")]); FlurryAnalytics.logEvent("FRONTFLIPS CHALLENGE",d,false);
			}
			else if (PlayerPrefs.GetInt("ch"+i) == 7)
			{
				titles[i-1].text = "AIRTIME CHALLENGE";
				descriptions [i-1].text = "DON'T HIT THE GROUND AT LEAST "+ch.airX[PlayerPrefs.GetInt ("unlocked7")]+"s";
				costs [i-1].text = ch.airCX[PlayerPrefs.GetInt ("unlocked7")] + "";
				var d = new Dictionary<string,string>(); d.Add("Target","" +ch.airX[PlayerPrefs.GetInt ("unlocked7")]); FlurryAnalytics.logEvent("AIRTIME CHALLENGE",d,false);
			}
			else if (PlayerPrefs.GetInt("ch"+i) == 8)
			{
				titles[i-1].text = "HITS CHALLENGE";
				descriptions [i-1].text = "HIT THE GROUND AT LEAST "+ch.hitsX[PlayerPrefs.GetInt ("unlocked8")]+" TIMES";
				costs [i-1].text = ch.hitsCX[PlayerPrefs.GetInt ("unlocked8")] + "";
				var d = new Dictionary<string,string>(); d.Add("Target","" +ch.hitsX[PlayerPrefs.GetInt ("unlocked8")]); FlurryAnalytics.logEvent("HITS CHALLENGE",d,false);
			}
		}
	}
}
