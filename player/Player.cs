// The console player: what the Unity player does for the game. It builds a scene's objects, runs its
// frames of 0.02 s and passes the user's commands, one a line, to the scripts:
//   tap NAME, drag NAME TARGET, wait SECONDS, show NAME
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Player
{
	/// <summary>
	/// With no argument the player starts in the farming scene, and it reads its commands from
	/// standard input.
	/// </summary>
	public static void Main (string[] args) => Run (args.Length > 0 ? args [0] : "farming", Console.In);

	public static void Run (string scene, TextReader input)
	{
		// If the first scene can't be built, the player returns before it reads any command.
		if (!Load (scene))
			return;
		// Reading stops at end of input, or when a command has led into a scene that has no
		// builder in Scenes.
		for (string line; (line = input.ReadLine ()) != null;)
			if (!Command (line))
				return;
	}

	// Builds the scene; false when it is not in this project, and the player ends.
	public static bool Load (string scene)
	{
		Engine.Print ("load scene " + scene);
		// Objects add themselves to Engine.objects as they are made, so the old scene's objects
		// must go before Build. Clearing also resets levelToLoad, so the next frame does not load
		// the same level again.
		Engine.Clear ();
		if (Scenes.Build (scene))
			return true;
		Engine.Print ($"scene {scene} is not in this project: the player ends");
		return false;
	}

	// Runs one command; false when the game has gone on to a scene that is not in this project.
	public static bool Command (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return true;
		// Seconds become whole frames of 0.02 s: "wait 1" runs 50 frames. "wait 0.01" gives 0.5,
		// which Math.Round takes to the even 0, so no frame runs. A number that doesn't parse
		// falls through to the help line.
		if (words [0] == "wait" && words.Length == 2 && float.TryParse (words [1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds))
			return Frames ((int)Math.Round (seconds / Engine.frame));
		if (words [0] == "show" && words.Length == 2) {
			Show (words [1]);
			return true;
		}
		if ((words [0] == "tap" && words.Length == 2) || (words [0] == "drag" && words.Length == 3)) {
			// A tap uses the touched object as its own target, so only a drag looks up a second
			// name. A name not found prints a message, and the command ends with no frame run.
			GameObject touched = Found (words [1]), target = words.Length == 3 ? Found (words [2]) : touched;
			if (touched == null || target == null)
				return true;
			// A refused press sends nothing and lets no frame pass.
			if (!Engine.PointerDown (touched)) {
				Engine.Print (touched.name + " can't be touched now");
				return true;
			}
			// One frame passes between press, move and release, so Update sees each pointer state.
			// If one of these frames loads a new scene, Clear has dropped the pressed object, so
			// the move and release that follow reach nothing in it.
			if (!Frames (1))
				return false;
			if (words.Length == 3) {
				// The pointer jumps to the target's world position in one step. Because the
				// pointer is now dragging, the next frame checks the pressed object's colliders
				// for overlaps.
				Engine.PointerMove (target.transform.position);
				if (!Frames (1))
					return false;
			}
			Engine.PointerUp ();
			return Frames (1);
		}
		Engine.Print ("commands: tap NAME, drag NAME TARGET, wait SECONDS, show NAME");
		return true;
	}

	static bool Frames (int count)
	{
		// The remaining frames are dropped at the first frame that asks for a level. The result is
		// then whether that scene could be built.
		for (int i = 0; i < count; i++) {
			Engine.Frame ();
			if (Engine.levelToLoad != null)
				return Load (Engine.levelToLoad);
		}
		return true;
	}

	static GameObject Found (string name)
	{
		// Find skips inactive objects, so tap and drag can't reach a hidden object. Show searches
		// every object and reports the inactive ones too.
		GameObject found = GameObject.Find (name);
		if (found == null)
			Engine.Print ($"no {name} in this scene");
		return found;
	}

	static void Show (string name)
	{
		GameObject shown = Engine.objects.FirstOrDefault (o => o.name == name);
		if (shown == null) {
			Engine.Print ($"no {name} in this scene");
			return;
		}
		Transform t = shown.transform;
		Engine.Print (FormattableString.Invariant ($"{name}: {(shown.activeInHierarchy ? "active" : "inactive")}, position {Text (t.position)}, scale {Text (t.localScale)}, rotation {t.angle:0.##}"));
		// The case order matters: tk2dButton is itself a MonoBehaviour, so it must be matched
		// before the general script case. BoxCollider is reported through its Collider base.
		foreach (Component c in shown.Components) {
			string text = c switch {
				tk2dSprite sprite => FormattableString.Invariant ($"tk2dSprite alpha {sprite.color.a:0.##}") + (sprite.spriteName == null ? "" : ", sprite " + sprite.spriteName),
				tk2dSpriteAnimator animator => "tk2dSpriteAnimator " + (animator.Playing ? "playing" : "stopped"),
				tk2dButton button => "tk2dButton " + (button.enabled ? "on" : "off"),
				Collider collider => "BoxCollider " + (collider.enabled ? "on" : "off"),
				AudioSource sound => "AudioSource " + (sound.isPlaying ? "playing" : "stopped"),
				ParticleSystem particles => "ParticleSystem " + (particles.isPlaying ? "playing" : "stopped"),
				Animator animator => "Animator " + (animator.enabled ? "on" : "off") + (animator.isPlaying ? ", playing" : ""),
				Rigidbody body => "Rigidbody, gravity " + (body.useGravity ? "on" : "off"),
				Transform => null,
				MonoBehaviour script => "script " + script.GetType ().Name + (script.enabled ? "" : " (off)"),
				_ => c.GetType ().Name,
			};
			if (text != null)
				Engine.Print ("  " + text);
		}
	}

	/// <summary>
	/// Two decimals in invariant culture, so the commas only separate coordinates, e.g. (-7.43,
	/// -0.35, 0).
	/// </summary>
	static string Text (Vector3 v) => FormattableString.Invariant ($"({v.x:0.##}, {v.y:0.##}, {v.z:0.##})");
}
