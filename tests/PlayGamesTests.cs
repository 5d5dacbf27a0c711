/*
 * Checks the menu's Play Games buttons; starting at the menu skips init, so Social.Active is still
 * Boot's local platform, where nobody is signed in until Connect.
 */
using UnityEngine;
using Xunit;

public class PlayGamesTests {
	[Fact]
	public void HomeShowsTheSelectedCarAndBestDriversTheLeaderboard() {
		Play.Menu(0);
		Assert.Equal(1, Play.Count("car0"));
		Assert.Contains("leaderboard", Play.Output(() => Play.Tap("Best Drivers")));
	}

	[Fact]
	public void ConnectSignsInWhenNobodyIs() {
		Play.Start(scene: "menu");
		Engine.Run(1);
		Assert.False(Social.localUser.authenticated);
		Play.Tap("Options");
		Play.Tap("CONNECT Google Play");
		Assert.True(Social.localUser.authenticated);
	}
}
