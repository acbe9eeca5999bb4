/*
 * A name that isn't in the scene only prints a notice in drag and show, and a later valve tap
 * still plays its sound.
 */
using Xunit;

public class PlayerTests
{
	[Fact]
	public void ANameNotInTheSceneIsReportedAndTheGameGoesOn ()
	{
		var game = new Game ("washing");
		Assert.Contains ("no olive9 in this scene", game.Do ("drag olive9 Box"));
		Assert.Contains ("no Truck in this scene", game.Show ("Truck"));
		Assert.Contains ("♪ conveyersound", game.Do ("tap valve"));
	}
}
