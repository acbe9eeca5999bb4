// The scenes' objects, built in code as the Unity scenes hold them: each scene holds what its scripts
// find by name, wired as the scripts expect. A button or collider that a script
// enables later starts disabled; drop targets and draggables stand apart.
using System;
using System.Collections.Generic;
using UnityEngine;

static class Scenes
{
	/// <summary>
	/// Keys are the names that scripts pass to Application.LoadLevel and the player's first
	/// argument, matched exactly, case included.
	/// </summary>
	static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action> {
		["farming"] = Farming,
		["separateLeaves"] = SeparateLeaves,
		["washing"] = Washing,
		["oilextraction"] = OilExtraction,
		["fillingbottel"] = FillingBottel,
		["BottelCover"] = BottelCover,
		["packing"] = Packing,
	};

	// Builds the scene's objects; false when the scene is not in this project.
	public static bool Build (string scene)
	{
		// An unknown name builds nothing, and Load has already cleared the old scene.
		if (!scenes.TryGetValue (scene, out Action build))
			return false;
		build ();
		return true;
	}

	static void Farming ()
	{
		// Farming has no belts, and its controller object is Rambi itself, which also gets the
		// Next button.
		GameObject rambi = Common ("Rambi", false);
		// The dig clip lasts 2 s and stays stopped until a script enables the animator; at its
		// end, awayDager is sent to Rambi's scripts.
		Animator dig = Animated (rambi);
		dig.length = 2;
		dig.clipEvent = "awayDager";
		// Duger, pack and watercan all stand at (-7.43, -0.35). Both buttons start off, though
		// their colliders still take a press.
		Button ("Duger", -7.43f, -0.35f, rambi, "RambiBtn", on: false);
		GameObject pack = Button ("pack", -7.43f, -0.35f, rambi, "SeedBtn", on: false);
		// The seed sprites ride on the pack, hidden with alpha 0.
		Sprite ("seed", 0.38f, 0.77f, 0, pack);
		Sprite ("sed", 0.30f, 0.59f, 0, pack);
		GameObject can = Sprite ("watercan", -7.43f, -0.35f);
		// Box sits at the watercan's origin with its collider off, so neither taps nor drag
		// overlaps reach TreeGrow until a script enables that collider.
		Collide (Make ("Box", 0, 0, can), false).AddComponent<TreeGrow> ();
		// the three spots where the seed pack stops
		float[] spots = { -3.969474f, -1.015288f, -1.350056f, 0.3148851f, 1.402548f, -0.5007009f };
		for (int i = 1; i <= 3; i++) {
			// For i = 2, the indices are 2 and 3.
			float x = spots [2 * i - 2], y = spots [2 * i - 1];
			// The hidden seedN takes drops through its enabled collider tagged Growth. Its twin
			// seedNN is 0.3 to the right, the two muds are half size 0.4 below, and the tree is
			// 1.5 above.
			Collide (Sprite ("seed" + i, x, y, 0), true).tag = "Growth";
			Sprite ("seed" + i + i, x + 0.3f, y, 0);
			Sprite ("mud" + i, x, y - 0.4f).transform.localScale = new Vector3 (0.5f, 0.5f, 1);
			Sprite ("mud" + i + i, x + 0.3f, y - 0.4f).transform.localScale = new Vector3 (0.5f, 0.5f, 1);
			GameObject tree = Sprite ("tree" + i, x, y + 1.5f);
			// The tree starts at zero scale, so it is unseen until something scales it up.
			tree.transform.localScale = new Vector3 (0, 0, 1);
			tree.AddComponent<tk2dSpriteAnimator> ();
		}
		// Four hidden arrows at (0, 3), besides the shared Arrow at (0, 3.5).
		for (int i = 1; i <= 4; i++)
			Sprite ("Arrow" + i, 0, 3, 0);
		Sounds ("showersound");
		Particles ("water");
		GameObject olives = Make ("Olives");
		for (int i = 1; i <= 6; i++) {
			// two olives on each tree
			Vector3 tree = GameObject.Find ("tree" + (i + 1) / 2).transform.position;
			// i % 2 - 0.5 puts odd olives 0.3 right of their tree and even ones 0.3 left. The
			// olives start with zero scale and collider off.
			Collide (Sprite ("olive" + i, tree.x + (i % 2 - 0.5f) * 0.6f, tree.y + 0.3f, 1, olives), false)
				.transform.localScale = new Vector3 (0, 0, 1);
		}
		Sprite ("basket", -0.2457757f, -6);
		// Start runs in the first frame, in the order the objects were made.
		rambi.AddComponent<farming> ();
	}

