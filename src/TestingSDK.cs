/*
 * Exposes static wrappers over native functions imported from the app's own binary. Each wrapper
 * checks Application.platform before making its single native call, and only NetworkConnected
 * returns a value.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class TestingSDK
{
	/*
	 * 	IOS Native methods
	 */ 
	[DllImport ("__Internal")]
	private static extern void savePhoto();
	/// <summary>
	/// "__Internal" binds each extern to a symbol linked into the app itself, so each C# method
	/// name must match its native function name exactly.
	/// </summary>
	[DllImport ("__Internal")]
	private static extern void showAlertLeadbolt();
	[DllImport ("__Internal")]
	private static extern void showInterstitialLeadbolt();
	[DllImport ("__Internal")]
	private static extern void showDialog(string data);
	[DllImport ("__Internal")]
	private static extern void HUDLeyer();
	[DllImport ("__Internal")]
	private static extern void dismissHUD();
	[DllImport ("__Internal")]
	private static extern bool IsInternetConnected();
	
	
	/// <summary>
	/// Paired with hideProgressDialog: these two forward to HUDLeyer and dismissHUD respectively.
	/// </summary>
	public static void showProgressDialog()
	{
		// The native symbols exist only on iOS, so every other platform skips them.
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			TestingSDK.HUDLeyer();
		}
	}
	
	public static void hideProgressDialog()
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			TestingSDK.dismissHUD();
		}
	}
	
	/// <summary>
	/// On iPhone this returns the native check's answer directly.
	/// </summary>
	public static bool NetworkConnected()
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			return TestingSDK.IsInternetConnected();
		}
		// Off iOS this reports no connection, so code that needs the network takes its
		// offline path.
		return false;
	}
	
	public static void showLeadBoltInter()
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			TestingSDK.showInterstitialLeadbolt();
		}
	}
	
	/// <summary>
	/// The message string is passed to the native showDialog using default P/Invoke string
	/// marshalling.
	/// </summary>
	public static void showMessageDialog(string message)
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			TestingSDK.showDialog(message);
		}
	}
	
	public static void savePhotoToGallery()
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			TestingSDK.savePhoto();
		}
	}
	
	/// <summary>
	/// showAlert and showLeadBoltInter call two different native functions, showAlertLeadbolt and
	/// showInterstitialLeadbolt.
	/// </summary>
	public static void showAlert()
	{
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			TestingSDK.showAlertLeadbolt();
		}
	}
}
