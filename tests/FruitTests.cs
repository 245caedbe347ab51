/*
 * Plays the fruit selection (level 2) and cutting (level 3) scenes through Game's scripted taps,
 * drags and waits. The tests check when a placed fruit counts, how cuts advance fruitNum and
 * cutNum, and which scene loads next.
 */
using UnityEngine;
using Xunit;

public class FruitTests
{
	/// <summary>
	/// A vertical stroke drags 1.2 down, a horizontal one 1.2 right; 0.9 down cuts nothing.
	/// </summary>
	const string Vertical = "drag knife -1.5,0 -1.5,-1.2";
	const string Horizontal = "drag knife 0,0 1.2,0";

	[Fact]
	public void TwoFruitsPlacedLoadTheCuttingSceneWithTheFlavorKept()
	{
		Game.StartAt(2, 0);
		GameManager.Instance.cutNum = 3;
		Game.Play("tap twoFruitBtn", "drag Stawbery2 stawberyRect");
		Assert.True(Game.Get("stawberyRect").renderer.enabled);
		Assert.False(Game.Get("Stawbery2").renderer.enabled);
		Assert.Null(Game.Get("Stawbery1").GetComponent<Drag>());
		// The scene loads between 1.9 s and 2.1 s after the second fruit, keeping flavor 1 and
		// clearing cutNum.
		Game.Play("drag Peach3 PeachRect", "wait 1.9");
		Assert.Equal("SceneSelection", Game.Scene);
		Game.Play("wait 0.2");
		Assert.Equal("game", Game.Scene);
		Assert.Equal(1, GameManager.Instance.selectedFlavor);
		Assert.Equal(0, GameManager.Instance.cutNum);
	}

	[Fact]
	public void ASlotCountsOnceAndGrapesNeverCount()
	{
		Game.StartAt(2, 0);
		// Grapes dropped on MangoRect leave that slot empty, so a mango is still needed.
		Game.Play("tap mixFruitBtn", "drag Apple1 AppleRect", "drag Peach1 Peach2Rect", "drag Banana1 BananaRect", "drag Grapes1 MangoRect", "wait 3");
		Assert.Equal("SceneSelection", Game.Scene);
		Assert.False(Game.Get("MangoRect").renderer.enabled);
		Assert.Equal(2, GameManager.Instance.selectedFlavor);
		Game.Play("drag Mango2 MangoRect", "wait 2.1");
		Assert.Equal("game", Game.Scene);
	}

	[Fact]
	public void MixCuttingRunCutsFourFruitsThenLoadsTheBlender()
	{
		Game.StartAt(3, 2);
		Game.Play("wait 2", Vertical, "wait 2", Horizontal, "wait 2");
		Assert.True(GameManager.Instance.isPeachFullyCutted);
		Assert.Equal(3, GameManager.Instance.fruitNum);
		Game.Play(Vertical, "wait 2", Horizontal, "wait 2", Horizontal, "wait 2");
		Assert.True(GameManager.Instance.isAppleFullyCutted);
		Game.Play(Vertical, "wait 2");
		// The third apple piece is scaled to 0.7.
		Assert.Equal(0.7f, Game.Get("AppleCut3").transform.localScale.x, 3);
		Game.Play(Horizontal, "wait 2", Horizontal, "wait 2", Horizontal, "wait 2");
		Assert.True(Game.Get("MangoCut10").renderer.enabled);
		for (int i = 0; i < 5; i++) Game.Play(Horizontal, "wait 2");
		Assert.True(Game.Get("BananaCut5").renderer.enabled);
		Assert.Equal("game", Game.Scene);
		Game.Play("wait 4");
		Assert.Equal("ShakeMaking", Game.Scene);
	}

	[Fact]
	public void AKnifeDragShortOfTheEndCutsNothing()
	{
		Game.StartAt(3, 1);
		Game.Play("wait 2", "drag knife -1.5,0 -1.5,-0.9", "wait 2.5");
		Assert.False(Game.Get("StawberyCut1").renderer.enabled);
		Assert.Equal(0, GameManager.Instance.cutNum);
		Game.Play(Vertical);
		Assert.True(Game.Get("StawberyCut1").renderer.enabled);
		Assert.Equal(1, GameManager.Instance.cutNum);
	}

	[Fact]
	public void AFruitWhoseLastCutIsVerticalGoesOnToTheNextFruit()
	{
		Game.StartAt(3, 1);
		// Removing the second entry makes the vertical stroke the strawberry's last cut.
		Game.Get("Stawbery").GetComponent<FruitCutting>().arrObject.RemoveAt(1);
		Game.Play("wait 2", Vertical, "wait 2.1");
		Assert.Equal(2, GameManager.Instance.fruitNum);
		Assert.Equal(0, GameManager.Instance.cutNum);
	}

	[Fact]
	public void BackButtonsLoadThePreviousScenes()
	{
		Game.StartAt(3, 1);
		Game.Play("tap backBtn");
		Assert.Equal("SceneSelection", Game.Scene);
		Game.Play("tap backBtn");
		Assert.Equal("MainMenu", Game.Scene);
	}
}
