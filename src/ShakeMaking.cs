/*
 * Runs the blending step. Start shows the bowl for the chosen flavor and hides the jug contents
 * and buttons. Update unlocks the jug cap once GameManager reports all five ingredients poured;
 * pressing the cap enables the blender button, which toggles the machine, and switching it off
 * shows the next button. Each step gates the next by enabling the next tk2dButton.
 */
using UnityEngine;

public class ShakeMaking : MonoBehaviour {
	GameObject jugCap;
	/// <summary>
	/// Keeps the cap unlock in Update from running again on later frames.
	/// </summary>
	bool isButtonEnabled;
	bool isMachineOn;
	bool isJugCapPlaced;
	GameObject fruitBowl1;
	GameObject fruitBowl2;

	// Use this for initialization
	void Start () {
		fruitBowl1=GameObject.Find("fruitBowl1");
		// fruitBowl1 belongs to flavor 1 (two-fruit); the object named fruitBowl is used for any
		// other value, and the other bowl is deactivated.
		fruitBowl2=GameObject.Find("fruitBowl");
		
		if(GameManager.Instance.selectedFlavor==1){
			fruitBowl2.SetActive(false);
		}else{
			fruitBowl1.SetActive(false);
		}
		
		GameObject.Find("fruitInjug").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("IceCreamInJug").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("milkInJug").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("sugarInJug").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("IceInJug").GetComponent<MeshRenderer>().enabled=false;
		// Stays disabled until jugCapPressed enables it.
		GameObject.Find("blenderBtn").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("Shakeliquid").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("nextBtn").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled=false;
		
		jugCap=GameObject.Find("jugCap");
		jugCap.GetComponent<tk2dButton>().enabled=false;
		
		GSSdk.Instance.LogScreen("On minigame scene ");
		GSSdk.Instance.ShowSequence(4);
	}
	
	void jugCapPressed(){
		
		// Destroying the button, not just disabling it, keeps the cap from being pressed again.
		// iTween.Stop ends the looping shake started in Update before the cap moves to local
		// (-0.18, 0.87).
		Destroy(jugCap.GetComponent<tk2dButton>());
		iTween.Stop(jugCap);
		iTween.ShakeScale(GameObject.Find("blenderBtn"), iTween.Hash("x", 0.1f, "looptype", iTween.LoopType.loop));
		GameObject.Find("blenderBtn").GetComponent<tk2dButton>().enabled=true;
		iTween.MoveTo(GameObject.Find("jugCap"), iTween.Hash("x", -0.1810551f, "y", 0.8663297f,"islocal",true ,"easeType", iTween.EaseType.easeInOutBack, "time", 0.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// All five pour flags on GameManager must be true together before the cap can be pressed.
		if(isButtonEnabled==false && GameManager.Instance.isFruitPoured && GameManager.Instance.isIcePoured && GameManager.Instance.isMilkPoured && GameManager.Instance.isSugarPoured &&GameManager.Instance.isIceCreamPoured ){
		
			isButtonEnabled=true;
			jugCap.GetComponent<tk2dButton>().enabled=true;
			iTween.ShakePosition(jugCap, iTween.Hash("x", 0.05f, "looptype", iTween.LoopType.loop));
		}
		
		if(isMachineOn){
			// While the machine is on, this requests a new 2-second ShakeScale on blenderJug every
			// frame.
			iTween.ShakeScale(GameObject.Find("blenderJug"), iTween.Hash("x", 0.02, "y", 0.02, "time", 2f, "oncomplete", string.Empty, "oncompletetarget", gameObject));
		}
		
	}
	
	void blenderBtnPressed(){
		GameObject.Find("Thats_Amazing_1").GetComponent<AudioSource> ().Play();
		iTween.Stop(GameObject.Find("blenderBtn"));
		Debug.Log("Blender Btn Pressed");
		
		// First press turns the machine on: the sprite shows OFF, and the animated liquid replaces
		// the separate ingredient sprites. The next press stops the animation and shows nextBtn;
		// later presses keep toggling.
		if(isMachineOn==false){
			isMachineOn=true;
			GameObject.Find("blenderBtn").GetComponent<tk2dSprite>().SetSprite("OFF");
			
			GameObject.Find("Shakeliquid").GetComponent<MeshRenderer>().enabled=true;
			GameObject.Find("Shakeliquid").GetComponent<tk2dSpriteAnimator>().Play();
			GameObject.Find("fruitInjug").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("IceCreamInJug").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("milkInJug").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("sugarInJug").GetComponent<MeshRenderer>().enabled=false;
			GameObject.Find("IceInJug").GetComponent<MeshRenderer>().enabled=false;
			
		}else{
			isMachineOn=false;
			GameObject.Find("blenderBtn").GetComponent<tk2dSprite>().SetSprite("ON");
			GameObject.Find("Shakeliquid").GetComponent<tk2dSpriteAnimator>().Stop();
			GameObject.Find("nextBtn").GetComponent<MeshRenderer>().enabled=true;
			GameObject.Find("nextBtn").GetComponent<tk2dButton>().enabled=true;
		}
	}


	void showLiquid(){
	
	}
	
	void nextBtnPressed(){
		GameObject.Find("button Click").GetComponent<AudioSource>().Play();
		
		Debug.Log("nextBtnPressed");
		// Loads FinalScene by name; backbtnPressed below returns to the scene named "game".
		Application.LoadLevel("FinalScene");
	}
	
	void backbtnPressed(){
		GameObject.Find("button Click").GetComponent<AudioSource>().Play();
		
		Debug.Log("backBtnPressed");
		Application.LoadLevel("game");
	}
}
