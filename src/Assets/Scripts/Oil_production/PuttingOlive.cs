/*
 * Counts olives dropped into the extraction box. When the third arrives, it starts the machine and
 * enables the first valve of Oilmaking. It acts only when attached to an object named "Box" and
 * entered by a collider tagged "Put".
 */
using UnityEngine;

public class PuttingOlive : MonoBehaviour {

	// Use this for initialization

	public int count;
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
		if (gameObject.name == "Box") {

			if (other.gameObject.tag == "Put") {
				GameObject.Find("1").gameObject.GetComponent<ParticleSystem>().Play();
				int rn;
				// Random.Range with ints returns 1 to 6, one praise clip per value.
				rn = UnityEngine.Random.Range (1,7);
				if(rn==1){GameObject.Find ("amazing").gameObject.GetComponent<AudioSource> ().Play ();}
				if(rn==2){GameObject.Find ("hurrah").gameObject.GetComponent<AudioSource> ().Play ();}
				if(rn==3){GameObject.Find ("rbest").gameObject.GetComponent<AudioSource> ().Play ();}
				if(rn==4){GameObject.Find ("goodwork").gameObject.GetComponent<AudioSource> ().Play ();}
				if(rn==5){GameObject.Find ("nicework").gameObject.GetComponent<AudioSource> ().Play ();}
				if(rn==6){GameObject.Find ("didit").gameObject.GetComponent<AudioSource> ().Play ();}
				GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
				count++;
				// Removing the drag script and disabling the collider keeps a placed olive from
				// being dragged again or counted twice.
				Destroy (other.gameObject.GetComponent<washing_drag>());
				other.gameObject.GetComponent<BoxCollider>().enabled=false;
				// Snaps the olive above the box, then tweens it down into it.
				other.gameObject.transform.localPosition = new Vector2 (6.09f, 0.35f);
				other.gameObject.GetComponent<tk2dSprite>().SortingOrder = 6;
				iTween.MoveTo(other.gameObject,iTween.Hash("x",6.09,"y",-1.17,"isLocal",true,"delay",0.5F,"time",1.0F,"easetype", iTween.EaseType.linear,"oncomplete",string.Empty,"oncompletetarget",gameObject));
				// Three matches the mudcount of 3 set in Oilmaking.Start; with fewer drops, valve1
				// stays disabled.
				if(count==3)
				{
					GameObject.Find ("machine1").GetComponent<tk2dSpriteAnimator>().Play();
					iTween.RotateTo(GameObject.Find("ndl1"),iTween.Hash("z",-270f,"time",4.0F,"easeType",iTween.EaseType.linear));
					GameObject.Find ("valve1").gameObject.GetComponent<tk2dButton> ().enabled = true;
					GameObject.Find ("OilExtraction").GetComponent<Oilmaking> ().downArrow (2.51f, 0.6f); 
				}
			}
		}
	}
}
