/*
 * Lets the player drag one of a fixed set of named interior items (Sofa, Bag, Shoes and so on)
 * onto a target area, with a shared "Arrow" sprite marking where to act next. On press, the item
 * is lifted to sorting order 60 and the arrow is moved to that item's target by downArrow. While
 * dragging, the item follows the pointer and is tested against its own rectangle. Inside that
 * rectangle it snaps to a fixed local position and the component removes itself, and most items
 * then notify the InteriorScene object. On release outside a target, the item and the arrow return
 * to a start spot.
 */
using UnityEngine;
using System;

/// <summary>
/// The OnMouseDown, OnMouseDrag and OnMouseUp callbacks fire only for objects with a collider, so
/// the box collider is what makes the item clickable and draggable.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class InteriorDrag : MonoBehaviour {
	/// <summary>
	/// Raised after a press has been handled; subscribers are called only if at least one is
	/// attached.
	/// </summary>
	public event Action ActionDownEvent;
	/// <summary>
	/// Raised at the end of OnMouseUp, after the item and arrow have been reset.
	/// </summary>
	public event Action ActionUpEvent;
	/// <summary>
	/// Raised on every drag frame, after any placement check, including the frame in which the item
	/// is placed.
	/// </summary>
	public event Action ActionMoveEvent;
	/// <summary>
	/// Moves the scene-wide "Arrow" sprite to the world point (pX, pY) and restarts its pointing
	/// effect. It hides the sprite, stops its iTween animations and removes any DownArrowEffect or
	/// LeftArrowEffect first, so a new DownArrowEffect starts from the new spot. It needs an active
	/// object named "Arrow" that has a tk2dSprite.
	/// </summary>
	public   void downArrow(float pX,float pY){
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color=new Color(1,1,1,0);
		iTween.Stop(GameObject.Find("Arrow"));
		if(GameObject.Find ("Arrow").GetComponent<DownArrowEffect> ()!=null){
			Destroy(GameObject.Find ("Arrow").GetComponent<DownArrowEffect> ());
		}
		if(GameObject.Find ("Arrow").GetComponent<LeftArrowEffect>()!=null){
			Destroy(GameObject.Find ("Arrow").GetComponent<LeftArrowEffect>());
		}
		GameObject.Find ("Arrow").transform.position=new Vector2(pX,pY);
		GameObject.Find ("Arrow").AddComponent<DownArrowEffect> ();
		// The sprite is made opaque again only after the move and the new effect, so it never
		// shows at its old spot.
		GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color=new Color(1,1,1,1);
	}
	
	void Start() {
	  
    }
		/// <summary>
		/// World-space gap between the item and the grab point, kept so the item does not jump to
		/// centre on the pointer.
		/// </summary>
		private Vector3 offset;
		/// <summary>
		/// Only its z is read, as the depth passed to ScreenToWorldPoint; nothing in this class
		/// assigns it.
		/// </summary>
		private Vector3 screenPoint;
		void OnMouseDown() {
		
		// Grab offset is item position minus the pointer's world point. For example, an item at
		// (1, 2) grabbed at world (0.5, 1.5) gets offset (0.5, 0.5), which OnMouseDrag adds back
		// each frame.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
			Debug.Log ("yeshh");
			// Each known item name points the arrow at that item's drop target and raises the item
			// to sorting order 60, so it draws above the room while held. An unlisted name gets
			// neither step.
			if(transform.name=="Sofa"){
			downArrow(0.37f,0.01f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder=60;
		}
		if(transform.name=="Bag"){
			downArrow(0.06f,-1.51f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder=60;
		}
		if(transform.name=="Shoes"){
			downArrow(-1.62f,-0.77f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder=60;
		}
		if(transform.name=="Ball"){
			downArrow(-4.09f,-1.98f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder=60;
		}
		if(transform.name=="Strip"){
			downArrow(-3.41f,-2.04f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder=60;
		}
		if(transform.name=="Machine1"){
			downArrow(3.06f,-0.35f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder=60;
		}
		if(transform.name=="Spring"){
			downArrow(-3.25f,-0.87f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder=60;
		}
		if(transform.name=="Cycle"){
			downArrow(3.1f,-0.49f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder=60;
		}
		if(transform.name=="Machine12"){
			downArrow(3.64f,-1.06f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder=60;
		}
		if(transform.name=="Weight"){
			downArrow(-2.79f,-2.07f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder=60;
		}
		if(transform.name=="Weight1"){
			downArrow(-2.32f,-0.95f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder=60;
		}
		if(transform.name=="Circle"){
			downArrow(-2.16f,-0.57f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder=60;
		}
			if (ActionDownEvent != null) {
				ActionDownEvent();
			}
       
    }
    void OnMouseDrag() {
     
		// Follows the pointer by converting its screen position and re-adding the grab offset. z
		// is forced to 0 so the item stays on the sprite plane.
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset ;
		gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);
		// Each item has its own target rectangle, tested with strict comparisons on world x and y.
		// For Sofa, a drag to (0.2, -0.5) passes, because -0.95 < 0.2 < 0.8 and -1.38 < -0.5 <
		// -0.09, while a point exactly on an edge fails.
		if(transform.name=="Sofa"){
			if(gameObject.transform.position.x>-0.95f){
				if(gameObject.transform.position.y>-1.38f){
					if(gameObject.transform.position.x<0.8f){
						if(gameObject.transform.position.y<-0.09f){
							// Destroy takes effect at the end of the frame, so from then on no
							// mouse callbacks run for this item, including the return to start in
							// OnMouseUp. The item stays where it was placed.
							Destroy(gameObject.GetComponent <InteriorDrag> ());
							// On a hit, the item snaps to a fixed local position and drops to its
							// resting sorting order, and the "tsk" sound plays. The arrow is
							// hidden, and the InteriorScene object is told which item was placed.
							gameObject.transform.localPosition=new Vector2(0.4314f,-1.022f);
							gameObject.GetComponent<tk2dSprite> ().SortingOrder=3;
							GameObject.Find("tsk").GetComponent<AudioSource>().Play();
							GameObject.Find("Arrow").GetComponent<tk2dSprite> ().color=new Color(0,0,0,0);
							GameObject.Find("InteriorScene").GetComponent<InteriorScene>().CMD11 ();
						}
					}
				}
			}
		}
		if(transform.name=="Bag"){
			if(gameObject.transform.position.x>-0.76f){
				if(gameObject.transform.position.y>-2.61f){
					if(gameObject.transform.position.x<0.43f){
						if(gameObject.transform.position.y<-1.46f){
							Destroy(gameObject.GetComponent <InteriorDrag> ());
							gameObject.transform.localPosition=new Vector2(-0.0155f,-2.121f);
							gameObject.GetComponent<tk2dSprite> ().SortingOrder=5;
							GameObject.Find("tsk").GetComponent<AudioSource>().Play();
							GameObject.Find("Arrow").GetComponent<tk2dSprite> ().color=new Color(0,0,0,0);
							GameObject.Find("InteriorScene").GetComponent<InteriorScene>().CMD22 ();
						}
					}
				}
			}
		}
		if(transform.name=="Shoes"){
			if(gameObject.transform.position.x>-2.34f){
				if(gameObject.transform.position.y>-1.79f){
					if(gameObject.transform.position.x<-1.55f){
						if(gameObject.transform.position.y<-0.95f){
							Destroy(gameObject.GetComponent <InteriorDrag> ());
							gameObject.transform.localPosition=new Vector2(-1.72f,-1.392f);
							gameObject.GetComponent<tk2dSprite> ().SortingOrder=11;
							GameObject.Find("tsk").GetComponent<AudioSource>().Play();
							GameObject.Find("Arrow").GetComponent<tk2dSprite> ().color=new Color(0,0,0,0);
							GameObject.Find("InteriorScene").GetComponent<InteriorScene>().CMD33 ();
						}
					}
				}
			}
		}
		if(transform.name=="Ball"){
			if(gameObject.transform.position.x>-4.56f){
				if(gameObject.transform.position.y>-2.67f){
					if(gameObject.transform.position.x<-3.83f){
						if(gameObject.transform.position.y<-1.30f){
							Destroy(gameObject.GetComponent <InteriorDrag> ());
							gameObject.transform.localPosition=new Vector2(-4.1775f,-1.936f);
							gameObject.GetComponent<tk2dSprite> ().SortingOrder=12;
							GameObject.Find("tsk").GetComponent<AudioSource>().Play();
							GameObject.Find("Arrow").GetComponent<tk2dSprite> ().color=new Color(0,0,0,0);
							GameObject.Find("InteriorScene").GetComponent<InteriorScene>().CMD44 ();
						}
					}
				}
			}
		}	
	   if(transform.name=="Strip"){
			if(gameObject.transform.position.x>-4.52f){
				if(gameObject.transform.position.y>-2.97f){
					if(gameObject.transform.position.x<-3.28f){
						if(gameObject.transform.position.y<-2.01f){
							Destroy(gameObject.GetComponent <InteriorDrag> ());
							gameObject.transform.localPosition=new Vector2(-3.82f,-2.48f);
							gameObject.GetComponent<tk2dSprite> ().SortingOrder=22;
							GameObject.Find("tsk").GetComponent<AudioSource>().Play();
							GameObject.Find("Arrow").GetComponent<tk2dSprite> ().color=new Color(0,0,0,0);
							GameObject.Find("InteriorScene").GetComponent<InteriorScene>().CMD55 ();
						}
					}
				}
			}
		}
		if(transform.name=="Machine1"){
			if(gameObject.transform.position.x>2.87f){
				if(gameObject.transform.position.y>-1.65f){
					if(gameObject.transform.position.x<3.72f){
						if(gameObject.transform.position.y<0.88f){
							Destroy(gameObject.GetComponent <InteriorDrag> ());
							gameObject.transform.localPosition=new Vector2(3.039011f,-0.3910086f);
							gameObject.GetComponent<tk2dSprite> ().SortingOrder=10;
							GameObject.Find("tsk").GetComponent<AudioSource>().Play();
							GameObject.Find("Arrow").GetComponent<tk2dSprite> ().color=new Color(0,0,0,0);
							GameObject.Find("InteriorScene").GetComponent<InteriorScene>().CMD66();
						}
					}
				}
			}
		}
		if(transform.name=="Spring"){
			if(gameObject.transform.position.x>-3.94f){
				if(gameObject.transform.position.y>-2.17f){
					if(gameObject.transform.position.x<-2.51f){
						if(gameObject.transform.position.y<-0.87f){
							Destroy(gameObject.GetComponent <InteriorDrag> ());
							gameObject.transform.localPosition=new Vector2(-3.2745f,-1.546f);
							gameObject.GetComponent<tk2dSprite> ().SortingOrder=22;
							GameObject.Find("tsk").GetComponent<AudioSource>().Play();
							GameObject.Find("Arrow").GetComponent<tk2dSprite> ().color=new Color(0,0,0,0);
							GameObject.Find("InteriorScene").GetComponent<InteriorScene>().CMD77();
							// Spring's placement also plays the "stars" particles and the "goj"
							// sound on top of the common steps.
							GameObject.Find("stars").GetComponent<ParticleSystem>().Play ();
							GameObject.Find("goj").GetComponent<AudioSource>().Play ();
						}
					}
				}
			}
		}
		if(transform.name=="Cycle"){
			if(gameObject.transform.position.x>2.27f){
				if(gameObject.transform.position.y>-1.85f){
					if(gameObject.transform.position.x<3.56f){
						if(gameObject.transform.position.y<0f){
							Destroy(gameObject.GetComponent <InteriorDrag> ());
							gameObject.transform.localPosition=new Vector2(3.2276f,-1.0449f);
							gameObject.GetComponent<tk2dSprite> ().SortingOrder=12;
							GameObject.Find("tsk").GetComponent<AudioSource>().Play();
							GameObject.Find("Arrow").GetComponent<tk2dSprite> ().color=new Color(0,0,0,0);
							GameObject.Find("InteriorScene").GetComponent<InteriorScene>().CMD88 ();
						}
					}
				}
			}
		}
		if(transform.name=="Machine12"){
			if(gameObject.transform.position.x>2.4f){
				if(gameObject.transform.position.y>-2.62f){
					if(gameObject.transform.position.x<4.3f){
						if(gameObject.transform.position.y<0.58f){
							Destroy(gameObject.GetComponent <InteriorDrag> ());
							gameObject.transform.localPosition=new Vector2(3.7089f,-1.075f);
							gameObject.GetComponent<tk2dSprite> ().SortingOrder=15;
							GameObject.Find("tsk").GetComponent<AudioSource>().Play();
							GameObject.Find("Arrow").GetComponent<tk2dSprite> ().color=new Color(0,0,0,0);
							GameObject.Find("InteriorScene").GetComponent<InteriorScene>().CMD99 ();
						}
					}
				}
			}
		}	
		if(transform.name=="Weight"){
			if(gameObject.transform.position.x>-3.5f){
				if(gameObject.transform.position.y>-3.03f){
					if(gameObject.transform.position.x<-2.11f){
						if(gameObject.transform.position.y<-2.05f){
							Destroy(gameObject.GetComponent <InteriorDrag> ());
							gameObject.transform.localPosition=new Vector2(-2.79f,-2.58f);
							gameObject.GetComponent<tk2dSprite> ().SortingOrder=20;
							GameObject.Find("tsk").GetComponent<AudioSource>().Play();
							GameObject.Find("Arrow").GetComponent<tk2dSprite> ().color=new Color(0,0,0,0);
							GameObject.Find("InteriorScene").GetComponent<InteriorScene>().CMD21 ();
						}
					}
				}
			}
		}
		if(transform.name=="Weight1"){
			if(gameObject.transform.position.x>-3.24f){
				if(gameObject.transform.position.y>-2.72f){
					if(gameObject.transform.position.x<-2.16f){
						if(gameObject.transform.position.y<-1.3f){
							Destroy(gameObject.GetComponent <InteriorDrag> ());
							gameObject.transform.localPosition=new Vector2(-2.504f,-1.855f);
							gameObject.GetComponent<tk2dSprite> ().SortingOrder=22;
							GameObject.Find("tsk").GetComponent<AudioSource>().Play();
							GameObject.Find("Arrow").GetComponent<tk2dSprite> ().color=new Color(0,0,0,0);
							GameObject.Find("InteriorScene").GetComponent<InteriorScene>().CMD23 ();
						}
					}
				}
			}
		}
		if(transform.name=="Circle"){
			if(gameObject.transform.position.x>-3.13f){
				if(gameObject.transform.position.y>-1.35f){
					if(gameObject.transform.position.x<-2.16f){
						if(gameObject.transform.position.y<-0.04f){
							Destroy(gameObject.GetComponent <InteriorDrag> ());
							gameObject.transform.localPosition=new Vector2(-2.411133f,-0.765071f);
							gameObject.GetComponent<tk2dSprite> ().SortingOrder=4;
							GameObject.Find("tsk").GetComponent<AudioSource>().Play();
							GameObject.Find("Arrow").GetComponent<tk2dSprite> ().color=new Color(0,0,0,0);
							GameObject.Find("InteriorScene").GetComponent<InteriorScene>();
							// Circle's placement plays the "gj" sound and the "star2" particles.
							GameObject.Find ("gj").GetComponent<AudioSource>().Play ();
							GameObject.Find("star2").GetComponent<ParticleSystem>().Play ();
						}
					}
				}
			}
		}
		if (ActionMoveEvent != null) {
				ActionMoveEvent();
			}
        
    }
   
    void OnMouseUp() {
	
    	// Makes the system cursor visible on release; nothing in this class hides it.
    	Cursor.visible = true;
		// Releasing outside the target returns the item to a local start position and points the
		// arrow back at it. Most items share the start position (3.15, 1.09), and only the arrow
		// spot differs, so several items may stack at that point.
		if(transform.name=="Sofa"){
			gameObject.transform.localPosition=new Vector2(1.93f, 1.04f);
			downArrow(2.1f,2.06f);
		}
		if(transform.name=="Bag"){
			gameObject.transform.localPosition=new Vector2(2.56f, 0.97f);
			downArrow(2.69f,1.911402f);
		}
		if(transform.name=="Shoes"){
			gameObject.transform.localPosition=new Vector2(3.15f, 1.09f);
			downArrow(3.39f,1.93f);
		}
		if(transform.name=="Ball"){
			gameObject.transform.localPosition=new Vector2(3.15f, 1.09f);
			downArrow(3.32f,2.02f);
		}
		if(transform.name=="Strip"){
			gameObject.transform.localPosition=new Vector2(3.15f, 1.09f);
			downArrow(3.32f,1.59f);
		}
		if(transform.name=="Machine1"){
			gameObject.transform.localPosition=new Vector2(3.15f, 1.09f);
			downArrow(3.11f,1.75f);
		}
		if(transform.name=="Spring"){
			gameObject.transform.localPosition=new Vector2(3.15f, 1.09f);
			downArrow(3.32f,1.81f);
		}
		if(transform.name=="Cycle"){
			gameObject.transform.localPosition=new Vector2(3.15f, 1.09f);
			downArrow(3.32f,1.81f);
		}
		if(transform.name=="Machine12"){
			gameObject.transform.localPosition=new Vector2(3.15f, 1.09f);
			downArrow(3.16f,1.93f);
		}
		if(transform.name=="Weight"){
			gameObject.transform.localPosition=new Vector2(3.15f, 1.09f);
			downArrow(3.21f,1.74f);
		}
		if(transform.name=="Weight1"){
			gameObject.transform.localPosition=new Vector2(3.15f, 1.09f);
			downArrow(3.16f,1.90f);
		}
		if(transform.name=="Circle"){
			gameObject.transform.localPosition=new Vector2(3.15f, 1.09f);
			downArrow(3.11f,2.01f);
		}
		if (ActionUpEvent != null) {
				ActionUpEvent();
			}
    }
    /// <summary>
    /// Empty, like Start; all movement and placement come from the mouse callbacks.
    /// </summary>
    void Update() {
       
    }
}
