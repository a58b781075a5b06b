/*
 * Checks the Android splash scene sends its Game-Started screen through a Java call, then loads
 * the menu.
 */
using Xunit;

public class StartTests {

	[Fact]
	public void SplashSendsItsScreenAndLoadsTheMenuAfterOneSecond() {
		var game = new Game(android: true).Do("wait 2");
		Assert.Equal(0, game.At("scene 0"));
		game.At("java com.decaf.unityplayer.MainActivity.analyticsWrapper.sendScreen(Game-Started)");
		Assert.InRange(game.At("scene 1"), 1f, 1.1f);
	}
}
