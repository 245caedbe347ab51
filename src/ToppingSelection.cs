/*
 * When toppingSelected runs on one of the objects named Topping0 to Topping6, shows the matching
 * largeTopping sprite on the object named topping. It then hides ToppingsDialog and hides and
 * disables the Topping buttons.
 */
using UnityEngine;

public class ToppingSelection : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void toppingSelected(){
		for (int objCount = 0; objCount <= 6; objCount++) {
						// Finds which Topping object this is by comparing it with each name in
						// turn. For example, on Topping3 the sprite becomes largeTopping3.
						if (this.gameObject == GameObject.Find ("Topping" + objCount)) {
			
								GameObject.Find ("topping").GetComponent<tk2dSprite> ().SetSprite ("largeTopping" + objCount);
								GameObject.Find ("topping").renderer.enabled = true;
								GameObject.Find ("ToppingsDialog").renderer.enabled = false;

								// This loop starts at 1, so Topping0 is not hidden or disabled.
								for (int objCount1 = 1; objCount1 <= 6; objCount1++) {
										GameObject.Find ("Topping" + objCount1).renderer.enabled = false;
										GameObject.Find ("Topping" + objCount1).GetComponent<tk2dButton> ().enabled = false;
								}
						}
		}
	}
}
