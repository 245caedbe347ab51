/*
 * Handles the rating dialog's three choices: send feedback by email, rate the app in its store, or
 * destroy the dialog. Each choice clears GameManager.Instance.isRatingDialog, which MainMenu sets
 * when it slides the dialog in and which unblocks the menu buttons.
 */
using UnityEngine;
public class Rating : MonoBehaviour {
	
	GameObject rateUsDialog;
	// Use this for initialization
	void Start () {
		rateUsDialog = GameObject.Find("RatingDialog");
		// Scales the Rate object's x down to 0.98 and back, forever.
		iTween.ScaleTo(GameObject.Find("Rate"), iTween.Hash("x",0.98,"loopType",iTween.LoopType.pingPong,"speed",0.1f,"easeType",iTween.EaseType.linear));
		
		}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void SendEmail() {
		GameManager.Instance.isRatingDialog = false;
		// Slides this object left to x -14 over half a second, keeping its height.
		iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-14,gameObject.transform.position.y,0), "easeType", iTween.EaseType.linear, "time", 0.5f,"oncompletetarget",transform.gameObject));
		string appOS = string.Empty;
		if(GSSdk.Instance.androidStore==AndroidStore.Amazon){appOS = "Amazon";}else{appOS = "Android";}
		string email = "feedback@sampledeveloper.example";
		// The subject names the store build, for example "... | v1.0 | Amazon" when GSSdk targets
		// Amazon and "... | v1.0 | Android" otherwise.
		string subject = MyEscapeURL("Feedback: IceShakeMaker | v1.0 | "+ appOS);
        string body = MyEscapeURL("");
        Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
    }
    string MyEscapeURL (string url)
    {
        // EscapeURL encodes a space as '+', which a mailto subject would show as is, so each '+'
        // is turned into %20.
        return WWW.EscapeURL(url).Replace("+","%20");
	}
		
	public void rateUs(){
			GameManager.Instance.isRatingDialog = false;
			iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(-14,gameObject.transform.position.y,0), "easeType", iTween.EaseType.linear, "time", 0.5f,"oncompletetarget",transform.gameObject));
			// Storing RatingDialogs as true stops MainMenu from showing the dialog again.
			PlayerPrefsX.SetBool("RatingDialogs", true);
			// Saves the current local time as text under RatingDate.
			PlayerPrefs.SetString("RatingDate", System.DateTime.Now.ToString());
			if(GSSdk.Instance.androidStore==AndroidStore.Amazon){
				Application.OpenURL("http://www.amazon.com/s/ref=bl_sr_mobile-apps?_encoding=UTF8&field-brandtextbin=Sample%20Developer&node=2350149011");
			}else
			{
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.sampledeveloper.milkshake.maker");
			}
			}
			
	public void destroyDialog(){
		GameManager.Instance.isRatingDialog = false;
		// Destroys the object named RatingDialog rather than this object.
		Destroy(GameObject.Find("RatingDialog"));
	}
}
