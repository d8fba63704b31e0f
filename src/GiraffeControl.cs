/*
 * Drives the player's physics body through a launch-and-fly run. While sibling body 1 stays
 * rotation-locked, FixedUpdate pushes the body along its right axis with compounding force. After
 * release, holding the mouse button spends slider energy to thrust, cancel gravity and hop off the
 * ground. Update tracks rotation to count front and back flips, writes altitude, distance and
 * airtime into ScoreManager's static fields, and drives the UI, particles and thrust sound.
 * Trigger callbacks, gated on distance having passed zero, count landings, coins, boosts and rim
 * passes. When the body nearly stops with an empty bar, one game-over pass posts scores or saves
 * stats, or records a two-player turn, then disables this component.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Žirafos, t. y. pagrindinio žaidėjo, kontroliavimas.
/// </summary>
public class GiraffeControl : MonoBehaviour
{
	/// <summary>
	/// Force applied along transform.right each physics step while the body is still locked. It
	/// grows by rampSpeedGreitejimoKoef every step, e.g. 10 × 1.035^20 ≈ 19.9 after twenty steps,
	/// and is restored from tempRampSpeed at game over.
	/// </summary>
	public float rampSpeed = 10;
	public float rampSpeedGreitejimoKoef = 1.035f;    //greitėjimas ant ramp'o
	public float forceSpeed = 500f;
	public float bounceForce = 100f;
	/// <summary>
	/// Local x past which every sibling body from index 1 gets its rotation unlocked, ending the
	/// ramp phase that FixedUpdate keys on.
	/// </summary>
	public float releaseGiraffe = 9f;
	public float kickForce = 200f;
	public float upForce = 100f;                      //šuolis į viršų nuo žemės
	/// <summary>
	/// Distance is floor((x − 10.5) × meterUnit), so a local x of 30.5 gives 2.
	/// </summary>
	public float meterUnit = 0.1f;                    //1 metras
	public float torqueImpulse = 20f;
	public int ringPoints = 10;

	/// <summary>
	/// LateUpdate compares the frame-to-frame change in speed against these two thresholds to pick
	/// a heavy or light impact sound.
	/// </summary>
	private float hitSoundVelocitySmall = 2f;         //nuo kurios sparų reikšmės pradės grot smūgių garsai
	private float hitSoundVelocityBig = 6f;

	/// <summary>
	/// The altitude meter is shown only while current altitude is strictly above this value.
	/// </summary>
	public int meterEnable = 1;                       //altitūdos nuo kada apsijungia

	public Slider bar;                                //energijos indikaorius
	public GameObject endManager;                     //pabaiga
	public GameObject baras;
	public GameObject altitudeMeter;
	public GameObject status;                         //"boost!", "got more energy!"
	/// <summary>
	/// Arms the single ground jump in OnTriggerStay2D. That jump clears it, and it is set again on
	/// ground entry, or in Update while the button is up and the bar is below 100.
	/// </summary>
	public bool firstTime;
	public counter counterTimer;
	public GameObject holder;
	/// <summary>
	/// Set on a boost pickup and cleared by Update after 0.2 s. While it is set, LateUpdate plays
	/// no impact sound for the kick's sudden speed change.
	/// </summary>
	public bool boost;                                //ar gavo boost'ą
	public GameObject btn_fire;

	/// <summary>
	/// True while flip tracking follows clockwise rotation (rising newangle, scored as front
	/// flips), false for the opposite direction.
	/// </summary>
	private bool fdir = true;
	/// <summary>
	/// Airtime accrues only while this is true. Ground entry clears it and ground exit sets it, and
	/// FixedUpdate applies torque only while it is false.
	/// </summary>
	private bool countAir = true;                     //ar skaičiuot airtime

	private float oldVelocity;                        //prieš vieną framą velocity
	private Text statusText;                          //label'iukas tekstui
	/// <summary>
	/// Which rim-gate triggers the body is inside. toRight records which gate was entered first, so
	/// OnTriggerExit2D can tell a full pass from backing out.
	/// </summary>
	private bool rimRight;
	private bool rimLeft;
	private bool toRight;
	private float newangle;
	private float prevangle;
	/// <summary>
	/// Degrees turned in the current direction since the last reversal or scored flip; reaching 360
	/// scores one flip.
	/// </summary>
	private float change;
	private float airborne;                           //skaičiuoja oro laiką
	/// <summary>
	/// Becomes true once distance first exceeds zero. Until then, trigger entries are ignored and
	/// distance cannot go negative.
	/// </summary>
	private bool hitNull;                             //ar trenkė į nulinę koordinatę
	private float angle;

	private GameObject sounds;                        //empty game objectas su garsų SM objektais
	private float tempRampSpeed;                      //išsaugotas orginalaus rampSpeed kintamasis
	private float boostTimer;                         //boosto žadintuvas

	void Start ()
	{
		// The AudioSources on the object tagged "SM" are addressed by array index throughout, so
		// their order on that object matters.
		sounds = GameObject.FindGameObjectWithTag ("SM");

		tempRampSpeed = rampSpeed;
		// Child 1 of status holds the Text that the boost and rim messages write to.
		statusText = status.transform.GetChild (1).GetComponent<Text> ();

		hitNull = false;

		transform.GetChild (0).gameObject.SetActive (false);
	}

	void Update ()
	{
		if (boost) {
			boostTimer += Time.deltaTime;
			if (boostTimer > 0.2f) {
				boostTimer = 0f;
				boost = false;
			}
		}

		//laikas kai turim pradėt skaičiuot distancą
		if (ScoreManager.distance > 0 && !hitNull) {
			// This is a latch that stays set until the game-over pass resets it; it also widens
			// the distance floor from 0 to −30 below.
			hitNull = true;
		}

		if (ScoreManager.currentAltitude > meterEnable) {
			altitudeMeter.SetActive (true);
		} else {
			altitudeMeter.SetActive (false);
		}

		// Thrust visuals show only while the button is held, energy remains and the countdown has
		// finished; FixedUpdate uses matching conditions to apply the force.
		if (Input.GetMouseButton (0) && (bar.value > 0) && counterTimer.timer <= 0) {
			btn_fire.SetActive (true);
			// The fire button is faded (alpha 50 of 255) while thrusting and fully opaque when
			// idle with energy left.
			btn_fire.GetComponent<Image> ().color = new Color32 (255, 255, 255, 50);
			transform.GetChild (2).gameObject.SetActive (true);
			transform.GetChild (0).gameObject.SetActive (true);
			transform.GetChild (1).GetComponent<ParticleSystem> ().emissionRate = 20;
			if (!sounds.transform.GetComponents<AudioSource> () [0].GetComponent<AudioSource> ().isPlaying) {
				Sounds.PlaySound (sounds.transform.GetComponents<AudioSource> () [0].GetComponent<AudioSource> ());
			}
			// Each frame, the thrust sound's volume moves 10% of the remaining gap toward full,
			// e.g. 0 → 0.1 → 0.19 → 0.271, so the fade speed depends on frame rate.
			sounds.transform.GetComponents<AudioSource> () [0].GetComponent<AudioSource> ().volume = Mathf.Lerp (sounds.transform.GetComponents<AudioSource> () [0].GetComponent<AudioSource> ().volume, 1f, 0.1f);
		} else {
			if (bar.value > 0) {
				transform.GetChild (2).gameObject.SetActive (true);
				btn_fire.SetActive (true);
				btn_fire.GetComponent<Image> ().color = new Color32 (255, 255, 255, 255);
			} else {
				transform.GetChild (2).gameObject.SetActive (false);
				btn_fire.SetActive (false);
			}
			sounds.transform.GetComponents<AudioSource> () [0].GetComponent<AudioSource> ().volume = Mathf.Lerp (sounds.transform.GetComponents<AudioSource> () [0].GetComponent<AudioSource> ().volume, 0f, 0.1f);
			// Re-arms the ground jump whenever the button is up, unless the bar is at 100.
			if (bar.value < 100) {
				firstTime = true;
			}
			transform.GetChild (0).gameObject.SetActive (false);
			transform.GetChild (1).GetComponent<ParticleSystem> ().emissionRate = 0;
		}

		Vector3 v = transform.right;

		// newangle converts the atan2 heading (−180..180, counterclockwise positive) into 0..360
		// increasing clockwise, so 30° becomes 330 and −30° becomes 30.
		angle = Mathf.Atan2 (v.y, v.x) * Mathf.Rad2Deg;
		
		if (angle <= 0)
			newangle = angle * -1;
		else
			newangle = 360 - angle;

		// Ordinary rises add to change. A drop from above 270 to below 90 is a forward wrap
		// through 0 (prev 350, new 10 adds 20). Any other drop, or a jump from below 90 to above
		// 270, resets change and hands over to the counterclockwise branch.
		if (fdir) {
			if (newangle >= prevangle) {
				if (newangle > 270 && prevangle < 90) {
					prevangle = newangle;
					change = 0;
					fdir = false;
				} else {
					change += newangle - prevangle;
					prevangle = newangle;
				}
			} else {
				if (prevangle > 270 && newangle < 90) {
					change += newangle - prevangle + 360;
					prevangle = newangle;
				} else {
					prevangle = newangle;
					change = 0;
					fdir = false;
				}
			}
			if (change >= 360) {
				ScoreManager.frontflips++;
				change = 0;
			}
		}

		//analogija kaip su frontflips, tik kampai skirtingi
		if (!fdir) {
			// This mirrors the clockwise branch: a jump from below 90 to above 270 is a backward
			// wrap (prev 10, new 350 adds 20). In the frame of a handover it adds 0, because
			// prevangle was just set.
			if (newangle <= prevangle) {
				if (prevangle > 270 && newangle < 90) {
					prevangle = newangle;
					change = 0;
					fdir = true;
				} else {
					change += prevangle - newangle;
					prevangle = newangle;
				}
			} else {
				if (newangle > 270 && prevangle < 90) {
					change += prevangle + 360 - newangle;
					prevangle = newangle;
				} else {
					prevangle = newangle;
					change = 0;
					fdir = true;
				}
			}
			if (change >= 360f) {
				ScoreManager.backflips++;
				change = 0;
			}
		}

		// Runs once, since child 1 is no longer frozen afterwards. The loop starts at index 1,
		// leaving child 0 untouched.
		if (transform.localPosition.x > releaseGiraffe && transform.parent.GetChild (1).GetComponent<Rigidbody2D> ().freezeRotation) {
			for (int i = 1; i < transform.parent.childCount; i++) {
				transform.parent.GetChild (i).GetComponent<Rigidbody2D> ().freezeRotation = false;
			}
		}

		// Scoring runs only while the body is simulated. Altitude is local y plus 5.5, and the
		// stored maximum keeps the run's best height.
		if (!GetComponent<Rigidbody2D> ().isKinematic) {
			//meteriukų skaičiuoklė
			ScoreManager.currentAltitude = transform.localPosition.y + 5.5f;
			ScoreManager.altitude = Mathf.Max (ScoreManager.altitude, transform.localPosition.y + 5.5f);

			if (countAir) {
				airborne += Time.deltaTime;
			}

			// With x = 0.5, floor(−1) = −1 is reported as 0 until hitNull is set, and afterwards
			// as −1, down to a floor of −30.
			if (!hitNull) {
				ScoreManager.distance = Mathf.Max (0, Mathf.FloorToInt ((transform.localPosition.x - 10.5f) * meterUnit));
			} else {
				ScoreManager.distance = Mathf.Max (-30, Mathf.FloorToInt ((transform.localPosition.x - 10.5f) * meterUnit));
			}
		}

		// The holder shows when the body is nearly still (speed below 0.2), energy is between 0
		// and 10 exclusive and the button is up.
		if (GetComponent<Rigidbody2D> ().velocity.magnitude < 0.2f && (bar.value > 0) && (bar.value < 10) && !Input.GetMouseButton (0)) {
			if (!holder.activeSelf) {
				holder.SetActive (true);
			}
		} else if (holder.activeSelf) {
			holder.SetActive (false);
		}

		//pabaigos langas
		if (GetComponent<Rigidbody2D> ().velocity.magnitude < 0.05f && !GetComponent<Rigidbody2D> ().isKinematic && bar.value <= 0) {
			// Game over triggers at speed below 0.05 on a simulated body with an empty bar.
			// Disabling this component below stops Update, so the block runs once per enable.
			statusText.text = string.Empty;

			sounds.transform.GetComponents<AudioSource> () [0].GetComponent<AudioSource> ().Stop ();
			Sounds.PlayOnce (sounds.transform.GetComponents<AudioSource> () [4]);

			// Restores the compounded ramp force and normal gravity on every sibling from index 1
			// for the next launch.
			rampSpeed = tempRampSpeed;
			for (int i = 1; i < transform.parent.childCount; i++) {
				transform.parent.GetChild (i).GetComponent<Rigidbody2D> ().gravityScale = 1;
			}
			transform.GetChild (1).GetComponent<ParticleSystem> ().emissionRate = 0;
			Camera.main.transform.GetComponent<CameraFollow> ().enabled = false;
			GetComponent<GiraffeControl> ().enabled = false;

			// Values are sent as strings, with altitude and airtime at two decimals. A "chero"
			// value outside 1..4 adds no Animal entry.
			Dictionary<string, string> flurryParams = new Dictionary<string, string> ();
			flurryParams.Add ("Distance", "" + ScoreManager.distance);
			flurryParams.Add ("Coins", "" + ScoreManager.coins);
			flurryParams.Add ("Frontflips", "" + ScoreManager.frontflips);
			flurryParams.Add ("Backflips", "" + ScoreManager.backflips);
			flurryParams.Add ("Rims", "" + ScoreManager.rims);
			flurryParams.Add ("Hits", "" + ScoreManager.hits);
			flurryParams.Add ("Altitude", "" + ScoreManager.altitude.ToString ("F2"));
			flurryParams.Add ("Airtime", "" + ScoreManager.longestair.ToString ("F2"));
			if (PlayerPrefs.GetInt ("chero") == 1) 
				flurryParams.Add ("Animal", "Giraffe");
			else if (PlayerPrefs.GetInt ("chero") == 2)
				flurryParams.Add ("Animal", "Rhino");
			else if (PlayerPrefs.GetInt ("chero") == 3)
				flurryParams.Add ("Animal", "Pug");
			else if (PlayerPrefs.GetInt ("chero") == 4)
				flurryParams.Add ("Animal", "Crocodile");
			Prime31.FlurryAnalytics.logEvent ("Game over", flurryParams, false);

			// multi 0 is single player, and only there are the leaderboard, achievements and
			// PlayerPrefs stats updated. Otherwise the result feeds only the two-player tally.
			if (ScoreManager.multi == 0) {
				Prime31.PlayGameServices.submitScore ("YOUR_LEADERBOARD_ID", ScoreManager.distance, string.Empty);

				// Each threshold is checked on its own, so one run can unlock several tiers, e.g.
				// distance 1200 unlocks both 500 and 1000.
				if (ScoreManager.distance < 0) {
					Prime31.PlayGameServices.unlockAchievement ("YOUR_ACHIEVEMENT_ID_NEGATIVE", true);
				}
				if (ScoreManager.distance >= 500) {
					Prime31.PlayGameServices.unlockAchievement ("YOUR_ACHIEVEMENT_ID_DISTANCE_500", true);
				}
				if (ScoreManager.distance >= 1000) {
					Prime31.PlayGameServices.unlockAchievement ("YOUR_ACHIEVEMENT_ID_DISTANCE_1000", true);
				}
				if (ScoreManager.distance >= 2000) {
					Prime31.PlayGameServices.unlockAchievement ("YOUR_ACHIEVEMENT_ID_DISTANCE_2000", true);
				}
				if (ScoreManager.distance >= 3000) {
					Prime31.PlayGameServices.unlockAchievement ("YOUR_ACHIEVEMENT_ID_DISTANCE_3000", true);
				}
				if (ScoreManager.altitude >= 100) {
					Prime31.PlayGameServices.unlockAchievement ("YOUR_ACHIEVEMENT_ID_ALTITUDE_100", true);
				}
				if (ScoreManager.altitude >= 200) {
					Prime31.PlayGameServices.unlockAchievement ("YOUR_ACHIEVEMENT_ID_ALTITUDE_200", true);
				}
				if (ScoreManager.altitude >= 300) {
					Prime31.PlayGameServices.unlockAchievement ("YOUR_ACHIEVEMENT_ID_ALTITUDE_300", true);
				}	
				if (ScoreManager.coins >= 250) {
					Prime31.PlayGameServices.unlockAchievement ("YOUR_ACHIEVEMENT_ID_COINS_250", true);
				}
				if (ScoreManager.coins >= 500) {
					Prime31.PlayGameServices.unlockAchievement ("YOUR_ACHIEVEMENT_ID_COINS_500", true);
				}
				if (ScoreManager.coins >= 1000) {
					Prime31.PlayGameServices.unlockAchievement ("YOUR_ACHIEVEMENT_ID_COINS_1000", true);
				}
				if (ScoreManager.boosts >= 3) {
					Prime31.PlayGameServices.unlockAchievement ("YOUR_ACHIEVEMENT_ID_BOOSTS_3", true);
				}
				if (ScoreManager.boosts >= 7) {
					Prime31.PlayGameServices.unlockAchievement ("YOUR_ACHIEVEMENT_ID_BOOSTS_7", true);
				}
				if (ScoreManager.rims >= 3) {
					Prime31.PlayGameServices.unlockAchievement ("YOUR_ACHIEVEMENT_ID_RIMS_3", true);
				}
				if (ScoreManager.rims >= 7) {
					Prime31.PlayGameServices.unlockAchievement ("YOUR_ACHIEVEMENT_ID_RIMS_7", true);
				}
				if (ScoreManager.backflips >= 15) {
					Prime31.PlayGameServices.unlockAchievement ("YOUR_ACHIEVEMENT_ID_BACKFLIPS_15", true);
				}
				if (ScoreManager.backflips >= 30) {
					Prime31.PlayGameServices.unlockAchievement ("YOUR_ACHIEVEMENT_ID_BACKFLIPS_30", true);
				}
				if (ScoreManager.frontflips >= 15) {
					Prime31.PlayGameServices.unlockAchievement ("YOUR_ACHIEVEMENT_ID_FRONTFLIPS_15", true);
				}
				if (ScoreManager.frontflips >= 30) {
					Prime31.PlayGameServices.unlockAchievement ("YOUR_ACHIEVEMENT_ID_FRONTFLIPS_30", true);
				}
				if (ScoreManager.hits >= 20) {
					Prime31.PlayGameServices.unlockAchievement ("YOUR_ACHIEVEMENT_ID_HITS_20", true);
				}
				if (ScoreManager.hits >= 30) {
					Prime31.PlayGameServices.unlockAchievement ("YOUR_ACHIEVEMENT_ID_HITS_30", true);
				}
				if (ScoreManager.hits >= 50) {
					Prime31.PlayGameServices.unlockAchievement ("YOUR_ACHIEVEMENT_ID_HITS_50", true);
				}
				if (ScoreManager.longestair >= 30) {
					Prime31.PlayGameServices.unlockAchievement ("YOUR_ACHIEVEMENT_ID_AIRTIME_30", true);
				}
				if (ScoreManager.longestair >= 45) {
					Prime31.PlayGameServices.unlockAchievement ("YOUR_ACHIEVEMENT_ID_AIRTIME_45", true);
				}
				if (ScoreManager.longestair >= 60) {
					Prime31.PlayGameServices.unlockAchievement ("YOUR_ACHIEVEMENT_ID_AIRTIME_60", true);
				}

				// sumd, cash and the t-prefixed keys add this run to running totals. The
				// r-prefixed keys keep the best single run via Mathf.Max.
				PlayerPrefs.SetInt ("sumd", PlayerPrefs.GetInt ("sumd") + ScoreManager.distance);
				PlayerPrefs.SetInt ("thits", PlayerPrefs.GetInt ("thits") + ScoreManager.hits);
				PlayerPrefs.SetInt ("trims", PlayerPrefs.GetInt ("trims") + ScoreManager.rims);
				PlayerPrefs.SetInt ("tcoins", PlayerPrefs.GetInt ("tcoins") + ScoreManager.coins);
				PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + ScoreManager.coins);
				PlayerPrefs.SetInt ("tfflips", PlayerPrefs.GetInt ("tfflips") + ScoreManager.frontflips);
				PlayerPrefs.SetInt ("tbflips", PlayerPrefs.GetInt ("tbflips") + ScoreManager.backflips);
				PlayerPrefs.SetInt ("rlongest", Mathf.Max (PlayerPrefs.GetInt ("rlongest"), ScoreManager.distance));
				PlayerPrefs.SetInt ("rcoins", Mathf.Max (PlayerPrefs.GetInt ("rcoins"), ScoreManager.coins));
				PlayerPrefs.SetInt ("rfront", Mathf.Max (PlayerPrefs.GetInt ("rfront"), ScoreManager.frontflips));
				PlayerPrefs.SetInt ("rback", Mathf.Max (PlayerPrefs.GetInt ("rback"), ScoreManager.backflips));
				PlayerPrefs.SetInt ("rhits", Mathf.Max (PlayerPrefs.GetInt ("rhits"), ScoreManager.hits));
				// Floats are truncated to two decimals before comparing: 12.3456 × 100 = 1234.56,
				// floored to 1234, stored as 12.34.
				PlayerPrefs.SetFloat ("ralt", Mathf.Max (PlayerPrefs.GetFloat ("ralt"), Mathf.Floor (ScoreManager.altitude * 100f) / 100f));
				PlayerPrefs.SetFloat ("rair", Mathf.Max (PlayerPrefs.GetFloat ("rair"), Mathf.Floor (ScoreManager.longestair * 100f) / 100f));

				PlayerPrefs.Save ();
			} else {
				// Odd turns 1, 3 and 5 store the first player's jumps; even turns 2, 4 and 6 store
				// the second player's.
				if (ScoreManager.multiTurns == 1) {
					ScoreManager.jump11 = ScoreManager.distance;
				} else if (ScoreManager.multiTurns == 3) {
					ScoreManager.jump12 = ScoreManager.distance;
				} else if (ScoreManager.multiTurns == 5) {
					ScoreManager.jump13 = ScoreManager.distance;
				} else if (ScoreManager.multiTurns == 2) {
					ScoreManager.jump21 = ScoreManager.distance;
				} else if (ScoreManager.multiTurns == 4) {
					ScoreManager.jump22 = ScoreManager.distance;
				} else if (ScoreManager.multiTurns == 6) {
					ScoreManager.jump23 = ScoreManager.distance;
				}

				// After each even turn, the pair just completed is compared: the longer jump wins
				// and a tie awards nobody. E.g. at turn 2, jump11 = 120 against jump21 = 95 gives
				// win1++.
				if (ScoreManager.multi == 1) {
					if (ScoreManager.multiTurns == 2) {
						if (ScoreManager.jump11 > ScoreManager.jump21) {
							ScoreManager.win1++;
						} else if (ScoreManager.jump11 < ScoreManager.jump21) {
							ScoreManager.win2++;
						}
					}
					if (ScoreManager.multiTurns == 4) {
						if (ScoreManager.jump12 > ScoreManager.jump22) {
							ScoreManager.win1++;
						} else if (ScoreManager.jump12 < ScoreManager.jump22) {
							ScoreManager.win2++;
						}
					}
					if (ScoreManager.multiTurns == 6) {
						if (ScoreManager.jump13 > ScoreManager.jump23) {
							ScoreManager.win1++;
						} else if (ScoreManager.jump13 < ScoreManager.jump23) {
							ScoreManager.win2++;
						}
					}
				}
			}
			// Resets the trigger gate and distance floor for the next run.
			hitNull = false;
			endManager.SetActive (true);
			endManager.transform.GetComponent<enableEndWindow> ().enabled = true;
		}

	}

	void FixedUpdate ()
	{
		// The force is multiplied before it is applied, so it compounds every physics step until
		// Update unlocks child 1.
		if (transform.parent.GetChild (1).GetComponent<Rigidbody2D> ().freezeRotation) {
			rampSpeed *= rampSpeedGreitejimoKoef;
			GetComponent<Rigidbody2D> ().AddForce (transform.right * rampSpeed, ForceMode2D.Force);
		}

		if (counterTimer.timer <= 0) {
			//atleidus
			if (!Input.GetMouseButton (0)) {
				// Releasing the button sets half gravity on every sibling from index 1. Holding it
				// sets zero gravity below, and game over restores 1.
				if (!GetComponent<Rigidbody2D> ().isKinematic) {
					for (int i = 1; i < transform.parent.childCount; i++) {
						transform.parent.GetChild (i).GetComponent<Rigidbody2D> ().gravityScale = 0.5f;
					}
				}
			}

			//prispaudus
			if (Input.GetMouseButton (0) && bar.value > 0 && !GetComponent<Rigidbody2D> ().isKinematic) {
				// Holding thrust unlocks rotation at once, even before releaseGiraffe is reached.
				for (int i = 1; i < transform.parent.childCount; i++) {
					transform.parent.GetChild (i).GetComponent<Rigidbody2D> ().freezeRotation = false;
				}
				// A torque impulse is applied every physics step, but only while grounded
				// (countAir false).
				if (!countAir && bar.value > 0 && !GetComponent<Rigidbody2D> ().isKinematic) {
					if (transform.eulerAngles.z > 90 && transform.eulerAngles.z > 270) {
						GetComponent<Rigidbody2D> ().AddTorque (torqueImpulse, ForceMode2D.Impulse);
					} else {
						GetComponent<Rigidbody2D> ().AddTorque (-torqueImpulse, ForceMode2D.Impulse);	
					}

				}
				// bought5 level 0, 1 or 2 picks the thrust multiplier; other values apply no
				// thrust force.
				if (ScoreManager.bought5 == 0) {
					GetComponent<Rigidbody2D> ().AddForce (transform.right * forceSpeed * ScoreManager.pipiras0, ForceMode2D.Force);
				} else if (ScoreManager.bought5 == 1) {
					GetComponent<Rigidbody2D> ().AddForce (transform.right * forceSpeed * ScoreManager.pipiras1, ForceMode2D.Force);
				}
				if (ScoreManager.bought5 == 2) {
					GetComponent<Rigidbody2D> ().AddForce (transform.right * forceSpeed * ScoreManager.pipiras2, ForceMode2D.Force);
				}

				//nustoja veikt gravitacija
				for (int i = 1; i < transform.parent.childCount; i++) {
					transform.parent.GetChild (i).GetComponent<Rigidbody2D> ().gravityScale = 0f;
				}
				//sumažinimas energijos
				if (ScoreManager.bought2 == 0) {
					// Energy drains per physics step by bought2 level, so drain per second follows
					// the fixed timestep rate. Slider keeps value within its min–max range.
					bar.value -= ScoreManager.sumustinis0;
				} else if (ScoreManager.bought2 == 1) {
					bar.value -= ScoreManager.sumustinis1;
				} else if (ScoreManager.bought2 == 2) {
					bar.value -= ScoreManager.sumustinis2;
				}
			}
		}

	}

	void OnTriggerEnter2D (Collider2D other)
	{
		// Every trigger entry is ignored until distance has once passed zero.
		if (hitNull) {
			if (other.name == "ground" || other.name == "hill") {
				// A landing re-arms the jump and closes the current airtime, keeping the longest
				// in ScoreManager.longestair. It also bounces when bought3 is 1 and energy
				// remains.
				firstTime = true;
				if (bar.value > 0 && ScoreManager.bought3 == 1) {
					GetComponent<Rigidbody2D> ().AddForce (Vector2.up * bounceForce, ForceMode2D.Impulse);
				}
				ScoreManager.hits++;
				ScoreManager.longestair = Mathf.Max (ScoreManager.longestair, airborne);
				airborne = 0;
				countAir = false;
			}

			if (other.name == "magnetCol") {
				if (ScoreManager.bought1 == 1) {
					other.transform.parent.GetComponent<trauka> ().enabled = true;
				}
				// Disabling this collider makes the magnet fire once; trauka is enabled on its
				// parent only when bought1 is 1.
				other.transform.GetComponent<CircleCollider2D> ().enabled = false;
			}

			if (other.gameObject.tag == "coin" && other.gameObject) {
				Sounds.PlayOncePitchRandom (sounds.transform.GetComponents<AudioSource> () [3]);
				if (ScoreManager.bought4 == 1) {
					ScoreManager.coins += 2;
				} else {
					ScoreManager.coins += 1;
				}
				// Destroy removes the object only after the current update loop, so retagging
				// stops later triggers in this step from matching "coin" again.
				Destroy (other.gameObject);
				other.gameObject.tag = "Untagged";
			}

			if (other.gameObject.tag == "backSiena") {
				// Pushes the parent's child 0 rightward with a fixed impulse of 200.
				transform.parent.transform.GetChild (0).GetComponent<Rigidbody2D> ().AddForce (Vector2.right * 200, ForceMode2D.Impulse);
			}

			if (other.gameObject.tag == "boost" && other.gameObject) {
				// Resetting the textAppear timer restarts the status text's timer even if it is
				// already showing.
				status.transform.GetChild (1).GetComponent<textAppear> ().timer = 0;
				status.SetActive (true);
				ScoreManager.boosts++;
				statusText.text = "BOOST!!!";
				GetComponent<Rigidbody2D> ().AddForceAtPosition (transform.right * kickForce, transform.position, ForceMode2D.Impulse);
				oldVelocity = GetComponent<Rigidbody2D> ().velocity.magnitude;
				Destroy (other.gameObject);
				other.gameObject.tag = "Untagged";
				boost = true;
				Sounds.PlayOnce (sounds.transform.GetComponents<AudioSource> () [1]);
			}

			//in rim vars
			if (other.gameObject.name == "colliderThroughLeft") {
				// Entering left while right is empty means travel from left to right.
				rimLeft = true;
				if (!rimRight) {
					toRight = true;
				}
			}
			if (other.gameObject.name == "colliderThroughRight") {
				rimRight = true;
				if (!rimLeft) {
					toRight = false;
				}
			}
		}
	}

	void OnTriggerStay2D (Collider2D other)
	{
		if (counterTimer.timer <= 0) {
			//šuolis nuo žemės
			if (other.name == "ground" || other.name == "hill") {
				// Gives one upward impulse per arming of firstTime. It is checked in Stay, so
				// pressing after landing still jumps.
				if (Input.GetMouseButton (0) && firstTime && bar.value > 0) {
					firstTime = false;
					GetComponent<Rigidbody2D> ().AddForce (Vector2.up * upForce, ForceMode2D.Impulse);
				}
			}
		}
	}

	void OnTriggerExit2D (Collider2D other)
	{
		if (other.name == "ground" || other.name == "hill") {
			// Leaving the ground restarts airtime counting and stops FixedUpdate's grounded
			// torque.
			countAir = true;
		}
		// A pass scores when the last gate is exited with the other empty and toRight matching.
		// E.g. moving right: enter left, enter right, exit left, exit right, then rimThrough runs.
		// Entering left and backing out the same way scores nothing.
		if (other.gameObject.name == "colliderThroughLeft") {
			rimLeft = false;
			if (!rimRight && !toRight) {
				rimThrough ();
			}
		}
		if (other.gameObject.name == "colliderThroughRight") {
			rimRight = false;
			if (!rimLeft && toRight) {
				rimThrough ();
			}
		}
	}

	void LateUpdate ()
	{
		// A speed change above 6 between frames plays source 5 and above 2 plays source 8. E.g. 10
		// → 3 is heavy and 10 → 7 is light, and neither plays during the boost window.
		if ((Mathf.Abs (oldVelocity - GetComponent<Rigidbody2D> ().velocity.magnitude) > hitSoundVelocityBig) && !boost) {
			Sounds.PlayOnce (sounds.transform.GetComponents<AudioSource> () [5]);
		}
		else if ((Mathf.Abs (oldVelocity - GetComponent<Rigidbody2D> ().velocity.magnitude) > hitSoundVelocitySmall) && !boost) {
			Sounds.PlayOnce (sounds.transform.GetComponents<AudioSource> () [8]);
		}
		oldVelocity = GetComponent<Rigidbody2D> ().velocity.magnitude;
	}

	/// <summary>
	/// Counts a rim, plays source 2, refills energy by bought6 level (other levels add nothing) and
	/// shows the status message.
	/// </summary>
	void rimThrough ()
	{
		ScoreManager.rims++;
		Sounds.PlayOnce (sounds.transform.GetComponents<AudioSource> () [2]);
		if (ScoreManager.bought6 == 0) {
			bar.value += ScoreManager.refill0;
		} else if (ScoreManager.bought6 == 1) {
			bar.value += ScoreManager.refill1;
		} else if (ScoreManager.bought6 == 2) {
			bar.value += ScoreManager.refill2;
		}
		status.transform.GetChild (1).GetComponent<textAppear> ().timer = 0;
		statusText.text = "GOT MORE ENERGY!";
		status.SetActive (true);
	}
}
