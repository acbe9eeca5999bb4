/*
 * Plays packing: the truck drives in on turning tires and stops, six bottles are dragged into the
 * box, the box is closed, and a tap on the door sends the truck off. Next then prints an ad line
 * and reports that the final scene is absent. A second test covers a missed drop and an early door
 * tap.
 */
using Xunit;

public class PackingTests
{
	[Fact]
	public void SixBottlesArePackedTheBoxGoesInTheTruckAndItDrivesOffThenNextLoadsFinal ()
	{
		var game = new Game ("packing");
		game.Do ("wait 1");
		Assert.Contains ("script Rootate", game.Show ("backtire"));
		// Two rotation readings one wait apart must differ, which shows that the tire turns
		// without fixing its speed.
		string turning = game.Rotation ("fronttire");
		game.Do ("wait 1");
		Assert.NotEqual (turning, game.Rotation ("fronttire"));
		game.Do ("wait 3");
		Assert.Contains ("Truck: active, position (5.05, -0.42, 0)", game.Show ("Truck"));
		string stopped = game.Show ("fronttire");
		Assert.DoesNotContain ("script Rootate", stopped);
		game.Do ("wait 1");
		// Once Rootate is gone, the whole fronttire readout, rotation included, must stay the same
		// across a further wait.
		Assert.Equal (stopped, game.Show ("fronttire"));
		for (int i = 1; i <= 6; i++) {
			// Only the start of x is matched, so each bottle just has to sit somewhere at -3.x
			// before it is dragged.
			Assert.Contains ($"bottel{i}: active, position (-3.", game.Show ("bottel" + i));
			game.Do ($"drag bottel{i} Boxf", "wait 3");
			Assert.Contains ("alpha 0", game.Show ("bottel" + i));
			Assert.Contains ("alpha 1", game.Show ("b" + i));
		}
		Assert.Contains ("tk2dButton on", game.Show ("Box"));
		game.Do ("tap Box", "wait 4");
		Assert.Contains ("lid: inactive", game.Show ("lid"));
		Assert.Contains ("boxClose: active, position (5.05, -0.42, 0)", game.Show ("boxClose"));
		game.Do ("tap door", "wait 0.5");
		Assert.Contains ("alpha 0", game.Show ("door"));
		Assert.Contains ("script Rootate", game.Show ("backtire"));
		turning = game.Rotation ("fronttire");
		game.Do ("wait 2.5");
		Assert.NotEqual (turning, game.Rotation ("fronttire"));
		Assert.Contains ("Truck: active, position (9.75, -0.08, 0)", game.Show ("Truck"));
		Assert.Contains ("Next: active, position (4, -2.48, 0)", game.Show ("Next"));
		string next = game.Do ("tap Next");
		Assert.Contains ("ad: TsAdsManager.ShowChartboost", next);
		Assert.Contains ("scene final is not in this project", next);
	}

	[Fact]
	public void ABottleDroppedOffTheBoxGoesBackAndTheDoorWaitsForTheBox ()
	{
		var game = new Game ("packing");
		game.Do ("wait 5", "drag bottel1 Arrow", "tap door");
		Assert.Contains ("bottel1: active, position (-3.63, -1.03, 0)", game.Show ("bottel1"));
		Assert.Contains ("script leaves_Drag", game.Show ("bottel1"));
		Assert.Contains ("alpha 1", game.Show ("door"));
		Assert.Contains ("Truck: active, position (5.05, -0.42, 0)", game.Do ("wait 2", "show Truck"));
	}
}
