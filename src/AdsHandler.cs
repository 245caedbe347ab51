using UnityEngine;

/// <summary>
/// Reaches the Android activity, whose native side shows dialogs and toasts and saves photos.
/// </summary>
public class AdsHandler
{
	private static AdsHandler instance;
	public AndroidJavaObject obj;

	public static AdsHandler Instance {
		get {
			if (instance == null) {
				instance = new AdsHandler ();
			}
			return AdsHandler.instance;
		}
	}

	public void loadAndroidNative(){
		obj = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
	}
}
