/*
 * Plays fillingbottel: tapping the four valves in order fills the tanks, four lever taps fill the
 * rows of eight bottles, and Next loads BottelCover. A second test checks that a lever tap while
 * the bottles are still moving is ignored.
 */
using Xunit;

public class FillingBottelTests
{
	[Fact]
	public void TheValvesFillTheTanksThenFourRowsOfBottlesAreFilledThenNextLoadsCapping ()
	{
		var game = new Game ("fillingbottel");
		game.Do ("tap valve1", "wait 1");
		Assert.Contains ("alpha 0", game.Show ("Arrow1"));
		game.Do ("wait 4");
		Assert.Contains ("scale (1, 1, 1)", game.Show ("smallmat"));
		Assert.Contains ("scale (1, 1, 1)", game.Show ("material1"));
		Assert.Contains ("alpha 1", game.Show ("Arrow1"));
		game.Do ("tap valve2");
		Assert.Contains ("alpha 0", game.Show ("Arrow1"));
		game.Do ("tap valve3", "wait 1");
		Assert.Contains ("alpha 1", game.Show ("layer"));
		game.Do ("wait 4");
		Assert.Contains ("scale (1, 1, 1)", game.Show ("material2"));
		Assert.Contains ("alpha 0", game.Show ("layer"));
		game.Do ("tap valve4", "wait 4");
		Assert.Contains ("Bottels: active, position (6.02, -1.33, 0)", game.Show ("Bottels"));
		// A bottle's name joins its row and place, so row 3, bottle 5 is 3b5. Each row must start
		// at y scale 0 and be full after one lever tap and a wait of 8.
		for (int row = 1; row <= 4; row++) {
			Assert.Contains ("scale (1, 0, 1)", game.Show (row + "b1"));
			game.Do ("tap Liver", "wait 8");
			for (int b = 1; b <= 8; b++)
				Assert.Contains ("scale (1, 1, 1)", game.Show (row + "b" + b));
		}
		Assert.Contains ("Bottels: active, position (13.52, -1.33, 0)", game.Show ("Bottels"));
		Assert.Contains ("Next: active, position (9.25, -2.48, 0)", game.Show ("Next"));
		Assert.Contains ("load scene BottelCover", game.Do ("tap Next"));
	}

	[Fact]
	public void TheLeverWaitsWhileTheBottlesRide ()
	{
		var game = new Game ("fillingbottel");
		game.Do ("tap valve1", "wait 5", "tap valve2", "tap valve3", "wait 5", "tap valve4");
		// The lever is tapped one wait after valve4, while the bottles are still riding in, so no
		// fillingsound may be printed. The later tap does fill 1b1.
		Assert.DoesNotContain ("fillingsound", game.Do ("wait 1", "tap Liver", "wait 1"));
		game.Do ("wait 2", "tap Liver", "wait 6");
		Assert.Contains ("scale (1, 1, 1)", game.Show ("1b1"));
	}
}
