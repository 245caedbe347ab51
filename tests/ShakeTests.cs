/*
 * Plays the blending level, entered directly as level 4 with a chosen flavor, where five
 * ingredients are dragged into the jug one after another. Each pour takes about a second, takes
 * the dragging away from its bowl and hands it to the next ingredient. Only after all five does
 * the jug cap respond, and only after capping and two blender taps does the next button appear.
 */
using UnityEngine;
using Xunit;

public class ShakeTests
{
	[Fact]
	public void PouringAllFiveThenCapBlendAndNextReachTheFinalScene()
	{
		Game.StartAt(4, 2);
		Game.Play("wait 0.1");
		Assert.False(Game.Get("fruitBowl1").activeSelf);
		Assert.False(Game.Get("nextBtn").renderer.enabled);
		Game.Play("drag fruitBowl blenderJug");
		// A drag onto the jug snaps the bowl to x 1.5 and removes its Drag, so it cannot be
		// dragged again.
		Assert.Equal(1.5f, Game.Get("fruitBowl").transform.position.x, 3);
		Assert.Null(Game.Get("fruitBowl").GetComponent<Drag>());
		Game.Play("wait 1.1");
		Assert.True(GameManager.Instance.isFruitPoured);
		Assert.True(Game.Get("fruitInjug").renderer.enabled);
		Assert.NotNull(Game.Get("IceCreambowl").GetComponent<Drag>());
		Game.Play("drag IceCreambowl blenderJug", "wait 1.1", "drag milkBottle blenderJug", "wait 1.1", "drag sugarBowl blenderJug", "wait 1.1");
		Assert.Equal("sugar-bowl-empty", Game.Get("sugarBowl").GetComponent<tk2dSprite>().spriteName);
		// Four pours are not enough: the cap stays disabled until the ice is poured.
		Assert.False(Game.Get("jugCap").GetComponent<tk2dButton>().enabled);
		Game.Play("drag icePlate blenderJug", "wait 1.1");
		Assert.True(Game.Get("jugCap").GetComponent<tk2dButton>().enabled);
		Game.Play("tap jugCap", "wait 0.6");
		// Tapping the enabled cap moves it to a local y of about 0.866 within 0.6 seconds.
		Assert.Equal(0.8663297f, Game.Get("jugCap").transform.localPosition.y, 3);
		Game.Play("tap blenderBtn");
		// The first blender tap shows the liquid, hides the ice and keeps next disabled; a second
		// tap a second later sets the sprite back and shows next.
		Assert.Equal("OFF", Game.Get("blenderBtn").GetComponent<tk2dSprite>().spriteName);
		Assert.True(Game.Get("Shakeliquid").renderer.enabled);
		Assert.False(Game.Get("IceInJug").renderer.enabled);
		Assert.False(Game.Get("nextBtn").GetComponent<tk2dButton>().enabled);
		Game.Play("wait 1", "tap blenderBtn");
		Assert.Equal("ON", Game.Get("blenderBtn").GetComponent<tk2dSprite>().spriteName);
		Assert.True(Game.Get("nextBtn").renderer.enabled);
		Game.Play("tap nextBtn");
		Assert.Equal("FinalScene", Game.Scene);
	}

	[Fact]
	public void JugCapBeforeTheFivePoursDoesNothingAndBackGoesToCutting()
	{
		Game.StartAt(4, 1);
		Game.Play("wait 0.1", "tap jugCap", "tap blenderBtn", "wait 1");
		// Before any pour the cap stays at y 0 and the blender sprite name remains empty.
		Assert.Equal(0f, Game.Get("jugCap").transform.position.y);
		Assert.Equal("", Game.Get("blenderBtn").GetComponent<tk2dSprite>().spriteName);
		Assert.False(Game.Get("fruitBowl").activeSelf);
		Game.Play("tap backBtn");
		Assert.Equal("game", Game.Scene);
	}
}
