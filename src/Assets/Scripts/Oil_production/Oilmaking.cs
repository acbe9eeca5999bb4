/*
 * Runs the oil-extraction stage as a chain of timed steps. Start sets the olive count to 3 and
 * brings the olives in on the belt. add_drag then makes each olive draggable, and PuttingOlive
 * enables the first valve once three have been dropped. ValveBtnz handles valves 1 to 4 in turn:
 * each press disables its own button and, directly or through an Invoke, enables the next one with
 * the arrow moved over it. Valve 4 pans the camera and shows the Next button, whose handler loads
 * the bottle-filling scene.
 */
using UnityEngine;


public class Oilmaking : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		TsAdsManager.ShowUnityAd();
		GameObject.Find ("letsplay").gameObject.GetComponent<AudioSource> ().Play ();
		GameObject.Find ("conveyersound").gameObject.GetComponent<AudioSource> ().Play ();
		GameObject.Find ("4").GetComponent<ParticleSystem> ().Play ();
		// add_drag uses this value as the number of olives, named "olive1" upward.
		GameManager.Instance.mudcount = 3;
		aajaOlives ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		Screen.orientation = ScreenOrientation.Landscape;
	}
	void aajaOlives()
	{
		// When the olives arrive (1 s delay plus 2 s), add_drag runs.
		iTween.MoveTo(GameObject.Find("Olives"),iTween.Hash("x",-5.06,"y",0,"isLocal",true,"delay",1.0F,"time",2.0F,"easetype", iTween.EaseType.linear,"oncomplete","add_drag","oncompletetarget",gameObject));
		GameObject.Find ("beltani").gameObject.GetComponent<tk2dSpriteAnimator> ().Play ();
	}
   void add_drag()
   {
		GameObject.Find ("conveyersound").gameObject.GetComponent<AudioSource> ().Stop ();
		// The loop starts at 1 and includes mudcount, so with 3 it prepares olive1, olive2 and
		// olive3; the collider lets the drop box detect them.
		for(int i =1; i<=GameManager.Instance.mudcount;i++)
		{
		GameObject.Find("olive"+i).AddComponent<washing_drag>();
		GameObject.Find("olive"+i).GetComponent<BoxCollider>().enabled=true;
		}
		for (int i = 0; i < GameObject.Find("Gear").transform.childCount; i++) {
			iTween.Pause (GameObject.Find("Gear").transform.GetChild (i).gameObject);
		}
		GameObject.Find ("beltani").gameObject.GetComponent<tk2dSpriteAnimator> ().Stop ();
	}
	void MoveCamera(float x)
	{
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",x,"y",0,"isLocal",true,"delay",0.5F,"time",2.0F,"easetype", iTween.EaseType.linear,"oncomplete",string.Empty,"oncompletetarget",gameObject));
	}
	void ValveBtnz(int n)
	{

		GameObject.Find("valvesound").gameObject.GetComponent<AudioSource>().Play();
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		// Turns the pressed valve and disables its button so it cannot be pressed twice.
		iTween.RotateTo(GameObject.Find("valve"+n),iTween.Hash("z",-710f,"time",2.0F,"easeType",iTween.EaseType.linear));
		GameObject.Find("valve"+n).gameObject.GetComponent<tk2dButton>().enabled=false;
		if (n == 1) {
			GameObject.Find ("2").gameObject.GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("amazing").gameObject.GetComponent<AudioSource> ().Play ();
			MoveCamera(6.92f);
			downArrow(4.61f, 2.16f);
			GameObject.Find ("valve2").gameObject.GetComponent<tk2dButton> ().enabled = true;
			iTween.RotateTo (GameObject.Find ("ndl2"), iTween.Hash ("z", -180f,"time", 4.0F,"easeType", iTween.EaseType.linear));
			iTween.RotateTo (GameObject.Find ("ndl3"), iTween.Hash ("z", -180f,"time", 4.0F,"easeType", iTween.EaseType.linear));
		} else if (n == 2) {
			// The timers match the scaling: material3 finishes at 6 s (4 s delay plus 2 s), when
			// PressureAni enables valve 3.
			Invoke("PlayTank2Ani", 2);
			ScalingMaterial ("material1", 1, 1, 1);
			ScalingMaterial ("material2", 0.7f, 2, 2);
			ScalingMaterial ("material3", 0.8f, 2, 4);
			Invoke("PressureAni", 6);
			
		}
		else if (n == 3) {
			// material4 grows from 3 s to 5 s, and OnValve4 enables the last valve one second
			// later.
			ScalingMaterial ("material4", 1, 2, 3);
			Invoke("OnValve4", 6);
		}
		else if (n==4) {
			MoveCamera(9.53f);
			// The Next button appears 2 s later, as the 2.5 s camera pan (0.5 s delay plus 2 s) is
			// ending.
			Invoke("aajaNext",2);}
	}
	void OnValve4 ()
	{
		GameObject.Find ("3").gameObject.GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("didit").gameObject.GetComponent<AudioSource> ().Play ();
		GameObject.Find("rbest").gameObject.GetComponent<AudioSource>().Play();
		downArrow(8.99f, -1.16f);
		GameObject.Find ("valve4").gameObject.GetComponent<tk2dButton> ().enabled = true;
	}
	void PressureAni()
	{
		GameObject.Find ("2").gameObject.GetComponent<ParticleSystem> ().Play ();
		GameObject.Find("rbest").gameObject.GetComponent<AudioSource>().Play();
		GameObject.Find ("pressure").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("material3").GetComponent<Animator> ().enabled = true;
		downArrow(6.72f, -0.52f);
		GameObject.Find ("valve3").gameObject.GetComponent<tk2dButton> ().enabled = true;

	}
	void PlayTank2Ani()
	{
		GameObject.Find ("ani1").GetComponent<tk2dSprite> ().color = new Color (1,1,1,1);
		GameObject.Find ("ani1").GetComponent<tk2dSpriteAnimator> ().Play ();
	}
	void ScalingMaterial(string name1,float y,float tim,float dela)
	{
		// x stays 1 and only y follows the argument, so only the material's height changes.
		iTween.ScaleTo(GameObject.Find(name1),iTween.Hash("x",1,"y",y,"isLocal",true,"delay",dela,"time",tim,"easetype", iTween.EaseType.linear,"oncomplete",string.Empty,"oncompletetarget",gameObject));
	}
	
	/// <summary>
	/// Unlike the capping stage's version, this one ends with the arrow fully visible; PuttingOlive
	/// calls it through the "OilExtraction" object.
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
		// Any previous arrow effect and tween are cleared above before this effect is added at the
		// new position.
		GameObject.Find ("Arrow").AddComponent<DownArrowEffect> ();
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}
	void aajaNext()
	{
		GameObject.Find ("3").gameObject.GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("goodwork").gameObject.GetComponent<AudioSource> ().Play ();
		iTween.MoveTo(GameObject.Find("Next"),iTween.Hash("x",13.08,"y",-2.48,"isLocal",true,"delay",0.5F,"time",1.0F,"easetype", iTween.EaseType.easeOutElastic,"oncomplete",string.Empty,"oncompletetarget",gameObject));
	}
	void nextBtn()
	{
		Application.LoadLevel ("fillingbottel");
	}
}
