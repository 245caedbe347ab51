/*
 * The splash stays up until seven seconds, then the main menu loads and logs its screen and banner
 * messages.
 */
using Xunit;

public class StartTests
{
	[Fact]
	public void SplashLoadsMainMenuAfterSevenSeconds()
	{
		Game.Start("wait 6.9");
		Assert.Equal("Splash", Game.Scene);
		Game.Play("wait 0.2");
		Assert.Equal("MainMenu", Game.Scene);
		Assert.True(Game.Logged("[ads] LogScreen On Main Menu"));
		Assert.True(Game.Logged("Show Add and Banner in Main menu1"));
	}
}
