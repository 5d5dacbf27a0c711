/*
 * Spends 20 gold on a car (10) and an engine upgrade (6), then boots again in the same folder,
 * whose prefs file must bring back car1, 4 gold and level 2.
 */
using UnityEngine;
using Xunit;

public class SavedTests {
	[Fact]
	public void ASecondStartFindsTheCarTheLevelTheSelectionAndTheGold() {
		string folder = Play.Menu(20);
		Play.Tap("Play");
		Play.Tap("Buy");
		Play.Tap("Customize", 1);
		Play.Tap("Upgrade (6 gold)");
		Play.Start(folder);
		Engine.Run(11);
		Assert.Equal(1, Play.Count("car1"));
		Play.Tap("Play");
		Assert.Equal(1, Play.Count("You have 4 gold"));
		Play.Tap("Customize", 1);
		Assert.Equal(1, Play.Count("Engine\nlevel 2"));
	}
}
