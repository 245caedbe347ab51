/*
 * Runs the main menu scene: on start it logs the screen, sets up ads, hides the exit dialog,
 * starts decorative tweens and may slide in the rating dialog. The play, store, restore,
 * remove-ads and more-games handlers act only while neither the exit dialog (isExitDialogShown)
 * nor the rating dialog (GameManager.Instance.isRatingDialog) is up. Escape opens the exit dialog
 * by showing its renderers and enabling its two buttons while disabling the menu buttons. The yes
 * and no handlers undo that, and yes then quits.
 */
using UnityEngine;
using System.Collections;
using Soomla.Store;

public class MainMenu : MonoBehaviour {
	
	GameObject tray1;
	GameObject tray2;
	GameObject box;
	/// <summary>
	/// True while the exit dialog is open; Update sets it on Escape and both exit handlers clear
	/// it. While true it blocks the other buttons and any repeat of Escape.
	/// </summary>
	bool isExitDialogShown;
	// Use this for initialization
	void Start () {
		GSSdk.Instance.LogScreen("On Main Menu");
		GSSdk.Instance.ShowBanner();
		
		Debug.Log ("Show Add and Banner in Main menu1");
		 isExitDialogShown = false;
		// Runs as a coroutine because it waits one second before sliding the rating dialog in.
		StartCoroutine(ShowRateUsDialog());
		// The exit dialog starts hidden, with its renderers off and its buttons' tk2dButton
		// disabled so the hidden buttons take no clicks.
		GameObject.Find("blackSheet").renderer.enabled = false;
		GameObject.Find("exitDialog").renderer.enabled = false;
		GameObject.Find("noBtn").renderer.enabled = false;
		GameObject.Find("yesBtn").renderer.enabled = false;
		
		GameObject.Find("noBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("yesBtn").GetComponent<tk2dButton>().enabled = false;
		
		// Reset on every menu load; only the store and remove-ads handlers set it to true, just
		// before they load StoreScene.
		GameManager.Instance.isMainMenu = false;

		// REMOVEADS_LOCKED reads true when it was never saved, so ads show until the flag is
		// stored as false. After that the banner is hidden, but only if GSSdk.Instance.admobBanner
		// is set.
		if(PlayerPrefsX.GetBool("REMOVEADS_LOCKED", true)){
				GSSdk.Instance.ShowSequence(0);
				Debug.Log ("Show Add and Banner in Main menu");
		}
		else if(GSSdk.Instance.admobBanner){
				GSSdk.Instance.HideBanner();
				Debug.Log ("Hide Banner in Main menu1");
		}
		
		// The cloud moves to x 5.2 over 13 seconds and restarts, looping. The three leaves
		// ping-pong their z rotation with periods of 1.3, 2.3 and 0.8 seconds, so they sway out of
		// step.
		iTween.MoveTo(GameObject.Find("cloud"), iTween.Hash("x",5.2f,"time",13f, "easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		iTween.RotateTo(GameObject.Find("leaf1"),iTween.Hash("z",2.77f,"time",1.3f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("leaf2"),iTween.Hash("z",-8.66f,"time",2.3f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("leaf3"),iTween.Hash("z",-4.67f,"time",0.8f,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		// The title bounces down to y 1.47 over 2 seconds, and then iTween calls animateLogo on
		// this object.
		iTween.MoveTo(GameObject.Find("title"),iTween.Hash( "y",1.47f,"time",2f,"easetype",iTween.EaseType.easeInOutBounce, "oncomplete","animateLogo", 	"oncompletetarget", gameObject));
	}
	
	void animateLogo () {
		 iTween.ShakeRotation(GameObject.Find("title"), iTween.Hash("z",0.4f, "time",0.2f,"looptype", iTween.LoopType.pingPong));
	}
	
	void playBtnPressed () {
		Debug.Log ("play1");
		// Ignored while either dialog is open.
		if(!GameManager.Instance.isRatingDialog&&!isExitDialogShown){
		Debug.Log ("play btn");
		GameObject.Find("BUTTON (3)").audio.Play();
		GSSdk.Instance.LogScreen("Play Button Clicked");
		// Loads the scene at build index 2.
		Application.LoadLevel(2);
		}
	}
	/// <summary>
	/// titleAnim1 and titleAnim2 start each other through oncomplete, pulsing the title between
	/// scale 1.05 and 1 once per second each way.
	/// </summary>
	void titleAnim1 () {
		iTween.ScaleTo(GameObject.Find("title"),iTween.Hash("x",1.05,"y",1.05,"time",1f,"oncomplete","titleAnim2", "oncompletetarget",transform.gameObject) );	
	}
	
	void titleAnim2 () {
		iTween.ScaleTo(GameObject.Find("title"),iTween.Hash("x",1,"y",1,"time",1f,"oncomplete","titleAnim1", "oncompletetarget",transform.gameObject) );	
	}
	//EXIT DIALOG
	void Update(){
		// Set every frame, so the scene stays in landscape right.
		Screen.orientation = ScreenOrientation.LandscapeRight;
		
		// In Unity the Android back key arrives as Escape. The dialog opens only if it is not
		// already open and the rating dialog is not showing.
		if(Input.GetKeyDown(KeyCode.Escape)&&!isExitDialogShown&&!GameManager.Instance.isRatingDialog){
				 isExitDialogShown = true;
			GameObject.Find("POP UP - 01").audio.Play();
			// The menu buttons are disabled while the dialog shows, so only yes and no respond.
			GameObject.Find("moreFun").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("playBtn").GetComponent<tk2dButton>().enabled = false;
			Debug.Log("It is in update");
			GameObject.Find("blackSheet").renderer.enabled = true;
			GameObject.Find("exitDialog").renderer.enabled = true;
			GameObject.Find("noBtn").renderer.enabled = true;
			GameObject.Find("yesBtn").renderer.enabled = true;
			// PunchScale briefly enlarges the dialog by 0.3 on x and y and springs back, giving it
			// a pop as it opens.
			iTween.PunchScale(GameObject.Find("exitDialog"), iTween.Hash("x",.3,"y",.3,"time",1,"oncompletetarget",transform.gameObject) );
			GameObject.Find("noBtn").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("yesBtn").GetComponent<tk2dButton>().enabled = true;
				
		}
	
	}
	//EXIT DIALOG ENDS

	void storeButtonPressed () {
	if(!GameManager.Instance.isRatingDialog&&!isExitDialogShown){
		GameObject.Find("BUTTON (3)").audio.Play();
		GSSdk.Instance.LogScreen("Store Button Clicked");
		// Set to true just before StoreScene loads; Start sets it back to false when this menu
		// loads again.
		GameManager.Instance.isMainMenu = true;
		Application.LoadLevel("StoreScene");
		}
	}
	
	public void restoreButtonPressed () {
	if(!GameManager.Instance.isRatingDialog&&!isExitDialogShown){
			Debug.Log ("Re Store button pressed");
		// Asks the Soomla store to restore earlier purchases; unlike the other buttons it plays no
		// sound and logs no screen.
		SoomlaStore.RestoreTransactions();
		}
	}
	
	public void removeAdsButtonPressed () {
	if(!GameManager.Instance.isRatingDialog&&!isExitDialogShown){
		GameObject.Find("BUTTON (3)").audio.Play();
		GSSdk.Instance.LogScreen("Remove Ads Button Clicked");
		Debug.Log ("Remove Ads button pressed");
		// Takes the same path as the store button: the flag is set, then StoreScene is loaded.
		GameManager.Instance.isMainMenu = true;
		Application.LoadLevel("StoreScene");
		}
	}
	
	public void moreGamesButtonPressed () {
	if(!GameManager.Instance.isRatingDialog&&!isExitDialogShown){
		GameObject.Find("BUTTON (3)").audio.Play();
		GSSdk.Instance.LogScreen("More Fun Button Clicked");
		// Opens the developer listing on the Amazon store when GSSdk targets it, and the Google
		// Play developer page otherwise.
		if(GSSdk.Instance.androidStore==AndroidStore.Amazon){
			Application.OpenURL("http://www.amazon.com/s/ref=bl_sr_mobile-apps?_encoding=UTF8&field-brandtextbin=Sample%20Developer&node=2350149011");
		}else
		{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Developer");
		}
		}
	}
			//EXIT DIALOG
void exitYesButtonPressed () {
	Debug.Log("Exit Yes");
	GSSdk.Instance.LogScreen("Exit Button Pressed");
	// Tears down the dialog the same way as exitNoButtonPressed, then quits.
	isExitDialogShown = false;
	GameObject.Find("BUTTON (3)").audio.Play();
	GameObject.Find("moreFun").GetComponent<tk2dButton>().enabled = true;
	GameObject.Find("playBtn").GetComponent<tk2dButton>().enabled = true;
	GameObject.Find("blackSheet").renderer.enabled = false;
	GameObject.Find("exitDialog").renderer.enabled = false;
	GameObject.Find("noBtn").renderer.enabled = false;
	GameObject.Find("yesBtn").renderer.enabled = false;
	
	GameObject.Find("noBtn").GetComponent<tk2dButton>().enabled = false;
	GameObject.Find("yesBtn").GetComponent<tk2dButton>().enabled = false;
	// Application.Quit ends the app on device builds and is ignored in the editor.
	Application.Quit();
	}
	
/// <summary>
/// Closes the exit dialog and restores the menu buttons, reversing what Update did on Escape.
/// </summary>
void exitNoButtonPressed () {
	Debug.Log("Exit No");
	isExitDialogShown = false;
	GameObject.Find("BUTTON (3)").audio.Play();
	GameObject.Find("moreFun").GetComponent<tk2dButton>().enabled = true;
	GameObject.Find("playBtn").GetComponent<tk2dButton>().enabled = true;
	GameObject.Find("blackSheet").renderer.enabled = false;
	GameObject.Find("exitDialog").renderer.enabled = false;
	GameObject.Find("noBtn").renderer.enabled = false;
	GameObject.Find("yesBtn").renderer.enabled = false;
	
	GameObject.Find("noBtn").GetComponent<tk2dButton>().enabled = false;
	GameObject.Find("yesBtn").GetComponent<tk2dButton>().enabled = false;
	}
//EXIT DIALOG END

public IEnumerator ShowRateUsDialog(){
	// The dialog appears only if RatingDialogs is still false and isRatingFirstTime was already
	// saved as true. So the first launch skips it, and later launches show it until Rating.rateUs
	// stores RatingDialogs.
	if(!PlayerPrefsX.GetBool("RatingDialogs")&&PlayerPrefsX.GetBool("isRatingFirstTime")){
		// Set before the one-second wait, so the menu buttons and Escape are blocked from the
		// moment the popup sound plays.
		GameManager.Instance.isRatingDialog = true;
		GameObject.Find("POP UP - 01").audio.Play();
		yield return new WaitForSeconds (1);
		// Slides the rating dialog to the world origin with a bounce over 1 second.
		iTween.MoveTo(GameObject.Find("RatingDialog"), iTween.Hash("position",new Vector3(0,0,0),"easeType",iTween.EaseType.easeOutBounce,"time",1f,"oncompletetarget",transform.gameObject));
	}
	// Runs on every call, after the wait when there is one, so from the second menu load on this
	// condition is met.
	PlayerPrefsX.SetBool("isRatingFirstTime",true);
	 
}	
}
