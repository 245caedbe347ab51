/*
 * On start, eases the object named "~1 - Manual Scrollable Area" to x -2.45 over one second, logs
 * the screen, then may show sequence 1.
 */
using UnityEngine;

public class StoreScene : MonoBehaviour
{
    void Start()
    {
        iTween.MoveTo(GameObject.Find ("~1 - Manual Scrollable Area"), iTween.Hash(new object[] { "x", -2.45, "easeType", iTween.EaseType.easeInOutBack, "time", 1f, "oncomplete", string.Empty, "oncompletetarget", gameObject }));
        GSSdk.Instance.LogScreen ("On Selection scene ");
        // A missing key counts as true, so sequence 1 shows until this flag is saved as false.
        if (PlayerPrefsX.GetBool("REMOVEADS_LOCKED", true))
        {
            GSSdk.Instance.ShowSequence(1);
        }
    }
    void Update()
    {

    }
    void backBtnPressed()
    {
        
    }
}
