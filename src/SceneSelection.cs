/*
 * Runs the fruit-placing step. The player picks the two-fruit or mix-fruit tray, that tray's
 * fruits get Drag components, and Update tests each frame whether any fruit's collider overlaps
 * its target rectangle. A hit shows the rectangle, plays a voice clip and particles, removes Drag
 * from every piece of that fruit, and adds one to fruitPlaced. Reaching the tray's total resets
 * GameManager and loads build index 3 two seconds later. Every object is looked up by name with
 * GameObject.Find, so the scene's object names must match exactly.
 */
using UnityEngine;
using System.Collections;

public class SceneSelection : MonoBehaviour  {
	/// <summary>
	/// One flag per target rectangle. Once a flag is set, Update skips that fruit's overlap loop,
	/// so each target counts toward fruitPlaced from a single frame.
	/// </summary>
	private bool isStawberyIntersected;
	private bool isPeachIntersected;
	private bool isPeach2Intersected;
	private bool isAppleIntersected;
	private bool isBananaIntersected;
	private bool isMangoIntersected;
	
	/// <summary>
	/// Targets filled so far. Two-fruit mode finishes at 2 (strawberry, peach); mix mode finishes
	/// at 4 (apple, peach, banana, mango).
	/// </summary>
	private int fruitPlaced;
	
