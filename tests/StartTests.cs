using Soomla.Store;
using UnityEngine;
using Xunit;

public class StartTests {
	[Fact]
	public void StartKeepsTheScreenAwakeSignsInSetsUpTheStoreAndLoadsTheSplash() {
		Play.Start();
		// This is true before any frame runs, since Boot's Load already built init's scene and
		// called Awake on its components.
		Assert.True(Social.localUser.authenticated);
		Engine.Run(1);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.True(GameObject.Find("CoreEvents"));
		Assert.IsType<VirtualCurrencyPack>(StoreInfo.GetItemByItemId("gold_pack_10"));
		// init's object is gone, so a plain, non-additive load replaced its scene within that
		// first second.
		Assert.False(GameObject.Find("init"));
		Assert.True(GameObject.Find("wildcard"));
	}

	[Fact]
	public void MusicIsKeptThroughLoadsAndANewClipStartsWhenOneEnds() {
		Play.Start();
		GameObject music = GameObject.Find("soundtrack");
		// Past the longest clip, and off every clip's end.
		Engine.Run(6.5f);
		// It is the same object after 6.5 seconds, so the soundtrack was kept through the loads,
		// not rebuilt.
		Assert.Same(music, GameObject.Find("soundtrack"));
		Assert.True(music.GetComponent<AudioSource>().isPlaying);
	}

	[Fact]
	public void SplashOpensTheIntroAfterThreeSecondsAndTheIntroTheMenuAfterSeven() {
		Play.Start();
		Engine.Run(3);
		Assert.False(GameObject.Find("intro"));
		Engine.Run(0.5f);
		Assert.True(GameObject.Find("intro"));
		Engine.Run(6.5f);
		// Ten seconds in all is still too early and eleven is enough, which puts the menu about
		// seven seconds after the intro appeared.
		Assert.False(GameObject.Find("menu"));
		Engine.Run(1);
		Assert.True(GameObject.Find("menu"));
	}

	[Fact]
	public void ATapOnTheIntroOpensTheMenu() {
		Play.Start();
		Engine.Run(4);
		Engine.Tap(800, 400);
		// The tap is read in the first of these frames; Frame clears it afterwards, so it counts
		// only once.
		Engine.Run(0.1f);
		Assert.True(GameObject.Find("menu"));
	}

	[Fact]
	public void OptionsSaveMusicAndControlsAndTheIntroOfTheNextStartMutes() {
		string folder = Play.Menu(0);
		AudioSource music = GameObject.Find("soundtrack").GetComponent<AudioSource>();
		Assert.Equal(1, music.volume);
		Play.Tap("Options");
		Play.Tap("Music: ON");
		Assert.Equal(0, music.volume);
		Play.Tap("Controls: SWIPE");
		Play.Start(folder);
		Engine.Run(4);
		// Four seconds puts the second start in its intro, and the saved mute already holds there.
		Assert.Equal(0, GameObject.Find("soundtrack").GetComponent<AudioSource>().volume);
		Engine.Run(7);
		Play.Tap("Options");
		Assert.Equal(1, Play.Count("Music: OFF"));
		Assert.Equal(1, Play.Count("Controls: GYRO"));
		Play.Tap("Back");
		Assert.Equal(1, Play.Count("Best Drivers"));
		// A menu started with no soundtrack object still toggles and saves the music setting.
		Play.Start(scene: "menu");
		Engine.Run(1);
		Play.Tap("Options");
		Play.Tap("Music: ON");
		Assert.Equal(1, Play.Count("Music: OFF"));
		Assert.Equal(1, PlayerPrefs.GetInt("musicMute"));
	}

	[Fact]
	public void EscapeQuits() {
		Play.Menu(0);
		Play.Tap("Play");
		Engine.Press("escape");
		Engine.Run(1);
		Assert.True(Engine.quit);
	}
}
