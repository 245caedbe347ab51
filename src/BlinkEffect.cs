/*
 * Makes the object's tk2dSprite blink. Its alpha switches between 0 and 1 every half second,
 * starting when the component starts.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BlinkEffect : MonoBehaviour {

	private float time;

	// Use this for initialization
	void Start () {
		StartCoroutine (blinkEffect ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator blinkEffect(){
		gameObject.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		yield return new WaitForSeconds (.5f);
		gameObject.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		yield return new WaitForSeconds (.5f);
		// Each cycle starts a fresh coroutine, so the blink repeats for as long as the object
		// lives.
		StartCoroutine (blinkEffect ());
	}
}
