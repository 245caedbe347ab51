/*
 * Drives the store screen. Each buy method logs through GSSdk, asks Soomla.Store.StoreInventory to
 * buy one entry of Soomla.SoomlaTest.goods by list index, and plays the shared "button Click"
 * sound. Update hides the banner after the ads flag is stored as false. backButton picks the scene
 * to return to from GameManager flags.
 */
using UnityEngine;



public class SSTouchScript : MonoBehaviour {
	float speed = 10;
	bool isDragble=true;
	bool once;
	GameObject bgSoundObject;
	
	void Start ()
	{
		print("Store Touch script ..!");
	}
	
	
	void Update(){
		// REMOVEADS_LOCKED defaults to true, so the banner is left alone until false is stored.
		// The once flag then limits HideBanner to one call per instance.
		if(!(PlayerPrefsX.GetBool("REMOVEADS_LOCKED",true))){
			if(once == false){
				once =true;
				if(GSSdk.Instance.admobBanner){
					GSSdk.Instance.HideBanner();
				}
			}
		}
	}
	
	public void Buy_Backgrounds_ButtonClick(){
		GSSdk.Instance.LogScreen("Buy_Backgrounds_ButtonClick");
		Debug.Log("Buy_Backgrounds_ButtonClick");
		
		Soomla.Store.StoreInventory.BuyItem(Soomla.SoomlaTest.goods[0].ItemId);
		GameObject.Find("button Click").GetComponent<AudioSource>().Play();
	}
	public void Buy_Toppings_ButtonClick(){
		GSSdk.Instance.LogScreen("Buy_Toppings_ButtonClick");
		Debug.Log("Buy_Toppings_ButtonClick");
		
		
		Soomla.Store.StoreInventory.BuyItem(Soomla.SoomlaTest.goods[1].ItemId);
		GameObject.Find("button Click").GetComponent<AudioSource>().Play();
	}
	
	public void Buy_All_ButtonClick(){
		GSSdk.Instance.LogScreen("Buy_All_ButtonClick");
		Debug.Log("Buy_All_ButtonClick");
		
		Soomla.Store.StoreInventory.BuyItem(Soomla.SoomlaTest.goods[2].ItemId);
		GameObject.Find("button Click").GetComponent<AudioSource>().Play();
	}
	
	
	public void Buy_RemoveAds_ButtonClick(){
		GSSdk.Instance.LogScreen("Buy_RemoveAds_ButtonClicked");
		Debug.Log("Buy_RemoveAds_ButtonClick");
		
		Soomla.Store.StoreInventory.BuyItem(Soomla.SoomlaTest.goods[2].ItemId);
		GameObject.Find("button Click").GetComponent<AudioSource>().Play();
	}
	
	public void backButton() {
	
		
		GameObject.Find("button Click").GetComponent<AudioSource>().Play();
		GSSdk.Instance.LogScreen("Store Scene Back Button Clicked");
		Debug.Log("Back button called ..! ");
		
		
		
		// If isMainMenu is set, it is cleared and MainMenu loads. Otherwise isReturningFromStore
		// is set to true before FinalScene loads.
		if(GameManager.Instance.isMainMenu){
			GameManager.Instance.isMainMenu =false;
			Application.LoadLevel("MainMenu");
		}else{
			GameManager.Instance.isReturningFromStore = true;
			Application.LoadLevel("FinalScene");
		}
		
	}
}
