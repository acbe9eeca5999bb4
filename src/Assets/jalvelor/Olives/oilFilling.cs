/*
 * Runs the oil-filling scene as one fixed sequence: four valve stages, then four bottles carried
 * along the conveyor, each filled by a press of the Liver button, and finally a Next control
 * slides in. Each step turns on the next button only after the current one has been pressed. The
 * following step is started by an Invoke delay or by an iTween oncomplete callback. The count
 * field, reset in Start, holds how many bottles have been filled: AaJaBottel picks the bottle's
 * stop from it, and nextBottel ends the loop once it passes 3.
 */
using UnityEngine;

public class oilFilling : MonoBehaviour {

	/// <summary>
	/// Bottles filled so far; values 0 to 3 select the conveyor stop in AaJaBottel, and it reaches
	/// 4 after the last filling.
	/// </summary>
	public int count;
	// Use this for initialization
	void Start () 
	{
	
		GameObject.Find("letsplay").GetComponent<AudioSource>().Play();
		
		GameObject.Find("4").GetComponent<ParticleSystem>().Play();
		
		count = 0;
		// After 0.3 s the gear tweens are paused; AaJaBottel resumes them while the bottles move
		// and OilValve pauses them again.
		Invoke ("StopGear", 0.3f);
	
	}
	void StopGear()
	{
		for(int i=0;i<GameObject.Find("Gear").transform.childCount;i++)
		{
			iTween.Pause(GameObject.Find("Gear").transform.GetChild(i).gameObject);
		}
	}
	// Update is called once per frame
	void Update () 
	{
		// Re-applied every frame, which holds the screen in landscape-left.
		Screen.orientation=ScreenOrientation.LandscapeLeft;
	}
	
	void MoveCamera(float x)
	{
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",x,"y",0,"isLocal",true,"delay",0.5f,"time",2.0f,"easetype",iTween.EaseType.linear,"oncomplete","" ,"oncompletetarget",gameObject));
	
	}
	
	void ScalingMaterial(string name1,float y,float tim,float dela)
	{
		iTween.ScaleTo(GameObject.Find(name1),iTween.Hash("x",1,"y",y,"isLocal",true,"delay",dela,"time",tim,"easetype",iTween.EaseType.linear,"oncomplete","" ,"oncompletetarget",gameObject));
	
	}
	
	void ShowLeftArrow()
	{
		GameObject.Find("1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,1);
		GameObject.Find("valve2").GetComponent<tk2dButton>().enabled=true;
		
	}
	/// <summary>
	/// Takes valve number n: turns that valve, disables its button so the stage runs once, plays
	/// one random praise clip, then runs the stage for n. Stages 1 and 3 enable the next valve
	/// after a 4 s Invoke, stage 2 enables it at once, and stage 4 starts the conveyor.
	/// </summary>
	void ValveBtnz(int n)
	{
		GameObject.Find("valvesound").GetComponent<AudioSource>().Play();
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,0);
		iTween.RotateTo(GameObject.Find("valve"+n),iTween.Hash("z",-710.0f,"time",2.0f, "easeType", iTween.EaseType.linear));
		GameObject.Find("valve"+n).GetComponent<tk2dButton>().enabled=false;
		
		// The int overload of Random.Range excludes its upper bound, so num is 1 to 6 and exactly
		// one clip below plays.
		int num = Random.Range(1, 7);
		
		
		if(num==1)
		{
			GameObject.Find("amazing").GetComponent<AudioSource>().Play();
			
		}
		if(num==2)
		{
			GameObject.Find("hurrah").GetComponent<AudioSource>().Play();
			
		}
		if(num==3)
		{
			GameObject.Find("rbest").GetComponent<AudioSource>().Play();
			
		}		
		if(num==4)
		{
			GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
			
		}
		if(num==5)
		{
			GameObject.Find("nicework").GetComponent<AudioSource>().Play();
			
		}
		if(num==6)
		{
			GameObject.Find("didit").GetComponent<AudioSource>().Play();
			
		}
		if(n==1)
		{
			
			ScalingMaterial("smallmat", 1, 0.5f, 1);
			ScalingMaterial("material1", 1, 2, 2);
			// material1 finishes at 4 s (2 s delay plus 2 s), which is when ShowLeftArrow runs.
			Invoke ("ShowLeftArrow", 4);
		}
		if(n==2)
		{
			GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,0);
			downArrow(2.57f, -0.19f);
			GameObject.Find("valve3").GetComponent<tk2dButton>().enabled=true;
		}
		if(n==3)
		{
			MoveCamera(5.61f);
		
			
			GameObject.Find("layer").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,1);
			GameObject.Find("layer").GetComponent<tk2dSpriteAnimator>().Play();
			
			ScalingMaterial("material2", 1, 2, 2);
		
