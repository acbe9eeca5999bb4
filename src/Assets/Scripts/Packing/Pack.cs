/*
 * Receives bottles dropped into the packing box and shows a packed bottle for each one.
 * OnTriggerEnter reparents a "pack"-tagged object under "Box" and tweens it into place. When the
 * tween ends, showBottel swaps it for the next bottle sprite and calls the packing component's
 * beltcalling.
 */
using UnityEngine;

public class Pack : MonoBehaviour {

	// Use this for initialization
	public int bcount;
	/// <summary>
	/// Name of the most recently dropped object; each drop overwrites it, and showBottel hides the
	/// object by this name.
	/// </summary>
	public string name1;
	void Start () {
		bcount = 0;
	}
	
	// Update is called once per frame
	void Update () {
	}
	void OnTriggerExit(Collider other)
	{
	}
	void OnTriggerStay(Collider other)
	{}
	void OnTriggerEnter(Collider other)
	{
		// Incremented for every collider that enters, before the name and tag checks.
		bcount++;
		Debug.Log ("bcount value"+bcount);
		if (gameObject.name == "Boxf") {
			Debug.Log ("Trigger Enter in top" + bcount);

			if (other.gameObject.tag == "pack") {
				name1 = other.gameObject.transform.name;
				GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
				// Reparenting first makes the local position and the tween below relative to
				// "Box".
				other.gameObject.transform.parent=GameObject.Find("Box").transform;
				Debug.Log ("Trigger Enter in pack");
			
				Destroy (other.gameObject.GetComponent<leaves_Drag>());
				other.gameObject.transform.localPosition = new Vector2 (-0.29f,2.6f);
				other.gameObject.GetComponent<tk2dSprite>().SortingOrder = 19;
				iTween.MoveTo(other.gameObject,iTween.Hash("x",-0.29,"y",0.34,"isLocal",true,"delay",0.5,"time",1,"easetype", iTween.EaseType.linear,"oncomplete","showBottel","oncompletetarget",gameObject));
				other.gameObject.GetComponent<BoxCollider>().enabled=false;
				
			}
			// After six entries the box disables its own collider and stops triggering.
			if(bcount==6){this.gameObject.GetComponent<BoxCollider>().enabled=false;}
		}
	}
	void showBottel()
	{
		GameObject.Find(name1).GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		// Uses bcount at the time the tween ends, so when it stands at 3 this shows "b3".
		GameObject.Find("b"+bcount).GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		GameObject.Find("Packing").GetComponent<packing>().beltcalling();
		int rn;
		// rn is 1 to 6; each value pairs one of three particle effects with one praise clip.
		rn = UnityEngine.Random.Range (1,7);
		if (rn == 1) {
			GameObject.Find ("1").gameObject.GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("amazing").gameObject.GetComponent<AudioSource> ().Play ();
		}
		if (rn == 2) {
			GameObject.Find ("2").gameObject.GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("hurrah").gameObject.GetComponent<AudioSource> ().Play ();
		}
		if (rn == 3) {
			GameObject.Find ("3").gameObject.GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("rbest").gameObject.GetComponent<AudioSource> ().Play ();
		}
		if (rn == 4) {
			GameObject.Find ("1").gameObject.GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("goodwork").gameObject.GetComponent<AudioSource> ().Play ();
		}
		if (rn == 5) {
			GameObject.Find ("2").gameObject.GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("nicework").gameObject.GetComponent<AudioSource> ().Play ();
		}
		if (rn == 6) {
			GameObject.Find ("3").gameObject.GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("didit").gameObject.GetComponent<AudioSource> ().Play ();
		}
	}
}
