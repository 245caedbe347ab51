/*
 * Blinks the object's tk2dSprite. It stays transparent for two seconds, then shows fully opaque
 * for 0.05 seconds, and repeats.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Blinkeye : MonoBehaviour {
	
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
		yield return new WaitForSeconds (2.0f);
		gameObject.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		yield return new WaitForSeconds (0.05f);
		// A full cycle lasts 2.05 seconds, and starting a new coroutine repeats it indefinitely.
		StartCoroutine (blinkEffect ());
	}
}
