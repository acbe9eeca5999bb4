using UnityEngine;

// The arrow bobs up and down in a loop, through iTween so that iTween.Stop on the arrow ends it.
public class DownArrowEffect : MonoBehaviour {

	protected virtual string axis => "y";
	float home;

	void Start () {
		home = axis == "y" ? transform.localPosition.y : transform.localPosition.x;
		Away ();
	}
	void Away () {
		iTween.MoveTo (gameObject, iTween.Hash (axis, home + 0.3f, "isLocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "Back"));
	}
	void Back () {
		iTween.MoveTo (gameObject, iTween.Hash (axis, home, "isLocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "Away"));
	}
}
