/*
 * Reacts to items tagged "Trash" entering the trigger of the object named "basketf": each hit
 * plays a random particle effect and voice clip, counts the item, takes it out of play and tweens
 * it into the basket. After the third item, further drops are blocked, and check, which iTween
 * calls when each item's tween ends, slides "Leavebg" in.
 */
using UnityEngine;
using System;
using Random = UnityEngine.Random;

public class TrashCan : MonoBehaviour {

    /// <summary>
    /// Items accepted so far; Start overwrites any inspector value with 0.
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

    void OnTriggerEnter(Collider other)
    {
        // Any trigger entry hides the arrow, even one that fails the name and tag test below.
        GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
        if (this.gameObject.transform.name == "basketf" && other.gameObject.transform.tag == "Trash")
        {
            // The int overload excludes the upper bound, so r is 1 to 6; each value has its own
            // clip, but particles "1", "2" and "3" are shared by r 1 and 4, 2 and 5, and 3 and 6.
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
            count++;
            // The third item disables this trigger and the colliders of olive1 to olive6, so
            // nothing more can be dropped.
            if (count == 3)
            {
                this.gameObject.GetComponent<BoxCollider>().enabled = false;
                for (int i = 1; i < 7; i++)
                {
                    GameObject.Find("olive" + i).GetComponent<BoxCollider>().enabled = false;
                }
            }
            // Removing the drag script and the item's collider stops it from being moved again or
            // triggering a second time.
            Destroy(other.gameObject.GetComponent<leaves_Drag>());

            other.gameObject.GetComponent<BoxCollider>().enabled = false;

            other.gameObject.transform.localPosition = new Vector3(-0.12f, 1.96f, 0);
            other.gameObject.GetComponent<tk2dSprite>().SortingOrder = 9;
            other.gameObject.GetComponent<ScaleBtnEffect>().enabled = false;
            // Any running tween on the item is paused before the drop tween starts, so the two do
            // not fight over its position.
            iTween.Pause(other.gameObject);
            iTween.MoveTo(other.gameObject, iTween.Hash("x", -0.12, "y", -0.49, "delay", 0.5f, "time", 1.0f, "easetype", iTween.EaseType.linear, "oncomplete", "check", "oncompletetarget", this.gameObject));
        }
      }


    /// <summary>
    /// Runs after every item's drop tween but acts only once count has reached 3.
    /// </summary>
    void check()
    {
        if (count == 3)
        {
            iTween.MoveTo(GameObject.Find("Leavebg"), iTween.Hash("x", 0, "y", 0, "delay", 0.5f, "time", 2.0f, "easetype", iTween.EaseType.easeOutElastic, "oncomplete", "", "oncompletetarget", this.gameObject));
 
        }
    }
}
