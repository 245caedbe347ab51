using UnityEngine;

public class toolCompletionHidingEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The Animator starts only once this script is started, so the hiding animation plays when
		// the object becomes active.
		gameObject.GetComponent<Animator>().enabled = true;
	
	
	}
	
	// Update is called once per frame
	void Update () {
	

	}
}
