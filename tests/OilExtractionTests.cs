/*
 * Plays oilextraction: three olives dragged into Box start the machine, then valves 1 to 4 in
 * order move the camera, fill and animate the materials and show Next, which loads fillingbottel.
 * A second test taps valve2 before valve1.
 */
using Xunit;

public class OilExtractionTests
{
	[Fact]
	public void OlivesGoInTheMachineTheValvesPressTheOilThenNextLoadsFilling ()
	{
		var game = new Game ("oilextraction");
		// The ad line is printed during the opening wait of 3.5, so it is read from that Do's
		// output.
		Assert.Contains ("ad: TsAdsManager.ShowUnityAd", game.Do ("wait 3.5"));
		Assert.Contains ("olive1: active, position (-1.06, -1.78, 0)", game.Show ("olive1"));
		game.Do ("drag olive1 Box", "drag olive2 Box", "drag olive3 Box", "wait 2");
		Assert.Contains ("tk2dSpriteAnimator playing", game.Show ("machine1"));
		// Only checks that the needle has turned away from rotation 0, not how far it has turned.
		Assert.DoesNotContain ("rotation 0", game.Show ("ndl1"));
		game.Do ("tap valve1", "wait 3");
		Assert.Contains ("tk2dCamera: active, position (6.92, 0, 0)", game.Show ("tk2dCamera"));
		game.Do ("tap valve2", "wait 7");
		Assert.Contains ("scale (1, 1, 1)", game.Show ("material1"));
		Assert.Contains ("scale (1, 0.7, 1)", game.Show ("material2"));
		Assert.Contains ("alpha 1", game.Show ("ani1"));
		Assert.Contains ("tk2dSpriteAnimator playing", game.Show ("ani1"));
		Assert.Contains ("Animator on, playing", game.Show ("pressure"));
		Assert.Contains ("Animator on, playing", game.Show ("material3"));
		game.Do ("tap valve3", "wait 7");
		Assert.Contains ("scale (1, 1, 1)", game.Show ("material4"));
		game.Do ("tap valve4", "wait 4");
		Assert.Contains ("Next: active, position (13.08, -2.48, 0)", game.Show ("Next"));
		Assert.Contains ("load scene fillingbottel", game.Do ("tap Next"));
	}

	[Fact]
	public void TheSecondValveWaitsForTheFirst ()
	{
		var game = new Game ("oilextraction");
		// valve2 tapped before valve1 must change nothing: the camera stays at 0, material1 stays
		// empty in y, and valve1 stays enabled.
		game.Do ("wait 3.5", "drag olive1 Box", "drag olive2 Box", "drag olive3 Box", "wait 2", "tap valve2", "wait 3");
		Assert.Contains ("tk2dCamera: active, position (0, 0, 0)", game.Show ("tk2dCamera"));
		Assert.Contains ("scale (1, 0, 1)", game.Show ("material1"));
		Assert.Contains ("tk2dButton on", game.Show ("valve1"));
	}
}
