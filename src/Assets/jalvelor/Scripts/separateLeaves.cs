/*
 * Moves Olives along the conveyor for 3 s; when it arrives, StopObject halts the conveyor, makes
 * olive1 to olive6 draggable and brings in the basket. Each leavebtn press adds to count, plays a
 * random particle and clip pair, disables that button and lets its children fall. The fifth press
 * swaps Leavebg for Leavebg1, and the tenth shows Next.
 */
using UnityEngine;

public class separateLeaves : MonoBehaviour {
	int count;

	// Use this for initialization
	void Start () 
	{

		TsAdsManager.InitializeAdmobInterstitial ();

		GameObject.Find("letsplay").GetComponent<AudioSource>().Play();
		GameObject.Find("conveyersound").GetComponent<AudioSource>().Play();
		
		GameObject.Find("4").GetComponent<ParticleSystem>().Play();
		GameObject.Find("beltani").GetComponent<tk2dSpriteAnimator>().Play();
		
		// On arrival at (0, 0) after 3 s, iTween calls StopObject on this object.
		iTween.MoveTo(GameObject.Find("Olives"),iTween.Hash("x",0,"y",0,"time",3.0f,"easetype",iTween.EaseType.linear,"oncomplete","StopObject","oncompletetarget",gameObject));
		count = 0;
	
	}
	
	// Update is called once per frame
	void Update () 
	{
			Screen.orientation=ScreenOrientation.LandscapeLeft;
	
	}
	void StopObject()
	{
		
		GameObject.Find("conveyersound").GetComponent<AudioSource>().Stop();
		
		
		
		for(int i = 0; i < GameObject.Find("Gear").transform.childCount; i++)
		{
			iTween.Pause(GameObject.Find("Gear").transform.GetChild(i).gameObject);
		}
		
		// i runs from 1 to 6, so leaves_Drag is added to olive1 through olive6.
		for(int i=1;i<7;i++)
		{
			
			GameObject.Find("olive"+i).AddComponent<leaves_Drag>();
		
		
		}
		GameObject.Find("beltani").GetComponent<tk2dSpriteAnimator>().Stop();
		iTween.MoveTo(GameObject.Find("basket"),iTween.Hash("x",-0.1237192f,"y",-0.04682875f,"delay",1.0f,"time",2.0f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","" ,"oncompletetarget",gameObject));
	}
	void leavebtn(int n)
	{
		count++;
		// num is 1 to 6; each value pairs one of three particle systems with one of six clips.
		int num = Random.Range(1, 7);
		if(num==1)
		{
			GameObject.Find("1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("amazing").GetComponent<AudioSource>().Play();
		}
		if(num==2)
		{
			GameObject.Find("2").GetComponent<ParticleSystem>().Play();
			GameObject.Find("hurrah").GetComponent<AudioSource>().Play();
		}
		if(num==3)
		{
			GameObject.Find("3").GetComponent<ParticleSystem>().Play();
			GameObject.Find("rbest").GetComponent<AudioSource>().Play();
		}		
		if(num==4)
		{
			GameObject.Find("1").GetComponent<ParticleSystem>().Play();
			GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
		}
		if(num==5)
		{
			GameObject.Find("2").GetComponent<ParticleSystem>().Play();
			GameObject.Find("nicework").GetComponent<AudioSource>().Play();
		}
		if(num==6)
		{
			GameObject.Find("3").GetComponent<ParticleSystem>().Play();
			GameObject.Find("didit").GetComponent<AudioSource>().Play();	
				}
		GameObject.Find("o"+n).GetComponent<tk2dButton>().enabled=false;
		// Turning on gravity for each child's Rigidbody makes it drop, so every child must have a
		// Rigidbody.
		for(int i=0;i<(GameObject.Find("o"+n)).transform.childCount;i++)
		{
	
			(GameObject.Find("o"+n)).transform.GetChild(i).gameObject.GetComponent<Rigidbody>().useGravity=true;

		}
		// Since each button disables itself, count reaches 5 and then 10 only after that many
		// different o buttons have been pressed.
		if (count==5) 
		{
			iTween.MoveTo(GameObject.Find("Leavebg"),iTween.Hash("x",0,"y",10,"delay",0.5f,"time",2.0f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","" ,"oncompletetarget",gameObject));
			iTween.MoveTo(GameObject.Find("Leavebg1"),iTween.Hash("x",0,"y",0,"delay",0.5f,"time",2.0f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","" ,"oncompletetarget",gameObject));
		}
		if (count == 10) 
		{
			aajaNext();
		}
	
	}
	
	void aajaNext()
	{
		// Slides Next to local (4, -2.48) with an elastic overshoot.
		iTween.MoveTo(GameObject.Find("Next"),iTween.Hash("x",4,"y",-2.48,"isLocal",true,"delay",0.5f,"time",1.0f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","" ,"oncompletetarget",gameObject));
	}
	void nextBtn()
	{

		Application.LoadLevel ("washing");
	}

}
