using UnityEngine;
public class EffectingTool : MonoBehaviour
{
	
	#region Effecting Tool

	/// <summary>
	/// tool : work as tools
	/// </summary>
	[Header("Effecting Tool")]
	public GameObject tool;

	/// <summary>
	/// ToolTrans : It is an tooltrans, which is usually attached around tool. May be circle or rectangle box
	/// Who so ever detected this toolTrans, its alpha is assigned with alpha`s
	/// </summary>
	public GameObject toolTrans;

	/// <summary>
	/// The injuries : gameobjects which can be toggle chooses bygameobjects array,
	/// All gameobjects having sprite renderer
	/// </summary>
	public GameObject[] injuries;

	/// <summary>
	/// Will it be increasing gradually
	/// isIncreasing : false, if wish to lower down the alpha 
	/// </summary>
	public bool isIncreasing;

	/// <summary>
	/// The script which is attached with machinegameobject like, test tubes
	/// use : action done on injuries can be known having a script attached with main background object
	/// </summary>
	public GameObject objScript;

	/// <summary>
	/// The name of the message : message sent to machine script attached with , function name need to be declared
	/// use : script will contain Movement of next step when all injuries alpha value met
	/// </summary>
	public string MessageName;
	#endregion

	private bool[] isInjuryDone;

	private float[] alphaValue;

	private int InjuriesDone ;
	// Use this for initialization
	void Start ()
	{
		InjuriesDone = 0;

		isInjuryDone = new bool[injuries.Length];

		alphaValue = new float[injuries.Length];

		for (int i=0; i< injuries.Length; i++) {
			isInjuryDone [i] = false;
		}

		// Increasing fades start fully transparent and decreasing ones fully opaque.
		for (int i = 0; i< injuries.Length; i++) {
				if (isIncreasing) {
						alphaValue [i] = 0;
				} else {
						alphaValue [i] = 1;
				}
		}
	}
	
	// Update is called once per frame
	void Update () {
		for (int i = 0; i < injuries.Length; i++) {
			
			// Alpha changes only while toolTrans overlaps this injury, and an injury stops
			// changing once it is marked done.
			if (toolTrans.collider.bounds.Intersects (injuries [i].collider.bounds) && !isInjuryDone [i]) {
				// The color is set before the step, so the shown alpha trails alphaValue by one
				// step of 0.01.
				injuries [i].GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, alphaValue [i]);
				
				if (isIncreasing) {
					// One step per overlapping frame: about 100 frames of contact take an injury
					// from 0 to 1.
					alphaValue [i] += 0.01f;
					if (alphaValue [i] >= 1) {
						isInjuryDone[i] = true;
						// Each injury is counted once, so the message goes out only when the last
						// one finishes; an empty injuries array never sends it.
						InjuriesDone ++;
						if(InjuriesDone == injuries.Length)
						{
							if(objScript){
								objScript.SendMessage(MessageName, tool);
							}
						}
					}
				} else {
					alphaValue [i] -= 0.01f;
					if (alphaValue [i] <= 0) {
						isInjuryDone[i] = true;
						InjuriesDone ++ ;

						if(InjuriesDone == injuries.Length)
						{
							if(objScript){
								objScript.SendMessage(MessageName, tool);
							}
						}
					}
				}
			}
		}
	}
}
