/*
 * Plays washing: the valve starts the belt, olives go into Box to be washed and then into Box1 to
 * be dried with Onbtn. The whole round runs twice, and Next loads oilextraction. A second test
 * checks a missed drop and an early Onbtn tap.
 */
using Xunit;

public class WashingTests
{
	[Fact]
	public void OlivesAreWashedAndDriedTwiceThenNextLoadsOilExtraction ()
	{
		var game = new Game ("washing");
		game.Do ("tap valve", "wait 3.5");
		Assert.Contains ("alpha 1", game.Show ("dust1"));
		game.Do ("drag olive1 Box", "wait 2");
		Assert.Contains ("olive1: active, position (0.21, -1.82, 0)", game.Show ("olive1"));
		game.Do ("drag olive2 Box", "drag olive3 Box", "wait 4");
		Assert.Contains ("alpha 0", game.Show ("dust1"));
		Assert.Contains ("alpha 1", game.Show ("water1"));
		Assert.Contains ("Arrow: active, position (6.27, ", game.Show ("Arrow"));
		Assert.Contains ("alpha 1", game.Show ("Arrow"));
		game.Do ("drag olive1 Box1", "drag olive2 Box1", "drag olive3 Box1", "wait 5");
		Assert.Contains ("olive1: active, position (8.39, -1.71, 0)", game.Show ("olive1"));
		Assert.Contains ("tk2dButton on", game.Show ("Onbtn"));
		game.Do ("tap Onbtn", "wait 1");
		Assert.Contains ("ParticleSystem playing", game.Show ("Steam"));
		// Onbtn is off while the steam runs. The second round taps it again, so it has to be back
		// on by then.
		Assert.Contains ("tk2dButton off", game.Show ("Onbtn"));
		game.Do ("wait 3");
		Assert.Contains ("alpha 0", game.Show ("water1"));
		game.Do ("wait 7");
		Assert.Contains ("alpha 1", game.Show ("dust1"));
		Assert.Contains ("alpha 1", game.Show ("Arrow"));
		// The second round repeats the first with the same waits, ending with a wait of 8 before
		// Next shows.
		game.Do ("drag olive1 Box", "drag olive2 Box", "drag olive3 Box", "wait 4",
			"drag olive1 Box1", "drag olive2 Box1", "drag olive3 Box1", "wait 5", "tap Onbtn", "wait 8");
		Assert.Contains ("Next: active, position (13.08, -2.48, 0)", game.Show ("Next"));
		Assert.Contains ("load scene oilextraction", game.Do ("tap Next"));
	}

	[Fact]
	public void AnOliveDroppedOffTheWasherGoesBackAndTheBlowerWaitsForTheOlives ()
	{
		var game = new Game ("washing");
		game.Do ("tap valve", "wait 3.5", "drag olive1 Arrow");
		Assert.Contains ("olive1: active, position (-1.06, -1.78, 0)", game.Show ("olive1"));
		// Only olive1 was dropped, and it missed the washer, so Onbtn must not start the dryer:
		// there is no dryersound and the steam stays stopped.
		Assert.DoesNotContain ("dryersound", game.Do ("tap Onbtn", "wait 1"));
		Assert.Contains ("ParticleSystem stopped", game.Show ("Steam"));
	}
}
