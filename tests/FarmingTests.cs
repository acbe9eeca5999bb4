/*
 * Plays the farming scene: Duger is tapped, three seed packs are planted, each seed is watered by
 * dragging the can onto it, and the trees grow until Next is tapped. A second test drops the can
 * off the seeds and checks that nothing grows.
 */
using Xunit;

public class FarmingTests
{
	/// <summary>
	/// Brings a fresh farming scene to the point where the can is ready. It repeats the steps and
	/// waits that the first test checks: the digger tap, all three pack taps and the closing wait
	/// of 4.
	/// </summary>
	static Game ReadyToWater ()
	{
		var game = new Game ("farming");
		game.Do ("wait 2.5", "tap Duger", "wait 6");
		for (int i = 1; i <= 3; i++)
			game.Do ("tap pack", "wait 6");
		game.Do ("wait 4");
		return game;
	}

	[Fact]
	public void SeedsArePlantedAndWateredIntoOliveTreesThenNextLeavesForDriving ()
	{
		var game = new Game ("farming");
		Assert.Contains ("ad: TsAdsManager.ShowAdmobInterstitial", game.Do ("wait 2.5"));
		Assert.Contains ("Duger: active, position (-3.82, -0.48, 0)", game.Show ("Duger"));
		game.Do ("tap Duger");
		Assert.Contains ("Animator on, playing", game.Show ("Rambi"));
		game.Do ("wait 6");
		Assert.Contains ("pack: active, position (-3.97, -1.02, 0)", game.Show ("pack"));
		for (int i = 1; i <= 3; i++) {
			game.Do ("tap pack", "wait 6");
			Assert.Contains ("alpha 1", game.Show ("seed" + i));
			Assert.Contains ("alpha 1", game.Show ("seed" + i + i));
			Assert.Contains ("scale (0.7, 0.7, 1)", game.Show ("mud" + i + i));
		}
		game.Do ("wait 4");
		Assert.Contains ("script farmingDrag", game.Show ("watercan"));
		for (int i = 1; i <= 3; i++) {
			// A wait of 1.5 after dropping the can on seed i lets the test see the water playing
			// before tree i reaches full scale.
			game.Do ("drag watercan seed" + i, "wait 1.5");
			Assert.Contains ("ParticleSystem playing", game.Show ("water"));
			game.Do ("wait 6");
			Assert.Contains ("scale (1, 1, 1)", game.Show ("tree" + i));
		}
		game.Do ("wait 12");
		Assert.Contains ("tk2dSpriteAnimator playing", game.Show ("tree2"));
		Assert.Contains ("sprite larg tree", game.Show ("tree1"));
		Assert.Contains ("sprite small tree", game.Show ("tree2"));
		Assert.Contains ("sprite larg tree", game.Show ("tree3"));
		string olive = game.Show ("olive6");
		// The olive's x scale only has to be 1 or a little more, since the pattern accepts 1
		// followed by any decimals.
		Assert.Matches (@"scale \(1(\.\d+)?, ", olive);
		Assert.Contains ("script leaves_Drag", olive);
		Assert.Contains ("basket: active, position (-0.25, -1.99, 0)", game.Show ("basket"));
		Assert.Contains ("scene drivig is not in this project", game.Do ("tap Next"));
	}

	[Fact]
	public void TheCanDroppedOffTheSeedsGoesBackAndGrowsNothing ()
	{
		var game = ReadyToWater ();
		game.Do ("drag watercan Rambi", "wait 6");
		Assert.Contains ("watercan: active, position (-3.97, -1.02, 0)", game.Show ("watercan"));
		Assert.Contains ("scale (0, 0, 1)", game.Show ("tree1"));
		Assert.Contains ("ParticleSystem stopped", game.Show ("water"));
	}
}
