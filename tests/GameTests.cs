/*
 * Plays the desktop build through the host's typed commands and checks what the game prints and
 * the state of the scene: the countdown, the level layout, running and jumping, deaths and lives,
 * level changes, pausing, the debug capture, and the score and speed formulas. Most tests reach
 * the run through Play, and some set DecafManager's static fields or move Preso directly to reach
 * a case quickly. The tests share static engine and game state, so Game reruns DecafManager's
 * static initializer for each one and the assembly turns off parallel test runs.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests {

	/// From the menu's Play button into scene 2, as a player gets there.
	static Game Play() => new Game().Do("wait 1.1", "tap btnPlay", "wait 0.05");

	static Transform Preso => GameObject.Find("Preso").transform;

	[Fact]
	public void CountdownBeepsEveryHalfSecondWithTheGamePausedThenStartsTheMusic() {
		// Play ends three frames after the tap at 60 frames a second, and by then the host has
		// already gone through scene 6 into scene 2.
		var game = Play();
		DecafManager.musicOn = false;
		Assert.NotNull(GameObject.Find("Mascara(Clone)"));
		game.Do("wait 1.9");
		Assert.Equal(-6, Preso.position.x);
		Assert.True(DecafManager.pauseOn);
		game.Do("wait 0.2");
		float three = game.At("Countdown: 3");
		Assert.Equal(three + 0.5f, game.At("Countdown: 2"), 2);
		Assert.Equal(three + 1, game.At("Countdown: 1"), 2);
		Assert.Equal(three + 1.5f, game.At("Countdown: run for your freedom!\\n\\n\\n\\n"), 2);
		// The sound indices follow the three AudioSources that Scenes gives Countdown: sound 0
		// beeps three times, and then sounds 1 and 2 play.
		Assert.Equal(3, game.lines.Count(l => l.EndsWith("Countdown plays sound 0")));
		game.InOrder("Countdown plays sound 1", "Countdown plays sound 2");
		game.At("Countdown volume 0");
		game.At("Countdown unmuted");
		Assert.Null(GameObject.Find("Mascara(Clone)"));
		Assert.False(DecafManager.pauseOn);
	}

	[Fact]
	public void LevelIsFloorFromMinusEightToPastTheEndWithAWallAsTallAsEachStep() {
		Play();
		// Tiles are 1 wide and centred, so the leftmost tile's left edge is its x minus 0.5; only
		// floor tiles get layer 12.
		var tiles = Engine.scene.Where(g => g.layer == 12).ToList();
		Assert.Equal(-8, tiles.Min(g => g.transform.position.x) - 0.5f, 3);
		Assert.True(tiles.Max(g => g.transform.position.x) + 0.5f > DecafManager.nextLevelDelta + 5);
		Assert.All(tiles.Where(g => g.transform.position.x < 1 || g.transform.position.x > DecafManager.nextLevelDelta - 6), g => Assert.Contains("Medium", g.name));
		Assert.Contains(tiles, g => g.name.Contains("Small"));
		Assert.Contains(tiles, g => g.name.Contains("Big"));
		var starts = tiles.Where(g => g.name.Contains("-L(")).ToList();
		var walls = Engine.scene.Where(g => g.tag == "Pared").ToList();
		Assert.Equal(starts.Count, walls.Count);
		var steps = new Dictionary<string, float> { { "Small", 0 }, { "Medium", 2.5f }, { "Big", 3.5f } };
		foreach (var wall in walls) {
			// Each wall stands 0.52 left of a tile whose name holds -L(, and its height follows
			// that tile's size: a Big step gets a 3.5 wall and a Small one a wall of 0.
			var first = starts.Single(g => System.Math.Abs(g.transform.position.x - 0.52f - wall.transform.position.x) < 0.001f);
			Assert.Equal(steps[first.name.Split('-')[1]], wall.collider2D.size.y);
		}
		Assert.Equal(-4.5f, GameObject.Find("Floor-Start(Clone)").transform.position.x);
		Assert.Equal(DecafManager.nextLevelDelta + 3.5f, GameObject.Find("Floor-End(Clone)").transform.position.x);
	}

	[Fact]
	public void RunnerRunsAndJumpsOnButtonOrTapWhileTheCameraFollowsAndTheHudCounts() {
		// Engine.Frame clears input after each frame, so button Jump is a single one-frame press.
		var game = Play().Do("wait 2.5", "button Jump", "wait 1.2");
		game.InOrder("Preso plays sound 0", "Preso animation aSaltar", "Preso animation aCaer", "Preso animation aCorrer");
		Assert.True(Preso.position.x > 0);
		Assert.Equal(DecafManager.presoPos.x + 4, GameObject.Find("Main Camera").transform.position.x);
		Assert.True(GameObject.Find("Background").renderer.material.mainTextureOffset.x > 0.4f);
		Assert.True(Time.timeScale > 1);
		game.At("Score: 1");
		game.At("Level: level 1");
		Assert.NotNull(GameObject.Find("Lifex3(Clone)"));
		game.Do("tap Preso", "wait 0.1");
		Assert.Equal(2, game.lines.Count(l => l.EndsWith("Preso plays sound 0")));
		// A sprite whose bottom edge stands a hair above the floor still counts as on the ground.
		Preso.renderer.size = new Vector2(1, 0.97f);
		game.Do("wait 1", "button Jump", "wait 0.1");
		Assert.Equal(3, game.lines.Count(l => l.EndsWith("Preso plays sound 0")));
	}

	[Fact]
	public void TapOnTheToolButtonInPlayOpensToolsWithoutAJump() {
		// btnTool is Preso's noTouchZone, so this tap brings the tool screen forward and no jump
		// sound plays.
		var game = Play().Do("wait 2.5", "tap btnTool", "wait 0.5");
		game.At("toolScreen in front");
		Assert.False(game.Has("Preso plays sound 0"));
	}

	[Fact]
	public void WallKillsTheRunnerTakingALifeAndAfterTheLastTheGameIsOver() {
		var game = Play().Do("wait 4");
		game.InOrder("Preso hidden", "Preso plays sound 1");
		Assert.NotNull(GameObject.Find("Preso.Muriendo(Clone)"));
		game.Do("wait 2");
		Assert.Equal(2, DecafManager.lifes);
		Assert.NotNull(GameObject.Find("Lifex2(Clone)"));
		// Each lost life reloads the game through scene 6, so one death adds 6 2 to the scene
		// list.
		Assert.Equal("0 1 6 2 6 2", game.Scenes);
		DecafManager.lifes = 1;
		game.Do("wait 6");
		Assert.Equal("0 1 6 2 6 2 3 4", game.Scenes);
		game.At("Score: score: " + DecafManager.getScore());
	}

	[Fact]
	public void PastTheLevelEndTheNextLevelLoadsFasterFromItsScore() {
		var game = Play().Do("wait 2.2");
		// Putting Preso just past nextLevelDelta ends the level, which goes through scene 5 back
		// into scene 2.
		Preso.position = new Vector3(DecafManager.nextLevelDelta + 2.9f, -0.86f, 0);
		game.Do("wait 0.2");
		Assert.EndsWith("2 5 2", game.Scenes);
		game.Do("wait 2.2");
		game.At("Level: level 2");
		game.At("Score: 100");
		Assert.Equal(1.05f, Time.timeScale, 2);
	}

	[Fact]
	public void EscapePausesTheRunAndTheQuitScreenResumesIt() {
		var game = Play().Do("wait 2.4", "key Escape", "wait 0.1");
		float x = Preso.position.x;
		game.Do("wait 0.5");
		Assert.Equal(x, Preso.position.x);
		Assert.Equal("", GameObject.Find("Score").guiText.text);
		Assert.Equal("", GameObject.Find("Level").guiText.text);
		game.Do("tap Quit_btnClose", "wait 0.1");
		Assert.True(Preso.position.x > x);
		game.InOrder("Countdown unmuted", "quitScreen in front", "Countdown muted", "Main Camera in front", "Countdown unmuted");
	}

	[Fact]
	public void DebugShowsFramesAndTimeScaleAndCapturesAFileAFrame() {
		DecafManager.showDebug = true;
		var game = Play().Do("wait 2");
		game.At("Debug: FPS: 60\\nTS: 1.00\\n");
		string folder = Path.Combine(Path.GetTempPath(), "runner-shots");
		// The folder starts empty, so the file count covers only this capture.
		if (Directory.Exists(folder)) Directory.Delete(folder, true);
		Application.LoadLevel(2);
		game.Do("wait 0.01");
		DecafManager.captureDebug = true;
		GameObject.Find("Debug").GetComponent<DebugScript>().folder = folder;
		int frame = Time.frameCount;
		game.Do("wait 1");
		// Capturing sets 30 frames a second, and each frame run from here writes one file whose
		// name ends in shot.png.
		Assert.Equal(30, Time.captureFramerate);
		Assert.Equal(Time.frameCount - frame, Directory.GetFiles(folder, "* shot.png").Length);
	}

	[Fact]
	public void ScoreCountsLevelsAndDistanceCappedAtTheEndAndKeptForNegativeX() {
		new Game();
		DecafManager.setLevel(2);
		// Level 2 with a distance of 37.8 gives 2 × 100 + 37 = 237; a negative distance leaves the
		// score at 237, and a distance of 150 is capped at 300.
		DecafManager.setScore(37.8f);
		Assert.Equal(237, DecafManager.getScore());
		DecafManager.setScore(-3);
		Assert.Equal(237, DecafManager.getScore());
		DecafManager.setScore(150);
		Assert.Equal(300, DecafManager.getScore());
	}

	[Fact]
	public void TimeScaleRisesWithLevelAndDistance() {
		var game = new Game().Do("wait 1.1");
		DecafManager.setLevel(2);
		Application.LoadLevel(2);
		game.Do("wait 2.2");
		Preso.position = new Vector3(40, -0.86f, 0);
		game.Do("wait 0.05");
		// For example, level 2 at x = 40 gives 1 + 0.1 + 0.1 = 1.2.
		Assert.Equal(1 + 2 * 0.05f + Preso.position.x / 400, Time.timeScale, 2);
	}

	[Fact]
	public void JumpsAreRefusedWhilePausedAndOutsideTheRun() {
		// Jumps are tried during the countdown, at x = -5 and just past nextLevelDelta; the run
		// goes on, yet the jump animation never plays.
		var game = Play().Do("wait 1", "button Jump", "wait 1.5");
		Preso.position = new Vector3(-5, -0.86f, 0);
		game.Do("button Jump", "wait 0.2");
		Preso.position = new Vector3(DecafManager.nextLevelDelta + 0.5f, -0.86f, 0);
		game.Do("wait 0.05", "button Jump", "wait 0.2");
		game.At("Preso animation aCorrer");
		Assert.False(game.Has("Preso animation aSaltar"));
	}
}
