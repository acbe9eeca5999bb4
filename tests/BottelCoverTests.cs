/*
 * Plays the BottelCover scene through Game. Five taps on liver1 cap the bottles one at a time,
 * five taps on liver2 then cover them, and Next loads packing. A second test checks that liver2
 * does nothing while a cap is still going on.
 */
using Xunit;

public class BottelCoverTests
{
	[Fact]
	public void FiveBottlesAreCappedThenCoveredThenNextLoadsPacking ()
	{
		var game = new Game ("BottelCover");
		game.Do ("wait 3.5");
		Assert.Contains ("tk2dButton on", game.Show ("liver1"));
		// Each bottle's names are built from its digit. For i=2 they are b2, b22 and b222: the
		// sprites before capping, after capping and after covering.
		for (int i = 1; i <= 5; i++) {
			game.Do ("tap liver1", "wait 0.9");
			Assert.Contains ("capmachine: active, position (-0.21, -1.66, 0)", game.Show ("capmachine"));
			Assert.Contains ("alpha 0", game.Show ("b" + i));
			Assert.Contains ("alpha 1", game.Show ("b" + i + i));
			game.Do ("wait 3");
		}
		game.Do ("wait 4");
		Assert.Contains ("tk2dCamera: active, position (9.4, 0, 0)", game.Show ("tk2dCamera"));
		Assert.Contains ("tk2dButton on", game.Show ("liver2"));
		for (int i = 1; i <= 5; i++) {
			game.Do ("tap liver2", "wait 0.5");
			Assert.Contains ("alpha 0", game.Show ("b" + i + i));
			Assert.Contains ("alpha 1", game.Show ("b" + i + i + i));
			game.Do ("wait 3.5");
		}
		game.Do ("wait 3");
		Assert.Contains ("Bottels: active, position (23.72, 0, 0)", game.Show ("Bottels"));
		Assert.Contains ("Next: active, position (13.08, -2.48, 0)", game.Show ("Next"));
		Assert.Contains ("load scene packing", game.Do ("tap Next"));
	}

	[Fact]
	public void TheCoverLeverWaitsWhileTheCapsGoOn ()
	{
		var game = new Game ("BottelCover");
		// liver2 is tapped only a wait of 1 after liver1, while the first cap is still on its way,
		// so b111 must stay hidden and b11 shown.
		game.Do ("wait 3.5", "tap liver1", "wait 1", "tap liver2", "wait 3");
		Assert.Contains ("alpha 0", game.Show ("b111"));
		Assert.Contains ("alpha 1", game.Show ("b11"));
	}
}
