using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Spawns one random coin set at a time ahead of the hero chosen by the "chero" preference.
/// </summary>
public class AddCoins : MonoBehaviour {
	public Transform giraffe;
	public Transform rhino;
	public Transform pug;
	public Transform croco;
	private Transform player;
	public List<GameObject> sets;
	public float perspective = 10f;
	public float startY = 0f;
	public float nextAfterMin = 5f;
	public float nextAfterMax = 20f;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt("chero") == 1) { player = giraffe; }
		else if (PlayerPrefs.GetInt ("chero") == 2) { player = rhino; }
		else if (PlayerPrefs.GetInt ("chero") == 3) { player = pug; }
		else if (PlayerPrefs.GetInt ("chero") == 4) { player = croco; }
	}
	
	// Update is called once per frame
	void Update () {
		
		// Fires once the hero is within 10 units of the spawn column, then moves the column on by
		// a random gap.
		if(player.position.x > perspective-10){
			addCoins (startY);
			perspective += Random.Range (nextAfterMin, nextAfterMax);
		}
	}
	public void addCoins(float y){
		Instantiate (sets[Random.Range (0, sets.Count)], new Vector2(perspective, y), Quaternion.identity);
	}
}
