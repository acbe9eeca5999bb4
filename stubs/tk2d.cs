// Stand-in for 2D Toolkit (tk2d), which can't be had here: a sprite keeps its colour, sorting order and
// sprite name, an animator plays or not, and a tap on a button's object sends its message, with its
// argument where it has one, to its target object while the button is enabled.
using UnityEngine;

public class tk2dSprite : Component
{
	public Color color = new Color (1, 1, 1, 1);
	public int SortingOrder;
	public string spriteName;

	public void SetSprite (string newSpriteName) => spriteName = newSpriteName;
}

public class tk2dSpriteAnimator : Component
{
	public bool Playing;

	public void Play () => Playing = true;

	public void Stop () => Playing = false;
}

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;
	public object messageArgument;

	void OnMouseUp ()
	{
		if (!enabled)
			return;
		if (messageArgument == null)
			targetObject.SendMessage (messageName);
		else
			targetObject.SendMessage (messageName, messageArgument);
	}
}
