/*
 * Drives a three-tree watering sequence. When the object named Box meets a collider tagged Growth,
 * it hides the guide arrows, counts the watering in GameManager.Instance.mudcount and removes the
 * farmingDrag from watercan. It then chains iTween tweens whose oncomplete callbacks iTween calls
 * back on this object by method name. Each round tilts the can, plays the water effects and grows
 * the matching tree. It then either returns the can and restores dragging (fewer than three
 * waterings) or sends the can away and starts the finale, which animates the trees, swaps their
 * sprites, reveals the olives and brings in the basket.
 */
using UnityEngine;
using System;
using Random = UnityEngine.Random;

public class TreeGrow : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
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

    void OnTriggerEnter(Collider other)
    {
        // Only the instance on the object named Box reacts. Everything before the seed-name checks
        // runs for any Growth-tagged collider, so a name other than seed1, seed2 or seed3 still
        // counts and tilts the can but grows no tree.
        if (this.gameObject.transform.name == "Box" && other.gameObject.transform.tag == "Growth")
        {
            GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
            GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
            GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
            GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
            // aajacan branches on this count: below 3 the can comes back for another round, and at
            // exactly 3 the finale starts.
            GameManager.Instance.mudcount++; 
            // Removing the drag script stops the can from being picked up while the sequence runs.
            // add_drag later adds a fresh one, whose Start records the can's position at that
            // moment as its return point.
            Destroy(GameObject.Find("watercan").GetComponent<farmingDrag>());
            // Disabling the seed's collider keeps the same seed from entering the trigger again.
            other.gameObject.GetComponent<BoxCollider>().enabled = false;

            other.gameObject.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);

          // After the one-second tilt, iTween calls startPartical on this object by name, so the
          // method name and this string must match.
          iTween.RotateTo(GameObject.Find("watercan"), iTween.Hash("z",-60, "time", 1.0f, "easetype", iTween.EaseType.linear, "oncomplete", "startPartical", "oncompletetarget", this.gameObject));
            if (other.gameObject.transform.name == "seed1")
            {
                GameManager.Instance.tree1 = true;
                // Each seed branch differs only in the flag it sets, this fixed can position and
                // the tree, seed and arrow it touches.
                GameObject.Find("watercan").transform.localPosition = new Vector2(-3.54f, -0.35f);
                // The 2 second delay plus the 3 second scale means aajacan runs about 5 seconds
                // after the trigger, and only then are the water effects stopped.
                iTween.ScaleTo(GameObject.Find("tree1"), iTween.Hash("x", 1f,"y",1f, "delay", 2.0f,"time", 3.0f, "easetype", iTween.EaseType.linear, "oncomplete", "aajacan", "oncompletetarget", this.gameObject));

                GameObject.Find("seed11").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
                GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
            }
            else if (other.gameObject.transform.name == "seed2")
            {
                GameManager.Instance.tree2 = true;
                GameObject.Find("watercan").transform.localPosition = new Vector2(-1.21489f, 0.5219163f);
                iTween.ScaleTo(GameObject.Find("tree2"), iTween.Hash("x", 1f, "y", 1f, "delay", 2.0f,"time", 3.0f, "easetype", iTween.EaseType.linear, "oncomplete", "aajacan", "oncompletetarget", this.gameObject));

                GameObject.Find("seed22").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
                GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
            }
            else if (other.gameObject.transform.name == "seed3")
            {
                GameManager.Instance.tree3 = true;
                GameObject.Find("watercan").transform.localPosition = new Vector2(1.488051f, -0.4662559f);
                iTween.ScaleTo(GameObject.Find("tree3"), iTween.Hash("x", 1f, "y", 1f, "delay", 2.0f,"time", 3.0f, "easetype", iTween.EaseType.linear, "oncomplete", "aajacan", "oncompletetarget", this.gameObject));

                GameObject.Find("seed33").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
                GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
            }
            
        }
    }
    void startPartical()
    {
        GameObject.Find("showersound").GetComponent<AudioSource>().Play();
        GameObject.Find("water").GetComponent<ParticleSystem>().Play();
    }
    void aajacan()
    {
        GameObject.Find("showersound").GetComponent<AudioSource>().Stop();
        GameObject.Find("water").GetComponent<ParticleSystem>().Stop();
        // With mudcount at 1 or 2, the can springs back to its start spot and turns upright, and
        // add_drag fires when that rotation ends, 0.6 + 1 = 1.6 seconds later. Above 3 neither
        // branch runs, and the can stays where it is.
        if (GameManager.Instance.mudcount < 3)
        {
            iTween.MoveTo(GameObject.Find("watercan"), iTween.Hash("x", -3.969474, "y", -1.015288, "isLocal", true, "delay", 0.5f, "time", 1.0f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "", "oncompletetarget", this.gameObject));
            iTween.RotateTo(GameObject.Find("watercan"), iTween.Hash("z", 0, "delay", 0.6, "time", 1.0f, "easetype", iTween.EaseType.linear, "oncomplete", "add_drag", "oncompletetarget", this.gameObject));
        }
        
        else if (GameManager.Instance.mudcount == 3)
        {
            // On the third watering the can moves off to the left, and Animationz runs when that
            // 1.5 second move ends.
            iTween.MoveTo(GameObject.Find("watercan"), iTween.Hash("x", -7.43, "y", -0.35  , "isLocal", true,"time", 1.5f, "easetype", iTween.EaseType.easeInElastic, "oncomplete", "Animationz", "oncompletetarget", this.gameObject));
        }
    }
    void Animationz()
    {
        GameObject.Find("tree1").GetComponent<tk2dSpriteAnimator>().Play();
        GameObject.Find("tree2").GetComponent<tk2dSpriteAnimator>().Play();
        GameObject.Find("tree3").GetComponent<tk2dSpriteAnimator>().Play();
       // Invoke finds changeSprite by name on this component and runs it 6 seconds after the tree
       // animations start.
       Invoke("changeSprite", 6f);
    }
   
    void add_drag()
    {

        // The int overload of Random.Range excludes its upper bound, so r is 1 to 6 and exactly
        // one branch runs. Each particle object is shared by two of the cheers.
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
        // These lines restore the first arrow, the can's dragging and the Box collider, so the
        // next seed can be watered.
        GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
        GameObject.Find("watercan").AddComponent<farmingDrag>();
        GameObject.Find("Box").GetComponent<BoxCollider>().enabled = true;
    }
    void changeSprite()
    {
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
        // tree1 and tree3 get the sprite named larg tree, and tree2 gets small tree.
        GameObject.Find("tree1").GetComponent<tk2dSprite>().SetSprite("larg tree");
        GameObject.Find("tree3").GetComponent<tk2dSprite>().SetSprite("larg tree");
        GameObject.Find("tree2").GetComponent<tk2dSprite>().SetSprite("small tree");
        Invoke("showolives", 2f);
    }
    void showolives()
    {
        // Every child of Olives scales to 1 over 2.5 seconds, receives leaves_Drag and
        // ButtonEffect, and has its collider enabled so mouse events can reach it.
        for(int i = 0; i < GameObject.Find("Olives").transform.childCount;i++)
        {
            iTween.ScaleTo(GameObject.Find("Olives").transform.GetChild(i).gameObject, iTween.Hash("x", 1, "y", 1, "time", 2.5f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));

            GameObject.Find("Olives").transform.GetChild(i).gameObject.AddComponent<leaves_Drag>();
            GameObject.Find("Olives").transform.GetChild(i).gameObject.AddComponent<ButtonEffect>();
            GameObject.Find("Olives").transform.GetChild(i).gameObject.GetComponent<BoxCollider>().enabled = true;
        }
        // The basket's move is delayed 2 seconds, so it starts while the olives are still scaling
        // up.
        aajabasket();
    }
    void aajabasket()
    {
        iTween.MoveTo(GameObject.Find("basket"), iTween.Hash("x", -0.2457757, "y", -1.991835, "isLocal", true, "delay", 2f, "time", 1.0f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "", "oncompletetarget", this.gameObject));
    }
}
