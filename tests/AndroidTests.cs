/*
 * Drives the game as an Android player through the host's typed commands and checks the lines the
 * Java bridge prints for banner, analytics, Play Games, interstitial and share calls. Each test
 * starts a fresh Game with android set, so taps arrive as touches, and Engine.Start resets the
 * bridge's sign-in and scores. The checks go by printed text: At requires that a line was printed,
 * and InOrder requires the lines in that sequence.
 */
using UnityEngine;
using Xunit;

public class AndroidTests {

	/// <summary>
	/// Calls on objects fetched from the activity class print as java, the class path and a dot,
	/// then the field and the method.
	/// </summary>
	const string Activity = "java com.decaf.unityplayer.MainActivity.";

	[Fact]
	public void MenuShowsTheBannerAndPlaySendsItsEventIntoAGameWithoutIt() {
		var game = new Game(android: true).Do("wait 1.1", "tap btnPlay", "wait 0.1");
		game.InOrder(Activity + "bannerWrapper.show()", Activity + "analyticsWrapper.sendEvent(Play, Play)");
		game.InOrder("scene 2", Activity + "bannerWrapper.hide()");
	}

	[Fact]
	public void GameOverSubmitsTheScoreAndTheClosedInterstitialShowsItAsHighScore() {
		var game = new Game(android: true).Do("wait 1.1", "tap btnPlay", "wait 0.1");
		// With one life left the first death ends the game, so five seconds are enough to reach
		// the game-over scenes 3 and 4 that the scene list checks.
		DecafManager.lifes = 1;
		game.Do("wait 5");
		long score = DecafManager.getScore();
		Assert.Equal("0 1 6 2 3 4", game.Scenes);
		game.At(Activity + "analyticsWrapper.sendEvent(gameLevel, Level_1)");
		game.At(Activity + "playWrapper.submitScore(" + score + ")");
		game.At(Activity + "interstitialWrapper.setReturnAction(Main Camera, loadGameoverReplayScene)");
		game.InOrder(Activity + "interstitialWrapper.show()", "scene 4");
		// High Score and High Accumulated Score both show the one submitted score, because
		// Engine.Start zeroes the bridge's maximum and sum before each test.
		game.At("Maxscore: High Score\\n" + score + " / \\nHigh Accumulated Score\\n" + score + " / ");
		Assert.Equal(2, game.lines.FindAll(l => l.EndsWith(Activity + "bannerWrapper.show()")).Count);
	}

	[Fact]
	public void LeaderboardButtonsSendTheirEventsAndOpenThePlayGamesViews() {
		var game = new Game(android: true).Do("wait 1.1", "tap btnLeaderboardScene", "wait 0.1",
			"tap btnLeaderboardHS", "wait 0.1", "tap btnLeaderboardAHS", "wait 0.1", "tap btnAchievements", "wait 0.1");
		game.InOrder(Activity + "analyticsWrapper.sendEvent(Leaderboard, HighScores)", Activity + "playWrapper.displayLeaderboard()");
		game.InOrder(Activity + "analyticsWrapper.sendEvent(Leaderboard, AccumulatedHighScores)", Activity + "playWrapper.displayAccleaderboard()");
		game.InOrder(Activity + "analyticsWrapper.sendEvent(Leaderboard, Achievements)", Activity + "playWrapper.displayAchievements()");
	}

	[Fact]
	public void SignInAndOutSwapTheirButtons() {
		var game = new Game(android: true).Do("wait 1.1", "tap GPlusSignin", "wait 0.1");
		game.InOrder(Activity + "playWrapper.logIn()", "GPlusSignin hidden");
		game.At("GPlusSignout shown");
		game.At("GPlusConnecting hidden");
		game.Do("tap GPlusSignout", "wait 0.1");
		game.InOrder(Activity + "playWrapper.logOut()", "GPlusSignin shown");
		// Checks the renderer itself to confirm the button's final state after signing out.
		Assert.False(GameObject.Find("GPlusSignout").renderer.enabled);
	}

	[Fact]
	public void ShareSendsItsEventAndCallsTheActivity() {
		var game = new Game(android: true).Do("wait 1.1", "tap btnShare", "wait 0.1");
		game.At("btnShare plays sound 0");
		game.InOrder(Activity + "analyticsWrapper.sendEvent(Share, buttonShare)", "java com.unity3d.player.UnityPlayer.currentActivity.shareTextPlain()");
	}
}
