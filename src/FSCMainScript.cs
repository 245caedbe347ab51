/*
 * Drives a scene's capture and share buttons, handing device work to a native object reached
 * through AdsHandler.Instance.obj. Capture saves a screenshot, and screenShotCapture then passes
 * the data path to the native savePhoto call and shows the buttons again. Sharing runs FB.Init,
 * then OnInitComplete, FB.Login, LoginCallback and TakeScreenshot, which uploads a PNG, and
 * finally Callback, which hides the wait dialog and logs out. The "buttons" object found in Start
 * is hidden during these flows and shown again afterwards.
 */
using UnityEngine;
using System.Collections;
using Facebook;

/// <summary>
/// Parent Script: Handles facebook and capture buttons
/// </summary>
public class FSCMainScript : MonoBehaviour
{
	private static FSCMainScript instance;
	public string ApiQuery = string.Empty;

	//declaring buttons on the game
	GameObject BtnHome, BtnReplay, BtnCapture, BtnFacebook,toolbox;
	public GameObject btn;
	bool once;
	Vector3 screenPoint;
	Vector3 offset;

	/// <summary>
	/// The instance is found lazily with FindObjectOfType on first access and then cached; it stays
	/// null if the scene has none.
	/// </summary>
	public static FSCMainScript Instance {
		get {
						if (instance == null) {
				instance = (FSCMainScript)FindObjectOfType (typeof(FSCMainScript));
						}
						return FSCMainScript.instance;
				}
	}

	// Use this for initialization
	void Start ()
	{
		if (PlayerPrefsX.GetBool ("REMOVEADS_LOCKED")) {
			GSSdk.Instance.ShowSequence(3);	
		}
		// disableButtons and enableButtons use toolbox, so Start must run, and find "buttons",
		// before either is called.
		toolbox = GameObject.Find("buttons");
		AdsHandler.Instance.loadAndroidNative();
	}
	/// <summary>
	/// Hides btn, slides FinalSceneObject in (to x 0.9 in fridge scenes, else -1.39), keeps it
	/// there 5 seconds, slides it back, then shows btn again once the 0.5 second tween ends.
	/// </summary>
	IEnumerator onBtn()
	{
		btn.SetActive (false);
	if(	Application.loadedLevelName.Contains("FridgeScene")){
		iTween.MoveTo(GameObject.Find("FinalSceneObject"),iTween.Hash("x",0.9f,"time",0.5f));
	}else{
		iTween.MoveTo(GameObject.Find("FinalSceneObject"),iTween.Hash("x",-1.39f,"time",0.5f));
	}
		yield return new WaitForSeconds(5f);

		if(	Application.loadedLevelName.Contains("FridgeScene")){
			iTween.MoveTo(GameObject.Find("FinalSceneObject"),iTween.Hash("x",2.423413f,"time",0.5f));
		}else{
			iTween.MoveTo(GameObject.Find("FinalSceneObject"),iTween.Hash("x",-0f,"time",0.5f));
		}
		yield return new WaitForSeconds(0.5f);
		btn.SetActive (true);
	}
	// Update is called once per frame
	void Update () {
	
	}


	public void FacebookButtonUp(){
		// Clicks are ignored while GameManager reports the rating dialog as open.
		if (!GameManager.Instance.isRatingDialog) {
						Debug.Log ("hello");
						AdsHandler.Instance.loadAndroidNative ();
						AdsHandler.Instance.obj.Call ("isNetworkOnline");
			GSSdk.Instance.LogScreen ("facebook button click");
			
				}
	}

	/// <summary>
	/// Captures button function : captures the screen
	/// </summary>
	public void CaptureButtonUp(){
		if (!GameManager.Instance.isRatingDialog) {
			Debug.Log ("hello");
			CaptureScreen();
			GSSdk.Instance.LogScreen ("Capture button click");
		}
	}
	
