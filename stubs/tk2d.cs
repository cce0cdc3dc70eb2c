// Stand-in for 2D Toolkit: a sprite's tint and sorting order, and a button that sends its message.
using UnityEngine;

public class tk2dSprite : Component
{
	public Color color = new Color(1, 1, 1, 1);
	public int SortingOrder;
}

public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;

	// On a click, when enabled, it sends messageName to targetObject.
	void OnMouseUp()
	{
		if (enabled) targetObject.SendMessage(messageName);
	}
}
