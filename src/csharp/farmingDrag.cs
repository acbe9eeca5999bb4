/*
 * Lets an object be dragged with the mouse and snaps it back on release. OnMouseDown records the
 * grab offset and raises the sorting order, OnMouseDrag follows the cursor, and OnMouseUp restores
 * the position stored at Start and the order. For watercan it also swaps the guide arrows: Arrow1
 * while idle, and Arrow2 to Arrow4 while dragging, only for trees whose GameManager flag is still
 * false. Each phase raises its matching event for any subscribers.
 */
using System;
using UnityEngine;


/// <summary>
/// Unity's OnMouse callbacks need a collider on the object.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class farmingDrag : MonoBehaviour
{

    private Vector3 screenPoint;
    private Vector3 offset;
    public Vector3 Pos;
    //Events
    public event Action ActionDownEvent, ActionMoveEvent, ActionUpEvent;

    void Start()
    {
        // This position is captured once when the component starts, and OnMouseUp always returns
        // the object here.
        Pos = this.transform.localPosition;
    }
    public void OnMouseDown()
    {
        GameObject.Find("touch").GetComponent<AudioSource>().Play();
        // screenPoint keeps its default zero, so the cursor is converted at depth 0. The offset
        // keeps the grabbed point fixed under the cursor during the drag.
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
       gameObject.GetComponent<tk2dSprite>().SortingOrder = 50;
        if (this.gameObject.transform.name == "watercan")
        {
            GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);

            if (!GameManager.Instance.tree1)
            {
                GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
            }
            if(!GameManager.Instance.tree2)
            {
                GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
            }
            if(!GameManager.Instance.tree3)
            {
                GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
            }
        }
        if (ActionDownEvent != null)
            ActionDownEvent();
    }
    void OnMouseDrag()
    {
       
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

        // Forcing z to 0 keeps the sprite on the 2D plane.
        gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);

        if (ActionMoveEvent != null)
                ActionMoveEvent();
    }

    void OnMouseUp()
    {
        GameObject.Find("click").GetComponent<AudioSource>().Play();

        Cursor.visible = true;
        gameObject.transform.localPosition = Pos;

        if (this.gameObject.transform.name == "watercan")
        {
            GameObject.Find("Arrow1").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
            if (!GameManager.Instance.tree1)
            {
                GameObject.Find("Arrow2").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
            }
            if (!GameManager.Instance.tree2)
            {
                GameObject.Find("Arrow3").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
            }
            if (!GameManager.Instance.tree3)
            {
                GameObject.Find("Arrow4").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
            }
        }
        // Sorting order 8 undoes the 50 set on press, which drew the object above others while
        // dragged.
        gameObject.GetComponent<tk2dSprite>().SortingOrder = 8;
        if (ActionUpEvent != null)
            ActionUpEvent();
    }

}
