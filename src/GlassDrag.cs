/*
 * Lets the player drag one named wall piece with the mouse and drop it into a target rectangle. On
 * press, the piece records its offset from the cursor, its sorting order becomes 60, and the
 * shared arrow moves near its target. Each drag frame moves the piece under the cursor and tests
 * its world position against that wall's rectangle. A hit snaps the piece into place, destroys
 * this component and, for some walls, calls GlassWork to unlock the next step. A release without a
 * hit returns the piece to its start spot. Down, move and up each end by raising their event for
 * any listeners.
 */
using UnityEngine;
using System;
[RequireComponent(typeof(BoxCollider))]
public class GlassDrag : MonoBehaviour {
	/// <summary>
	/// Only its z is read, as the depth passed to ScreenToWorldPoint in both press and drag, so the
	/// two conversions use the same depth.
	/// </summary>
	private Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the piece and the cursor at press time; it is added back on each
	/// drag so the piece keeps its grip point instead of jumping to centre under the cursor.
	/// </summary>
	private Vector3 offset;
	 public event Action ActionDownEvent;
	 public event Action ActionUpEvent;
	 public event Action ActionMoveEvent;

	 /// <summary>
	 /// Moves the shared "Arrow" to (pX, pY) and restarts its effect. The arrow is hidden, its
	 /// iTween animations are stopped and any arrow effect components are removed before it is
	 /// moved, so only one fresh DownArrowEffect runs. GlassWork has the same routine.
	 /// </summary>
	 public void downArrow(float pX,float pY)
	{
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		iTween.Stop (GameObject.Find ("Arrow"));
		if (GameObject.Find ("Arrow").GetComponent <DownArrowEffect>()!=null) {
			Destroy(GameObject.Find ("Arrow").GetComponent <DownArrowEffect>());
		}
		if (GameObject.Find ("Arrow").GetComponent <LeftArrowEffect>()!=null) {
			Destroy(GameObject.Find ("Arrow").GetComponent <LeftArrowEffect>());
		}
		GameObject.Find ("Arrow").transform.position = new Vector2(pX,pY);
		GameObject.Find ("Arrow").AddComponent<DownArrowEffect> ();
		
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	}
	void Start()
	{
	}

