/*
 * Checks tween-driven motion: the menu title drops to y 1.47 and then starts shaking, and a
 * released fruit in level 2 moves back to where it was picked up.
 */
using UnityEngine;
using Xunit;

public class TweenTests
{
	[Fact]
	public void TitleDropCallsAnimateLogoWhichShakesTheTitle()
	{
		Game.Start("wait 7.1", "wait 1.9");
		// Nine seconds into the run the title has not yet tilted; 0.2 seconds later it has landed
		// and is rotating.
		Assert.Equal(0f, Game.Get("title").transform.eulerAngles.z);
		Game.Play("wait 0.2");
		Transform title = Game.Get("title").transform;
		Assert.Equal(1.47f, title.position.y, 3);
		Assert.NotEqual(0f, title.eulerAngles.z);
	}

	[Fact]
	public void ReleasedFruitGoesBackWhereItWasPicked()
	{
		Game.StartAt(2, 0);
		Game.Play("tap twoFruitBtn", "drag Stawbery1 0,0 1,1");
		// Right after release the fruit is away from its start, and one second later it is back at
		// (-4.5, -2.4).
		Assert.NotEqual(-4.5f, Game.Get("Stawbery1").transform.position.x);
		Game.Play("wait 1");
		Assert.Equal(-4.5f, Game.Get("Stawbery1").transform.position.x, 3);
		Assert.Equal(-2.4f, Game.Get("Stawbery1").transform.position.y, 3);
	}
}
