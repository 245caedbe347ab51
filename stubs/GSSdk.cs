// Stand-in for the GSSdk ads and analytics service (not rebuilt): each call is logged; the banner state is kept.
using System;
using UnityEngine;

public enum AndroidStore { GooglePlay, Amazon }

public class GSSdk
{
	internal static GSSdk instance;
	public bool admobBanner;
	public AndroidStore androidStore = Environment.GetEnvironmentVariable("GSSDK_STORE") == "Amazon" ? AndroidStore.Amazon : AndroidStore.GooglePlay;

	public static GSSdk Instance { get { return instance ?? (instance = new GSSdk()); } }

	public void LogScreen(string screen) { Debug.Log("[ads] LogScreen " + screen); }
	public void ShowBanner() { admobBanner = true; Debug.Log("[ads] ShowBanner"); }
	public void HideBanner() { admobBanner = false; Debug.Log("[ads] HideBanner"); }
	public void ShowSequence(int sequence) { Debug.Log("[ads] ShowSequence " + sequence); }
}
