/*
 * Lets the player drag an object with the mouse; `[RequireComponent]` adds a BoxCollider, which
 * the OnMouse callbacks need. Press records the grab offset and raises the sort order, drag keeps
 * the object under the cursor at z 0, and release returns it to `Pos`. The three events fire after
 * each phase for subscribers.
 */
using UnityEngine;
using System;

[RequireComponent(typeof(BoxCollider))]
public class washing_drag : MonoBehaviour
{
	
	private Vector3 screenPoint;
	private Vector3 offset;
	public Vector3 Pos;
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	// Use this for initialization
	void Start ()
	{
		// The home position each release snaps back to; `Placing` removes this component before a
		// placed item could be snapped back.
		Pos = transform.localPosition;
	}
	public void OnMouseDown ()
	{
		GameObject.Find("touch").GetComponent<AudioSource>().Play();
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1f, 1f, 1f, 1f);
		// Storing the grab offset keeps the object from jumping so its centre sits on the cursor.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		gameObject.GetComponent<tk2dSprite> ().SortingOrder = 50;
		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
	}
	void OnMouseDrag ()
	{
		Vector3 curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
		// Forces z to 0 so the sprite stays on the 2D plane.
		gameObject.transform.position = new Vector3 (curPosition.x, curPosition.y, 0);
		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
	}
	void OnMouseUp ()
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		Cursor.visible = true;
		gameObject.transform.localPosition = Pos;
		gameObject.GetComponent<tk2dSprite> ().SortingOrder = 8;
		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
	}
}
