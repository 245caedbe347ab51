/*
 * Drives the main menu from fresh runs and checks ads, button routing, the exit dialog and the
 * rating dialog through the host log, the loaded scene and object state. Most tests first wait 7.1
 * seconds, since the splash only hands over to the menu after seven. Player preferences set
 * between waits decide how the menu behaves when it next loads or is visited.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests
{
	[Fact]
	public void StartShowsBannerAndAdSequenceWhileAdsAreNotRemoved()
	{
		Game.Start("wait 7.1");
		// While ads are not removed, arriving at the menu logs ad sequence 0 and turns the banner
		// flag on.
		Assert.True(Game.Logged("[ads] ShowSequence 0"));
		Assert.True(GSSdk.Instance.admobBanner);
	}

	[Fact]
	public void StartHidesBannerWhenAdsAreRemoved()
	{
		// Six seconds keep the run on the splash, so the preference set next is already in place
		// when the menu loads at about seven.
		Game.Start("wait 6");
		PlayerPrefsX.SetBool("REMOVEADS_LOCKED", false);
		Game.Play("wait 1.1");
		Assert.False(Game.Logged("[ads] ShowSequence 0"));
		Assert.True(Game.Logged("[ads] HideBanner"));
		Assert.False(GSSdk.Instance.admobBanner);
	}

	[Fact]
	public void ButtonsLoadTheirScenesAndOpenTheDeveloperPages()
	{
		Game.Start("wait 7.1", "tap playBtn");
		Assert.Equal("SceneSelection", Game.Scene);
		// Marking the rating as done keeps the rating dialog, which later visits would otherwise
		// bring up, from blocking the back-and-forth taps that follow.
		PlayerPrefsX.SetBool("RatingDialogs", true);
		Assert.True(Game.Logged("[audio] BUTTON (3)"));
		Game.Play("tap backBtn", "tap storeBtn");
		Assert.Equal("StoreScene", Game.Scene);
		// The flag records that the store was entered from the menu, which decides where the
		// store's back button leads.
		Assert.True(GameManager.Instance.isMainMenu);
		// The remove-ads button also opens the store and sets the same flag, besides logging its
		// own screen event.
		Game.Play("tap backBtn", "tap removeAdsBtn");
		Assert.Equal("StoreScene", Game.Scene);
		Assert.True(GameManager.Instance.isMainMenu);
		Assert.True(Game.Logged("[ads] LogScreen Remove Ads Button Clicked"));
		Game.Play("tap backBtn", "tap moreFun");
		Assert.True(Game.Logged("OpenURL https://play.google.com/store/apps/developer?id=Sample+Developer"));
		// Changing the store setting changes the developer page that the same button opens.
		GSSdk.Instance.androidStore = AndroidStore.Amazon;
		Game.Play("tap moreFun");
		Assert.True(Game.Logged("OpenURL http://www.amazon.com/s/ref=bl_sr_mobile-apps"));
	}

	[Fact]
	public void EscapeOpensExitDialogNoClosesItYesQuits()
	{
		Game.Start("wait 7.1", "key Escape");
		Assert.True(Game.Get("exitDialog").renderer.enabled);
		// While the exit dialog shows, the menu buttons are disabled and only the dialog's buttons
		// respond.
		Assert.False(Game.Get("playBtn").GetComponent<tk2dButton>().enabled);
		Assert.True(Game.Get("yesBtn").GetComponent<tk2dButton>().enabled);
		// Both taps hit disabled buttons, so the scene stays on the menu.
		Game.Play("tap playBtn", "tap storeBtn");
		Assert.Equal("MainMenu", Game.Scene);
		Game.Play("tap noBtn");
		Assert.False(Game.Get("exitDialog").renderer.enabled);
		Assert.True(Game.Get("playBtn").GetComponent<tk2dButton>().enabled);
		Game.Play("key Escape", "tap yesBtn");
		Assert.True(Game.Logged("Quit"));
		// After quitting, Commands.Run returns false for further commands.
		Assert.False(Commands.Run("wait 1"));
	}

	[Fact]
	public void RatingDialogComesOnALaterVisitAndBlocksTheMenu()
	{
		Game.Start("wait 7.1", "wait 1.1");
		// On the first menu visit the dialog stays at x -14.
		Assert.Equal(-14f, Game.Get("RatingDialog").transform.position.x);
		Game.Play("tap storeBtn", "tap backBtn", "wait 2.1");
		// A later visit, here after a store round trip, moves the dialog to x 0 after about two
		// seconds.
		Assert.Equal(0f, Game.Get("RatingDialog").transform.position.x);
		// While the dialog is at x 0, neither play nor Escape does anything.
		Game.Play("tap playBtn", "key Escape");
		Assert.Equal("MainMenu", Game.Scene);
		Assert.False(Game.Get("exitDialog").renderer.enabled);
		Game.Play("tap feedbackBtn", "wait 0.6");
		Assert.True(Game.Logged("OpenURL mailto:feedback@sampledeveloper.example?subject=Feedback%3A%20IceShakeMaker%20%7C%20v1.0%20%7C%20Android&body="));
		// The feedback button opens a mail link and moves the dialog back to x -14 within 0.6
		// seconds, after which play works again.
		Assert.Equal(-14f, Game.Get("RatingDialog").transform.position.x);
		Game.Play("tap playBtn");
		Assert.Equal("SceneSelection", Game.Scene);
	}

	[Fact]
	public void RatingIsStoredWhileClosingLastsOneVisit()
	{
		Game.Start("wait 7.1", "tap storeBtn", "tap backBtn", "wait 2.1", "tap closeRatingBtn");
		// Closing removes the dialog object, yet the next visit brings it back.
		Assert.Null(Game.Get("RatingDialog"));
		Game.Play("tap storeBtn", "tap backBtn", "wait 2.1");
		Assert.Equal(0f, Game.Get("RatingDialog").transform.position.x);
		Game.Play("tap rateBtn");
		Assert.True(Game.Logged("OpenURL https://play.google.com/store/apps/details?id=com.sampledeveloper.milkshake.maker"));
		// Rating stores RatingDialogs and RatingDate, so every later visit leaves the dialog at x
		// -14.
		Assert.True(PlayerPrefsX.GetBool("RatingDialogs"));
		Assert.True(PlayerPrefs.HasKey("RatingDate"));
		Game.Play("tap storeBtn", "tap backBtn", "wait 2.1");
		Assert.Equal(-14f, Game.Get("RatingDialog").transform.position.x);
		Assert.False(GameManager.Instance.isRatingDialog);
	}
}
