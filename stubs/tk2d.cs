// Stand-ins for the 2D Toolkit (tk2d) components that the scripts use, which no registry serves:
// a sprite keeps its colour and sorting order (nothing is drawn), an animator keeps whether it
// plays, and a button sends its messages to a target object when it is pressed and released.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color = new Color (1, 1, 1, 1);
	public int SortingOrder;
}

public class tk2dSpriteAnimator : MonoBehaviour
{
	public bool Playing { get; private set; }
	public void Play () { Playing = true; }
	public void Stop () { Playing = false; }
}

/// <summary>
/// Sends messageName to targetObject when pressed, and releaseMessageName, where one is set, when
/// let go; nothing while not enabled. Whoever builds the scene sets the target and the names.
/// </summary>
[RequireComponent (typeof (BoxCollider))]
public class tk2dButton : MonoBehaviour
{
	public GameObject targetObject;
	public string messageName;
	public string releaseMessageName;

	void OnMouseDown () { Send (messageName); }

	void OnMouseUp () { Send (releaseMessageName); }

	void Send (string message)
	{
		if (enabled && targetObject != null && !string.IsNullOrEmpty (message)) targetObject.SendMessage (message);
	}
}
