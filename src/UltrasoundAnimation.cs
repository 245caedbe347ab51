/*
 * Plays a tool's effect for one step of the game. The effect is either a four-second particle
 * phase, a four-second looping punch-scale, or a tk2d sprite animation that runs until it
 * completes. When an effect ends, the tool gets a ToolBtnToggle, and depending on which named
 * scene object the tool is, a GameManager flag is set and sprites, positions and sounds are
 * updated. isAnimStarted is shared by every path: Update keeps the optional sound looping and
 * playSound repeats while it is true. UltrasoundTool can call these methods by name through
 * SendMessage.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UltrasoundAnimation : MonoBehaviour {

	public GameObject animTool;
	public GameObject animTool2;

	private UltrasoundTool obj;

	public GameObject tool;
	public GameObject nextToolToEnableDrag;

	public AudioSource sound;

	private bool isAnimStarted;

	// Use this for initialization
	void Start () {
	
	}
	
	void playParticles(){
		// No particles are started here. The method only raises the flag so the sound loops, then
		// clears it four seconds later.
		isAnimStarted = true;
			StartCoroutine(stopParticles ());
	}

	IEnumerator stopParticles(){
		// A fixed four seconds ends the particle phase, whatever the particles are doing.
		yield return new WaitForSeconds(4);
		isAnimStarted = false;
		tool.AddComponent<ToolBtnToggle> ();
		
		if (tool == GameObject.Find ("OxygenTool")) {
			GameManager.Instance.isOxygenUsed = true;
			
		}
	}


	void playItween(){
		isAnimStarted = true;
		animTool.renderer.enabled = true;
				// Punches the scale by 0.3 on x and y over one second and repeats the punch until
				// stopItween calls iTween.Stop four seconds later.
				iTween.PunchScale (animTool, iTween.Hash("x",0.3,"y",0.3,"time",1, "loopType", iTween.LoopType.loop,"oncompletetarget", transform.gameObject));
		StartCoroutine(stopItween ());
	}

	IEnumerator stopItween(){
		yield return new WaitForSeconds(4);
		iTween.Stop(animTool);
		animTool.renderer.enabled = false;
		isAnimStarted = false;
		tool.AddComponent<ToolBtnToggle> ();

		if (tool == GameObject.Find ("StethoTool")) {
			GameManager.Instance.isStethoUsed = true;
		}
	}

	void playAnimation(){

		// The pouring sound starts with the milk bottle's animation and is stopped in
		// completeAnimation.
		if (tool == GameObject.Find ("milkBottle")) {
			GameObject.Find ("ICE CREAM POURING").audio.Play();
		}

		animTool.renderer.enabled = true;
		animTool.GetComponent<tk2dSpriteAnimator>().Play();

		// animTool2 is optional, and Unity's object-to-bool conversion skips it when it is
		// unassigned.
		if(animTool2){
			animTool2.renderer.enabled = true;
			animTool2.GetComponent<tk2dSpriteAnimator>().Play();
		}

		isAnimStarted = true;

		// Assigning the delegate, rather than adding to it, replaces any earlier handler, so only
		// completeAnimation runs when the clip ends.
		animTool.GetComponent<tk2dSpriteAnimator>().AnimationCompleted = completeAnimation;
	}

	void completeAnimation (tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip){
		isAnimStarted = false;
		// animTool stays visible after stopping. Only animTool2 is hidden.
		animTool.GetComponent<tk2dSpriteAnimator>().Stop ();

		if(animTool2){
			animTool2.renderer.enabled = false;
			animTool2.GetComponent<tk2dSpriteAnimator>().Stop();
		}

		tool.AddComponent<ToolBtnToggle> ();

		// Adding Drag to the next tool here means it can be moved only after this tool's animation
		// has finished.
		if (nextToolToEnableDrag) {
			nextToolToEnableDrag.AddComponent<Drag> ();
			Debug.Log("Drag added to stethoscope");
		}

		// Each branch compares tool with an object found by name, so distinct objects match at
		// most one branch. The matching branch plays a voice line, reveals that ingredient in the
		// jug, moves and usually re-sprites the source, and sets its GameManager flag.
		if (tool == GameObject.Find ("fruitBowl")) {
			GameObject.Find("So_Cool").audio.Play();
			GameObject.Find("fruitInjug").renderer.enabled = true;
			GameObject.Find ("fruitBowl").transform.position = new Vector2 (1.469869f, -1.335496f);
			// The bowl is left tilted by -58.78 degrees at a fixed point.
			GameObject.Find ("fruitBowl").transform.rotation = Quaternion.Euler (0, 0, -58.78f);
			GameManager.Instance.isFruitPoured = true;
		}

		if (tool == GameObject.Find ("fruitBowl1")) {
			GameObject.Find("So_Cool").audio.Play();
			GameObject.Find ("fruitBowl1").GetComponent<tk2dSprite>().SetSprite ("mixFruit_empty-bowl");
			GameObject.Find("fruitInjug").renderer.enabled = true;
			GameObject.Find ("fruitBowl1").transform.position = new Vector2 (1.469869f, -1.335496f);
			GameObject.Find ("fruitBowl1").transform.rotation = Quaternion.Euler (0, 0, -58.78f);
			GameManager.Instance.isFruitPoured = true;
		}

		if (tool == GameObject.Find ("IceCreambowl")) {
			GameObject.Find("Wao_2").audio.Play();
			GameObject.Find("IceCreamInJug").renderer.enabled = true;
			GameObject.Find ("IceCreambowl").GetComponent<tk2dSprite>().SetSprite ("icecream_empty-bowl");
			GameObject.Find ("IceCreambowl").transform.position = new Vector2 (0.280232f, -1.947277f);
			GameObject.Find ("IceCreambowl").transform.rotation = Quaternion.Euler (0, 0, -34.1f);
			GameManager.Instance.isIceCreamPoured = true;
		}

		if (tool == GameObject.Find ("milkBottle")) {
				
			GameObject.Find ("ICE CREAM POURING").audio.Stop ();
			GameObject.Find ("milkInJug").renderer.enabled = true;
			GameObject.Find ("milkBottle").GetComponent<tk2dSprite> ().SetSprite ("milk-bottle");
			GameObject.Find ("milkBottle").transform.position = new Vector2 (3.254336f, -0.9423034f);
			GameManager.Instance.isMilkPoured = true;
		}

		if (tool == GameObject.Find ("sugarBowl")) {
			GameObject.Find("Perfect_2").audio.Play();
			GameObject.Find ("sugarInJug").renderer.enabled = true;
			GameObject.Find ("sugarBowl").GetComponent<tk2dSprite> ().SetSprite ("sugar-bowl-empty");
			GameObject.Find ("sugarBowl").transform.position = new Vector2 (-0.4818719f, -1.381858f);
			GameManager.Instance.isSugarPoured = true;
		}

		if (tool == GameObject.Find ("icePlate")) {
			GameObject.Find ("Perfect_1").audio.Play ();
			GameObject.Find ("IceInJug").renderer.enabled = true;
			GameObject.Find ("icePlate").GetComponent<tk2dSprite> ().SetSprite ("ice_plate");
			GameObject.Find ("icePlate").transform.position = new Vector2 (2.500876f, -2.301726f);
			GameManager.Instance.isIcePoured = true;
		}

	}

	/// <summary>
	/// Checks every 0.2 seconds while isAnimStarted is true and starts the xray or STETHO SCOPE
	/// sound for those tools if it is not already playing. The check runs once more after the flag
	/// drops.
	/// </summary>
	IEnumerator playSound(){
		yield return new WaitForSeconds(.2f);
		Debug.Log("play sound");
		if (tool == GameObject.Find("ultrasoundTool")) {
			Debug.Log("ultrasound tool play sound");
			if(!GameObject.Find("xray").audio.isPlaying){
				GameObject.Find("xray").audio.Play();
			}
		}
		
		if(tool == GameObject.Find("StethoTool")){
			Debug.Log("StethoTool play sound");
			if(!GameObject.Find("STETHO SCOPE").audio.isPlaying){
				GameObject.Find("STETHO SCOPE").audio.Play();
			}
		}
		
		if(isAnimStarted)
			StartCoroutine(playSound());

	}

	void Update(){
		// Restarts the sound whenever it stops while an effect runs, so it loops for the whole
		// effect.
		if (isAnimStarted && sound && ! sound.audio.isPlaying){
			sound.audio.Play();
		}
	}
}
