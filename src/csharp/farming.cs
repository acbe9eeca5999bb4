/*
 * Runs a farming scene as a chain of iTween callbacks, each named in an "oncomplete" field and
 * sent to this object. GameManager.Instance.mudcount serves as a step counter in both phases.
 * While "Duger" is used, btnOn raises it each time the object arrives. awayDager resets it to 0
 * for the seed phase, where SeedBtn raises it once per planted seed. At 3, seedcalling swaps the
 * pack for the watercan, and add_drag resets the counter again.
 */
using UnityEngine;
using System;
using Random = UnityEngine.Random;

public class farming : MonoBehaviour {

	// Use this for initialization
	void Start () {
      
        // Start also clears the shared counter and the three tree flags, so values left from an
        // earlier run of the scene do not carry over.
        TsAdsManager.ShowAdmobInterstitial();
        GameObject.Find("letsplay").GetComponent<AudioSource>().Play();
        GameObject.Find("4").GetComponent<ParticleSystem>().Play();
        GameManager.Instance.mudcount = 0;
        GameManager.Instance.tree1 = false;
        GameManager.Instance.tree2 = false;
        GameManager.Instance.tree3 = false;
        aajaDager(-3.82f, -0.48f);

    }
	
    void Update()
    {
        // The orientation is forced to landscape on every frame, not only once.
        Screen.orientation = ScreenOrientation.LandscapeLeft;
    }

    public void aajaDager(float x,float y)
    {
        // Tweens in local space with a 0.5 s delay; on arrival btnOn makes the object tappable.
        iTween.MoveTo(GameObject.Find("Duger"), iTween.Hash("x", x, "y", y, "isLocal", true,"delay",0.5f, "time", 1.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "btnOn", "oncompletetarget", this.gameObject));
    }
    public void awayDager()
    {

        // The counter is zeroed at once, 1.5 s before seedcalling runs, so seedcalling sees 0 and
        // places the pack at its first spot.
        iTween.MoveTo(GameObject.Find("Duger"), iTween.Hash("x", -7.43, "y", -0.35, "isLocal", true, "time", 1.5f, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "seedcalling", "oncompletetarget", this.gameObject));
        GameManager.Instance.mudcount = 0;
    }

    void btnOn()
    {
        // Each arrival counts one step, so the counter reflects how many times aajaDager has
        // completed.
        GameManager.Instance.mudcount++;
        GameObject.Find("Duger").GetComponent<tk2dButton>().enabled = true;

        // The scale effect is added here and destroyed in RambiBtn, and the pause in RambiBtn is
        // undone by the resume here, so the two methods must alternate.
        GameObject.Find("Duger").AddComponent<ScaleBtnEffect>();
        iTween.Resume(GameObject.Find("Duger"));
    }

