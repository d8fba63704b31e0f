/*
 * Keeps one instance across scene loads. A later copy first sets the kept object active again,
 * then destroys its own object.
 */
using UnityEngine;

public class DontDestroyFonas : MonoBehaviour {
	private static DontDestroyFonas instance = null;
	public static DontDestroyFonas Instance{
		get { return instance; }
	}
	void Awake(){
		if (instance == null) {
			instance = this;
			DontDestroyOnLoad (this);
		}else if(instance != this){
			instance.gameObject.SetActive(true);
			Destroy (this.gameObject);
			return;
		}
			
	}
}
