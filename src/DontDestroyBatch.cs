/*
 * Keeps one instance alive across scene loads. A copy that appears when a scene loads again
 * destroys its own object.
 */
using UnityEngine;

public class DontDestroyBatch : MonoBehaviour {
	private static DontDestroyBatch instance = null;
	public static DontDestroyBatch Instance{
		get { return instance; }
	}
	void Awake(){
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad (this.gameObject);
		}else if(instance != this){
			Destroy (this.gameObject);
			return;
		}
	}
}
