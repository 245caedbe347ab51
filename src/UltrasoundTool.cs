/*
 * Watches for a dragged tool to reach its target area. Each frame until the first contact, it
 * tests whether the bounds of toolCollider and EffectedAreaCollider overlap. On contact it removes
 * the tool's Drag, snaps the tool to pos and sends MessageName to objScript, all exactly once.
 */
using UnityEngine;

public class UltrasoundTool : MonoBehaviour {


	public GameObject tool;
	public GameObject toolCollider;
	public GameObject EffectedAreaCollider;

	public GameObject btn;

	public Vector2 pos;

	public GameObject objScript;
	public string MessageName;

	private bool isCollided;

	// Use this for initialization
	void Start () {
		isCollided = false;

	}
	
	// Update is called once per frame
	void Update () {
		if (!isCollided) {

						if (toolCollider.collider.bounds.Intersects (EffectedAreaCollider.collider.bounds)) {

				
								// The flag stops every later check, so the snap and the message
								// happen only once.
								isCollided = true;
								Destroy (tool.GetComponent<Drag> ());
								tool.transform.position = new Vector2 (pos.x, pos.y);
								// For BPCheckerTool with selectedCharacter 1, a fixed point
								// overrides pos.
								if (this.gameObject == GameObject.Find ("BPCheckerTool") && GameManager.Instance.selectedCharacter == 1) {
										tool.transform.position = new Vector2 (-1.687139f, 0.3441325f);
								}

								if (objScript) {
										objScript.SendMessage (MessageName);
								}
						}
				}
	}
}
