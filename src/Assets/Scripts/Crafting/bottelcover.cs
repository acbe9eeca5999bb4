/*
 * Runs a bottle-capping and covering stage on a conveyor, driven by iTween callbacks. Start moves
 * the "Bottels" row to its first stop. Each finished bottle move calls OilValve, which halts the
 * belt and enables either the cap button or the cover button, depending on
 * GameManager.Instance.LiverBtnz. CapLiver and CoverLiver both advance the shared count, and
 * nextBottel uses that count to pick the next stop, switching from capping to covering after the
 * fifth bottle. After the tenth press the row slides off, aajaNext brings in the Next button, and
 * nextBtn loads the packing scene.
 */
using UnityEngine;

public class bottelcover : MonoBehaviour
{

// Use this for initialization
	public int count;
	/// <summary>
	/// Number of cover presses only, used to name the capped and covered sprites of the bottle
	/// being covered.
	/// </summary>
	public int covercount;
	void Start ()
	{
		GameObject.Find ("letsplay").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("4").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("conveyersound").gameObject.GetComponent<AudioSource> ().Play ();
		// Starting in capping mode makes OilValve enable the cap button until nextBottel sets this
		// flag at count 5.
		GameManager.Instance.LiverBtnz = false;
		count=0;
		covercount=0;
		GameObject.Find ("beltani").gameObject.GetComponent<tk2dSpriteAnimator> ().Play ();
		GameObject.Find ("beltani1").gameObject.GetComponent<tk2dSpriteAnimator> ().Play ();
		// Moves the row to the first stop over 2 s after a 1 s delay; when the move completes it
		// calls OilValve.
		MoveBottel (-0.61f, 0, 2, 1);
}
	
// Update is called once per frame
	void Update ()
	{
		// Reapplied every frame to keep the screen in landscape.
		Screen.orientation = ScreenOrientation.Landscape;
	}
	void MoveCamera(float x)
	{
		// Only x follows the argument; y is pinned to 0 in local space, and the empty oncomplete
		// triggers no callback.
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",x,"y",0,"isLocal",true,"delay",1.0F,"time",2.0F,"easetype", iTween.EaseType.linear,"oncomplete",string.Empty,"oncompletetarget",gameObject));
	}
	void MoveBottel(float x,float y,float tim,float dela)
	{
		// Every bottle move made through here ends in OilValve, so each stop halts the belt and
		// offers the next press.
		iTween.MoveTo (GameObject.Find ("Bottels"),iTween.Hash("x",x,"y",y,"isLocal",true,"delay", dela,"time", tim,"easetype", iTween.EaseType.linear,"oncomplete","OilValve","oncompletetarget",gameObject));
	}
	void OilValve()
	{
		GameObject.Find ("conveyersound").gameObject.GetComponent<AudioSource> ().Stop ();
		// Pauses the tweens on each child of "Gear" so the gears freeze with the belt; StartBelt
		// resumes them.
		for (int i = 0; i < GameObject.Find("Gear").transform.childCount; i++) {
						iTween.Pause (GameObject.Find("Gear").transform.GetChild (i).gameObject);
				}
		GameObject.Find ("beltani").gameObject.GetComponent<tk2dSpriteAnimator> ().Stop ();
		GameObject.Find ("beltani1").gameObject.GetComponent<tk2dSpriteAnimator> ().Stop ();
		// The flag is false while capping (count 0 to 4) and true while covering, so one of the
		// two buttons becomes active at each stop.
		if (!GameManager.Instance.LiverBtnz) {
		GameObject.Find ("liver1").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("liver1").GetComponent<tk2dSprite> ().color = new Color (1,1,1,1);
		GameObject.Find ("liver11").GetComponent<tk2dSprite> ().color = new Color (1,1,1,0);
				}
		else if (GameManager.Instance.LiverBtnz) {
			GameObject.Find ("liver2").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("liver2").GetComponent<tk2dSprite> ().color = new Color (1,1,1,1);
			GameObject.Find ("liver22").GetComponent<tk2dSprite> ().color = new Color (1,1,1,0);
			int rn;
			// The int overload excludes the upper bound, so rn is 1 to 6 and each value picks one
			// praise clip.
			rn = UnityEngine.Random.Range (1,7);
			if(rn==1){GameObject.Find ("amazing").gameObject.GetComponent<AudioSource> ().Play ();}
				if(rn==2){GameObject.Find ("hurrah").gameObject.GetComponent<AudioSource> ().Play ();}
				if(rn==3){GameObject.Find ("rbest").gameObject.GetComponent<AudioSource> ().Play ();}
				if(rn==4){GameObject.Find ("goodwork").gameObject.GetComponent<AudioSource> ().Play ();}
				if(rn==5){GameObject.Find ("nicework").gameObject.GetComponent<AudioSource> ().Play ();}
				if(rn==6){GameObject.Find ("didit").gameObject.GetComponent<AudioSource> ().Play ();}
		}
		// Shows the arrow again here at the stop; downArrow leaves it transparent.
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1,1,1,1);
	}
	void CapLiver()
	{
		GameObject.Find ("machinesound").gameObject.GetComponent<AudioSource> ().Play ();
		iTween.RotateTo (GameObject.Find ("needl1"), iTween.Hash ("z", -180f,"time", 2.0F,"easeType", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("needl3"), iTween.Hash ("z", -270f,"time", 2.0F,"easeType", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("g1"), iTween.Hash ("z", 720f,"time", 2.0F,"easeType", iTween.EaseType.linear));
		// Capping raises count from 0 to 5 over the first five presses.
		count++;
		GameObject.Find ("liver1").GetComponent<tk2dSprite> ().color = new Color (1,1,1,0);
		GameObject.Find ("liver11").GetComponent<tk2dSprite> ().color = new Color (1,1,1,1);
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1,1,1,0);
		GameObject.Find ("liver1").GetComponent<tk2dButton> ().enabled = false;
		// The press goes down in 0.7 s after a 0.2 s delay and ends in ShowBottelCap. The lift
		// starts at 1.2 s, after the 0.9 s descent is done, and ends in nextBottel.
		iTween.MoveTo(GameObject.Find("capmachine"),iTween.Hash("x",-0.21,"y",-1.66,"isLocal",true,"delay",0.2F,"time",0.7F,"easetype", iTween.EaseType.linear,"oncomplete","ShowBottelCap","oncompletetarget",gameObject));
		iTween.MoveTo(GameObject.Find("capmachine"),iTween.Hash("x",-0.21,"y",-1.25,"isLocal",true,"delay",1.2F,"time",0.7F,"easetype", iTween.EaseType.linear,"oncomplete","nextBottel","oncompletetarget",gameObject));
	}
	void CoverLiver()
	{
		// Covering continues the same count from 6 to 10, so nextBottel keeps moving along the
		// row.
		count++;
		iTween.RotateTo (GameObject.Find ("needl2"), iTween.Hash ("z", -270f,"time", 2.0F,"easeType", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("g2"), iTween.Hash ("z", 720f,"time", 2.0F,"easeType", iTween.EaseType.linear));
		covercount ++;
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1,1,1,0);
		GameObject.Find ("liver2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("liver2").GetComponent<tk2dSprite> ().color = new Color (1,1,1,0);
		GameObject.Find ("liver22").GetComponent<tk2dSprite> ().color = new Color (1,1,1,1);
		// This is string concatenation, not arithmetic: with covercount 1 it hides "b11" (the
		// capped sprite) and shows "b111"; with covercount 3 it uses "b33" and "b333".
		GameObject.Find ("b"+ covercount + covercount).GetComponent<tk2dSprite> ().color = new Color (1,1,1,0);
		GameObject.Find ("b"+ covercount + covercount + covercount).GetComponent<tk2dSprite> ().color = new Color (1,1,1,1);
		// There is no lift tween here, so a 1 s timer schedules the next bottle move instead of an
		// oncomplete.
		Invoke ("nextBottel", 1f);
		GameObject.Find ("Stampsound").gameObject.GetComponent<AudioSource> ().Play ();
		GameObject.Find ("2").GetComponent<ParticleSystem> ().Play ();
	}
	void ShowBottelCap()
	{
		// count was already raised in CapLiver, so on the first press this hides "b1" and shows
		// "b11".
		GameObject.Find ("b"+count).GetComponent<tk2dSprite> ().color = new Color (1,1,1,0);
		GameObject.Find ("b"+ count + count).GetComponent<tk2dSprite> ().color = new Color (1,1,1,1);
		GameObject.Find ("1").GetComponent<ParticleSystem> ().Play ();
		int rn;
		rn = UnityEngine.Random.Range (1,7);
		if(rn==1){GameObject.Find ("amazing").gameObject.GetComponent<AudioSource> ().Play ();}
		if(rn==2){GameObject.Find ("hurrah").gameObject.GetComponent<AudioSource> ().Play ();}
		if(rn==3){GameObject.Find ("rbest").gameObject.GetComponent<AudioSource> ().Play ();}
		if(rn==4){GameObject.Find ("goodwork").gameObject.GetComponent<AudioSource> ().Play ();}
		if(rn==5){GameObject.Find ("nicework").gameObject.GetComponent<AudioSource> ().Play ();}
		if(rn==6){GameObject.Find ("didit").gameObject.GetComponent<AudioSource> ().Play ();}
	}
	void StartBelt()
	{
		GameObject.Find ("conveyersound").gameObject.GetComponent<AudioSource> ().Play ();
		for (int i = 0; i < GameObject.Find("Gear").transform.childCount; i++) {
			iTween.Resume (GameObject.Find("Gear").transform.GetChild (i).gameObject);
		}
		GameObject.Find ("beltani").gameObject.GetComponent<tk2dSpriteAnimator> ().Play ();
		GameObject.Find ("beltani1").gameObject.GetComponent<tk2dSpriteAnimator> ().Play ();
	}
	void nextBottel()
	{
		// Returns all three needles to 250 degrees before the next bottle arrives.
		iTween.RotateTo (GameObject.Find ("needl1"), iTween.Hash ("z", 250f,"time", 1.0F,"easeType", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("needl3"), iTween.Hash ("z", 250f,"time", 1.0F,"easeType", iTween.EaseType.linear));
		iTween.RotateTo (GameObject.Find ("needl2"), iTween.Hash ("z", 250f,"time", 1.0F,"easeType", iTween.EaseType.linear));
		GameObject.Find ("machinesound").gameObject.GetComponent<AudioSource> ().Stop ();

		// Each count from 1 to 9 has its own target x, about 2 units apart. Any other count moves
		// nothing here.
		if (count==1) {MoveBottel (1.42f, 0, 1, 1);}
		else if (count == 2) {MoveBottel (3.42f, 0, 1, 1);}
		else if (count == 3) {MoveBottel (5.44f, 0, 1, 1);}
		else if (count == 4) {MoveBottel (7.42f, 0, 1, 1);}
		else if (count == 5) {
						// At count 5 the view pans right and the arrow is placed over the covering
						// section. The bottle move waits 4 s, so it starts after the 3 s camera
						// pan (1 s delay plus 2 s).
						MoveCamera (9.4f);
						downArrow (9.88f, -1.35f);
						// From here on, OilValve enables the cover button instead of the cap
						// button.
						GameManager.Instance.LiverBtnz = true;
						MoveBottel (9.68f, 0, 1, 4);
				} else if (count == 6) {
						MoveBottel (11.72f, 0, 1, 1);
				}
				else if (count == 7) {
						MoveBottel (13.72f, 0, 1, 1);
				}
				else if (count == 8) {
						MoveBottel (15.72f, 0, 1, 1);
				}
				else if (count == 9) {
						MoveBottel (17.72f, 0, 1, 1);
				}
		// Restarts the belt 1 s later for counts up to 9; count 10 skips this and stops the line.
		if (count <= 9) {Invoke("StartBelt",1);}
		if (count == 10) {
				GameObject.Find ("conveyersound").gameObject.GetComponent<AudioSource> ().Stop ();
				for (int i = 0; i < GameObject.Find("Gear").transform.childCount; i++) {
						iTween.Pause (GameObject.Find("Gear").transform.GetChild (i).gameObject);
				}
				GameObject.Find ("beltani").gameObject.GetComponent<tk2dSpriteAnimator> ().Stop ();
				GameObject.Find ("beltani1").gameObject.GetComponent<tk2dSpriteAnimator> ().Stop ();
						
				// The final move carries the row to x 23.72 in 3 s. Its completion calls aajaNext
				// instead of OilValve, so no button is enabled.
				iTween.MoveTo (GameObject.Find ("Bottels"), iTween.Hash ("x", 23.72, "y", 0, "isLocal", true, "delay", 1, "time", 3, "easetype", iTween.EaseType.linear, "oncomplete", "aajaNext", "oncompletetarget", gameObject));
				Debug.Log ("Next Button");
		}
	}
	/// <summary>
	/// Moves the guide arrow to the given world position with a new DownArrowEffect. It first stops
	/// any arrow tween and removes any DownArrowEffect or LeftArrowEffect already attached, and it
	/// leaves the arrow transparent.
	/// </summary>
	public void downArrow(float pX,float pY)
	{
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1,1,1,0);
		iTween.Stop (GameObject.Find ("Arrow"));
		if (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> () != null) {
						Destroy (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> ());
				}
		
		if (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> () != null) {
			
			Destroy (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> ());
		}
		GameObject.Find ("Arrow").transform.position = new Vector2 (pX, pY);
		GameObject.Find ("Arrow").AddComponent<DownArrowEffect> ();
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1,1,1,0);
		
		
	}
	void aajaNext()
	{
		// Slides the Next button into view with an elastic ease; nextBtn then loads the packing
		// scene.
		iTween.MoveTo(GameObject.Find("Next"),iTween.Hash("x",13.08,"y",-2.48,"isLocal",true,"delay",0.5F,"time",1.0F,"easetype", iTween.EaseType.easeOutElastic,"oncomplete",string.Empty,"oncompletetarget",gameObject));
	}
	void nextBtn()
	{
		Application.LoadLevel("packing");
	}
}
