using UnityEngine;

public class Rootate : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.transform.Rotate(new Vector3(0, 0, 0));
		// Spins three full turns on z at constant speed, repeating forever.
		iTween.RotateTo(gameObject,iTween.Hash("z",1080f, "loopType",iTween.LoopType.loop,"speed",200f, "easeType", iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
