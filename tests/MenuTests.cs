/*
 * Checks the live_manue scene: each test waits Splash frames for the splash to finish, then clicks
 * at screen points of the 800 by 480 screen and checks the textures drawn, the platform calls
 * printed, adcall.adesn, Application.requestedLevel and the saved preferences file. Writing the
 * prefs file before the first frame sets up which levels are unlocked.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Scene
{
	/// <summary>The splash ends in the 556th frame, once Time.time * 0.09 reaches 1.</summary>
	const int Splash = 556;

	public MenuTests() : base("live_manue")
	{
	}

	[Fact]
	public void SplashFillsTheLoadingBarThenShowsTheMainMenu()
	{
		Frames(250);
		Assert.True(Drawn("Loading"));
		// At frame 250 the full bar is expected to be 280 * 0.45 = 126 wide, give or take 0.5.
		Assert.Equal(280 * 0.45f, Engine.drawn.Single(d => d.texture == "progressBarFull").rect.width, 0.5f);
		Frames(Splash - 250);
		Assert.True(Drawn("Loading"));
		Frames(1);
		Assert.False(Drawn("Loading"));
		Assert.True(Drawn("MainMenu/menu_Play_N"));
	}

	[Fact]
	public void MainMenuButtonsOpenTheLevelMapTheHelpThePagesAndTheShareSheet()
	{
		Frames(Splash);
		Click(300, 420);
		Assert.True(Drawn("LevelsMenu/level screen"));
		Assert.Equal(1, adcall.adesn);
		Click(50, 450);
		Assert.True(Drawn("MainMenu/menu_Play_N"));
		Click(600, 420);
		Assert.True(Drawn("Help"));
		Click(50, 450);
		Assert.False(Drawn("Help"));
		Click(100, 420);
		Click(600, 40);
		Assert.Equal(1, Printed("Application.OpenURL(https://play.google.com/store/apps/developer?id=Example+Studio+Games)"));
		Assert.Equal(1, Printed("Share: https://play.google.com/store/apps/details?id=YOUR_APP_ID"));
	}

	[Fact]
	public void SoundButtonStopsAndPlaysTheMenuMusic()
	{
		Frames(Splash);
		AudioSource music = Named("Menu").GetComponent<AudioSource>();
		Click(40, 40);
		Assert.False(music.isPlaying);
		Assert.True(Drawn("MainMenu/music_off"));
		Click(40, 40);
		Assert.True(music.isPlaying);
		Assert.True(Drawn("MainMenu/music_on"));
	}

	[Fact]
	public void EscapeOpensTheQuitDialogWhoseNoClosesItAndWhoseYesQuits()
	{
		Frames(Splash);
		Engine.Press(KeyCode.Escape);
		Frames(1);
		Assert.True(Drawn("dialog_frame"));
		Assert.Equal(2, adcall.adesn);
		Click(500, 400);
		Assert.True(Drawn("MainMenu/menu_Play_N"));
		Assert.False(Application.quitting);
		Engine.Press(KeyCode.Escape);
		Click(300, 400);
		Assert.True(Application.quitting);
	}

	[Fact]
	public void QuitDialogWaitsForTheSplashToEnd()
	{
		Engine.Press(KeyCode.Escape);
		Frames(1);
		Assert.Equal(1, adcall.adesn);
		Assert.False(Drawn("dialog_frame"));
		Frames(Splash);
		Assert.True(Drawn("dialog_frame"));
	}

	[Fact]
	public void UnlockedLevelLoadsTheLevelAfterItAndStartsTheSpinner()
	{
		Frames(Splash);
		Click(300, 420);
		Click(200, 250);
		Assert.Equal("2", Application.requestedLevel);
		Assert.Equal(1, Printed("Handheld.StartActivityIndicator()"));
		// The unlock is found in the file without calling PlayerPrefs.Save, so the click must have
		// saved it already.
		Assert.Contains("LockedLevel1=1", File.ReadAllLines(prefs));
	}

	[Fact]
	public void LevelStaysLockedUntilItsUnlockIsSaved()
	{
		// With only LockedLevel3 saved, the second tile (x 360) stays locked and requests nothing,
		// while the third tile (x 530) requests level 4; the first tile needs no entry.
		File.WriteAllText(prefs, "LockedLevel3=1\n");
		Frames(Splash);
		Click(300, 420);
		Assert.Equal(4, Engine.drawn.Count(d => d.texture == "LevelsMenu/lock"));
		Click(360, 250);
		Assert.Null(Application.requestedLevel);
		Click(530, 250);
		Assert.Equal("4", Application.requestedLevel);
	}
}
