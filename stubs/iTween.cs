// Replacement for iTween (the tweening library), which can't be had here: only the members that the
// game's scripts call. Each tween is a component on its object that moves, turns or scales it over the
// frames, after its delay, along its ease, restarting if it loops, and then sends its oncomplete.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutElastic, easeInElastic, easeOutCirc, easeInOutQuad }

	public enum LoopType { none, loop }

	char kind;
	Hashtable args;
	float elapsed, delay, time;
	bool begun;
	Vector3 from, to;

	public static Hashtable Hash (params object[] args)
	{
		var hash = new Hashtable ();
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash [((string)args [i]).ToLowerInvariant ()] = args [i + 1];
		return hash;
	}

	public static void MoveTo (GameObject target, Hashtable args) => Launch (target, 'm', args);

	/// <summary>
	/// Only the z angle is tweened; x and y rotations are ignored, unlike iTween.
	/// </summary>
	public static void RotateTo (GameObject target, Hashtable args) => Launch (target, 'r', args);

	public static void ScaleTo (GameObject target, Hashtable args) => Launch (target, 's', args);

	public static void Pause (GameObject target)
	{
		foreach (var tween in target.Components.OfType<iTween> ())
			tween.enabled = false;
	}

	public static void Resume (GameObject target)
	{
		foreach (var tween in target.Components.OfType<iTween> ())
			tween.enabled = true;
	}

	public static void Stop (GameObject target)
	{
		foreach (var tween in target.Components.OfType<iTween> ()) {
			tween.enabled = false;
			Destroy (tween);
		}
	}

	static void Launch (GameObject target, char kind, Hashtable args)
	{
		var tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
		tween.delay = tween.Number ("delay", 0);
	}

	float Number (string key, float otherwise) => args.ContainsKey (key) ? Convert.ToSingle (args [key]) : otherwise;

	bool local => args.ContainsKey ("islocal") && (bool)args ["islocal"];

	Vector3 value {
		get => kind == 'm' ? (local ? transform.localPosition : transform.position) : kind == 's' ? transform.localScale : new Vector3 (0, 0, transform.angle);
		set {
			if (kind == 's')
				transform.localScale = value;
			else if (kind == 'r')
				transform.angle = value.z;
			else if (local)
				transform.localPosition = value;
			else
				transform.position = value;
		}
	}

	void Update ()
	{
		elapsed += Engine.frame;
		if (elapsed < delay)
			return;
		if (!begun) {
			begun = true;
			from = value;
			to = new Vector3 (Number ("x", from.x), Number ("y", from.y), Number ("z", from.z));
			Vector3 way = to - from;
			float distance = (float)Math.Sqrt (way.x * way.x + way.y * way.y + way.z * way.z);
			time = args.ContainsKey ("speed") ? distance / Number ("speed", 1) : Number ("time", 1);
		}
		float t = time > 0 ? Math.Min (1, (elapsed - delay) / time) : 1;
		// With no easetype the stub eases linearly, whereas iTween defaults to easeOutExpo.
		value = from + (to - from) * Ease (args ["easetype"] as EaseType? ?? EaseType.linear, t);
		if (t < 1)
			return;
		if (args ["looptype"] as LoopType? == LoopType.loop) {
			elapsed = delay;
			return;
		}
		enabled = false;
		Destroy (this);
		string oncomplete = args ["oncomplete"] as string;
		if (!string.IsNullOrEmpty (oncomplete))
			((args ["oncompletetarget"] as GameObject) ?? gameObject).SendMessage (oncomplete);
	}

	static float Ease (EaseType ease, float t)
	{
		const float period = 0.3f;
		if (t >= 1)
			return 1;
		switch (ease) {
		case EaseType.easeOutElastic:
			return (float)(Math.Pow (2, -10 * t) * Math.Sin ((t - period / 4) * 2 * Math.PI / period) + 1);
		case EaseType.easeInElastic:
			return 1 - Ease (EaseType.easeOutElastic, 1 - t);
		case EaseType.easeOutCirc:
			return (float)Math.Sqrt (1 - (t - 1) * (t - 1));
		case EaseType.easeInOutQuad:
			return t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t);
		default:
			return t;
		}
	}
}
