/*
 * On the first launch, when the isFirstTime flag is still unset, marks the three purchasable items
 * as locked in PlayerPrefsX.
 */
using UnityEngine;

public class LockInApps : MonoBehaviour {

	void Start(){
		if(!PlayerPrefsX.GetBool("isFirstTime")){

						// The flag is set first, so this block runs only once per install.
						PlayerPrefsX.SetBool("isFirstTime", true);
						Debug.Log("Items Locked");
						PlayerPrefsX.SetBool("REMOVEADS_LOCKED", true);
						PlayerPrefsX.SetBool("BACKGROUNDS_LOCKED", true);
						PlayerPrefsX.SetBool("TOPPINGS_LOCKED", true);
				}
	}
}