	static void SeparateLeaves ()
	{
		GameObject controller = Common ("separateLeaves");
		Sounds ("conveyersound");
		// The group starts at x = -12; its olives sit at local x -5 to 5 in steps of 2, so world x
		// -17 to -7.
		GameObject olives = Make ("Olives", -12, 0);
		for (int i = 1; i <= 6; i++) {
			// The olives are draggable: collider on, tag Trash, with a pulsing scale effect.
			GameObject olive = Collide (Sprite ("olive" + i, 2 * i - 7, -2.5f, 1, olives), true);
			olive.tag = "Trash";
			olive.AddComponent<ScaleBtnEffect> ();
		}
		GameObject basket = Sprite ("basket", -0.1237192f, -6);
		// basketf, 0.5 above the basket, is the drop target, and its collider is on from the
		// start.
		Collide (Make ("basketf", 0, 0.5f, basket), true).AddComponent<TrashCan> ();
		GameObject[] backgrounds = { Sprite ("Leavebg", 0, -10), Sprite ("Leavebg1", 0, -10) };
		for (int n = 1; n <= 10; n++) {
			// Branches 1-5 hang on the first background and 6-10 on the second, at x -4, -2, 0, 2,
			// 4. Each button sends leavebtn with its own number n to the controller.
			GameObject branch = Button ("o" + n, 2 * ((n - 1) % 5) - 4, 1, controller, "leavebtn", n, parent: backgrounds [(n - 1) / 5]);
			for (int leaf = 1; leaf <= 3; leaf++)
				Sprite ("o" + n + "leaf" + leaf, 0.3f * leaf - 0.6f, 0.5f, 1, branch).AddComponent<Rigidbody> ();
		}
		controller.AddComponent<separateLeaves> ();
	}

	static void Washing ()
	{
		GameObject washing = Common ("Washing");
		// Only valve is enabled at first; Offbtn is a hidden sprite on Onbtn's spot.
		Button ("valve", -3, 2, washing, "valvebtn");
		Button ("Onbtn", 8.23f, 0.5f, washing, "Onbtn", on: false);
		Sprite ("Offbtn", 8.23f, 0.5f, 0);
		Sprite ("Arrow1", -3, 3);
		Sounds ("conveyersound showersound dryersound");
		Particles ("water Steam");
		// waterf starts at zero scale.
		Sprite ("waterf", 1.5f, 1.5f).transform.localScale = new Vector3 (0, 0, 1);
		GameObject olives = Make ("Olives", -9.46f, 0);
		for (int i = 1; i <= 3; i++) {
			// Under the group at x -9.46, the olives' local x of 4, 2.5 and 1 gives world x -5.46,
			// -6.96 and -8.46. Each has its collider off, tag Place, and hidden dust and water
			// sprites.
			GameObject olive = Collide (Sprite ("olive" + i, 5.5f - 1.5f * i, -1.78f, 1, olives), false);
			olive.tag = "Place";
			Sprite ("dust" + i, 0, 0, 0, olive);
			Sprite ("water" + i, 0, 0, 0, olive);
		}
		// Both drop targets start with their colliders off.
		Collide (Sprite ("Box", 1.5f, 0.5f), false).AddComponent<Placing> ();
		Collide (Sprite ("Box1", 6.31f, 0.5f), false).AddComponent<Placing> ();
		washing.AddComponent<washing> ();
	}