    void RambiBtn()
    {
        GameObject.Find("Duger").GetComponent<tk2dButton>().enabled = false;
        Destroy(GameObject.Find("Duger").GetComponent<ScaleBtnEffect>());
        iTween.Pause(GameObject.Find("Duger"));
        // Enabling the Animator is what starts the "Rambi" animation; nothing in this class turns
        // it off again.
        GameObject.Find("Rambi").GetComponent<Animator>().enabled = true;
       
    }
    void seedcalling()
    {
        // Plays one of six particle and clip pairs, as in the trash can, then moves on according
        // to the counter.
        int r = Random.Range(1, 7);
        if (r == 1)
        {
            GameObject.Find("1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("amazing").GetComponent<AudioSource>().Play();
        }
        if (r == 2)
        {
            GameObject.Find("2").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hurrah").GetComponent<AudioSource>().Play();
        }
        if (r == 3)
        {
            GameObject.Find("3").GetComponent<ParticleSystem>().Play();
            GameObject.Find("rbest").GetComponent<AudioSource>().Play();
        }
        if (r == 4)
        {
            GameObject.Find("1").GetComponent<ParticleSystem>().Play();
            GameObject.Find("goodwork").GetComponent<AudioSource>().Play();
        }
        if (r == 5)
        {
            GameObject.Find("2").GetComponent<ParticleSystem>().Play();
            GameObject.Find("nicework").GetComponent<AudioSource>().Play();
        }
        if (r == 6)
        {
            GameObject.Find("3").GetComponent<ParticleSystem>().Play();
            GameObject.Find("didit").GetComponent<AudioSource>().Play();
        }
        // Counts 0, 1 and 2 place the pack over successive spots. For example, after the first
        // SeedBtn the counter is 1, so the pack moves to (-1.35, 0.31). A count of 3 ends the seed
        // phase.
        if (GameManager.Instance.mudcount == 0)
        {
            GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
            aajaPack(-3.969474f, -1.015288f);
        }
        else if (GameManager.Instance.mudcount == 1)
        {
            aajaPack(-1.350056f, 0.3148851f);
        }
        else if (GameManager.Instance.mudcount == 2)
        {
            aajaPack(1.402548f, -0.5007009f);
        }
        else if (GameManager.Instance.mudcount == 3)
        {
           awayPack();
        }

    }
    public void aajaPack(float x, float y)
    {
        iTween.MoveTo(GameObject.Find("pack"), iTween.Hash("x", x, "y", y, "isLocal", true, "delay", 0.5f, "time", 1.5f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "Packbtn", "oncompletetarget", this.gameObject));

    }
    void Packbtn()
    {
        // The pack becomes tappable only after its arrival tween finishes.
        GameObject.Find("pack").GetComponent<tk2dButton>().enabled = true;
    }
    public void awayPack()
    {
        iTween.MoveTo(GameObject.Find("pack"), iTween.Hash("x", -7.43, "y", -0.35, "isLocal", true, "time", 1.5f, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "", "oncompletetarget", this.gameObject));

        // The 1.5 s delay matches the pack's 1.5 s exit, so the watercan starts moving as the pack
        // leaves.
        iTween.MoveTo(GameObject.Find("watercan"), iTween.Hash("x", -3.969474, "y", -1.015288, "isLocal", true, "delay", 1.5f, "time", 1.0f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "add_drag", "oncompletetarget", this.gameObject));
    }
    void SeedBtn()
    {
        GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
        // The counter is raised before showseed runs, so the first seed uses the names "seed1",
        // "seed11", "mud1" and "mud11".
        GameManager.Instance.mudcount++;
        GameObject.Find("seed").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
        GameObject.Find("sed").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
        // Disabling the button keeps repeated taps from restarting the tween chain mid-animation.
        GameObject.Find("pack").GetComponent<tk2dButton>().enabled = false;
        // The pack tilts to -90 degrees, then movesed and showseed follow in turn.
        iTween.RotateTo(GameObject.Find("pack"), iTween.Hash("z",-90,"time", 1.5f, "easetype", iTween.EaseType.linear, "oncomplete", "movesed", "oncompletetarget", this.gameObject));

    }
    void showseed()
    {
        // This rotation back to 0 runs while the lines below update the sprites; seedcalling is
        // reached 1.5 s later.
        iTween.RotateTo(GameObject.Find("pack"), iTween.Hash("z", 0, "time", 1.5f, "easetype", iTween.EaseType.linear, "oncomplete", "seedcalling", "oncompletetarget", this.gameObject));
        GameObject.Find("seed"+GameManager.Instance.mudcount).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
        GameObject.Find("seed" + GameManager.Instance.mudcount+GameManager.Instance.mudcount).GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
        // The shared seed sprites are hidden and returned to their start positions so the next
        // SeedBtn can reuse them.
        GameObject.Find("seed").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
        GameObject.Find("sed").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
        GameObject.Find("seed").transform.localPosition = new Vector2(0.38f, 0.77f);
        GameObject.Find("sed").transform.localPosition = new Vector2(0.30f, 0.59f);
        // Each mud pair is raised 0.2 above its current local y and, after 0.5 s, scaled to 0.7.
        iTween.MoveTo(GameObject.Find("mud" +GameManager.Instance.mudcount), iTween.Hash("y", GameObject.Find("mud" + GameManager.Instance.mudcount).transform.localPosition.y + 0.2f, "isLocal", true, "time", 1.0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("mud" + GameManager.Instance.mudcount + GameManager.Instance.mudcount), iTween.Hash("y", GameObject.Find("mud" + GameManager.Instance.mudcount + GameManager.Instance.mudcount).transform.localPosition.y + 0.2f, "isLocal", true, "time", 1.0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
        iTween.ScaleTo(GameObject.Find("mud" + GameManager.Instance.mudcount),iTween.Hash("x",0.7,"y",0.7,"isLocal",true,"delay",0.5f,"time",1.0f, "easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",this.gameObject));
        iTween.ScaleTo(GameObject.Find("mud" +GameManager.Instance.mudcount+GameManager.Instance.mudcount), iTween.Hash("x", 0.7, "y", 0.7, "isLocal", true, "delay", 0.5f, "time", 1.0f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
    }
    void movesed()
    {
        iTween.MoveTo(GameObject.Find("seed"), iTween.Hash("x", 1.32, "y", 1.49, "isLocal", true, "time", 0.5f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
        // The "sed" tween is 0.1 s longer than the "seed" tween, so showseed starts only after
        // both have landed.
        iTween.MoveTo(GameObject.Find("sed"), iTween.Hash("x", 1.32, "y", 1.49, "isLocal", true, "time", 0.6f, "easetype", iTween.EaseType.linear, "oncomplete", "showseed", "oncompletetarget", this.gameObject));

    }
    void add_drag()
    {
        // The counter is reset for any step that follows; this method then shows the arrow, adds
        // the drag script to the watercan and enables the "Box" collider.
        GameManager.Instance.mudcount = 0;
        GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
        GameObject.Find("watercan").AddComponent<farmingDrag>();
        GameObject.Find("Box").GetComponent<BoxCollider>().enabled = true;
    }

    void nextBtn()
    {
        Application.LoadLevel("drivig");
    }
}