	/// <summary>
	/// Both start false, so Update does nothing until a tray is chosen. Update checks the two-fruit
	/// flag first, so mix mode is tested only while it is false.
	/// </summary>
	bool isTwoFruitSelected;
	bool isMixFruitSelected;
	
	
	/// <summary>
	/// Clears the flags, slides Bigtray to x = 0 over 1.5 s, hides all six targets, and parks each
	/// particle system stopped at sorting order -30 until a hit raises it to 30.
	/// </summary>
	void Start () {
		isStawberyIntersected=false;
		isPeachIntersected=false;

		isAppleIntersected=false;
		isPeach2Intersected=false;
		isBananaIntersected=false;
		isMangoIntersected=false;
		
		isTwoFruitSelected=false;
		isMixFruitSelected=false;
		
		
		GSSdk.Instance.LogScreen("On Selection scene ");
		GSSdk.Instance.ShowSequence(1);
		
		iTween.MoveTo(GameObject.Find("Bigtray"), iTween.Hash("x", 0, "easeType", iTween.EaseType.easeInOutBack, "time", 1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
		
		
		
		// Targets start hidden; Update turns each rectangle's renderer on to confirm a placement.
		GameObject.Find("stawberyRect").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("PeachRect").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("AppleRect").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("Peach2Rect").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("BananaRect").GetComponent<MeshRenderer>().enabled=false;
		GameObject.Find("MangoRect").GetComponent<MeshRenderer>().enabled=false;
		
		
		// Sorting order -30 draws this system under anything with a higher order. Only this system
		// also has its Animator turned off, here and again in stopParticles.
		GameObject.Find("Particle System").GetComponent<Renderer> ().sortingOrder = -30;
		GameObject.Find("Particle System").GetComponent<ParticleSystem>().Stop();
		
		GameObject.Find("Particle System").GetComponent<Animator> ().enabled = false;
		
		GameObject.Find("PeachParticle System").GetComponent<Renderer> ().sortingOrder = -30;
		GameObject.Find("PeachParticle System").GetComponent<ParticleSystem>().Stop();
		
		GameObject.Find("AppleParticle System").GetComponent<Renderer>().sortingOrder = -30;
		GameObject.Find("AppleParticle System").GetComponent<ParticleSystem>().Stop();
		
		GameObject.Find("BananaParticle System").GetComponent<Renderer>().sortingOrder = -30;
		GameObject.Find("BananaParticle System").GetComponent<ParticleSystem>().Stop();
		
		GameObject.Find("MangoParticle System").GetComponent<Renderer>().sortingOrder = -30;
		GameObject.Find("MangoParticle System").GetComponent<ParticleSystem>().Stop();
		
		GameObject.Find("PeachParticle System1").GetComponent<Renderer>().sortingOrder = -30;
		GameObject.Find("PeachParticle System1").GetComponent<ParticleSystem>().Stop();
	
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// Two-fruit mode: four strawberry pieces and three peach pieces, each tested against its
		// own target collider's bounds.
		if(isTwoFruitSelected){
			if(isStawberyIntersected == false){
				// Pieces are named Stawbery1 to Stawbery4, and any one of them can fill the
				// target.
				for (int i=1; i<=4; i++) {
					//stawbery intersection
					if(GameObject.Find("Stawbery"+i.ToString()).GetComponent<Collider>().bounds.Intersects(GameObject.Find("stawberyRect").GetComponent<Collider>().bounds)){
						Debug.Log("Stawbery Intersected");
						isStawberyIntersected=true;
						GameObject.Find("Good_Job").GetComponent<AudioSource> ().Play();
						GameObject.Find("stawberyRect").GetComponent<MeshRenderer>().enabled=true;
							
						for (int j=1; j<=4; j++) {
							// Removes the Drag added in addDragToAllFruits from all four
							// strawberry pieces, not only the piece that landed.
							Destroy(GameObject.Find("Stawbery"+j.ToString()).GetComponent<Drag>());
						}
						
						fruitPlaced++;
						// The placed piece is hidden, not destroyed or deactivated, so
						// GameObject.Find, which finds only active objects, still locates it by
						// name.
						GameObject.Find("Stawbery"+i.ToString()).GetComponent<MeshRenderer>().enabled=false;
						GameObject.Find("Particle System").GetComponent<Renderer> ().sortingOrder = 30;
						GameObject.Find("Particle System").GetComponent<ParticleSystem>().Play();
						// stopParticles stops every particle system after two seconds, not just
						// the one started here.
						StartCoroutine(stopParticles());
							
						// Example: strawberry first takes fruitPlaced from 0 to 1, and the peach
						// hit then takes it to 2 and starts changeScene.
						if(fruitPlaced == 2){
							StartCoroutine(changeScene());
						}
						
					}
				}
			}
			
			if(isPeachIntersected==false){
				for (int i=1; i<=3; i++) {
					if(GameObject.Find("Peach"+i.ToString()).GetComponent<Collider>().bounds.Intersects(GameObject.Find("PeachRect").GetComponent<Collider>().bounds)){
						Debug.Log("Peach Intersected");
						isPeachIntersected=true;
						GameObject.Find("PeachRect").GetComponent<MeshRenderer>().enabled=true;
						
						for (int j=1; j<=3; j++) {
							Destroy(GameObject.Find("Peach"+j.ToString()).GetComponent<Drag>());
						}
						
						GameObject.Find("Perfect_1").GetComponent<AudioSource> ().Play();
						GameObject.Find("Peach"+i.ToString()).GetComponent<MeshRenderer>().enabled=false;
						// Besides the peach effect, this hit also raises the strawberry system's
						// sorting order to 30.
						GameObject.Find("Particle System").GetComponent<Renderer> ().sortingOrder = 30;
						GameObject.Find("PeachParticle System").GetComponent<Renderer> ().sortingOrder = 30;
						GameObject.Find("PeachParticle System").GetComponent<ParticleSystem>().Play();
						StartCoroutine(stopParticles());
							
						fruitPlaced++;
						
						if(fruitPlaced == 2){
							StartCoroutine(changeScene());
						}
					}
				}
			}
		}else if(isMixFruitSelected){
			
			// Mix mode has four targets (apple, peach, banana, mango), so the threshold below is
			// 4.
			if(isAppleIntersected==false){
				for (int i=1; i<=3; i++) {
					if(GameObject.Find("Apple"+i.ToString()).GetComponent<Collider>().bounds.Intersects(GameObject.Find("AppleRect").GetComponent<Collider>().bounds)){
						Debug.Log("Apple Intersected");
						isAppleIntersected=true;
						GameObject.Find("AppleRect").GetComponent<MeshRenderer>().enabled=true;
						
						for (int j=1; j<=3; j++) {
							Destroy(GameObject.Find("Apple"+j.ToString()).GetComponent<Drag>());
						}
						GameObject.Find("Perfect_2").GetComponent<AudioSource> ().Play();
						GameObject.Find("Apple"+i.ToString()).GetComponent<MeshRenderer>().enabled=false;
						GameObject.Find("AppleParticle System").GetComponent<Renderer> ().sortingOrder = 30;
						GameObject.Find("AppleParticle System").GetComponent<ParticleSystem>().Play();
						StartCoroutine(stopParticles());
						
						
						fruitPlaced++;
						
						if(fruitPlaced == 4){
							StartCoroutine(changeScene());
						}
					}
				}
			}
			
			if(isPeach2Intersected==false){
				for (int i=1; i<=3; i++) {
					// Reuses the objects Peach1 to Peach3 but tests them against Peach2Rect, with
					// its own flag and the PeachParticle System1 effect.
					if(GameObject.Find("Peach"+i.ToString()).GetComponent<Collider>().bounds.Intersects(GameObject.Find("Peach2Rect").GetComponent<Collider>().bounds)){
						Debug.Log("Peach Intersected");
						isPeach2Intersected=true;
						GameObject.Find("Peach2Rect").GetComponent<MeshRenderer>().enabled=true;
						
						for (int j=1; j<=3; j++) {
							Destroy(GameObject.Find("Peach"+j.ToString()).GetComponent<Drag>());
						}
						
						GameObject.Find("Good_Job").GetComponent<AudioSource> ().Play();
						GameObject.Find("Peach"+i.ToString()).GetComponent<MeshRenderer>().enabled=false;
						GameObject.Find("PeachParticle System1").GetComponent<Renderer> ().sortingOrder = 30;
						GameObject.Find("PeachParticle System1").GetComponent<ParticleSystem>().Play();
						StartCoroutine(stopParticles());
						
						fruitPlaced++;
						
						if(fruitPlaced == 4){
							StartCoroutine(changeScene());
						}
					}
				}
			}
			
			if(isBananaIntersected==false){
				// Banana and mango have two pieces each, so these loops run from 1 to 2.
				for (int i=1; i<=2; i++) {
					if(GameObject.Find("Banana"+i.ToString()).GetComponent<Collider>().bounds.Intersects(GameObject.Find("BananaRect").GetComponent<Collider>().bounds)){
						Debug.Log("Banana Intersected");
						isBananaIntersected=true;
						GameObject.Find("BananaRect").GetComponent<MeshRenderer>().enabled=true;
						
						for (int j=1; j<=2; j++) {
							Destroy(GameObject.Find("Banana"+j.ToString()).GetComponent<Drag>());
						}
						GameObject.Find("Wao_2").GetComponent<AudioSource> ().Play();
						GameObject.Find("Banana"+i.ToString()).GetComponent<MeshRenderer>().enabled=false;
						GameObject.Find("BananaParticle System").GetComponent<Renderer> ().sortingOrder = 30;
						GameObject.Find("BananaParticle System").GetComponent<ParticleSystem>().Play();
						StartCoroutine(stopParticles());
						
						fruitPlaced++;
						
						if(fruitPlaced == 4){
							StartCoroutine(changeScene());
						}
					}
				}
			}
			
			if(isMangoIntersected==false){
				for (int i=1; i<=2; i++) {
					if(GameObject.Find("Mango"+i.ToString()).GetComponent<Collider>().bounds.Intersects(GameObject.Find("MangoRect").GetComponent<Collider>().bounds)){
						Debug.Log("Mango Intersected");
						isMangoIntersected=true;
						GameObject.Find("MangoRect").GetComponent<MeshRenderer>().enabled=true;
						
						for (int j=1; j<=2; j++) {
							Destroy(GameObject.Find("Mango"+j.ToString()).GetComponent<Drag>());
						}
						
						GameObject.Find("Good_Job").GetComponent<AudioSource> ().Play();
						GameObject.Find("Mango"+i.ToString()).GetComponent<MeshRenderer>().enabled=false;
						GameObject.Find("MangoParticle System").GetComponent<Renderer> ().sortingOrder = 30;
						GameObject.Find("MangoParticle System").GetComponent<ParticleSystem>().Play();
						
						StartCoroutine(stopParticles());
						fruitPlaced++;
						
						if(fruitPlaced == 4){
							StartCoroutine(changeScene());
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Waits two seconds, then stops all six systems together. A system started less than two
	/// seconds after another hit therefore stops when the earlier wait ends.
	/// </summary>
	IEnumerator stopParticles(){
		yield return new WaitForSeconds(2);
		
		
		GameObject.Find("Particle System").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("Particle System").GetComponent<Animator> ().enabled = false;
		
		GameObject.Find("PeachParticle System").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("PeachParticle System1").GetComponent<ParticleSystem>().Stop();
		
		
		
		GameObject.Find("AppleParticle System").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("BananaParticle System").GetComponent<ParticleSystem>().Stop();
		GameObject.Find("MangoParticle System").GetComponent<ParticleSystem>().Stop();
	}
	
	
	/// <summary>
	/// Picks the two-fruit tray: it stores selectedFlavor 1, slides Bigtray out to x = -10.39 and
	/// twoFruitTray in to x = 0, then enables dragging.
	/// </summary>
	void twoFruitsSelected(){
		GameObject.Find("BUTTON (1)").GetComponent<AudioSource> ().Play();
		
		Debug.Log("Two Fruits Selected");	
		GSSdk.Instance.LogScreen("Two Fruits Selected ");
		
		GameManager.Instance.selectedFlavor = 1;
		iTween.MoveTo(GameObject.Find("Bigtray"), iTween.Hash("x", -10.39, "easeType", iTween.EaseType.easeInOutBack, "time", 1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("twoFruitTray"), iTween.Hash("x", 0, "easeType", iTween.EaseType.easeInOutBack, "time", 1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
		
		// Must be set before addDragToAllFruits, which branches on it.
		isTwoFruitSelected=true;
		
		addDragToAllFruits();
	}
	
	/// <summary>
	/// Adds Drag to every fruit on the chosen tray and sets each BoxCollider centre to the local
	/// origin, so the bounds used in Update sit on the object's position. When the two-fruit flag
	/// is false, the mix branch runs.
	/// </summary>
	void addDragToAllFruits(){
		if(isTwoFruitSelected){
			for (int i=1; i<=4; i++) {
				GameObject.Find("Stawbery"+i.ToString()).AddComponent<Drag>();
				GameObject.Find("Stawbery"+i.ToString()).GetComponent<BoxCollider>().center=new Vector3(0,0,0);
			}
			
			for (int i=1; i<=3; i++) {
				GameObject.Find("Peach"+i.ToString()).AddComponent<Drag>();
				GameObject.Find("Peach"+i.ToString()).GetComponent<BoxCollider>().center=new Vector3(0,0,0);
				
			}
			
		}else{
			
			// Apple and Peach both number 1 to 3, so one loop covers both.
			for (int i=1; i<=3; i++) {
				GameObject.Find("Apple"+i.ToString()).AddComponent<Drag>();
				GameObject.Find("Apple"+i.ToString()).GetComponent<BoxCollider>().center=new Vector3(0,0,0);
				
				GameObject.Find("Peach"+i.ToString()).AddComponent<Drag>();
				GameObject.Find("Peach"+i.ToString()).GetComponent<BoxCollider>().center=new Vector3(0,0,0);
				
			}
			for (int i=1; i<=2; i++) {
				// Grapes get Drag as well, but Update has no grape target, so moving them never
				// changes fruitPlaced.
				GameObject.Find("Grapes"+i.ToString()).AddComponent<Drag>();
				GameObject.Find("Grapes"+i.ToString()).GetComponent<BoxCollider>().center=new Vector3(0,0,0);
				
				GameObject.Find("Banana"+i.ToString()).AddComponent<Drag>();
				GameObject.Find("Banana"+i.ToString()).GetComponent<BoxCollider>().center=new Vector3(0,0,0);
				
				GameObject.Find("Mango"+i.ToString()).AddComponent<Drag>();
				GameObject.Find("Mango"+i.ToString()).GetComponent<BoxCollider>().center=new Vector3(0,0,0);
				
			}
		}
	}

	
	/// <summary>
	/// Same as twoFruitsSelected but with selectedFlavor 2 and mixFruitTray. ShakeMaking reads
	/// selectedFlavor to choose which fruit bowl stays active.
	/// </summary>
	void mixFruitSelected(){
		GameObject.Find("BUTTON (1)").GetComponent<AudioSource> ().Play();
		
		Debug.Log("Mix Fruit Selected");
		GSSdk.Instance.LogScreen("Mix Fruit Selected ");
		
		GameManager.Instance.selectedFlavor = 2;
		iTween.MoveTo(GameObject.Find("Bigtray"), iTween.Hash("x", -10.39, "easeType", iTween.EaseType.easeInOutBack, "time", 1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("mixFruitTray"), iTween.Hash("x", 0, "easeType", iTween.EaseType.easeInOutBack, "time", 1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
		
		isMixFruitSelected=true;
		addDragToAllFruits();
	}
	
	void backBtnPressed(){
		GameObject.Find("BUTTON (1)").GetComponent<AudioSource> ().Play();
		
		Debug.Log("backBtnPressed");
		GSSdk.Instance.LogScreen("Selection Scene back button Pressed ");
		
		// Loads by build index rather than by scene name.
		Application.LoadLevel(1);
	}
	
	/// <summary>
	/// Resets GameManager at once, before the delay. The last particle effect and clip keep running
	/// for two seconds, then build index 3 loads.
	/// </summary>
	IEnumerator changeScene(){
	
		GameManager.Instance.resetValues();
		yield return new WaitForSeconds(2);
		
		Application.LoadLevel(3);
	
	}

}
