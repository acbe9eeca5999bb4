using UnityEngine;

public class packing : MonoBehaviour
{
	public int count;
	public GameObject diba;
	// Use this for initialization
	void Start ()
	{
		count = 0;
		for (int i=0; i<GameObject.Find("Gear").transform.childCount; i++) {
			
			iTween.Pause (GameObject.Find ("Gear").transform.GetChild (i).gameObject);			
		}

		iTween.MoveTo (GameObject.Find ("Truck"), iTween.Hash ("x", 5.045806, "y", -0.4242269, "isLocal", true, "delay", 0.5, "time", 2, "easetype", iTween.EaseType.easeOutCirc, "oncomplete", "Stoptire", "oncompletetarget", this.gameObject));
		GameObject.Find ("letsplay").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("trucksound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("4").GetComponent<ParticleSystem> ().Play ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		Screen.orientation = ScreenOrientation.LandscapeLeft;
	}
	void Stoptire ()
	{
		GameObject.Find ("trucksound").GetComponent<AudioSource> ().Stop ();
		
		iTween.Pause (GameObject.Find ("backtire"));
		iTween.Pause (GameObject.Find ("fronttire"));
		
		Destroy (GameObject.Find ("backtire").GetComponent<Rootate> ());
		Destroy (GameObject.Find ("fronttire").GetComponent<Rootate> ());
		GameObject.Find ("door").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		beltcalling ();
	}
	public void beltcalling ()
	{
		if (count == 0) {
			BeltWork (-3.63f, -1.03f, 1f, 0.5f);
		} else if (count == 1) {
			BeltWork (-1.63f, -1.03f, 1f, 0.5f);
		} else if (count == 2) {
			BeltWork (0.63f, -1.03f, 1f, 0.5f);
		} else if (count == 3) {
			BeltWork (2.63f, -1.03f, 1f, 0.5f);
		} else if (count == 4) {
			BeltWork (4.63f, -1.03f, 1f, 0.5f);
		} else if (count == 5) {
			BeltWork (6.63f, -1.03f, 1f, 0.5f);
		} else if (count == 6) {
			GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
			GameObject.Find ("Box").GetComponent<tk2dButton> ().enabled = true;
			BeltWork (6.63f, -1.03f, .2f, .1f);
		}
		for (int i=0; i<GameObject.Find("Gear").transform.childCount; i++) {
			
			iTween.Resume (GameObject.Find ("Gear").transform.GetChild (i).gameObject);			
		}
		GameObject.Find ("conveyersound").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("beltani").GetComponent<tk2dSpriteAnimator> ().Play (); 
	}
	void BeltWork (float x, float y, float tim, float dela)
	{
		count++;
		Debug.Log ("count value in BeltWork Function" + count);
		iTween.MoveTo (GameObject.Find ("Bottels"), iTween.Hash ("x", x, "y", y, "isLocal", true, "delay", dela, "time", tim, "easetype", iTween.EaseType.easeOutCirc, "oncomplete", "StopGear", "oncompletetarget", this.gameObject));
	}
	void StopGear ()
	{
		GameObject.Find ("conveyersound").GetComponent<AudioSource> ().Stop ();
		for (int i=0; i<GameObject.Find("Gear").transform.childCount; i++) {
			
			iTween.Pause (GameObject.Find ("Gear").transform.GetChild (i).gameObject);			
		}
		GameObject.Find ("beltani").GetComponent<tk2dSpriteAnimator> ().Stop (); 
		if (count <= 6) {
			GameObject.Find ("bottel" + count).GetComponent<BoxCollider> ().enabled = true;
		}
	}
	void boxbtn ()
	{
		GameObject.Find ("2").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Box").GetComponent<tk2dButton> ().enabled = false;
		diba.SetActive(false);
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("boxClose").GetComponent<tk2dSprite> ().color=new Color(1f, 1f, 1f, 1f);
		GameObject.Find ("boxClose").transform.parent=GameObject.Find("Truck").transform;
		Invoke("movediba",1f);
	}
	void movediba(){
		iTween.MoveTo( GameObject.Find("boxClose"),iTween.Hash( "x",-5.14,"y",-0.17,"isLocal",true,"delay",.5,"time",1,"easetype",iTween.EaseType.easeOutCirc,"oncomplete","","oncompletetarget",this.gameObject));
		iTween.MoveTo( GameObject.Find("boxClose"),iTween.Hash( "x",0,"y",0,"isLocal",true,"delay",1.5,"time",1,"easetype",iTween.EaseType.easeOutCirc,"oncomplete","doorbtnon","oncompletetarget",this.gameObject));


	}
	void doorbtnon(){
		GameObject.Find ("door").GetComponent<tk2dButton> ().enabled = true;
		downArrow (1.26f, .49f);
	}
	void closeTruckDoor ()
	{
		GameObject.Find ("3").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("door").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("door").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,0f);
		GameObject.Find ("backtire").AddComponent<Rootate> ();	
		GameObject.Find ("fronttire").AddComponent<Rootate> ();	
		iTween.Resume (GameObject.Find ("backtire"));
		iTween.Resume (GameObject.Find ("fronttire"));
		GameObject.Find ("trucksound").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo (GameObject.Find ("Truck"), iTween.Hash ("x", 9.75, "y", -0.08, "isLocal", true, "delay", 0.5, "time", 1, "easetype", iTween.EaseType.easeOutCirc, "oncomplete", "aajaNext", "oncompletetarget", this.gameObject));
		
	}
	void aajaNext(){
		GameObject.Find ("trucksound").GetComponent<AudioSource> ().Stop ();
		iTween.MoveTo (GameObject.Find ("Next"), iTween.Hash ("x",4, "y",-2.48, "isLocal", true, "delay", .5f, "time",1f, "easetype", iTween.EaseType.easeInOutQuad, "oncomplete", "", "oncompletetarget", this.gameObject));
	
	}
	void nextBtn(){
		
		#if UNITY_WEBPLAYER
		#else
		TsAdsManager.ShowChartboost();
		#endif
		Application.LoadLevel ("final");
	}
	public void downArrow (float pX, float pY)
	{
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,0f);
		iTween.Stop (GameObject.Find ("Arrow"));
		if (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> ());
		}
		GameObject.Find ("Arrow").transform.position = new Vector2 (pX, pY);
		GameObject.Find ("Arrow").AddComponent<DownArrowEffect> ();
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color=new Color(1f,1f,1f,1f);
	}
}
