/*
 * Keeps the first instance in a static field and destroys the objects of later copies, without
 * calling DontDestroyOnLoad.
 */
using UnityEngine;

public class DontDestroy : MonoBehaviour {
	private static DontDestroy instance = null;
	public static DontDestroy Instance{
		get { return instance; }
	}
	void Awake(){
		if (instance == null) {
			instance = this;
		}else if(instance != this){
			Destroy (this.gameObject);
			return;
		}
	}
}
