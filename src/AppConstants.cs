/*
 * Holds shared string constants used as preference keys and message text. The class has no
 * behaviour of its own and only carries these values.
 */
using UnityEngine;

public class AppConstants : MonoBehaviour {
	
	public const string IS_FIRST_TIME = "isFirstTime";
	public const string FACEBOOK_TEXT = "Quench you summer thirst with Milkshake maker, make as many milkshakes you like and just the way you like it. Download Milkshake Maker Now and make some yummy milkshakes\nhttps://play.google.com/store/apps/details?id=com.example.milkshake.maker";
	public const string FLURRY_CAPTURE="Capture";
	public const string FLURRY_FACEBOOK="facebook";
	
	public const string STORE_UNLOCK_BANDAGE1="";
	public const string STORE_UNLOCK_BANDAGE2="";
	
	/// <summary>
	/// These three values are PlayerPrefs key names. SSTouchScript reads "REMOVEADS_LOCKED" as a
	/// literal, so changing this value would make the two disagree.
	/// </summary>
	public const string REMOVEADS_LOCKED="REMOVEADS_LOCKED";
	public const string TOPPINGS_LOCKED="TOPPINGS_LOCKED";
	public const string BACKGROUNDS_LOCKED="BACKGROUNDS_LOCKED";

}
