/*
 * Runs the final scene (level 5) through Game's scripted taps, drags and messages, checking
 * dialogs, buttons, background and topping choice, replay, home, screenshot, sharing and masks.
 * Each test enters through Final; most then close the rating dialog, since while it is shown other
 * taps do nothing. Phone and Facebook callbacks are simulated with "send FinalScene ..." and
 * checked through logged lines.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class FinalTests
{
	/// <summary>
	/// The 1.1 s wait lets the scene's start-up finish before any tap.
	/// </summary>
	static void Final(int flavor)
	{
		Game.StartAt(5, flavor);
		Game.Play("wait 1.1");
	}

	[Fact]
	public void StartShowsTheShakeAndTheRatingDialogThatBlocksButtons()
	{
		Final(2);
		// Flavor 2 shows the mix-fruit sprite, and the toppings stay disabled.
		Assert.True(Game.Logged("[ads] ShowSequence 5"));
		Assert.Equal("mix-fruit-shake", Game.Get("glass").GetComponent<tk2dSprite>().spriteName);
		Assert.False(Game.Get("Topping1").GetComponent<tk2dButton>().enabled);
		Assert.True(PlayerPrefsX.GetBool("isRatingFirstTime"));
		// With the dialog at x 0 these two taps change nothing.
		Game.Play("wait 1", "tap bgBtn", "tap Btn_replay");
		Assert.Equal(0f, Game.Get("RatingDialog").transform.position.x);
		Assert.False(Game.Get("selectedBG").renderer.enabled);
		Assert.False(Game.Get("replayDialog").renderer.enabled);
		Game.Play("tap closeRatingBtn", "tap bgBtn");
		Assert.True(Game.Get("selectedBG").renderer.enabled);
	}

	[Fact]
	public void BackgroundsCycleAndAToppingIsChosen()
	{
		Final(1);
		Game.Play("tap closeRatingBtn");
		for (int i = 1; i <= 7; i++)
		{
			Game.Play("tap bgBtn");
			// Seven taps show bg1 to bg6, then bg1 again.
			Assert.Equal("bg" + (i == 7 ? 1 : i), Game.Get("selectedBG").GetComponent<tk2dSprite>().spriteName);
		}
		Game.Play("tap toppingsBtn");
		Assert.True(Game.Get("ToppingsDialog").renderer.enabled);
		Assert.True(Game.Get("Topping6").GetComponent<tk2dButton>().enabled);
		Game.Play("tap Topping4");
		Assert.Equal("largeTopping4", Game.Get("topping").GetComponent<tk2dSprite>().spriteName);
		Assert.True(Game.Get("topping").renderer.enabled);
		Assert.False(Game.Get("ToppingsDialog").renderer.enabled);
		Assert.False(Game.Get("Topping1").renderer.enabled);
	}

	[Fact]
	public void ReplayNoFreesButtonsReplayYesResetsAndStartsAgainAndHomeGoesToMenu()
	{
		Final(1);
		GameManager.Instance.isFruitPoured = true;
		Game.Play("tap feedbackBtn", "tap Btn_replay");
		Assert.True(Game.Get("replayDialog").renderer.enabled);
		Assert.False(Game.Get("Btn_Home").GetComponent<tk2dButton>().enabled);
		Game.Play("tap noBtn");
		Assert.True(Game.Get("Btn_Home").GetComponent<tk2dButton>().enabled);
		// Yes resets GameManager's flags and loads SceneSelection, from which a fresh two-fruit
		// run reaches game.
		Game.Play("tap Btn_replay", "tap yesBtn");
		Assert.Equal("SceneSelection", Game.Scene);
		Assert.False(GameManager.Instance.isFruitPoured);
		Assert.False(GameManager.Instance.isRatingDialog);
		Game.Play("tap twoFruitBtn", "drag Stawbery1 stawberyRect", "drag Peach1 PeachRect", "wait 2.1");
		Assert.Equal("game", Game.Scene);
		Final(1);
		GameManager.Instance.cutNum = 2;
		// Going home clears cutNum set to 2.
		Game.Play("tap rateBtn", "tap Btn_Home");
		Assert.Equal("MainMenu", Game.Scene);
		Assert.Equal(0, GameManager.Instance.cutNum);
	}

	[Fact]
	public void CaptureWritesThePngAndThePhoneCallbackShowsTheToast()
	{
		Final(1);
		string file = Path.Combine(Application.persistentDataPath, "screenshot.png");
		// Deleted first, so the signature check reads a file written by this capture.
		File.Delete(file);
		Game.Play("tap closeRatingBtn", "tap Btn_camera");
		Assert.False(Game.Get("buttons").activeSelf);
		Assert.True(Game.Logged("[android] showProgressDialog"));
		Assert.Equal(new byte[] { 137, 80, 78, 71 }, File.ReadAllBytes(file)[..4]);
		// Stands in for the phone's callback once the photo is taken; it saves, toasts and shows
		// the buttons again.
		Game.Play("send FinalScene screenShotCapture");
		Assert.True(Game.Logged("[android] savePhoto " + Application.persistentDataPath));
		Assert.True(Game.Logged("[android] showToast Wallpaper personalized successfully !"));
		Assert.True(Game.Get("buttons").activeSelf);
	}

	[Fact]
	public void ShareSignsInPostsThePhotoAndLogsOut()
	{
		Final(1);
		Game.Play("tap closeRatingBtn", "tap Btn_facebook");
		Assert.True(Game.Logged("[android] isNetworkOnline"));
		Game.Play("send FinalScene CallFBInit");
		Assert.True(Game.Logged("[android] showWaitDialog"));
		Assert.True(Game.Logged("[facebook] API POST me/photos image=InteractiveConsole.png"));
		Assert.True(Game.Logged("[android] showToast Photo posted successfully !"));
		Assert.False(Facebook.FB.IsLoggedIn);
		Assert.True(Game.Get("buttons").activeSelf);
	}

	[Fact]
	public void RefusedSignInGivesTheButtonsBack()
	{
		Final(1);
		// Restored in finally because the flag is static and would refuse sign-in in later tests
		// if Play threw.
		Facebook.FB.RefuseLogin = true;
		try
		{
			Game.Play("tap closeRatingBtn", "send FinalScene CallFBInit");
		}
		finally
		{
			Facebook.FB.RefuseLogin = false;
		}
		Assert.True(Game.Logged("The use is not logged in properly **"));
		Assert.False(Game.Logged("[facebook] API"));
		Assert.True(Game.Get("buttons").activeSelf);
	}

	[Fact]
	public void EventHandlerLoadsLevelsAndAddMaskPlacesMasksInsideItsArea()
	{
		Final(1);
		FSCMainScript script = Game.Get("FinalScene").GetComponent<FSCMainScript>();
		Assert.Same(script, FSCMainScript.Instance);
		// (3, 0) lies outside the mask area, so no copy is made; (0.5, 1) makes one at y 1 and
		// plays the eat sound.
		script.AddMask(3, 0);
		Assert.Null(Game.Get("DepthMask(Clone)"));
		script.AddMask(0.5f, 1);
		Assert.Equal(1f, Game.Get("DepthMask(Clone)").transform.position.y);
		Assert.True(Game.Get("EatSound").audio.isPlaying);
		Game.Get("FinalScene").SendMessage("eventHandler", 1);
		// The level loads on the next frame, and the background sound does not follow it.
		Host.Frame();
		Assert.Equal("MainMenu", Game.Scene);
		Assert.Null(Game.Get("bgSound"));
	}
}
