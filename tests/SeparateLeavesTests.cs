/*
 * Plays separateLeaves: three olives are dropped into basketf, taps on branches o1 to o10 shake
 * off the leaves across two backgrounds, and Next loads washing. A second test checks a missed
 * drop and repeated taps on one branch.
 */
using Xunit;

public class SeparateLeavesTests
{
	[Fact]
	public void ThreeOlivesGoInTheBasketTheLeavesAreShakenOffThenNextLoadsWashing ()
	{
		var game = new Game ("separateLeaves");
		Assert.Contains ("ad: TsAdsManager.InitializeAdmobInterstitial", game.Do ("wait 6.5"));
		Assert.Contains ("olive1: active, position (-5, -2.5, 0)", game.Show ("olive1"));
		Assert.Contains ("basket: active, position (-0.12, -0.05, 0)", game.Show ("basket"));
		game.Do ("drag olive1 basketf", "drag olive2 basketf", "drag olive3 basketf", "wait 4");
		Assert.Contains ("olive3: active, position (-0.12, -0.49, 0)", game.Show ("olive3"));
		// With three olives already in the basket, a fourth can't be dragged, and the player
		// prints that instead.
		Assert.Contains ("olive4 can't be touched now", game.Do ("drag olive4 basketf"));
		Assert.Contains ("Leavebg: active, position (0, 0, 0)", game.Show ("Leavebg"));
		float y = game.Y ("o1leaf1");
		game.Do ("tap o1", "wait 1");
		// o1leaf1 must fall more than one unit in y within a wait of 1 after o1 is tapped.
		Assert.True (game.Y ("o1leaf1") < y - 1);
		for (int n = 2; n <= 5; n++)
			game.Do ("tap o" + n);
		game.Do ("wait 3");
		Assert.Contains ("Leavebg: active, position (0, 10, 0)", game.Show ("Leavebg"));
		Assert.Contains ("Leavebg1: active, position (0, 0, 0)", game.Show ("Leavebg1"));
		for (int n = 6; n <= 10; n++)
			game.Do ("tap o" + n);
		game.Do ("wait 2");
		Assert.Contains ("Next: active, position (4, -2.48, 0)", game.Show ("Next"));
		Assert.Contains ("load scene washing", game.Do ("tap Next"));
		Assert.Contains ("script washing", game.Show ("Washing"));
	}

	[Fact]
	public void AShakenBranchStaysStillAndAnOliveDroppedOffTheBasketGoesBack ()
	{
		var game = new Game ("separateLeaves");
		game.Do ("wait 6.5", "drag olive1 Leavebg");
		Assert.Contains ("olive1: active, position (-5, -2.5, 0)", game.Show ("olive1"));
		Assert.Contains ("script leaves_Drag", game.Show ("olive1"));
		// o1 is tapped twice, so the taps on o1 to o4 shake only four branches. That is one short
		// of the five that moved Leavebg up in the first test.
		game.Do ("drag olive1 basketf", "drag olive2 basketf", "drag olive3 basketf", "wait 4", "tap o1", "tap o1", "tap o2", "tap o3", "tap o4", "wait 3");
		Assert.Contains ("Leavebg: active, position (0, 0, 0)", game.Show ("Leavebg"));
	}
}
