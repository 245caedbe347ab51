/*
 * On start, this component shows its tool's sprite and hides the sprite of the matching button. It
 * works out which pair to use from which named tool object it sits on. ToolBtnToggle runs the same
 * lookup with the BPCheckerPump visibility reversed.
 */
using UnityEngine;

public class ButtonToolToggle : MonoBehaviour {
	GameObject tool;
	GameObject toolBtn;
	// Use this for initialization
	void Start () {
	// Each check compares this object with the first active scene object that Find returns for
	// that name. The component must sit on one of these ten tool objects, or tool and toolBtn are
	// still unset when the last two lines use them.
	if(gameObject==GameObject.Find("StethoTool")){
				tool = GameObject.Find("StethoTool");
				toolBtn = GameObject.Find("StethoBtn");
		}
		if(gameObject==GameObject.Find("OxygenTool")){
				tool = GameObject.Find("OxygenTool");
				toolBtn = GameObject.Find("OxygenBtn");
		}
		
		if(gameObject==GameObject.Find("BPCheckerTool")){
				tool = GameObject.Find("BPCheckerTool");
				toolBtn = GameObject.Find("BPCheckerBtn");
				// The BPChecker tool also shows its separate BPCheckerPump object, which
				// ToolBtnToggle hides in its own Start.
				GameObject.Find("BPCheckerPump").renderer.enabled = true;
		}
		
		if(gameObject==GameObject.Find("InjectionTool")){
				tool = GameObject.Find("InjectionTool");
				toolBtn = GameObject.Find("InjectionBtn");
		}
		
		if(gameObject==GameObject.Find("MarkerTool")){
				tool = GameObject.Find("MarkerTool");
				toolBtn = GameObject.Find("MarkerBtn");
		}
		
		if(gameObject==GameObject.Find("GermKillerTool")){
				tool = GameObject.Find("GermKillerTool");
				toolBtn = GameObject.Find("GermKillerBtn");
		}
		if(gameObject==GameObject.Find("SuctionTool")){
				tool = GameObject.Find("SuctionTool");
				toolBtn = GameObject.Find("SuctionBtn");
		}
		if(gameObject==GameObject.Find("WaterJetTool")){
				tool = GameObject.Find("WaterJetTool");
				toolBtn = GameObject.Find("WaterJetBtn");
		}
		if(gameObject==GameObject.Find("HealerTool")){
				tool = GameObject.Find("HealerTool");
				toolBtn = GameObject.Find("HealerBtn");
		}
		if(gameObject==GameObject.Find("StitcherTool")){
				tool = GameObject.Find("StitcherTool");
				toolBtn = GameObject.Find("StitcherBtn");
		}
		
		// Visibility swaps here: the button's sprite renderer is turned off and the tool's is
		// turned on.
		toolBtn.GetComponent<tk2dSprite>().renderer.enabled = false;
		tool.GetComponent<tk2dSprite>().renderer.enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
