using UnityEngine;

/// <summary>
/// Spawns boosts ahead of the hero, each column with a set chance.
/// </summary>
public class AddBoost : MonoBehaviour {
	public GameObject boost;
	public float startY = 0;
	public float nextX=0;
	public Transform giraffe;
	public Transform rhino;
	public Transform pug;
	public Transform croco;
	private Transform player;
	public float perspective = 10f;
	public float atsiradimoTikimybe = 50f;

	public float tempPerspective = 10;
	// Use this for initialization
	void Start () {
		// Keeps the starting spawn column, so a new turn can spawn from it again.
		tempPerspective = perspective;
		if (PlayerPrefs.GetInt("chero") == 1) { player = giraffe; }
		else if (PlayerPrefs.GetInt ("chero") == 2) { player = rhino; }
		else if (PlayerPrefs.GetInt ("chero") == 3) { player = pug; }
		else if (PlayerPrefs.GetInt ("chero") == 4) { player = croco; }
	}
	
	// Update is called once per frame
	void Update () {
		
		if(player.position.x > perspective-10){
			float rnd = Random.Range(0f, 100f);
			if(rnd+atsiradimoTikimybe>=100){
				addBoost(startY);
			}
			perspective += nextX;
		}
	}
	public void addBoost(float y){
		Instantiate (boost, new Vector2(perspective, y), Quaternion.identity);
	}

}