			// material2 also ends at 4 s (2 s delay plus 2 s), so valve4 unlocks once it is done.
			Invoke ("showArrowAt5", 4);
		
		}
		if(n==4)
		{
			AaJaBottel();
			
		}
		
	}
	void showArrowAt5()
	{
		GameObject.Find("valve4").GetComponent<tk2dButton>().enabled=true;

		GameObject.Find("layer").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,0);
		GameObject.Find("layer").GetComponent<tk2dSpriteAnimator>().Stop();

		downArrow(5.21f, 1.68f);
	}
	
	/// <summary>
	/// Starts one conveyor run, then moves Bottels to the stop chosen by count; MoveBottel's
	/// oncomplete brings OilValve once the bottles arrive.
	/// </summary>
	void AaJaBottel()
	{

        GameObject.Find("conveyersound").GetComponent<AudioSource>().Play();
		GameObject.Find("3").GetComponent<ParticleSystem>().Play();

		for(int i=0;i<GameObject.Find("Gear").transform.childCount;i++)
		{
			iTween.Resume(GameObject.Find("Gear").transform.GetChild(i).gameObject);
		}
		GameObject.Find("beltani").GetComponent<tk2dSpriteAnimator>().Play();
		GameObject.Find("beltani1").GetComponent<tk2dSpriteAnimator>().Play();
		// count 0 takes 3 s to reach x 6.02; the later bottles take 1.5 s each to reach 8.56,
		// 11.01 and 13.52. nextBottel only calls here while count is 3 or less.
		if(count==0)
		{
		MoveBottel(6.02f,-1.33f,3.0f,0.5f);

		}
		else if(count==1)
		{
			MoveBottel(8.56f,-1.33f,1.5f,0.5f);
		}
		else if(count==2)
		{
			MoveBottel(11.01f,-1.33f,1.5f,0.5f);
		}
		else if(count==3)
		{
			MoveBottel(13.52f,-1.33f,1.5f,0.5f);
		}
	}
	
	void MoveBottel(float x,float y,float tim,float dela)
	{
		// OilValve is sent to this object when the move ends, so filling can only begin after the
		// bottles have stopped.
		iTween.MoveTo(GameObject.Find("Bottels"),iTween.Hash("x",x,"y",y,"isLocal",true,"delay",dela,"time",tim,"easetype",iTween.EaseType.linear,"oncomplete","OilValve" ,"oncompletetarget",gameObject));
		
	}
	
	void OilValve()
	{
		
		GameObject.Find("conveyersound").GetComponent<AudioSource>().Stop();
		
		
		
			for(int i = 0; i < GameObject.Find("Gear").transform.childCount; i++)
			{
			iTween.Pause(GameObject.Find("Gear").transform.GetChild(i).gameObject);
			}
		GameObject.Find("beltani").GetComponent<tk2dSpriteAnimator>().Stop();
		GameObject.Find("beltani1").GetComponent<tk2dSpriteAnimator>().Stop();
		
		
		GameObject.Find("Liver").GetComponent<tk2dButton>().enabled=true;
		
		GameObject.Find("Liver").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,1);
		GameObject.Find("Liver1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,0);
		downArrow(6.07f, 1.84f);
	}
	
	/// <summary>
	/// count is raised before scaling so that ScalingBottelOil finds the current bottle's parts;
	/// the Liver button stays off until the next OilValve.
	/// </summary>
	void LiverBtn()
	{
		
		GameObject.Find("Liver").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,0);
		GameObject.Find("Liver1").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,1);
		GameObject.Find("fillingsound").GetComponent<AudioSource>().Play();
		
		count++;
		GameObject.Find("Liver").GetComponent<tk2dButton>().enabled=false;
		
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,0);
		GameObject.Find("oillayer").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,1);

		GameObject.Find("oillayer").GetComponent<tk2dSpriteAnimator>().Play();
		
		// The eight parts start 0.5 s apart and each takes 0.5 s, so the last one ends at 4.5 s,
		// just before nextBottel runs at 5 s.
		ScalingBottelOil("b1", 1, 0.5f, 0.5f);
		ScalingBottelOil("b2", 1, 0.5f, 1);
		ScalingBottelOil("b3", 1, 0.5f, 1.5f);
		ScalingBottelOil("b4", 1, 0.5f, 2);
		ScalingBottelOil("b5", 1, 0.5f, 2.5f);
		ScalingBottelOil("b6", 1, 0.5f, 3);
		ScalingBottelOil("b7", 1, 0.5f, 3.5f);
		ScalingBottelOil("b8", 1, 0.5f, 4);
		
	
	
		Invoke ("nextBottel", 5);
	
	}
	
	void nextBottel()
	{
		GameObject.Find("fillingsound").GetComponent<AudioSource>().Stop();
	
		GameObject.Find("oillayer").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,0);

		GameObject.Find("oillayer").GetComponent<tk2dSpriteAnimator>().Stop();
		
		// With four bottles, count here runs from 1 to 4: values 1 to 3 send the next bottle, and
		// 4 shows Next.
		if(count<=3)
		{
			AaJaBottel();
		}
		else
		{
			aajaNext();
		}
	}
	
	void ScalingBottelOil(string name1,float y,float tim,float dela)
	{
		// The object name is count followed by name1; after the first press count is 1, so "b1"
		// finds "1b1".
		iTween.ScaleTo(GameObject.Find(count+name1),iTween.Hash("x",1,"y",y,"isLocal",true,"delay",dela,"time",tim,"easetype",iTween.EaseType.linear,"oncomplete","" ,"oncompletetarget",gameObject));
	}
	
	/// <summary>
	/// Moves the shared Arrow: hides it, stops its tweens, removes either arrow effect, places it
	/// at (pX, pY) with z 0 through the Vector2 conversion, then adds a new DownArrowEffect and
	/// shows it.
	/// </summary>
	public void downArrow(float pX,float pY)
	{
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,0);
		
		iTween.Stop (GameObject.Find ("Arrow"));
		
		if (GameObject.Find ("Arrow").GetComponent<DownArrowEffect>() != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> ());
		}
		
		if (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect>() != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> ());
		}
		GameObject.Find("Arrow").transform.position= new Vector2(pX, pY);
		GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1, 1, 1,1);
	}
	void aajaNext()
	{
		// Slides Next to local (9.25, -2.48) with an elastic overshoot.
		iTween.MoveTo(GameObject.Find("Next"),iTween.Hash("x",9.25,"y",-2.48,"isLocal",true,"delay",0.5f,"time",1.0f,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","" ,"oncompletetarget",gameObject));
	}
	void nextBtn()
	{

		Application.LoadLevel ("BottelCover");
	}
}