	// Facebook picture share methods
	private void CallFBInit(){
		FB.Init(OnInitComplete, OnHideUnity, null);
	}
	private void OnInitComplete()
	{
		Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
		disableButtons ();
		CallFBLogin ();
	}
	private void OnHideUnity(bool isGameShown)
	{
		Debug.Log("Is game showing? " + isGameShown);
	}
	private void CallFBLogin(){
		FB.Login ("email,publish_actions", LoginCallback);
	}
	private void LoginCallback(FBResult result){
	
			// The buttons come back in both branches; only a successful login starts the upload
			// and shows the wait dialog.
			if (FB.IsLoggedIn) {
			StartCoroutine(TakeScreenshot());
			
			AdsHandler.Instance.obj.Call("showWaitDialog");
				enableButtons();
			} else {
			enableButtons();
			Debug.Log ("The use is not logged in properly **");
	
			}
			Debug.Log ("LoginCallback****** Called****");
	}

	private IEnumerator TakeScreenshot()
	{
		// ReadPixels reads the rendered frame, so waiting for the end of the frame makes sure it
		// is complete.
		yield return new WaitForEndOfFrame();
		
		int width = Screen.width;
		int height = Screen.height;
		
		Texture2D tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		tex.ReadPixels( new Rect(0, 0, width, height), 0, 0);
		tex.Apply ();
		
		// Only the PNG bytes are needed once they are encoded, so the texture is destroyed right
		// away.
		byte[] screenshot = tex.EncodeToPNG();
		Destroy(tex);
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddBinaryData("image", screenshot,"InteractiveConsole.png");
		wwwForm.AddField("message", AppConstants.FACEBOOK_TEXT);

		FB.API("me/photos", HttpMethod.POST, Callback,wwwForm);
	}

	private void Callback(FBResult result){
			AdsHandler.Instance.obj.Call("hideWaitDialog");
			// Logout runs before the result is checked, so every share starts with a fresh login.
			CallFBLogout();
			if (result.Error != null) {
							Debug.Log ("Error Response:\n" + result.Error);
							
									}
			                else if(!ApiQuery.Contains("/picture")) {
							Debug.Log ("Success Response:\n" + result.Text);
				AdsHandler.Instance.obj.Call ("showToast", "Photo posted successfully !");
				GSSdk.Instance.LogScreen("Photo posted successfuly");
						 } else {
							Debug.Log ("Success Response:\n");
						
						}
		
	}

	private void CallFBLogout()
	{
		FB.Logout();
	}

	public void disableButtons(){
		toolbox.SetActive(false);
	}
	public void enableButtons(){
		Debug.Log ("btn visible");
		toolbox.SetActive (true);
	}
	/// <summary>
	/// Captures the screen.
	/// </summary>
	public void CaptureScreen()
	{	
		Debug.Log("hello");
		disableButtons();
	   AdsHandler.Instance.loadAndroidNative();
		AdsHandler.Instance.obj.Call ("showProgressDialog");
		// The file lands under persistentDataPath, the path screenShotCapture later passes to the
		// native savePhoto call.
		Application.CaptureScreenshot("screenshot.png");
		Debug.Log("Application Data-->"+Application.persistentDataPath);
	}
	public void screenShotCapture() 
	{
		Debug.Log("call back  of capture screenshot");
		AdsHandler.Instance.loadAndroidNative();
		AdsHandler.Instance.obj.Call ("savePhoto",Application.persistentDataPath);
		AdsHandler.Instance.loadAndroidNative();
		AdsHandler.Instance.obj.Call ("showToast","Wallpaper personalized successfully !");	
		enableButtons ();
	}
	/// <summary>
	/// Adds the mask at mention position: work for sketch pad only
	/// </summary>
	/// <param name="x">The x coordinate.</param>
	/// <param name="y">The y coordinate.</param>
	public void AddMask(float x, float y)
	{
		// Only points inside the pad rectangle get a mask. For example, (0,0) is inside, while
		// (2.0,0) is past the right edge and does nothing.
		if(x > -1.549063 && x < 1.986897 && y < 3.704161 && y > -2.551768)
		{
			Debug.Log("eating");
			Instantiate(GameObject.Find("DepthMask"), new Vector3(x,y,0), Quaternion.identity);
			// The sound starts only if it is not already playing, so rapid calls do not restart
			// it.
			if(!GameObject.Find("EatSound").audio.isPlaying)
				GameObject.Find("EatSound").audio.Play();
		}
	}


	void eventHandler (int i){

		// Loading level 1 also destroys the background sound object first; every other index keeps
		// it.
		if (i == 1) {
			Destroy (GameObject.Find ("bgSound"));
		}
		Application.LoadLevel (i);
	}

}
