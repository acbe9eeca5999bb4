using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The engine's state is the game's own, one scene at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// A scene played through the console player, command by command, as a user types them into
// `dotnet run --project player -- SCENE`; each call returns what the player printed meanwhile.
sealed class Game
{
	readonly StringWriter output = new StringWriter ();

	public Game (string scene)
	{
		// Engine output is static, so each new Game takes it over from the one before.
		Engine.output = output;
		Player.Load (scene);
	}

	public string Do (params string[] commands)
	{
		// Cleared first, so each call returns only what its own commands printed.
		output.GetStringBuilder ().Clear ();
		foreach (string command in commands)
			Player.Command (command);
		return output.ToString ();
	}

	public string Show (string name) => Do ("show " + name);

	public string Rotation (string name) => Regex.Match (Show (name), @"rotation \S+").Value;

	/// <summary>
	/// Reads the second number of "position (x, y, z)", e.g. "position (0, -2.5, 0)" gives -2.5.
	/// Invariant culture keeps "." as the decimal point under any locale.
	/// </summary>
	public float Y (string name) => float.Parse (Regex.Match (Show (name), @"position \([^,]+, ([^,]+),").Groups [1].Value, CultureInfo.InvariantCulture);
}
