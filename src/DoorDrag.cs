/*
 * Lets the player drag a named sprite piece with the mouse and either lock it into a target area
 * or send it back to a fixed spot when released. On press the piece records its grab offset, moves
 * the shared "Arrow" hint through downArrow and is drawn on top. While dragging it follows the
 * pointer. If its world position enters the rectangle for its name, it snaps into place, removes
 * its own drag component and collider, plays a sound and notifies DoorsBanner. On release a piece
 * that has not snapped returns to its start spot. The piece's transform.name picks all per-piece
 * numbers.
 */
using UnityEngine;

/// <summary>
/// Unity delivers OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider, and this
/// attribute adds a BoxCollider when the component is attached. The snap step destroys that
/// collider, which ends all mouse input for the piece.
/// </summary>
[RequireComponent(typeof(BoxCollider))]

public class DoorDrag : MonoBehaviour {

	/// <summary>
	/// These three events are raised at the end of the down, up and drag handlers. Each raise is
	/// null-checked because an event with no subscribers is null and invoking it would throw.
	/// </summary>
	public event System.Action ActionDownEvent;
	public event System.Action ActionUpEvent;
	public event System.Action ActionMoveEvent;

	/// <summary>
	/// Gap between the piece's position and the pointer's world point at press time. OnMouseDrag
	/// adds it back so the piece keeps the grab point instead of jumping its centre to the pointer.
	/// </summary>
	Vector3 offset;
	/// <summary>
	/// Only z is read, as the depth passed to ScreenToWorldPoint. Nothing in this class assigns it.
	/// </summary>
	Vector3 screenPoint;

