/*
 * Checks the logo level: its black sprite is hidden between 0.15 and 0.25 seconds, and level 1 is
 * loaded between 2.05 and 2.25 seconds.
 */
using UnityEngine;
using Xunit;

public class LogoTests : GameTest
{
	[Fact]
	public void LogoHidesItsBackgroundThenLoadsTheMenu()
	{
		UISprite black = Get<UISprite>("BlackBG");
		Host.Run(0.15f);
		Assert.True(black.enabled);
		Host.Run(0.1f);
		Assert.False(black.enabled);
		Host.Run(1.8f);
		Assert.Equal(0, Application.loadedLevel);
		Host.Run(0.2f);
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(GameObject.Find("Characterselection"));
		Assert.Empty(Host.Errors);
	}
}
