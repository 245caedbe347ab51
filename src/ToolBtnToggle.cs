/*
 * On start, this component finds which of ten named tool objects it sits on and stores that tool
 * with its matching button. When the tool is BPChecker it also hides BPCheckerPump. Unlike
 * ButtonToolToggle, it changes no tool or button sprite visibility.
 */
using UnityEngine;

public class ToolBtnToggle : MonoBehaviour {
	GameObject tool;
	GameObject toolBtn;
	// Use this for initialization
	void Start () {
		// Each check compares this object with the first active object that Find returns for the
		// name, so if a name is used twice only that one object matches. If nothing matches, both
		// fields stay null.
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
				// The pump is hidden here, the reverse of ButtonToolToggle, which shows it.
				GameObject.Find("BPCheckerPump").renderer.enabled = false;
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
	
	
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