	/// <summary>
	/// Moves the single scene object named "Arrow" to (pX, pY) and restarts its bounce from
	/// scratch: hide, stop tweens, remove old effect components, move, add a fresh DownArrowEffect,
	/// show. An active "Arrow" with a tk2dSprite must exist, or the lookups fail.
	/// </summary>
	public void downArrow(float pX, float pY){
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0f);
		// Stops any running iTween on the arrow so an earlier tween cannot keep moving it after
		// the new position is set below.
		iTween.Stop(GameObject.Find("Arrow"));
		// Both effect types are removed so that only the freshly added DownArrowEffect drives the
		// arrow. Destroy takes effect at the end of the frame, so the old component lingers until
		// then.
		if(GameObject.Find("Arrow").GetComponent<DownArrowEffect>()!=null){
			Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
		}
		if(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>()!=null){
			Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
		}
		// The Vector2 converts to a Vector3 with z = 0.
		GameObject.Find("Arrow").transform.position = new Vector2(pX,pY);
		GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
	}

	void Start () {

	}

	/// <summary>
	/// Runs once on press, before any OnMouseDrag call for the same gesture.
	/// </summary>
	void OnMouseDown(){
		// Example: piece at (2, -1) and pointer world point (2.5, -0.5) give offset (-0.5, -0.5).
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Debug.Log("yeshh");

		// Each known name gets its own hint-arrow position and sorting order 60, so the dragged
		// piece draws above the scene. A name not listed here still drags and raises events, but
		// it moves no arrow and keeps its order.
		if (this.transform.name == "GlassWalls") {
			downArrow(0.66f,1.94f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
		}
		if (this.transform.name == "Door") {
			downArrow(0.02f,-0.24f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
		}
		if (this.transform.name == "R1") {
			downArrow(-3.76f,-0.13f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
		}
		if (this.transform.name == "R2") {
			downArrow(3.24f,0.01f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
		}
		if (this.transform.name == "Tiles") {
			downArrow(-1.46f,-0.37f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
		}

		if (this.transform.name == "s1") {
			downArrow(-5.97f,-0.04f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
		}
		if (this.transform.name == "s2") {
			downArrow(5.5f,0.88f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
		}
		if (this.transform.name == "Border") {
			downArrow(-0.17f,-1.38f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
		}

		if (this.transform.name == "B1") {
			downArrow(-5.92f,2.07f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
		}
		if (this.transform.name == "B2") {
			downArrow(5.74f,1.93f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
		}
		if (this.transform.name == "Ban1") {
			downArrow(-5.86f,1.83f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
		}
		if (this.transform.name == "Ban2") {
			downArrow(5.76f,1.94f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
		}
		if (this.transform.name == "PosterG") {
			downArrow(0.03f,1.84f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
		}
		if (this.transform.name == "Poster") {
			downArrow(1.08f,-0.57f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder = 60;
		}

		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
	}

	/// <summary>
	/// Runs every frame while the button is held over the piece. It moves the piece, tests the snap
	/// rectangle for its name, then raises ActionMoveEvent.
	/// </summary>
	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		// z is forced to 0 so the piece stays on the 2D plane whatever depth ScreenToWorldPoint
		// returns.
		gameObject.transform.position = new Vector3(curPosition.x, curPosition.y, 0);

		// Each snap test is an open rectangle on the world position, using strict comparisons, so
		// a point exactly on an edge does not snap. Here x must be in (-5.639, 0.0973711) and y in
		// (-4.5293, 4.157).
		if (this.transform.name == "GlassWalls") {
			if(gameObject.transform.position.x > -5.639f){
				if(gameObject.transform.position.y > -4.5293f){
					if(gameObject.transform.position.x < 0.0973711f){
						if(gameObject.transform.position.y < 4.157f){
							// Destroy is deferred, so the rest of this method still runs and
							// ActionMoveEvent still fires this frame. From the next frame this
							// component no longer exists, so OnMouseUp is never delivered and the
							// snapped position is not overwritten by the release reset.
							Destroy(gameObject.GetComponent<DoorDrag>());
							Destroy(gameObject.GetComponent<BoxCollider>());
							// The snap target is set in local space, while the test above used
							// world space. The two agree only if the parent has no offset.
							gameObject.transform.localPosition = new Vector2(-0.1268f,-0.2782f);
							// Drops the sorting order from the 60 set at press to the piece's
							// resting layer.
							gameObject.GetComponent<tk2dSprite>().SortingOrder = 13;
							// Plays the "tsk" source, hides the arrow with an all-zero colour
							// (alpha 0) and calls the DoorsBanner method paired with this piece.
							GameObject.Find("tsk").GetComponent<AudioSource>().Play();
							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(0f,0f,0f,0f);
							GameObject.Find("DoorsBanner").GetComponent<DoorsBanner>().CMD();
						}
					}
				}
			}
		}
		// Example: Door dragged to (0, 0) passes -1.3299 < 0 < 0.4866 and -3.38196 < 0 < 2.93, so
		// it snaps to (-0.1398, -1.148) with order 16 and calls Camera11.
		if (this.transform.name == "Door") {
			if(gameObject.transform.position.x > -1.3299f){
				if(gameObject.transform.position.y > -3.38196f){
					if(gameObject.transform.position.x < 0.4866f){
						if(gameObject.transform.position.y < 2.93f){
							Destroy(gameObject.GetComponent<DoorDrag>());
							Destroy(gameObject.GetComponent<BoxCollider>());
							gameObject.transform.localPosition = new Vector2(-0.1398f,-1.148f);
							gameObject.GetComponent<tk2dSprite>().SortingOrder = 16;
							GameObject.Find("tsk").GetComponent<AudioSource>().Play();
							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(0f,0f,0f,0f);
							GameObject.Find("DoorsBanner").GetComponent<DoorsBanner>().Camera11();
						}
					}
				}
			}
		}
		// Same snap sequence with R1's rectangle x in (-4.31, -2.19) and y in (-2.55, 1.85). It
		// calls Camera22.
		if (this.transform.name == "R1") {
			if(gameObject.transform.position.x > -4.31f){
				if(gameObject.transform.position.y > -2.55f){
					if(gameObject.transform.position.x < -2.19f){
						if(gameObject.transform.position.y < 1.85f){
							Destroy(gameObject.GetComponent<DoorDrag>());
							Destroy(gameObject.GetComponent<BoxCollider>());
							gameObject.transform.localPosition = new Vector2(-3.244f,-0.57514f);
							gameObject.GetComponent<tk2dSprite>().SortingOrder = 16;
							GameObject.Find("tsk").GetComponent<AudioSource>().Play();
							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(0f,0f,0f,0f);
							GameObject.Find("DoorsBanner").GetComponent<DoorsBanner>().Camera22();
						}
					}
				}
			}
		}
		if (this.transform.name == "R2") {
			if(gameObject.transform.position.x > 0.09f){
				if(gameObject.transform.position.y > -2.99f){
					if(gameObject.transform.position.x < 4.01f){
						if(gameObject.transform.position.y < 2.0f){
							Destroy(gameObject.GetComponent<DoorDrag>());
							Destroy(gameObject.GetComponent<BoxCollider>());
							gameObject.transform.localPosition = new Vector2(2.994f,-0.483f);
							gameObject.GetComponent<tk2dSprite>().SortingOrder = 16;
							GameObject.Find("tsk").GetComponent<AudioSource>().Play();
							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(0f,0f,0f,0f);
							GameObject.Find("DoorsBanner").GetComponent<DoorsBanner>().Camera33();
						}
					}
				}
			}
		}
		// Tiles snaps at order 14 and calls CMD2 instead of a CameraNN method.
		if (this.transform.name == "Tiles") {
			if(gameObject.transform.position.x > -2.82f){
				if(gameObject.transform.position.y > -2.92f){
					if(gameObject.transform.position.x < -0.66f){
						if(gameObject.transform.position.y < 0.98f){
							Destroy(gameObject.GetComponent<DoorDrag>());
							Destroy(gameObject.GetComponent<BoxCollider>());
							gameObject.transform.localPosition = new Vector2(-1.570432f,-1.032939f);
							gameObject.GetComponent<tk2dSprite>().SortingOrder = 14;
							GameObject.Find("tsk").GetComponent<AudioSource>().Play();
							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(0f,0f,0f,0f);
							GameObject.Find("DoorsBanner").GetComponent<DoorsBanner>().CMD2();
						}
					}
				}
			}
		}

		if (this.transform.name == "s1") {
			if(gameObject.transform.position.x > -8.19f){
				if(gameObject.transform.position.y > -2.27f){
					if(gameObject.transform.position.x < -3.44f){
						// 0.81 has no f suffix, so this one comparison is done in double after
						// promoting the float position.
						if(gameObject.transform.position.y < 0.81){
							Destroy(gameObject.GetComponent<DoorDrag>());
							Destroy(gameObject.GetComponent<BoxCollider>());
							gameObject.transform.localPosition = new Vector2(-5.68f,-0.8462f);
							gameObject.GetComponent<tk2dSprite>().SortingOrder = 10;
							GameObject.Find("tsk").GetComponent<AudioSource>().Play();
							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(0f,0f,0f,0f);
							GameObject.Find("DoorsBanner").GetComponent<DoorsBanner>().Camera44();
						}
					}
				}
			}
		}
		// Besides the usual snap, s2 also starts the "stars" particle system and the "gj" sound.
		if (this.transform.name == "s2") {
			if(gameObject.transform.position.x > 2.29f){
				if(gameObject.transform.position.y > -3.61f){
					if(gameObject.transform.position.x < 9.22f){
						if(gameObject.transform.position.y < 2.77f){
							Destroy(gameObject.GetComponent<DoorDrag>());
							Destroy(gameObject.GetComponent<BoxCollider>());
							gameObject.transform.localPosition = new Vector2(5.2264f,-0.888f);
							gameObject.GetComponent<tk2dSprite>().SortingOrder = 10;
							GameObject.Find("tsk").GetComponent<AudioSource>().Play();
							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(0f,0f,0f,0f);
							GameObject.Find("DoorsBanner").GetComponent<DoorsBanner>().Camera55();
							GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
							GameObject.Find("gj").GetComponent<AudioSource>().Play();
						}
					}
				}
			}
		}
		// Border's rectangle is wide (x from -4.56 to 4.04) but its top edge is low (y below
		// 0.26).
		if (this.transform.name == "Border") {
			if(gameObject.transform.position.x > -4.56f){
				if(gameObject.transform.position.y > -2.95f){
					if(gameObject.transform.position.x < 4.04f){
						if(gameObject.transform.position.y < 0.26f){
							Destroy(gameObject.GetComponent<DoorDrag>());
							Destroy(gameObject.GetComponent<BoxCollider>());
							gameObject.transform.localPosition = new Vector2(-0.11f,-2.17f);
							gameObject.GetComponent<tk2dSprite>().SortingOrder = 10;
							GameObject.Find("tsk").GetComponent<AudioSource>().Play();
							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(0f,0f,0f,0f);
							GameObject.Find("DoorsBanner").GetComponent<DoorsBanner>().Camera66();
						}
					}
				}
			}
		}

		if (this.transform.name == "B1") {
			if(gameObject.transform.position.x > -8.5f){
				if(gameObject.transform.position.y > -0.24f){
					if(gameObject.transform.position.x < -2.96f){
						if(gameObject.transform.position.y < 2.99f){
							Destroy(gameObject.GetComponent<DoorDrag>());
							Destroy(gameObject.GetComponent<BoxCollider>());
							gameObject.transform.localPosition = new Vector2(-6.593f,1.976f);
							gameObject.GetComponent<tk2dSprite>().SortingOrder = 14;
							GameObject.Find("tsk").GetComponent<AudioSource>().Play();
							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(0f,0f,0f,0f);
							GameObject.Find("DoorsBanner").GetComponent<DoorsBanner>().Camera77();
						}
					}
				}
			}
		}
		if (this.transform.name == "B2") {
			if(gameObject.transform.position.x > 3.95f){
				if(gameObject.transform.position.y > 0.59f){
					if(gameObject.transform.position.x < 7.86f){
						if(gameObject.transform.position.y < 2.78f){
							Destroy(gameObject.GetComponent<DoorDrag>());
							Destroy(gameObject.GetComponent<BoxCollider>());
							gameObject.transform.localPosition = new Vector2(6.09027f,1.947048f);
							gameObject.GetComponent<tk2dSprite>().SortingOrder = 14;
							GameObject.Find("tsk").GetComponent<AudioSource>().Play();
							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(0f,0f,0f,0f);
							GameObject.Find("DoorsBanner").GetComponent<DoorsBanner>().Camera88();
						}
					}
				}
			}
		}
		if (this.transform.name == "Ban1") {
			if(gameObject.transform.position.x > -8.77f){
				if(gameObject.transform.position.y > -0.6f){
					if(gameObject.transform.position.x < -2.91f){
						if(gameObject.transform.position.y < 0.876f){
							Destroy(gameObject.GetComponent<DoorDrag>());
							Destroy(gameObject.GetComponent<BoxCollider>());
							gameObject.transform.localPosition = new Vector2(-5.55f,0.95f);
							gameObject.GetComponent<tk2dSprite>().SortingOrder = 14;
							GameObject.Find("tsk").GetComponent<AudioSource>().Play();
							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(0f,0f,0f,0f);
							GameObject.Find("DoorsBanner").GetComponent<DoorsBanner>().Camera99();
						}
					}
				}
			}
		}
		if (this.transform.name == "Ban2") {
			if(gameObject.transform.position.x > 2f){
				if(gameObject.transform.position.y > -0.52f){
					if(gameObject.transform.position.x < 7.12f){
						if(gameObject.transform.position.y < 1.88f){
							Destroy(gameObject.GetComponent<DoorDrag>());
							Destroy(gameObject.GetComponent<BoxCollider>());
							gameObject.transform.localPosition = new Vector2(5.02008f,0.93f);
							gameObject.GetComponent<tk2dSprite>().SortingOrder = 14;
							GameObject.Find("tsk").GetComponent<AudioSource>().Play();
							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(0f,0f,0f,0f);
							GameObject.Find("DoorsBanner").GetComponent<DoorsBanner>().Camera10();
						}
					}
				}
			}
		}
		// PosterG snaps and plays the sound but notifies no DoorsBanner method.
		if (this.transform.name == "PosterG") {
			if(gameObject.transform.position.x > -3.92f){
				if(gameObject.transform.position.y > -0.77f){
					if(gameObject.transform.position.x < 2.33f){
						if(gameObject.transform.position.y < 2.58f){
							Destroy(gameObject.GetComponent<DoorDrag>());
							Destroy(gameObject.GetComponent<BoxCollider>());
							gameObject.transform.localPosition = new Vector2(-0.0878f,0.8789f);
							gameObject.GetComponent<tk2dSprite>().SortingOrder = 15;
							GameObject.Find("tsk").GetComponent<AudioSource>().Play();
							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(0f,0f,0f,0f);
						}
					}
				}
			}
		}
		// Poster also calls no DoorsBanner method. It plays "gj" and the "star2" particles in
		// addition to "tsk".
		if (this.transform.name == "Poster") {
			if(gameObject.transform.position.x > 0.17f){
				if(gameObject.transform.position.y > -2.89f){
					if(gameObject.transform.position.x < 1.75f){
						if(gameObject.transform.position.y < 0.31f){
							Destroy(gameObject.GetComponent<DoorDrag>());
							Destroy(gameObject.GetComponent<BoxCollider>());
							gameObject.transform.localPosition = new Vector2(1.18f,-0.97f);
							gameObject.GetComponent<tk2dSprite>().SortingOrder = 14;
							GameObject.Find("tsk").GetComponent<AudioSource>().Play();
							GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(0f,0f,0f,0f);
							GameObject.Find("gj").GetComponent<AudioSource>().Play();
							GameObject.Find("star2").GetComponent<ParticleSystem>().Play();
						}
					}
				}
			}
		}

		// Fires on every drag frame, including the frame in which the piece snaps.
		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
	}

	/// <summary>
	/// Reached only for a piece that has not snapped, because snapping destroys this component. The
	/// sorting order set to 60 at press is not changed here.
	/// </summary>
	void OnMouseUp()
	{
		// Makes the system pointer visible on every release.
		Cursor.visible = true;

		if (this.transform.name == "GlassWalls") {
			// Each known name returns to a fixed local position, and the arrow is placed near it.
			// Example: Door goes back to (2.25, -1.96) with the arrow at (2.37, -0.53), just above
			// it. Unlisted names stay where they were dropped.
			gameObject.transform.localPosition = new Vector2(1.004208f,-1.074833f);
			downArrow(1.97f,1.13f);
		}
		if (this.transform.name == "Door") {
			gameObject.transform.localPosition = new Vector2(2.25f,-1.96f);
			downArrow(2.37f,-0.53f);
		}
		if (this.transform.name == "R1") {
			gameObject.transform.localPosition = new Vector2(-6.38f,-0.8487f);
			downArrow(-6.31f,1.45f);
		}
		if (this.transform.name == "R2") {
			gameObject.transform.localPosition = new Vector2(5.5519f,-0.8761f);
			downArrow(5.59f,1.4f);
		}
		if (this.transform.name == "Tiles") {
			gameObject.transform.localPosition = new Vector2(-5.54f,-0.95f);
			downArrow(-5.57f,0.64f);
		}

		if (this.transform.name == "s1") {
			gameObject.transform.localPosition = new Vector2(-2.3387f,-1.429003f);
			downArrow(-2.48f,0.23f);
		}
		if (this.transform.name == "s2") {
			gameObject.transform.localPosition = new Vector2(6.6045f,-1.163047f);
			downArrow(5.5f,-0.13f);
		}
		if (this.transform.name == "Border") {
			gameObject.transform.localPosition = new Vector2(-0.3f,0.31f);
			downArrow(-0.07f,0.87f);
		}

		if (this.transform.name == "B1") {
			gameObject.transform.localPosition = new Vector2(-6.08f,-0.876f);
			downArrow(-6.16f,0.15f);
		}
		if (this.transform.name == "B2") {
			gameObject.transform.localPosition = new Vector2(5.012934f,-1.016453f);
			downArrow(5.84f,0.4f);
		}
		if (this.transform.name == "Ban1") {
			gameObject.transform.localPosition = new Vector2(-5.28f,-0.876f);
			downArrow(-5.18f,0.15f);
		}
		if (this.transform.name == "Ban2") {
			gameObject.transform.localPosition = new Vector2(4.06f,-1.2f);
			downArrow(3.81f,-0.01f);
		}
		if (this.transform.name == "PosterG") {
			gameObject.transform.localPosition = new Vector2(-0.139f,-2.016f);
			downArrow(0.08f,-0.37f);
		}
		if (this.transform.name == "Poster") {
			gameObject.transform.localPosition = new Vector2(-0.21f,-1.69f);
			downArrow(-0.23f,0.32f);
		}
		
		// Raised after the reset, so listeners see the piece already back at its start spot.
		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}

	}

	/// <summary>
	/// Empty, like Start. All per-frame behaviour of this component lives in the mouse callbacks
	/// above.
	/// </summary>
	void Update () {

	}
}
