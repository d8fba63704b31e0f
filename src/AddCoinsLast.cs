/*
 * Spawns rows of coin sets ahead of the chosen hero as it runs right. Start picks the hero's
 * transform from the stored chero value. Each frame the hero is past perspective minus 10, Update
 * stacks kiekEiluciuIVirsu random sets at x = perspective and moves perspective on by a random
 * gap.
 */
using UnityEngine;
using System.Collections.Generic;

public class AddCoinsLast : MonoBehaviour {
	public Transform giraffe;
	public Transform rhino;
	public Transform pug;
	public Transform croco;
	private Transform player;
	public List<GameObject> sets;
	public float perspective = 10f;
	public int kiekEiluciuIVirsu = 10;
	public float startY = 30f;
	public float yStep = 10f;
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
		
		if(player.position.x > perspective-10){
			for(int i=0; i < kiekEiluciuIVirsu; i++){
				// With startY 30, yStep 10 and kiekEiluciuIVirsu 10, the sets go at y 30, 40, up
				// to 120.
				addCoins (startY + i*yStep);
			}
			// With the defaults, the next column lands 5 to 20 units further on.
			perspective += Random.Range (nextAfterMin, nextAfterMax);
		}
	}
	public void addCoins(float y){
		// The int overload of Random.Range excludes its maximum, so the index always falls within
		// sets.
		Instantiate (sets[Random.Range (0, sets.Count)], new Vector2(perspective, y), Quaternion.identity);
	}
}