	static void OilExtraction ()
	{
		GameObject controller = Common ("OilExtraction");
		Sounds ("conveyersound valvesound");
		GameObject olives = Make ("Olives", -9.46f, 0);
		for (int i = 1; i <= 3; i++)
			Collide (Sprite ("olive" + i, 5.5f - 1.5f * i, -1.78f, 1, olives), false).tag = "Put";
		Collide (Sprite ("Box", 1.03f, 0.6f), true).AddComponent<PuttingOlive> ();
		for (int n = 1; n <= 4; n++)
			Button ("valve" + n, 2.3f * n, 2.5f, controller, "ValveBtnz", n, on: false);
		Sprite ("machine1").AddComponent<tk2dSpriteAnimator> ();
		Sprites ("ndl1 ndl2 ndl3", 1);
		// The materials start hidden and flattened (alpha 0, height 0), while the needles are
		// visible.
		Sprites ("material1 material2 material3 material4", 1, 0);
		Sprite ("ani1", 0, 0, 0).AddComponent<tk2dSpriteAnimator> ();
		// Looping animators keep isPlaying true, so they never fire a clip event; they stay
		// stopped until a script enables them.
		Animated (Make ("pressure")).loop = true;
		Animated (GameObject.Find ("material3")).loop = true;
		controller.AddComponent<Oilmaking> ();
	}

	static void FillingBottel ()
	{
		GameObject controller = Common ("oilFilling");
		Sounds ("valvesound conveyersound fillingsound");
		for (int n = 1; n <= 4; n++)
			Button ("valve" + n, 2 * n, 2.5f, controller, "ValveBtnz", n, on: n == 1);
		Button ("Liver", 6.07f, 1.3f, controller, "LiverBtn", on: false);
		Sprite ("Liver1", 6.07f, 1.3f, 0);
		Sprite ("Arrow1", 0, 3, 0);
		Sprites ("smallmat material1 material2", 1, 0);
		Sprite ("layer", 0, 0, 0).AddComponent<tk2dSpriteAnimator> ();
		Sprite ("oillayer", 0, 0, 0).AddComponent<tk2dSpriteAnimator> ();
		GameObject bottles = Make ("Bottels", 0, -1.33f);
		for (int row = 1; row <= 4; row++)
			for (int b = 1; b <= 8; b++)
				Sprite (row + "b" + b, 0.25f * b - 2.5f * row, 0, 1, bottles).transform.localScale = new Vector3 (1, 0, 1);
		controller.AddComponent<oilFilling> ();
	}

	static void BottelCover ()
	{
		GameObject controller = Common ("bottelcover");
		Sounds ("conveyersound machinesound Stampsound");
		Button ("liver1", 0, 2.5f, controller, "CapLiver", on: false);
		Sprite ("liver11", 0, 2.5f, 0);
		Button ("liver2", 10, 2.5f, controller, "CoverLiver", on: false);
		Sprite ("liver22", 10, 2.5f, 0);
		Sprites ("needl1 needl2 needl3 g1 g2", 1);
		Sprite ("capmachine", -0.21f, -1.25f);
		GameObject bottles = Make ("Bottels", -4, 0);
		for (int i = 1; i <= 5; i++) {
			// The five bottles sit at local x 0, -2, -4, -6 and -8 under the group at -4. Each
			// visible bi has two hidden copies, bii and biii, on the same spot.
			Sprite ("b" + i, 2 - 2 * i, -1.5f, 1, bottles);
			Sprite ("b" + i + i, 2 - 2 * i, -1.5f, 0, bottles);
			Sprite ("b" + i + i + i, 2 - 2 * i, -1.5f, 0, bottles);
		}
		controller.AddComponent<bottelcover> ();
	}

	static void Packing ()
	{
		GameObject controller = Common ("Packing");
		Sounds ("trucksound conveyersound");
		GameObject truck = Sprite ("Truck", -12, -0.42f);
		Sprite ("backtire", -1, -0.8f, 1, truck).AddComponent<Rootate> ();
		Sprite ("fronttire", 1, -0.8f, 1, truck).AddComponent<Rootate> ();
		// door is an invisible button riding on the truck, and it starts off.
		Button ("door", 0.5f, 0, controller, "closeTruckDoor", on: false, parent: truck, alpha: 0);
		GameObject box = Button ("Box", -5.5f, 1.5f, controller, "boxbtn", on: false);
		// Boxf, 0.3 above the box, is the drop target with its collider on.
		Collide (Make ("Boxf", 0, 0.3f, box), true).AddComponent<Pack> ();
		GameObject lid = Sprite ("lid", 0, 0.8f, 1, box);
		for (int i = 1; i <= 6; i++)
			Sprite ("b" + i, 0.2f * i - 0.7f, 0, 0, box);
		Sprite ("boxClose", -5.5f, 1.5f, 0);
		GameObject bottles = Make ("Bottels", -8, -1.03f);
		for (int i = 1; i <= 6; i++) {
			// The draggable bottles sit at local x 0 to -10 under the group at -8. They start with
			// colliders off and tag pack.
			GameObject bottle = Collide (Sprite ("bottel" + i, 2 - 2 * i, 0, 1, bottles), false);
			bottle.tag = "pack";
			bottle.AddComponent<leaves_Drag> ();
		}
		// The lid is handed to the packing script's diba field before any frame runs.
		controller.AddComponent<packing> ().diba = lid;
	}

