/*
 * Plays the splash scene: two fruit sprites shake in loops, the cloud drifts, and three leaves
 * rock back and forth. After seven seconds MainMenu loads.
 */
using UnityEngine;
using System.Collections;

public class Splash : MonoBehaviour {

	// Use this for initialization
	void Start () {
	// The timer runs alongside the tweens, so MainMenu loads seven seconds after Start whatever
	// state the animations are in.
	StartCoroutine(go2Menu());
		
		
		iTween.ShakePosition(GameObject.Find("pear"), iTween.Hash("y", 0.01f, "looptype", iTween.LoopType.loop,"time",0.1f));
		iTween.ShakePosition(GameObject.Find("apple"), iTween.Hash("x", 0.02f, "looptype", iTween.LoopType.loop,"time",0.1f));
		
		// Moves the cloud to x = 5.2 over 13 seconds; with LoopType.loop it jumps back to its
		// start and repeats.
		iTween.MoveTo(GameObject.Find("cloud"), iTween.Hash("x", 5.2f, "time", 13f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		// pingPong swings each leaf to its target z angle and back, each leaf at its own period,
		// so they rock out of step.
		iTween.RotateTo(GameObject.Find("leaf1"), iTween.Hash("z",2.77f, "time",1.3f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("leaf2"), iTween.Hash("z",-8.66f, "time",2.3f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		iTween.RotateTo(GameObject.Find("leaf3"), iTween.Hash("z",-4.67f, "time",0.8f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		
	}
	
	
	IEnumerator go2Menu(){
		
		yield return new WaitForSeconds(7);
		
		Application.LoadLevel("MainMenu");
			
	}
	
	/// <summary>
	/// Shows dot1, dot2 and dot3 at 2, 3 and 4 seconds, then loads build index 1 at 6 seconds.
	/// </summary>
	IEnumerator playScene(){
		yield return new WaitForSeconds(2);
		GameObject.Find("dot1").GetComponent<MeshRenderer>().enabled=true;
		
		yield return new WaitForSeconds(1);
		GameObject.Find("dot2").GetComponent<MeshRenderer>().enabled=true;
		
		yield return new WaitForSeconds(1);
		GameObject.Find("dot3").GetComponent<MeshRenderer>().enabled=true;
		
		yield return new WaitForSeconds(2);
		Application.LoadLevel(1);
	}
	
}
