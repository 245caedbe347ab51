/*
 * Exercises the store scene and the first-launch locks through player preferences, the host log
 * and the banner flag. The Store helper reaches the store from the menu and then sets
 * StoreInventory.marketPays, which decides whether a market purchase completes and unlocks its
 * item.
 */
using Soomla.Store;
using UnityEngine;
using Xunit;

public class StoreTests
{
	static void Store(bool paid)
	{
		Game.Start("wait 7.1", "tap storeBtn", "wait 0.1");
		// Set after the store has loaded, so it governs the buy taps that follow.
		StoreInventory.marketPays = paid;
	}

	[Fact]
	public void FirstLaunchLocksTheItemsAndASecondLaunchDoesNot()
	{
		Game.Start("wait 0.1");
		Assert.True(PlayerPrefsX.GetBool("isFirstTime"));
		Assert.True(PlayerPrefsX.GetBool("BACKGROUNDS_LOCKED"));
		Assert.True(PlayerPrefsX.GetBool("TOPPINGS_LOCKED"));
		Assert.True(PlayerPrefsX.GetBool("REMOVEADS_LOCKED"));
		// With toppings unlocked, reloading scene 0 does not lock them again because the run is no
		// longer a first launch.
		Utils.unlockToppings();
		Application.LoadLevel(0);
		Game.Play("wait 0.1");
		Assert.False(PlayerPrefsX.GetBool("TOPPINGS_LOCKED"));
	}

	[Fact]
	public void AnUnpaidPurchaseUnlocksNothing()
	{
		Store(false);
		Game.Play("wait 1.1", "tap buyBackgroundsBtn", "tap buyRemoveAdsBtn");
		Assert.True(Game.Logged("OnMarketPurchaseStarted: milkshake.backgrounds"));
		// An unpaid purchase is logged as started but never as completed, so locks and the banner
		// stay as they were.
		Assert.False(Game.Logged("OnMarketPurchase: "));
		Assert.True(PlayerPrefsX.GetBool("BACKGROUNDS_LOCKED"));
		Assert.True(PlayerPrefsX.GetBool("REMOVEADS_LOCKED"));
		Assert.True(GSSdk.Instance.admobBanner);
	}

	[Fact]
	public void PaidPurchasesUnlockTheirItemsAndRemovingAdsHidesTheBanner()
	{
		Store(true);
		// Entering the store from the menu logs ad sequence 1.
		Assert.True(Game.Logged("[ads] ShowSequence 1"));
		Game.Play("tap buyBackgroundsBtn");
		Assert.False(PlayerPrefsX.GetBool("BACKGROUNDS_LOCKED"));
		Assert.True(PlayerPrefsX.GetBool("TOPPINGS_LOCKED"));
		Game.Play("tap buyToppingsBtn");
		Assert.False(PlayerPrefsX.GetBool("TOPPINGS_LOCKED"));
		Assert.True(GSSdk.Instance.admobBanner);
		// Only the buy-all purchase clears the remove-ads lock and turns the banner off; the
		// toppings purchase leaves it on.
		Game.Play("tap buyAllBtn");
		Assert.False(PlayerPrefsX.GetBool("REMOVEADS_LOCKED"));
		Assert.False(GSSdk.Instance.admobBanner);
		Assert.True(Game.Logged("OnItemPurchased: milkshake.removeads"));
	}

	[Fact]
	public void StoreHidesABannerStillShowingOnceAdsAreRemoved()
	{
		Store(false);
		Game.Play("wait 0.1");
		PlayerPrefsX.SetBool("REMOVEADS_LOCKED", false);
		Assert.True(GSSdk.Instance.admobBanner);
		// Within 0.1 seconds of the lock being cleared, the store turns a showing banner off.
		Game.Play("wait 0.1");
		Assert.False(GSSdk.Instance.admobBanner);
	}

	[Fact]
	public void BackGoesToTheMenuOrToTheFinalScene()
	{
		Store(false);
		Game.Play("tap backBtn");
		Assert.Equal("MainMenu", Game.Scene);
		// Back goes to the menu when the store was entered from it, and clears the flag.
		Assert.False(GameManager.Instance.isMainMenu);
		Application.LoadLevel("StoreScene");
		// Loaded directly without the flag, the store's back button leads to the final scene and
		// sets isReturningFromStore.
		Game.Play("wait 0.1", "tap backBtn");
		Assert.Equal("FinalScene", Game.Scene);
		Assert.True(GameManager.Instance.isReturningFromStore);
	}

	[Fact]
	public void RestoreShowsItsMessageThroughTheIosPlugin()
	{
		Game.Start("wait 7.1");
		Application.platform = RuntimePlatform.IPhonePlayer;
		Game.Play("tap restoreBtn");
		Assert.True(Game.Logged("[store] RestoreTransactions"));
		Application.platform = RuntimePlatform.OSXEditor;
		// On the editor platform the tap is only required not to throw.
		Game.Play("tap restoreBtn");
	}
}
