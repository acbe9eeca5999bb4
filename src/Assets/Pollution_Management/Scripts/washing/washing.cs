/*
 * Runs a two-pass olive washing scene by chaining iTween movement callbacks: the valve starts
 * water and belt, olives slide in and become draggable, the dryer switch dries them, then they
 * slide out. Each stage ends by naming the next method as an iTween oncomplete or an Invoke
 * target, so renaming any of these methods silently breaks the chain.
 * GameManager.Instance.CheckProcess records whether the first pass is done; it is reset in Start.
 * mudcount bounds the dust, olive and water loops. After the second pass the Next button slides
 * in, and it loads the next scene.
 */
using UnityEngine;

public class washing : MonoBehaviour
{
	
	/// <summary>
	/// Set to 1 each time aajaOlives runs, and used as the first olive index that add_drag makes
	/// draggable.
	/// </summary>
	public int count;
	// Use this for initialization
	void Start ()
	{
		GameObject.Find ("letsplay").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("4").GetComponent<ParticleSystem> ().Play ();
		// False marks the first pass; ShowStart sets it true before starting the second pass.
		GameManager.Instance.CheckProcess = false;
		GameManager.Instance.mudcount = 3;
		
		// The gears stay paused until valvebtn resumes their tweens.
		Invoke ("StopGear", .3f);
	}
	void StopGear ()
	{
		for (int i=0; i<GameObject.Find("Gear").transform.childCount; i++) {
			iTween.Pause (GameObject.Find ("Gear").transform.GetChild (i).gameObject);			
		}
	}
	/// <summary>
	/// Nothing in this class calls it; disabling the valve button below keeps it from restarting
	/// the sequence.
	/// </summary>
	void valvebtn ()
	{
		for (int i=0; i<GameObject.Find("Gear").transform.childCount; i++) {
			iTween.Resume (GameObject.Find ("Gear").transform.GetChild (i).gameObject);			
		}
		GameObject.Find ("Arrow1").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		GameObject.Find ("valve").GetComponent<tk2dButton> ().enabled = false;
		iTween.RotateTo (GameObject.Find ("valve"), iTween.Hash ("z",-710.0f,"time",2.0f, "easeType",iTween.EaseType.easeOutCirc));
		GameObject.Find ("conveyersound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("showersound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("water").GetComponent<ParticleSystem> ().Play ();
		iTween.ScaleTo (GameObject.Find ("waterf"), iTween.Hash ("x",1, "y", 1,"isLocal",true, "time",3,  "easetype", iTween.EaseType.easeOutCirc, "oncomplete", "", "oncompletetarget", this.gameObject));
		// The olives' move starts at once, alongside the 2 s valve turn and the 3 s water scale.
		aajaOlives ();
	}
	void Update ()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}	
	void aajaOlives ()
	{
		count = 1;
		// When the 1 s delay and 2 s move finish, add_drag runs.
		iTween.MoveTo (GameObject.Find ("Olives"), iTween.Hash ("x",-5.06, "y",0, "isLocal", true, "delay",1f, "time",2f, "easetype", iTween.EaseType.easeOutCirc, "oncomplete", "add_drag", "oncompletetarget", this.gameObject));
		GameObject.Find ("beltani").GetComponent<tk2dSpriteAnimator> ().Play (); 
		GameObject.Find ("beltani1").GetComponent<tk2dSpriteAnimator> ().Play (); 
		// With mudcount 3 this reveals dust1, dust2 and dust3.
		for (int i=1; i<=GameManager.Instance.mudcount; i++) {
			GameObject.Find ("dust"+i).GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
		}
	}
	void add_drag ()
	{
		GameObject.Find ("showersound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("water").GetComponent<ParticleSystem> ().Stop ();
		GameObject.Find ("conveyersound").GetComponent<AudioSource> ().Stop ();
		// With count 1 and mudcount 3, olive1 to olive3 each get a new washing_drag component and
		// an enabled collider.
		for (int i=count; i<=GameManager.Instance.mudcount; i++) {
			GameObject.Find ("olive" + i).AddComponent<washing_drag> ();
			GameObject.Find ("olive" + i).GetComponent<BoxCollider> ().enabled = true;
		}
		for (int i=0; i<GameObject.Find("Gear").transform.childCount; i++) {
			iTween.Pause (GameObject.Find ("Gear").transform.GetChild (i).gameObject);			
		}
		GameObject.Find ("Box").GetComponent<BoxCollider> ().enabled = true;
		GameObject.Find ("beltani").GetComponent<tk2dSpriteAnimator> ().Stop (); 
		GameObject.Find ("beltani1").GetComponent<tk2dSpriteAnimator> ().Stop (); 
	}
	void Onbtn ()
	{
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("Onbtn").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Onbtn").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("Offbtn").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,1f);
		GameObject.Find ("Steam").GetComponent<ParticleSystem>().Play ();
		GameObject.Find ("dryersound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("3").GetComponent<ParticleSystem> ().Play ();
		// The integer overload of Random.Range excludes its maximum, so num is 1 to 6 and exactly
		// one of the six clips below plays.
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
		// The dryer runs for 3 s before DryWater clears the water overlays.
		Invoke ("DryWater", 3f);
	}
	void DryWater ()
	{
		GameObject.Find ("dryersound").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("Steam").GetComponent<ParticleSystem>().Stop ();
		for (int i=1; i<=GameManager.Instance.mudcount; i++) {
			GameObject.Find ("water" + i).GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 0f);
		}
		GameObject.Find ("beltani").GetComponent<tk2dSpriteAnimator> ().Play (); 
		GameObject.Find ("beltani1").GetComponent<tk2dSpriteAnimator> ().Play (); 
		for (int i=0; i<GameObject.Find("Gear").transform.childCount; i++) {
			iTween.Resume (GameObject.Find ("Gear").transform.GetChild (i).gameObject);			
		}
		// When the olives leave, ShowStart either rewinds the scene or finishes it.
		iTween.MoveTo (GameObject.Find ("Olives"), iTween.Hash ("x", 5.72, "y", 0, "isLocal", true, "delay", 1f, "time",2f, "easetype", iTween.EaseType.easeOutCirc, "oncomplete", "ShowStart", "oncompletetarget", this.gameObject));
	}	
	void ShowStart ()
	{
		GameObject.Find ("beltani").GetComponent<tk2dSpriteAnimator> ().Stop (); 
		GameObject.Find ("beltani1").GetComponent<tk2dSpriteAnimator> ().Stop (); 
		for (int i=0; i<GameObject.Find("Gear").transform.childCount; i++) {
			iTween.Pause (GameObject.Find ("Gear").transform.GetChild (i).gameObject);			
		}
		// The first call resets the scene for a second pass; the second call, with the flag
		// already true, only shows Next.
		if(!GameManager.Instance.CheckProcess)
		{
		GameManager.Instance.CheckProcess = true;
		downArrow (1.37f, 0.34f);
		GameObject.Find ("Onbtn").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,1f);
		GameObject.Find ("Offbtn").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,0f);
		int j=0;
		for (int i=1; i<=3; i++) {
			// j runs 0, 1, 2, giving x positions 4.0, 2.5 and 1.0 at y -1.78.
			GameObject.Find ("olive" + i).transform.localPosition=new Vector2(4.0f-(j*1.5f),-1.78f);
			j++;
		}
		// Moving the parent back to the left lets aajaOlives slide the olives in again.
		GameObject.Find ("Olives").transform.localPosition=new Vector2(-9.46f,0.0f);
		// The second pass starts from aajaOlives when the camera arrives, without calling valvebtn
		// again.
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 0, "y", 0, "isLocal", true,"time",1f, "easetype", iTween.EaseType.easeOutCirc, "oncomplete", "aajaOlives", "oncompletetarget", this.gameObject));
		}
		else{
			aajaNext();                                                                                         
		}                                                                                                       
	}
	/// <summary>
	/// Any existing arrow effect is destroyed before a new DownArrowEffect is added, so only one
	/// effect instance drives the arrow at a time.
	/// </summary>
	public void downArrow (float pX, float pY)
	{
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,0f);
		iTween.Stop (GameObject.Find ("Arrow"));
		if (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> ());
		}
		if (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> ());
		}
		GameObject.Find ("Arrow").transform.position = new Vector2 (pX, pY);
		GameObject.Find ("Arrow").AddComponent<DownArrowEffect> ();
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,1f);
	}
	/// <summary>
	/// The empty oncomplete means nothing runs after Next arrives.
	/// </summary>
	void aajaNext(){
		iTween.MoveTo (GameObject.Find ("Next"), iTween.Hash ("x",13.08, "y",-2.48, "isLocal", true, "delay", .5f, "time",1f, "easetype", iTween.EaseType.easeInOutQuad, "oncomplete", "", "oncompletetarget", this.gameObject));
		
	}
	void nextBtn()
	{
		// Loads the scene by name with the legacy Application.LoadLevel call.
		Application.LoadLevel ("oilextraction");
	}
}
