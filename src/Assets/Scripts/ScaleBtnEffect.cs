using UnityEngine;

// A gentle scale pulse on its object, in a loop, run through iTween so that iTween.Pause and
// iTween.Resume on the object stop and restart it.
public class ScaleBtnEffect : MonoBehaviour {

	void Start () {
		Grow ();
	}
	void Grow () {
		Pulse (1.1f, "Shrink");
	}
	void Shrink () {
		Pulse (1f, "Grow");
	}
	void Pulse (float size, string next) {
		// one pulse for the object, however many effects the scripts have added to it
		if (gameObject.GetComponent<ScaleBtnEffect> () == this)
			iTween.ScaleTo (gameObject, iTween.Hash ("x", size, "y", size, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", next));
	}
}
