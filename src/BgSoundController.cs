/*
 * Keeps one instance alive across scene loads. Any later copy destroys its own GameObject in
 * Awake.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour {
	private static BgSoundController instance = null;

	public static BgSoundController Instance{
		get{
			return instance;
		}
	}

	void Awake(){
		if(instance!=null && instance != this){
			Destroy(gameObject);
			return;
		}
		instance = this;
		DontDestroyOnLoad(gameObject);
	}
	
}
