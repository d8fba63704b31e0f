/*
 * Places rings ahead of the chosen hero by chance. Start copies perspective into tempPerspective
 * and picks the hero from chero. Whenever the hero passes perspective minus 10, Update may spawn a
 * ring and then advances perspective by nextX.
 */
using UnityEngine;

public class AddRing : MonoBehaviour {
	public GameObject ring;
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
			// rnd lies between 0 and 100, so a ring appears with about atsiradimoTikimybe percent
			// chance; at 50, any roll of 50 or more passes.
			if(rnd+atsiradimoTikimybe>=100){
				addRing(startY);
			}
			perspective += nextX;
		}


	}
	public void addRing(float y){
		// The ring is placed 5 units below the given y.
		Instantiate (ring, new Vector2(perspective, y-5), Quaternion.identity);
	}

}
