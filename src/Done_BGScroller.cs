using UnityEngine;

// Scrolling for a static background
public class Done_BGScroller : MonoBehaviour
{
	public float scrollSpeed;
	public float tileSizeZ;

	private Vector3 startPosition;

	void Start ()
	{
		// store starting position so that background doesn't eventually drift off
		startPosition = transform.position;
	}

	void Update ()
	{
		// creates repeat pattern
		float newPosition = Mathf.Repeat (Time.time * scrollSpeed, tileSizeZ);
		// move backgound left
		transform.position = startPosition + Vector3.left * newPosition;
	}
}
