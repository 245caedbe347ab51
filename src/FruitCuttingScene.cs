/*
 * Runs the fruit-cutting sequence, one fruit at a time. Start hides every cut piece, slides in the
 * first fruit for the chosen flavor and attaches a fresh Drag to the knife, pointed at objFruit.
 * Update watches GameManager.Instance.isFruitCutted and starts addDrag once per reported cut.
 * After two seconds addDrag either re-arms the knife on the same fruit or steps fruitNum forward,
 * moves the finished pieces aside and brings in the next fruit. Flavor 1 stops after strawberry
 * and peach. Otherwise the run goes peach, apple, mango, banana, and changeScene loads scene 4.
 */
using UnityEngine;
using System.Collections;

public class FruitCuttingScene : MonoBehaviour {
	/// <summary>
	/// The fruit currently being cut. It is handed to each new Drag, and addDrag reads its
	/// FruitCutting.arrObject.Count to decide when that fruit is finished.
	/// </summary>
	GameObject objFruit;
	// Use this for initialization
	void Start () {
		GSSdk.Instance.LogScreen("On fruit cutting scene ");
		// PlayerPrefsX.GetBool takes true as the default, so the ad sequence shows when the key is
		// missing or set to true.
		if(PlayerPrefsX.GetBool("REMOVEADS_LOCKED",true)) {
			GSSdk.Instance.ShowSequence(2);
		}
		// Both pointers start endless ping-pong tweens and are then hidden at once; the tweens
		// keep running while invisible.
		iTween.MoveTo(GameObject.Find("horizontalPointer"),iTween.Hash("x",-0.94f,"looptype",iTween.LoopType.pingPong));
		iTween.MoveTo(GameObject.Find("verticlePointer"),iTween.Hash("y",-0.97f,"looptype",iTween.LoopType.pingPong));

		GameObject.Find("horizontalPointer").renderer.enabled = false;
		GameObject.Find("verticlePointer").renderer.enabled = false;
		// The default is 1. The flavor 2 branch below overrides it to 2, so that run starts on the
		// peach and case 2 of addDrag is never reached.
		GameManager.Instance.fruitNum = 1;
		// Hides all cut pieces: six each for strawberry, peach and banana, eight for apple and ten
		// for mango. These are the same ranges that addDrag and scaleDown later move and scale.
		for(int i=1;i<=6;i++) {
			GameObject.Find("StawberyCut"+i).renderer.enabled = false;
			GameObject.Find("PeachCut"+i).renderer.enabled = false;
			GameObject.Find("BananaCut"+i).renderer.enabled = false;
		}
		for (int i=1; i<=8; i++) {
			GameObject.Find("AppleCut"+i).renderer.enabled = false;
		}
		for (int i=1; i<=10; i++) {
			GameObject.Find("MangoCut"+i).renderer.enabled = false;
		}

		// Each branch slides its fruit in over 1.5 s, adds a new Drag to the knife and gives it
		// objFruit. A flavor other than 1 or 2 moves no fruit and leaves the knife without Drag.
		if(GameManager.Instance.selectedFlavor==2) {
			iTween.MoveTo(GameObject.Find("Peach"),iTween.Hash("x",1.61,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
			GameObject.Find("knife").AddComponent<Drag>();
			objFruit = GameObject.Find("Peach");
			GameObject.Find("knife").GetComponent<Drag>().objFruit = objFruit;
			GameManager.Instance.fruitNum = 2;

		} else if(GameManager.Instance.selectedFlavor == 1) {
			iTween.MoveTo(GameObject.Find("Stawbery"),iTween.Hash("x",-0.14,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
			GameObject.Find("knife").AddComponent<Drag>();
			objFruit = GameObject.Find("Stawbery");
			GameObject.Find("knife").GetComponent<Drag>().objFruit = objFruit;
		}

		// Both flags are set for every flavor, after the fruit setup.
		GameManager.Instance.isStawbery = true;
		GameManager.Instance.isCuttingVertical = true;
	}

	/// <summary>
	/// Flavor 1's layout for strawberry pieces 3 to 6. Only the first piece's tween calls
	/// scaleDown, so the group is scaled once. The peach slides in alongside.
	/// </summary>
	void placeStrawberry() {
		iTween.MoveTo(GameObject.Find("StawberyCut3"),iTween.Hash("x",2.357371f,"y",0.2538076,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete","scaleDown","oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("StawberyCut4"),iTween.Hash("x",2.79733,"y",0.4001262,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("StawberyCut5"),iTween.Hash("x",3.684433,"y",-0.07625222,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("StawberyCut6"),iTween.Hash("x",3.232113,"y",0.01110992,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("Peach"),iTween.Hash("x",1.61,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
	}

	/// <summary>
	/// Uses "islocal" true, so these targets are relative to each piece's parent, unlike the world
	/// positions case 3 uses for other flavors.
	/// </summary>
	void placePeach() {

		iTween.MoveTo(GameObject.Find("PeachCut3"),iTween.Hash("x",1.574096,"y",-0.8568386,"islocal",true,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete","scaleDown","oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("PeachCut4"),iTween.Hash("x",1.300000,"y",-1.500000,"islocal",true,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("PeachCut5"),iTween.Hash("x",0.5670224,"y",-1.171425,"islocal",true,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("PeachCut6"),iTween.Hash("x",1.008633,"y",-0.7046393,"islocal",true,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
	}

	/// <summary>
	/// Waits two seconds after a cut, then decides from the shared cutNum. For example, with
	/// arrObject.Count 4 and cutNum 2, 3 &lt;= 4, so the knife gets another Drag on the same fruit.
	/// With cutNum 4, 5 &gt; 4, so fruitNum advances and the switch sets up the next fruit.
	/// </summary>
	IEnumerator addDrag() {
		yield return new WaitForSeconds(2);
		if(GameManager.Instance.cutNum+1<=objFruit.GetComponent<FruitCutting>().arrObject.Count) {
			Debug.Log("Again adding stawbery");
			GameObject.Find("knife").AddComponent<Drag>();
			GameObject.Find("knife").GetComponent<Drag>().objFruit = objFruit;
		} else {
			// Each case zeroes cutNum for the new fruit, plays a cue, moves the finished fruit's
			// pieces aside and, except in case 6 and flavor 1's case 3, re-arms the knife on the
			// next fruit.
			GameManager.Instance.fruitNum++;
			switch(GameManager.Instance.fruitNum) {
			case 2: {
					Debug.Log("Second Fruit");
					GameManager.Instance.cutNum=0;
					GameObject.Find ("Perfect_2").audio.Play();
					// Flavor 1 uses placeStrawberry's positions; any other flavor uses the
					// positions below. Both paths slide the peach in.
					if(GameManager.Instance.selectedFlavor!=1) {
						iTween.MoveTo(GameObject.Find("StawberyCut3"),iTween.Hash("x",1.763938,"y",0.6428239,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete","scaleDown","oncompletetarget",gameObject));
						iTween.MoveTo(GameObject.Find("StawberyCut4"),iTween.Hash("x",2.70733,"y",0.4001262,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
						iTween.MoveTo(GameObject.Find("StawberyCut5"),iTween.Hash("x",3.045233,"y",1.022147,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
						iTween.MoveTo(GameObject.Find("StawberyCut6"),iTween.Hash("x",2.70733,"y",0.4001262,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
						iTween.MoveTo(GameObject.Find("Peach"),iTween.Hash("x",1.61,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
					} else {
						placeStrawberry();
					}
					GameObject.Find("knife").AddComponent<Drag>();
					objFruit = GameObject.Find("Peach");
					GameObject.Find("knife").GetComponent<Drag>().objFruit = objFruit;
				}
				break;

			case 3: {
					GameObject.Find ("Wao_2").audio.Play();
					GameManager.Instance.cutNum=0;
					if(GameManager.Instance.selectedFlavor!=1) {
						iTween.MoveTo(GameObject.Find("PeachCut3"),iTween.Hash("x",2.474713,"y",0.8588605,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete","scaleDown","oncompletetarget",gameObject));
						iTween.MoveTo(GameObject.Find("PeachCut4"),iTween.Hash("x",2.478697,"y",0.1940958,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
						iTween.MoveTo(GameObject.Find("PeachCut5"),iTween.Hash("x",1.810891,"y",-0.09645841,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
						iTween.MoveTo(GameObject.Find("PeachCut6"),iTween.Hash("x",1.794833,"y",0.5762768,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
					} else {
						placePeach();
					}
					// Flavor 1 ends after the peach: no apple and no new Drag, only the delayed
					// scene change.
					if(GameManager.Instance.selectedFlavor!=1) {
						iTween.MoveTo(GameObject.Find("Apple"),iTween.Hash("x",-0.09,"y",0,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete","scaleDown","oncompletetarget",gameObject));
						GameObject.Find("knife").AddComponent<Drag>();
						objFruit = GameObject.Find("Apple");
						GameObject.Find("knife").GetComponent<Drag>().objFruit = objFruit;
					} else {
						StartCoroutine(changeScene());
					}
				}
				break;

			// Moves apple pieces 3 to 8 aside and brings the mango in.
			case 4: {
					GameObject.Find ("Wao_2").audio.Play();
					iTween.MoveTo(GameObject.Find("Mango"),iTween.Hash("x",0.01,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
					GameManager.Instance.cutNum=0;
					iTween.MoveTo(GameObject.Find("AppleCut3"),iTween.Hash("x",3.441386,"y",0.8066459,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete","scaleDown","oncompletetarget",gameObject));
					iTween.MoveTo(GameObject.Find("AppleCut4"),iTween.Hash("x",2.918489,"y",0.7945315,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
					iTween.MoveTo(GameObject.Find("AppleCut5"),iTween.Hash("x",3.732039,"y",-0.116333,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
					iTween.MoveTo(GameObject.Find("AppleCut6"),iTween.Hash("x",3.339846,"y",0.4824884,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
					iTween.MoveTo(GameObject.Find("AppleCut7"),iTween.Hash("x",2.746754,"y",0.3219188,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
					iTween.MoveTo(GameObject.Find("AppleCut8"),iTween.Hash("x",3.488477,"y",0.3806773,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
					GameObject.Find("knife").AddComponent<Drag>();
					objFruit = GameObject.Find("Mango");
					GameObject.Find("knife").GetComponent<Drag>().objFruit = objFruit;
				}
				break;

			// Moves mango pieces 3 to 10 aside and brings the banana in.
			case 5: {
					GameObject.Find ("LEVEL COMPLETE").audio.Play();
					iTween.MoveTo(GameObject.Find("Banana"),iTween.Hash("x",0.01,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
					GameManager.Instance.cutNum=0;
					iTween.MoveTo(GameObject.Find("MangoCut3"),iTween.Hash("x",3.539547,"y",-0.1904302,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete","scaleDown","oncompletetarget",gameObject));
					iTween.MoveTo(GameObject.Find("MangoCut4"),iTween.Hash("x",3.412313,"y",-0.08485317,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
					iTween.MoveTo(GameObject.Find("MangoCut5"),iTween.Hash("x",3.494782,"y",-0.5504656,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
					iTween.MoveTo(GameObject.Find("MangoCut6"),iTween.Hash("x",3.050907,"y",-0.7914585,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
					iTween.MoveTo(GameObject.Find("MangoCut7"),iTween.Hash("x",3.493736,"y",0.3584438,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
					iTween.MoveTo(GameObject.Find("MangoCut8"),iTween.Hash("x",3.333288,"y",-1.104367,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
					iTween.MoveTo(GameObject.Find("MangoCut9"),iTween.Hash("x",3.045103,"y",-0.8941168,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
					iTween.MoveTo(GameObject.Find("MangoCut10"),iTween.Hash("x",3.765664,"y",-0.8346945,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
					GameObject.Find("knife").AddComponent<Drag>();
					objFruit = GameObject.Find("Banana");
					GameObject.Find("knife").GetComponent<Drag>().objFruit = objFruit;
				}
				break;

			// The last fruit. No Drag is added, so cutting stops; changeScene loads the next scene
			// after its delay.
			case 6: {
					GameObject.Find ("Perfect_1").audio.Play();
					GameManager.Instance.cutNum=0;
					iTween.MoveTo(GameObject.Find("BananaCut1"),iTween.Hash("x",2.46,"y",-1.02,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete","scaleDown","oncompletetarget",gameObject));
					iTween.MoveTo(GameObject.Find("BananaCut2"),iTween.Hash("x",3.835385,"y",0.3865411,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
					iTween.MoveTo(GameObject.Find("BananaCut3"),iTween.Hash("x",2.02,"y",-0.59,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
					iTween.MoveTo(GameObject.Find("BananaCut4"),iTween.Hash("x",3.842678,"y",-0.5344948,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
					iTween.MoveTo(GameObject.Find("BananaCut5"),iTween.Hash("x",2.62,"y",-0.27,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
					iTween.MoveTo(GameObject.Find("BananaCut6"),iTween.Hash("x",3.842678,"y",-1.371965,"easeType",iTween.EaseType.easeInOutBack,"time",1.5f,"oncomplete",string.Empty,"oncompletetarget",gameObject));
					StartCoroutine(changeScene());
				}
				break;
			}
		}
	}

	/// <summary>
	/// Clears the flag before starting addDrag, so one cut starts one coroutine instead of one
	/// every frame while the flag is set.
	/// </summary>
	void Update () {
		if(GameManager.Instance.isFruitCutted) {
			GameManager.Instance.isFruitCutted = false;
			// For flavor 1 at fruitNum 4, no addDrag is started.
			if(GameManager.Instance.selectedFlavor==1 && GameManager.Instance.fruitNum==4) {

			} else {
				StartCoroutine(addDrag());
			}
		}
	}

	/// <summary>
	/// Called when the first piece's tween in a group completes, and reads fruitNum at that moment.
	/// 2 shrinks strawberry pieces, 3 peach and 4 apple pieces 3 to 8, each to 0.7. In case 3, the
	/// apple's own tween also calls this with fruitNum 3 and reapplies the peach scale. For
	/// fruitNum 5 and 6 no branch matches, so mango and banana pieces keep their size.
	/// </summary>
	void scaleDown() {

		if(GameManager.Instance.fruitNum==2) {
			for(int i=3;i<=6;i++) {
				GameObject.Find("StawberyCut"+i).transform.localScale = new Vector3(0.7f,0.7f,1);
			}
		}
		if(GameManager.Instance.fruitNum==3) {
			for(int i=3;i<=6;i++) {
				GameObject.Find("PeachCut"+i).transform.localScale = new Vector3(0.7f,0.7f,1);
			}
		}
		if(GameManager.Instance.fruitNum==4) {
			for(int i=3;i<=8;i++) {
				GameObject.Find("AppleCut"+i).transform.localScale = new Vector3(0.7f,0.7f,1);
			}
		}
	}

	/// <summary>
	/// The four-second wait is longer than the 1.5 s piece tweens, so the last pieces settle before
	/// scene index 4 loads.
	/// </summary>
	IEnumerator changeScene() {
		yield return new WaitForSeconds(4);
		Application.LoadLevel(4);
	}

	/// <summary>
	/// Plays the button sound and returns to the scene named "SceneSelection", loaded by name
	/// rather than by index.
	/// </summary>
	void backBtnPressed() {
		GameObject.Find ("BUTTONsound").audio.Play ();
		Application.LoadLevel("SceneSelection");
	}
}