	// Every scene: the turning gear, the sounds, particle systems, arrow, camera and belts, then the
	// object that gets the controller script, and the Next button that calls its nextBtn.
	static GameObject Common (string controllerName, bool belts = true)
	{
		GameObject gear = Make ("Gear", 0, -3);
		// The gear wheels stand at x -2, 0 and 2 under the gear, each turning through Rootate.
		for (int i = 1; i <= 3; i++)
			Make ("gearwheel" + i, 2 * i - 4, 0, gear).AddComponent<Rootate> ();
		Sounds ("letsplay touch click amazing hurrah rbest goodwork nicework didit");
		Particles ("1 2 3 4");
		Sprite ("Arrow", 0, 3.5f, 0);
		Make ("tk2dCamera");
		// The loop makes both belts only when belts is true.
		for (int i = 0; belts && i < 2; i++)
			Sprite (i == 0 ? "beltani" : "beltani1", 0, -3).AddComponent<tk2dSpriteAnimator> ();
		// The controller is made after the shared objects and before the scene's own. Since frames
		// visit objects in creation order, its Start and Update come before those of later
		// objects.
		GameObject controller = Make (controllerName);
		// Next is enabled in every scene.
		Button ("Next", 0, -6, controller, "nextBtn");
		return controller;
	}

	static GameObject Make (string name, float x = 0, float y = 0, GameObject parent = null)
	{
		var made = new GameObject (name);
		// Setting the parent first keeps the new object's world position at the origin; the local
		// position then places it relative to the parent.
		made.transform.parent = parent?.transform;
		made.transform.localPosition = new Vector3 (x, y, 0);
		return made;
	}

	static GameObject Sprite (string name, float x = 0, float y = 0, float alpha = 1, GameObject parent = null)
	{
		GameObject made = Make (name, x, y, parent);
		// An alpha of 0 is how the scenes build objects that start hidden.
		made.AddComponent<tk2dSprite> ().color = new Color (1, 1, 1, alpha);
		return made;
	}

	// Sprites at the origin, of that height (scale y).
	static void Sprites (string names, float alpha, float height = 1)
	{
		// Names are split on single spaces.
		foreach (string name in names.Split (' '))
			Sprite (name, 0, 0, alpha).transform.localScale = new Vector3 (1, height, 1);
	}

	static void Sounds (string names)
	{
		foreach (string name in names.Split (' '))
			Make (name).AddComponent<AudioSource> ();
	}

	static void Particles (string names)
	{
		foreach (string name in names.Split (' '))
			Make (name).AddComponent<ParticleSystem> ();
	}

	static GameObject Button (string name, float x, float y, GameObject target, string message, object argument = null, bool on = true, GameObject parent = null, float alpha = 1)
	{
		// The collider is always on, even for a button that starts off. A tap therefore reaches
		// the object, but tk2dButton sends nothing while disabled.
		GameObject made = Collide (Sprite (name, x, y, alpha, parent), true);
		var button = made.AddComponent<tk2dButton> ();
		button.targetObject = target;
		button.messageName = message;
		// A null argument makes the button send its message with no argument.
		button.messageArgument = argument;
		button.enabled = on;
		return made;
	}

	static GameObject Collide (GameObject target, bool on)
	{
		target.AddComponent<BoxCollider> ().enabled = on;
		return target;
	}

	static Animator Animated (GameObject target)
	{
		var animator = target.AddComponent<Animator> ();
		// Disabled, the clip's time doesn't advance until a script enables it.
		animator.enabled = false;
		return animator;
	}
}
