/*
 * Runs the sorting-and-washing sequence when an item tagged "Place" enters the trigger of the
 * object named "Box" or "Box1". Each accepted item plays a particle burst and a random cheer clip,
 * hides the arrow, loses its drag component and collider, and is tweened into a row. `count`
 * tracks the items placed; the third item in Box runs `showwapis` and then `add_drag`, which makes
 * the olives draggable toward Box1. The third item in Box1 runs `moveForDry` and then `OnAirBtn`,
 * which stops the belts and gears and enables the "Onbtn" button.
 */
using UnityEngine;

public class Placing : MonoBehaviour {
	/// <summary>
	/// Items accepted by this instance since its last reset; 3 moves the scene to the next stage.
	/// </summary>
	public int count;
	// Use this for initialization
	void Start () {
		count = 0;
	}
	
	// Update is called once per frame
	void Update () {

	}
	void OnTriggerExit(Collider other)
	{
		
	}
	void OnTriggerStay(Collider other)
	{

	}
	void OnTriggerEnter(Collider other) {
		if (transform.name == "Box" && other.gameObject.transform.tag == "Place") {
			GameObject.Find("1").GetComponent<ParticleSystem>().Play();
			// The integer `Random.Range` excludes its maximum, so `num` is 1 to 6 and exactly one
			// of the six clips plays.
			int num = UnityEngine.Random.Range(1,7);
			if(num==1){
				GameObject.Find("amazing").GetComponent<AudioSource>().Play();
			}
			if(num==2){
				GameObject.Find("hurrah").GetComponent<AudioSource>().Play();
			}
			if(num==3){
				GameObject.Find("rbest").GetComponent<AudioSource>().Play();
			}
			if(num==4){
				GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
			}
			if(num==5){
				GameObject.Find("nicework").GetComponent<AudioSource>().Play();
			}
			if(num==6){
				GameObject.Find("didit").GetComponent<AudioSource>().Play();
			}
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			count++;
			// Without `washing_drag`, the item can no longer be dragged, and its `OnMouseUp` no
			// longer snaps it back to its stored `Pos`.
			Destroy (other.gameObject.GetComponent<washing_drag> ());
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			// Snaps the item to a fixed start point so every item tweens along the same path into
			// the row.
			other.gameObject.transform.localPosition=new Vector2(6.56f,0.18f);
			other.gameObject.GetComponent<tk2dSprite>().SortingOrder=8;
		
			// `count` is already incremented, so x is 5.27, 6.27 and 7.27 for the first three
			// items, one unit apart; the tween waits 0.5 s and then runs for 1 s.
			iTween.MoveTo (other.gameObject, iTween.Hash ("x", 4.27+count, "y", -1.82, "isLocal", true, "delay", .5f, "time",1.0f, "easetype", iTween.EaseType.easeOutCirc, "oncomplete", "", "oncompletetarget", this.gameObject));
			// The 2 s wait lets the third item's 1.5 s tween finish first.
			if (count == 3) {
				Invoke("showwapis",2.0f);	
			}
		}
		// Same steps for Box1, with particle "2" and other coordinates.
		if (transform.name == "Box1" && other.gameObject.transform.tag == "Place") {
			GameObject.Find("2").GetComponent<ParticleSystem>().Play();
			int num = UnityEngine.Random.Range(1,7);
			if(num==1){
				GameObject.Find("amazing").GetComponent<AudioSource>().Play();
			}
			if(num==2){
				GameObject.Find("hurrah").GetComponent<AudioSource>().Play();
			}
			if(num==3){
				GameObject.Find("rbest").GetComponent<AudioSource>().Play();
			}
			if(num==4){
				GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
			}
			if(num==5){
				GameObject.Find("nicework").GetComponent<AudioSource>().Play();
			}
			if(num==6){
				GameObject.Find("didit").GetComponent<AudioSource>().Play();
			}
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			count++;
			Destroy (other.gameObject.GetComponent<washing_drag> ());
			other.gameObject.GetComponent<BoxCollider>().enabled=false;
			other.gameObject.transform.localPosition=new Vector2(11.37f,0.46f);
			other.gameObject.GetComponent<tk2dSprite>().SortingOrder=8;
			// The row x values are 10.46, 11.46 and 12.46.
			iTween.MoveTo (other.gameObject, iTween.Hash ("x", 9.46+count, "y",-1.71, "isLocal", true, "delay", .5f, "time",1f, "easetype", iTween.EaseType.easeOutCirc, "oncomplete", "", "oncompletetarget", this.gameObject));
			if(count==3){
				// Turns off this box's own trigger so no further items are accepted after the
				// third.
				gameObject.GetComponent<BoxCollider> ().enabled = false;
				Invoke("moveForDry",2.0f);	
			}
		}
	}
	void moveForDry(){
		count = 0;
		// Pans the camera to x 9.47 for the drying stage.
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x",9.47, "y",0, "isLocal", true,"time",1f, "easetype", iTween.EaseType.easeOutCirc, "oncomplete", "", "oncompletetarget", this.gameObject));
		// This tween's oncomplete calls `OnAirBtn` on this object, about 2.5 s later (0.5 s delay
		// plus 2 s).
		iTween.MoveTo (GameObject.Find ("Olives"), iTween.Hash ("x", -2.07, "y", 0, "isLocal", true, "delay", 0.5f, "time",2f, "easetype", iTween.EaseType.easeOutCirc, "oncomplete", "OnAirBtn", "oncompletetarget", this.gameObject));
		GameObject.Find ("beltani").GetComponent<tk2dSpriteAnimator> ().Play (); 
		GameObject.Find ("beltani1").GetComponent<tk2dSpriteAnimator> ().Play (); 
		// Resumes the paused iTween on each child of "Gear"; `OnAirBtn` pauses them again.
		for (int i=0; i<GameObject.Find("Gear").transform.childCount; i++) {
			
			iTween.Resume (GameObject.Find ("Gear").transform.GetChild (i).gameObject);			
		}
	}
	/// <summary>
	/// Stops the belts and gears that `moveForDry` started, then points the arrow at the "Onbtn"
	/// button and enables it.
	/// </summary>
	void OnAirBtn () {
		GameObject.Find ("beltani").GetComponent<tk2dSpriteAnimator> ().Stop (); 
		GameObject.Find ("beltani1").GetComponent<tk2dSpriteAnimator> ().Stop (); 
		for (int i=0; i<GameObject.Find("Gear").transform.childCount; i++) {
			
			iTween.Pause (GameObject.Find ("Gear").transform.GetChild (i).gameObject);			
		}
		GameObject.Find ("Washing").GetComponent<washing> ().downArrow (8.23f, 1.36f);
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		GameObject.Find ("Onbtn").GetComponent<tk2dButton> ().enabled = true;
	}
	void showwapis ()
	{
		// Handles olive1 to oliveN, where N is `GameManager.Instance.mudcount`; if N is 0 or less,
		// the loop does not run.
		for (int i=1; i<=GameManager.Instance.mudcount; i++) {
			GameObject.Find ("Box").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("olive"+i).GetComponent<BoxCollider>().enabled=true;
			iTween.MoveTo (GameObject.Find ("olive" + i), iTween.Hash ("y", -1, "isLocal", true, "time", 1f, "easetype", iTween.EaseType.easeOutCirc, "oncomplete", "", "oncompletetarget", this.gameObject));
			// Shows each olive's water sprite and hides its dust sprite by setting alpha to 1 and
			// 0.
			GameObject.Find ("water" + i).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("dust" + i).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("olive" + i).AddComponent<ButtonEffect> ();
		}
		// `add_drag` runs after the olives' 1 s rise.
		Invoke ("add_drag", 1.5f);
	}
	void add_drag(){
		// Resets this instance's count for the next batch.
		count = 0;
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 4.03, "y", 0, "isLocal", true,"time",1f, "easetype", iTween.EaseType.easeOutCirc, "oncomplete", "", "oncompletetarget", this.gameObject));
		// Opens Box1 to accept olives.
		GameObject.Find("Box1").GetComponent<BoxCollider>().enabled=true;
		GameObject.Find ("Washing").GetComponent<washing> ().downArrow (6.27f, -0.69f);
		for (int i=1; i<=GameManager.Instance.mudcount; i++) {
			// Only now can the olives be dragged into Box1.
			GameObject.Find("olive"+i).AddComponent<washing_drag>();
		}
	}
}
