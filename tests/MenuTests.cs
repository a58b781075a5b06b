/*
 * Drives a fresh scripted Game per test through waits, key presses and taps, then checks camera
 * depths, DecafManager static flags and the order of loaded scenes. Some tests set DecafManager
 * fields directly before acting so the later asserts show what the menu changed. Depth reads each
 * screen's camera: -100 means pushed behind, 0 means in front. Scenes lists scene indices in load
 * order, starting at the splash scene 0.
 */
using UnityEngine;
using Xunit;

public class MenuTests {

	static float Depth(string name) => GameObject.Find(name).camera.depth;

	[Fact]
	public void MainMenuMakesItsScreensBehindAndEscapeBringsTheQuitScreen() {
		// Waiting 1.1 gets past the splash, which StartTests expects to load the menu after about
		// one second.
		var game = new Game().Do("wait 1.1");
		Assert.Equal(-100, Depth("toolScreen"));
		Assert.Equal(-100, Depth("quitScreen"));
		game.Do("key Escape", "wait 0.1");
		game.At("quitScreen in front");
		Assert.Equal(-100, Depth("Main Camera"));
	}

	[Fact]
	public void QuitScreenCloseRestoresAndUnpausesAndQuitEndsTheProgram() {
		var game = new Game().Do("wait 1.1", "key Escape", "wait 0.1");
		// Set directly so the Close tap can be shown to clear it.
		DecafManager.pauseOn = true;
		game.Do("tap Quit_btnClose", "wait 0.1");
		Assert.Equal(0, Depth("Main Camera"));
		Assert.False(DecafManager.pauseOn);
		game.Do("key Escape", "wait 0.1", "tap Quit_btnQuit", "wait 1");
		game.At("quit");
		Assert.True(Application.quit);
	}

	[Fact]
	public void ToolsScreenSwitchesSoundAndMusicAndClosesOnEscape() {
		var game = new Game().Do("wait 1.1", "tap btnTool", "wait 0.1");
		game.At("toolScreen in front");
		Assert.True(DecafManager.pauseOn);
		game.Do("tap btnSoundOn", "wait 0.1", "tap btnMusicOn", "wait 0.1");
		game.At("btnSoundOn plays sound 0");
		game.At("btnSoundOff shown");
		game.At("btnMusicOff shown");
		// With sound turned off first, the music toggle is expected to play no sound.
		Assert.False(game.Has("btnMusicOn plays sound 0"));
		Assert.False(DecafManager.soundOn || DecafManager.musicOn);
		game.Do("tap btnMusicOff", "wait 0.1", "key Escape", "wait 0.1");
		Assert.True(DecafManager.musicOn);
		Assert.Equal(0, Depth("Main Camera"));
		Assert.False(DecafManager.pauseOn);
	}

	[Fact]
	public void HiddenButtonCannotBeTapped() {
		// btnSoundOff is hidden while sound is on, so this tap must change nothing.
		var game = new Game().Do("wait 1.1", "tap btnTool", "wait 0.1", "tap btnSoundOff", "wait 0.1");
		Assert.True(DecafManager.soundOn);
		Assert.False(game.Has("btnSoundOff plays sound 0"));
	}

	[Fact]
	public void CameraStackRestoresTheCameraBeforeTheLastOneBroughtInFront() {
		var game = new Game().Do("wait 1.1", "tap btnTool", "wait 0.1");
		DecafManager.putCameraOnFront(GameObject.Find("quitScreen").camera);
		Assert.Equal(new float[] { -100, -100, 0 }, new[] { Depth("Main Camera"), Depth("toolScreen"), Depth("quitScreen") });
		// Two restores still leave toolScreen in front, so only the camera before the latest push
		// is kept, not a longer history.
		DecafManager.restorePrevCamera();
		DecafManager.restorePrevCamera();
		Assert.Equal(new float[] { -100, 0, -100 }, new[] { Depth("Main Camera"), Depth("toolScreen"), Depth("quitScreen") });
	}

	[Fact]
	public void PlayResetsLivesAndLevelAndGoesThroughSceneSixToTheGame() {
		var game = new Game().Do("wait 1.1");
		DecafManager.lifes = 1;
		DecafManager.setLevel(3);
		game.Do("tap btnPlay", "wait 0.1");
		// Splash, menu, scene 6, then game scene 2.
		Assert.Equal("0 1 6 2", game.Scenes);
		Assert.Equal(3, DecafManager.lifes);
		Assert.Equal(0, DecafManager.getLevel());
	}

	[Fact]
	public void GameOverShowsTheInterstitialWhoseReturnLoadsTheGameOverScreen() {
		var game = new Game();
		Application.LoadLevel(3);
		game.Do("wait 0.1");
		// Scene 3 is expected to move on to scene 4 within 0.1 seconds, with no input.
		Assert.Equal("0 3 4", game.Scenes);
	}

	[Fact]
	public void GameOverScreenShowsTheScoresAndOffersQuitAndPlay() {
		var game = new Game();
		DecafManager.setLevel(12);
		Application.LoadLevel(4);
		game.Do("wait 0.1");
		game.At("Score: score: 1,200");
		// The doubled backslash makes the expected text hold a literal backslash-n, not a newline.
		game.At("Maxscore: High Score\\n0 / N/A\\nHigh Accumulated Score\\n0 / N/A");
		game.Do("key Escape", "wait 0.1", "tap Quit_btnClose", "wait 0.1", "tap btnPlay", "wait 0.1");
		game.At("quitScreen in front");
		game.At("btnPlay plays sound 0");
		Assert.Equal("0 4 6 2", game.Scenes);
	}

	[Fact]
	public void LeaderboardSceneClosesByButtonOrEscape() {
		var game = new Game().Do("wait 1.1", "tap btnLeaderboardScene", "wait 0.1");
		game.Do("tap btnCloseLeaderboard", "wait 0.1", "tap btnLeaderboardScene", "wait 0.1", "key Escape", "wait 0.1");
		Assert.Equal("0 1 7 1 7 1", game.Scenes);
	}
}
