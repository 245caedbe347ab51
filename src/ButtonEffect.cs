/*
 * Rocks this object around z: tilted 5 degrees, then swung to z -5 and back forever by iTween.
 */
using UnityEngine;

public class ButtonEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.transform.Rotate(new Vector3(0,0,5));
		iTween.RotateTo(gameObject,iTween.Hash("z",-5f,"loopType",iTween.LoopType.pingPong,"speed",45f,"easeType",iTween.EaseType.linear));
	  }
	
	void myFunc () {
		Debug.Log("My Func Called");
	}
	
}
