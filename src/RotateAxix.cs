/*
 * Rotates the object about Z to follow the pointer's angle around its screen position, keeping the
 * offset grabbed at mouse-down so the object doesn't snap.
 */
using UnityEngine;

public class RotateAxix : MonoBehaviour
{
	float baseAngle; 
	
	void OnMouseDown()
	{
		Debug.Log("123");
		Vector3 vec = Camera.main.WorldToScreenPoint(transform.position);
		vec = Input.mousePosition - vec;
		// Example: pointer at 90 degrees and the object's right axis at 30 gives a stored 60;
		// dragging the pointer to 120 then sets the rotation to 60.
		baseAngle = Mathf.Atan2(vec.y, vec.x) * Mathf.Rad2Deg;
		baseAngle -= Mathf.Atan2(transform.right.y, transform.right.x) * Mathf.Rad2Deg;
	}
	
	void OnMouseDrag()
	{
		Vector3 vec = Camera.main.WorldToScreenPoint(transform.position);
		vec = Input.mousePosition - vec;
		
		float ang = Mathf.Atan2(vec.y, vec.x) * Mathf.Rad2Deg - baseAngle;
		
		transform.rotation = Quaternion.AngleAxis(ang, Vector3.forward);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
