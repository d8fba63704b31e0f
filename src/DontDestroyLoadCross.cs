/*
 * Keeps the first instance's object through scene changes. Any later duplicate removes its whole
 * object in Awake.
 */
using UnityEngine;

public class DontDestroyLoadCross : MonoBehaviour {
	private static DontDestroyLoadCross instance = null;
	public static DontDestroyLoadCross Instance{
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
