/*
 * Lets the user drag this object with the mouse. Each drag frame turns the pointer into a world
 * point, pins z to 0 and raises ActionMoveEvent. Releasing the mouse shows the cursor and raises
 * ActionUpEvent.
 */
using UnityEngine;
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
	private Vector3 screenPoint;
	private Vector3 offset;
	
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;
	
	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
	
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
		gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
		
		// Only for the object named Pencil, this logs when its position is strictly inside x -3.3
		// to -0.5 and y -0.69 to 0.98.
		if (gameObject.transform.name == "Pencil") {
			if(gameObject.transform.position.x > -3.3f){
				if(gameObject.transform.position.y > -0.69f){
					if(gameObject.transform.position.x < -0.5f){
						if(gameObject.transform.position.y <  0.98f){

							Debug.Log("In Rect");
						}
						
					}
				}
			}
		}
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}
	
	void OnMouseUp()
	{
		Cursor.visible = true;
		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
}
