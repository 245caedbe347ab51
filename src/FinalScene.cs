/*
 * Runs the final scene: at start it sets up the glass for the chosen flavor, hides the replay
 * confirmation and topping pickers, and may bounce in a rating dialog after one second. The button
 * handlers share GameManager.Instance.isRatingDialog as a lock. While it is true, the home,
 * replay, background and topping handlers do nothing. replayBtnPressed raises the lock and
 * replayNo clears it. Animations run through iTween, and its "oncomplete" entry calls the named
 * method on this object, which chains showWelcomeText into showFinalButtons.
 */
using UnityEngine;
using System.Collections;

public class FinalScene : MonoBehaviour {

	/// <summary>
	/// Index of the next background sprite ("bg1" to "bg6"), advanced by backGroundBtnPressed.
	/// </summary>
	private int bgNum = 1;
	// Use this for initialization
	void Start () {
		Debug.Log ("in finaaaaaaal scene");
		GSSdk.Instance.LogScreen("On Final Scene");
		GSSdk.Instance.ShowSequence(5);
		// Only flavor 2 swaps the glass sprite; any other flavor keeps the glass as placed in the
		// scene.
		if(GameManager.Instance.selectedFlavor==2) {
			GameObject.Find("glass").GetComponent<tk2dSprite>().SetSprite("mix-fruit-shake");
		}
		// The replay dialog and its yes/no buttons start hidden, and their tk2dButton components
		// start disabled, so invisible buttons cannot take presses until replayBtnPressed turns
		// both back on.
		GameObject.Find("replayDialog").renderer.enabled = false;
		GameObject.Find("noBtn").renderer.enabled = false;
		GameObject.Find("yesBtn").renderer.enabled = false;
		GameObject.Find("noBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("yesBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("blackSheet").renderer.enabled = false;
		// selectedBG stays hidden until the first background press, which also hides sc4_Bg.
		GameObject.Find("selectedBG").renderer.enabled = false;

		GameObject.Find("topping").renderer.enabled = false;		GameObject.Find("ToppingsDialog").renderer.enabled = false;

		// Toppings 1 to 6 are hidden and disabled here; ToppingsBtnPressed re-enables the same six
		// names.
		for (int i=1; i<=6; i++) {
			GameObject.Find("Topping"+i).renderer.enabled = false;
			GameObject.Find("Topping"+i).GetComponent<tk2dButton>().enabled = false;
		}
		// Started as a coroutine so the one-second wait inside does not hold up Start.
		StartCoroutine(ShowRateUsDialog());
	}
	
	/// <summary>
	/// When the "RatingDialogs" pref is false, the lock is raised before the one-second wait, so
	/// button presses during the delay are already ignored. RatingDialog then bounces to the origin
	/// over one second. "isRatingFirstTime" is set to true on both paths.
	/// </summary>
	public IEnumerator ShowRateUsDialog () {
		if (!PlayerPrefsX.GetBool ("RatingDialogs")) {
			GameManager.Instance.isRatingDialog=true;
			yield return new WaitForSeconds (1);
			iTween.MoveTo (GameObject.Find ("RatingDialog"), iTween.Hash ("position", new Vector3 (0, 0, 0), "easeType", iTween.EaseType.easeOutBounce, "time", 1.0f, "oncompletetarget", gameObject));
		}
		PlayerPrefsX.SetBool ("isRatingFirstTime", true);
		
	}
	


	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Does nothing while the lock is up. Otherwise it calls resetValues before loading scene index
	/// 1, so shared GameManager state is cleared first.
	/// </summary>
	public void homeBtnPressed() {
		if(!GameManager.Instance.isRatingDialog) {
			GameObject.Find ("BUTTON (1) 1").audio.Play ();
			GameManager.Instance.resetValues();
			GSSdk.Instance.LogScreen("Home Button Clicked");
			Debug.Log("homeBtnPressed");
			Application.LoadLevel(1);
		}
	}

	/// <summary>
	/// Raises the lock itself, so the home, background, toppings and replay handlers ignore presses
	/// while the confirmation is open. The four main tk2dButtons are also disabled.
	/// </summary>
	public void replayBtnPressed() {
		if(!GameManager.Instance.isRatingDialog) {
			GameObject.Find ("BUTTON (1) 1").audio.Play ();
			GameManager.Instance.isRatingDialog=true;
			Debug.Log ("replayBtnPressed");
			GameObject.Find("blackSheet").renderer.enabled = true;
			GameObject.Find("Btn_camera").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("Btn_facebook").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("Btn_Home").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("Btn_replay").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("replayDialog").renderer.enabled = true;
			GameObject.Find("noBtn").renderer.enabled = true;
			GameObject.Find("yesBtn").renderer.enabled = true;
			// Pops the dialog by punching its x and y scale by 0.3 for one second.
			iTween.PunchScale(GameObject.Find("replayDialog"),iTween.Hash("x",0.3,"y",0.3,"time",1,"oncompletetarget",gameObject));
			GameObject.Find("noBtn").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("yesBtn").GetComponent<tk2dButton>().enabled = true;

		}
	}

	/// <summary>
	/// Has no lock check: the yes and no buttons are only enabled while replayBtnPressed holds the
	/// lock. It restores the main buttons and hides the dialog, then reloads scene index 2 with
	/// reset values.
	/// </summary>
	void replayYes() {
		GSSdk.Instance.LogScreen("Replay Button Clicked");
		GameObject.Find ("BUTTON (1) 1").audio.Play ();
		GameManager.Instance.resetValues();
		GameObject.Find("noBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("yesBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("noBtn").renderer.enabled = false;
		GameObject.Find("yesBtn").renderer.enabled = false;
		GameObject.Find("replayDialog").renderer.enabled = false;
		GameObject.Find("blackSheet").renderer.enabled = false;
		GameObject.Find("Btn_camera").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Btn_facebook").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Btn_Home").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Btn_replay").GetComponent<tk2dButton>().enabled = true;
		Application.LoadLevel(2);
	}
	
	/// <summary>
	/// Clears the lock first, then undoes everything replayBtnPressed turned on, so the four main
	/// buttons work again.
	/// </summary>
	void replayNo() {
		GameManager.Instance.isRatingDialog=false;
		GameObject.Find("noBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("yesBtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("noBtn").renderer.enabled = false;
		GameObject.Find("yesBtn").renderer.enabled = false;
		GameObject.Find("replayDialog").renderer.enabled = false;
		GameObject.Find("blackSheet").renderer.enabled = false;
		GameObject.Find ("BUTTON (1) 1").audio.Play ();
		GameObject.Find("Btn_camera").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Btn_facebook").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Btn_Home").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Btn_replay").GetComponent<tk2dButton>().enabled = true;

	}
	
	
	/// <summary>
	/// Hides "plane", shows welcomeText and slides it over 0.5 s. When that move completes, iTween
	/// calls showFinalButtons.
	/// </summary>
	void showWelcomeText() {
		GameObject.Find("plane").renderer.enabled = false;
		GameObject.Find("welcomeText").renderer.enabled = true;
		iTween.MoveTo(GameObject.Find("welcomeText"),iTween.Hash("x",0.1229231,"y",2.212612,"easeType",iTween.EaseType.linear,"time",0.5f,"oncomplete","showFinalButtons","oncompletetarget",gameObject));
	}
	
	void showFinalButtons() {
		iTween.MoveTo(GameObject.Find("buttons"),iTween.Hash("y",-1.23,"easeType",iTween.EaseType.easeInOutBack,"time",0.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
	}

	/// <summary>
	/// Cycles the backgrounds. bgNum starts at 1, so the first press shows "bg1" and sets bgNum to
	/// 2. The sixth press shows "bg6", bgNum reaches 7 and wraps to 1.
	/// </summary>
	void backGroundBtnPressed() {
		if(!GameManager.Instance.isRatingDialog) {
			GameObject.Find ("BUTTON (1) 1").audio.Play ();
			GameObject.Find("sc4_Bg").renderer.enabled = false;
			GameObject.Find("selectedBG").renderer.enabled = true;
			GameObject.Find("selectedBG").GetComponent<tk2dSprite>().SetSprite("bg"+bgNum);
			bgNum++;
			if(bgNum==7) {
				bgNum = 1;
			}
		}
	}

	/// <summary>
	/// Shows the toppings dialog with a 0.3 punch-scale pop and turns on the six topping buttons
	/// that Start hid.
	/// </summary>
	void ToppingsBtnPressed() {
		if (!GameManager.Instance.isRatingDialog) {
			GameObject.Find ("BUTTON (1) 1").audio.Play ();
			GameObject.Find ("ToppingsDialog").renderer.enabled = true;
			iTween.PunchScale(GameObject.Find("ToppingsDialog"),iTween.Hash("x",0.3,"y",0.3,"time",1,"oncompletetarget",gameObject));

			for (int i=1; i<=6; i++) {
				GameObject.Find ("Topping" + i).renderer.enabled = true;
				GameObject.Find ("Topping" + i).GetComponent<tk2dButton> ().enabled = true;
			}
		}
	}
}
