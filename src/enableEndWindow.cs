/*
 * Runs a timed camera zoom at the end of a round, then decides what comes next. After delay
 * seconds in single play (ScoreManager.multi 0) it shows the end window. In multiplayer it either
 * resets the scene for another turn or, once ScoreManager.multiTurns has reached 6, shows the
 * game-over panel. The component disables itself when the timer fires, so each zoom runs once per
 * enable.
 */
using UnityEngine;
using UnityEngine.UI;
using Prime31;
public class enableEndWindow : MonoBehaviour {

	public GameObject endWindow;
	public GameObject multi;
	public GameObject gameOver;
	public GameObject ingame;
	public GameObject ex;
	public Slider bar;
	/// <summary>
	/// Seconds since this component was last enabled; it is reset to 0 when the zoom finishes, so
	/// the next enable starts a fresh count.
	/// </summary>
	private float timer;
	public float delay = 2f;
	public float zoomSpeed = 4f;

	// Use this for initialization
	void Start () {
		// Start runs only on the first enable. It stops the camera following during the zoom, and
		// Update turns following back on only for a new round.
		Camera.main.transform.GetComponent<CameraFollow>().enabled = false;
	}
	void OnEnable()
	{
		// ex stays hidden for the whole zoom and is shown again only when the timer fires, in
		// every branch.
		ex.SetActive (false);
	}
	// Update is called once per frame
	void Update () {

		timer += Time.deltaTime;
		// Zooms in by shrinking the orthographic size each frame; with the defaults it drops by
		// about zoomSpeed × delay = 4 × 2 = 8 units before the timer fires.
		Camera.main.orthographicSize -= zoomSpeed * Time.deltaTime;
		if (timer > delay)
		{
			timer = 0;
			// Disabling this component stops Update, so the zoom and this branch run once until
			// something enables it again.
			GetComponent<enableEndWindow> ().enabled = false;
			if (ScoreManager.multi == 0)
			{
				ingame.SetActive (false);
				endWindow.SetActive (true);
			}
			else 
			{
				// Below 6 another turn is set up; at 6 the match ends. Example: with multiTurns at
				// 5 this branch runs and raises it to 6, so the end of the next round shows game
				// over.
				if (ScoreManager.multiTurns < 6)
				{
					// Clears the boosts and rings from the last turn before the scene is reset.
					GameObject[] gos = GameObject.FindGameObjectsWithTag ("boost");
					foreach (GameObject go in gos)
					{
						GameObject.Destroy (go);
					}
					GameObject[] gos1 = GameObject.FindGameObjectsWithTag ("ring");
					foreach (GameObject go in gos1)
					{
						GameObject.Destroy (go);
					}
					ScoreManager.multiTurns++;
					// Player control is turned off while its body is moved back to the start pose.
					Camera.main.transform.GetComponent<CameraFollow> ().player.transform.GetComponent<GiraffeControl> ().enabled = false;
					// Each child of the player's parent is put back to the local position,
					// rotation and rotation lock stored at the same index in Setup, so each of
					// Setup's three arrays needs at least childCount entries.
					for(int i=0; i<Camera.main.transform.GetComponent<CameraFollow> ().player.transform.parent.childCount; i++){
						{
							Camera.main.transform.GetComponent<CameraFollow> ().player.transform.parent.GetChild(i).transform.localPosition = Camera.main.transform.GetComponent<CameraFollow> ().player.transform.parent.GetComponent<Setup>().positions[i];
							Camera.main.transform.GetComponent<CameraFollow> ().player.transform.parent.GetChild(i).transform.localRotation = Camera.main.transform.GetComponent<CameraFollow> ().player.transform.parent.GetComponent<Setup>().rotations[i];
							Camera.main.transform.GetComponent<CameraFollow> ().player.transform.parent.GetChild(i).GetComponent<Rigidbody2D>().freezeRotation = Camera.main.transform.GetComponent<CameraFollow> ().player.transform.parent.GetComponent<Setup>().fixedAngles[i];
						}
					}
					// Puts the camera back at its start position and size, undoing the zoom.
					Camera.main.transform.position = new Vector3 (-18, 5.312f, -22.4f);
					Camera.main.orthographicSize = 3.3f;
					// Resets the texture offsets of the first three children of the object tagged
					// Fonas: the first to x 0.6 and the other two to 0.
					GameObject.FindGameObjectWithTag ("Fonas").transform.GetChild(0).GetComponent<Renderer> ().material.mainTextureOffset = new Vector2 (0.6f, 0);
					GameObject.FindGameObjectWithTag ("Fonas").transform.GetChild(1).GetComponent<Renderer> ().material.mainTextureOffset = new Vector2 (0, 0);
					GameObject.FindGameObjectWithTag ("Fonas").transform.GetChild(2).GetComponent<Renderer> ().material.mainTextureOffset = new Vector2 (0, 0);
					bar.value = 100;
					// CameraFollow is turned back on only here, for a new turn; single play and
					// game over leave it off.
					Camera.main.transform.GetComponent<CameraFollow>().enabled = true;
					// Restores the AddBoost and AddRing perspective values from their
					// tempPerspective copies for the new turn.
					GameObject.FindGameObjectWithTag ("ScoreM").transform.GetComponent<AddBoost> ().perspective = GameObject.FindGameObjectWithTag ("ScoreM").transform.GetComponent<AddBoost> ().tempPerspective;
					GameObject.FindGameObjectWithTag ("ScoreM").transform.GetComponent<AddRing> ().perspective = GameObject.FindGameObjectWithTag ("ScoreM").transform.GetComponent<AddRing> ().tempPerspective;
					ingame.SetActive (true);
					ScoreManager.distance = 0;
					multi.SetActive (true);
				}
				else 
				{
					ingame.SetActive (false);
					gameOver.SetActive (true);
				}
			}
			ex.SetActive (true);
		}
	}

}
