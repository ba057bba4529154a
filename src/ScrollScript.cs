/*
 * Moves the object every frame by speed times direction, component by component; the defaults give
 * 3 units per second to the left.
 */
using UnityEngine;

public class ScrollScript : MonoBehaviour
{
	public Vector2 speed = new Vector2 (3, 0);

	// Movement direction
	public Vector2 direction = new Vector2 (-1, 0);

	// Update is called once per frame
	void Update ()
	{
		Vector3 movement = new Vector3 (
			                   speed.x * direction.x,
			                   speed.y * direction.y,
			                   0);
		
		// Scaling by frame time makes the movement per second independent of frame rate.
		movement *= Time.deltaTime;
		transform.Translate (movement);
	}
}