	/// <summary>
	/// Wall1 to Wall5 each move the arrow to a spot near their target. Any other name still records
	/// the offset and fires ActionDownEvent, but moves no arrow.
	/// </summary>
	void OnMouseDown(){
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Debug.Log ("yeshh");
		if (transform.name=="Wall1") {
			downArrow(6.88f,0.06f);
		
			// Held pieces draw at order 60; a placed piece falls back to 5 in OnMouseDrag.
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 60;
		}

		if (transform.name=="Wall2") {
		
			downArrow(4.55f,0.84f);
			
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 60;
		}
		if (transform.name=="Wall3") {
		
			downArrow(-0.67f,0.47f);
			
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 60;
		}
		if (transform.name=="Wall4") {

		
			downArrow(-5.16f,0.61f);
			
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 60;
		}
		if (transform.name=="Wall5") {
		
			downArrow(-7.68f,-0.19f);
			
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 60;
		}

		if (ActionDownEvent != null) {
			ActionDownEvent();
		}
	}
	void OnMouseDrag(){

		
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		
		
		
		// The current cursor is converted at the same depth as in OnMouseDown, then shifted by the
		// stored offset.
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

			
		// z is forced to 0 so the piece stays on the sprite plane whatever depth the conversion
		// returns.
		gameObject.transform.position = new Vector3(curPosition.x,curPosition.y,0);
		if (transform.name=="Wall1") {
			// Wall1's target is a narrow strip: x strictly between 6.81 and 6.93, y between -2.6
			// and 2.35. Dragging to (6.85, 0.1) passes and snaps the piece to (6.85, -0.2); x =
			// 6.95 fails and the drag goes on.
			if(gameObject.transform.position.x>6.81f && gameObject.transform.position.y>-2.6f &&gameObject.transform.position.x<6.93f && gameObject.transform.position.y< 2.35f )
			{
				Debug.Log ("yeshhh");
				// Destroy takes effect at the end of the frame. After that this piece gets no more
				// drag or mouse-up calls, so OnMouseUp never pulls a placed piece back to its
				// start.
				Destroy(gameObject.GetComponent<GlassDrag>());

				GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (0, 0, 0, 0);
				GameObject.Find ("tsk").GetComponent<AudioSource>().Play();
				// Snapping gives an exact resting spot wherever inside the rectangle the cursor
				// was.
				gameObject.transform.localPosition = new Vector2(6.85f,-0.2f);
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 5;
				// TrueM enables the BWall2 button and adds its ButtonEffect, opening the next
				// piece.
				GameObject.Find ("GlassWork").GetComponent<GlassWork>().TrueM();
				GameObject.Find ("tsk").GetComponent<AudioSource>().Play();
			}

		}
		if (transform.name=="Wall2") {
			// Wall2's rectangle is much wider than Wall1's: x 1.55 to 6.63, y -0.87 to 2.9.
			if(gameObject.transform.position.x>1.55f && gameObject.transform.position.y>-0.87f &&gameObject.transform.position.x<6.63f && gameObject.transform.position.y< 2.9f )
			{
				Debug.Log ("in req");

				Destroy(gameObject.GetComponent<GlassDrag>());
				GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (0, 0, 0, 0);
				gameObject.transform.localPosition = new Vector2(3.82073f,0.7178f);
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 5;
				GameObject.Find ("tsk").GetComponent<AudioSource>().Play();
				GameObject.Find ("stars").GetComponent<ParticleSystem>().Play();
				// Camera1 pans the camera and unlocks BWall3.
				GameObject.Find ("GlassWork").GetComponent<GlassWork>().Camera1();
			}
		}



		if (transform.name=="Wall3") {
			if(gameObject.transform.position.x>-3.46f && gameObject.transform.position.y>-0.93f &&gameObject.transform.position.x<1.49f && gameObject.transform.position.y< 2.35f )
			{
				Debug.Log ("in req");

				Destroy(gameObject.GetComponent<GlassDrag>());
				GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (0, 0, 0, 0);
				gameObject.transform.localPosition = new Vector2(-0.8404f,0.7f);
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 5;
				GameObject.Find ("tsk").GetComponent<AudioSource>().Play();
				GameObject.Find ("stars").GetComponent<ParticleSystem>().Play();
				// Camera2 pans further and unlocks BWall4.
				GameObject.Find ("GlassWork").GetComponent<GlassWork>().Camera2();


			}
		}

		// For Wall4 and Wall5 a hit only snaps, hides the arrow and plays sound and particles. The
		// next button after them is handled in GlassWork.Drag4 and Drag5.
		if (transform.name=="Wall4") {
			if(gameObject.transform.position.x>-7.92f && gameObject.transform.position.y>-0.99f &&gameObject.transform.position.x<-2.84f && gameObject.transform.position.y< 2.23f )
			{
				Debug.Log ("in req");

				Destroy(gameObject.GetComponent<GlassDrag>());

				GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (0, 0, 0, 0);
				gameObject.transform.localPosition = new Vector2(-5.3f,0.73f);
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 5;
				GameObject.Find ("tsk").GetComponent<AudioSource>().Play();
				GameObject.Find ("stars").GetComponent<ParticleSystem>().Play();
				GameObject.Find ("GlassWork").GetComponent<GlassWork>();
			}
		}

		if (transform.name=="Wall5") {
			if(gameObject.transform.position.x>-8.47f && gameObject.transform.position.y>-2.79f &&gameObject.transform.position.x<-7.17f && gameObject.transform.position.y< 2.28f )
			{
				Debug.Log ("in req");

				Destroy(gameObject.GetComponent<GlassDrag>());
				GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (0, 0, 0, 0);
				gameObject.transform.localPosition = new Vector2(-7.93f,-0.2f);
				gameObject.GetComponent<tk2dSprite> ().SortingOrder = 5;
				GameObject.Find ("tsk").GetComponent<AudioSource>().Play();
				GameObject.Find ("star2").GetComponent<ParticleSystem>().Play();
				GameObject.Find ("GlassWork").GetComponent<GlassWork>();
			}
		}

		// Fires on every drag frame, including the one that placed the piece.
		if (ActionMoveEvent != null) {
			ActionMoveEvent();
		}
	}
	/// <summary>
	/// A release that reaches here puts the piece back at the start spot GlassWork's ClickDown
	/// tween used. It also shows the arrow again where GlassWork's Drag method first placed it, so
	/// the player can retry. For Wall1 that is the piece at (5.21, -1.12) and the arrow at (5.28,
	/// 1.29).
	/// </summary>
	void OnMouseUp(){


		UnityEngine.Cursor.visible = true;
			if (transform.name=="Wall1") {
			gameObject.transform.localPosition = new Vector2(5.21f,-1.12f);
			downArrow(5.28f,1.29f);
			}

			if (transform.name=="Wall2") {
			gameObject.transform.localPosition = new Vector2(4.51f,-1.81f);
			downArrow(4.61f,-0.33f);
			}

			if (transform.name=="Wall3") {
			gameObject.transform.localPosition = new Vector2(-0.8614f,-1.75f);
			downArrow(-1.04f,-0.15f);
			}

			if (transform.name=="Wall4") {
			gameObject.transform.localPosition = new Vector2(-5.79f,-1.47f);
			downArrow(-5.71f,0.24f);
			}

			if (transform.name=="Wall5") {
			gameObject.transform.localPosition = new Vector2(-6.41f,-1.16f);
			downArrow(-6.45f,1.22f);
			}

		if (ActionUpEvent != null) {
			ActionUpEvent();
		}
	}
	void Update () {
	
	}
}
