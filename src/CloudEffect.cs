/*
 * Moves the object once along a linear iTween path from where it is to (finalx, finaly) over time
 * seconds. It then moves back to (initialx, initialy) over the same time and removes this
 * component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CloudEffect : MonoBehaviour {

	public float initialx = 0.1683205f;
	public float initialy = -5.829978f;
	
	public float finalx = 0.1683205f;
	public float finaly = -0.41f;
	
	public float time = 1.5f;

	// Use this for initialization
	void Start () {
		moveLeft ();
	}

	void moveLeft(){
		// The coroutine waits the same time as the outward tween, so the return tween begins as
		// the first one ends. For example, with time 1.5 the whole trip takes 3 seconds.
		StartCoroutine (reposition ());
		iTween.MoveTo (gameObject,iTween.Hash("x",finalx,"y",finaly,"time",time, "easeType",iTween.EaseType.linear));
	}

	IEnumerator reposition(){
		Debug.Log ("reposition");
		yield return new WaitForSeconds (time);
		Debug.Log ("reposition22");
		iTween.MoveTo (gameObject,iTween.Hash("x",initialx,"y",initialy,"time",time, "easeType",iTween.EaseType.linear));
		yield return new WaitForSeconds (time);
		// Only this component is destroyed, not the GameObject, so the cloud stays where the
		// return tween left it.
		Destroy(gameObject.GetComponent<CloudEffect>());
	}
	// Update is called once per frame
	void Update () {
	
	}
}
