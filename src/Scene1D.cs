/*
 * Lets the player drag a Pencil or Drill sprite onto one of eight target areas, chosen by the
 * GameManager.Instance flags rec1 to rec8, with an arrow guiding the way. On press, the arrow
 * moves over the active target and the object rises to sorting order 9. Each drag frame, the
 * object follows the cursor and its position is tested against the rectangle for each set flag. A
 * hit snaps the object into place, destroys this component, calls a Scene1 method and clears the
 * flag. On release with a flag still set, the object goes back to its rest spot and the arrow
 * points at it again.
 */
using UnityEngine;


/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects with a collider, so the
/// BoxCollider is required for any of this to run.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Scene1D : MonoBehaviour {
    /// <summary>
    /// World-space gap between the object and the cursor at press time. OnMouseDrag adds it back so
    /// the object keeps the point where it was grabbed instead of centring on the cursor.
    /// </summary>
    private Vector3 offset;
    /// <summary>
    /// Only its z is read, as the depth for ScreenToWorldPoint, so press and drag convert the
    /// cursor at the same depth.
    /// </summary>
    private Vector3 screenPoint;

    /// <summary>
    /// Raised at the end of the press, release and drag handlers, whether or not any target branch
    /// matched. Subscribers get no arguments.
    /// </summary>
    public event System.Action ActionDownEvent;
    public event System.Action ActionUpEvent;
    public event System.Action ActionMoveEvent;

    /// <summary>
    /// Moves the shared "Arrow" object to world point (pX, pY) and restarts it with a fresh
    /// DownArrowEffect. The arrow is made transparent and its iTween animations stopped before it
    /// moves, and it is made visible again only after the new effect is added.
    /// </summary>
    public void downArrow (float pX, float pY) {
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 0f);
		iTween.Stop (GameObject.Find ("Arrow"));
		// Removes any existing DownArrowEffect or LeftArrowEffect before one is added below.
		// Destroy takes effect at the end of the frame, so the old component still exists while
		// the new one is added.
		if (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<DownArrowEffect>());
		}
		if (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> () != null) {
			Destroy (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect>());
		}
		// A Vector2 is used, so the arrow's z becomes 0.
		GameObject.Find ("Arrow").transform.position = new Vector2(pX, pY);
		GameObject.Find ("Arrow").AddComponent<DownArrowEffect>();
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, 1f);
}
    private void Start (){

        


    }

    private void OnMouseDown() {

        // For example, with the object at (-8.57, -0.86) and the cursor mapping to (-8.5, -0.8),
        // offset is (-0.07, -0.06).
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Debug.Log ("yeshh");

		// Each block pairs the object's name with one flag: Pencil uses rec1 to rec4 and Drill
		// uses rec5 to rec8. If several matching flags are set, every matching block runs, and the
		// last downArrow call decides where the arrow ends up.
		if (gameObject.transform.name == "Pencil" && GameManager.Instance.rec1 == true) {
			downArrow (-7.3f, 0.19f);
			GameObject.Find("click").GetComponent<AudioSource>().Play ();
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 9;
		}   

		if (gameObject.transform.name == "Pencil" && GameManager.Instance.rec2 == true) {
			downArrow(-7.61f, -1.3f);
			GameObject.Find("click").GetComponent<AudioSource>().Play ();
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 9;
		}  

		if (gameObject.transform.name == "Pencil" && GameManager.Instance.rec3 == true) {
			downArrow (6.33f, -1.15f);
			GameObject.Find("click").GetComponent<AudioSource>().Play ();
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 9;
		}  

		if (gameObject.transform.name == "Pencil" && GameManager.Instance.rec4 == true) {
			GameObject.Find("click").GetComponent<AudioSource>().Play ();
			downArrow(6.76f, 0.34f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 9;
		} 

        if (gameObject.transform.name == "Drill" && GameManager.Instance.rec5 == true) {
			GameObject.Find("click").GetComponent<AudioSource>().Play ();
			downArrow(-6.98f, 0.4f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 9;
		}       

		if (gameObject.transform.name == "Drill" && GameManager.Instance.rec6 == true) {
			GameObject.Find("click").GetComponent<AudioSource>().Play ();
			downArrow(-7.66f, -1.34f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 9;
		}  

		if (gameObject.transform.name == "Drill" && GameManager.Instance.rec7 == true) {
			GameObject.Find("click").GetComponent<AudioSource>().Play ();
			downArrow(6.33f, -1.15f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 9;
		}  

		if (gameObject.transform.name == "Drill" && GameManager.Instance.rec8 == true) {
			GameObject.Find("click").GetComponent<AudioSource>().Play ();
			downArrow(6.76f, 0.34f);
			gameObject.GetComponent<tk2dSprite> ().SortingOrder = 9;
		}  

        
        // The null check skips the call when nothing is subscribed.
        if (ActionDownEvent != null) {
            ActionDownEvent();
        }
    }

    void OnMouseDrag() { 

        Vector3 newScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 newPosition = Camera.main.ScreenToWorldPoint(newScreenPoint) + offset;
        // z is forced to 0, so the object stays in the z = 0 plane whatever depth the cursor
        // converts to.
        gameObject.transform.position = new Vector3(newPosition.x, newPosition.y, 0);


		// The bounds are strict. For example, with rec1 set, a position of (-7.0, 0.5) lies inside
		// x -7.64 to -6.28 and y -0.34 to 1.19, so the pencil snaps to (-6.92, 0.3588) and
		// Scene1.Draw runs.
		if (gameObject.transform.name == "Pencil") {
			if (gameObject.transform.position.x > -7.64f) {
				if (gameObject.transform.position.y > -0.34f) {
					if (gameObject.transform.position.x < -6.28f) {
						if (gameObject.transform.position.y < 1.19f && GameManager.Instance.rec1 == true) {
							// Removing this component stops further drag and release handling for
							// the object. Destroy is deferred, so the rest of this call still
							// runs, including ActionMoveEvent.
							Destroy (gameObject.GetComponent<Scene1D> ());
							// The test reads the world position, but the snap writes
							// localPosition.
							gameObject.transform.localPosition = new Vector2 (-6.92f, 0.3588f);
							GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (0f, 0f, 0f, 0f);
							GameObject.Find ("Scene1").GetComponent<Scene1> ().Draw ();
							// Clearing the flag ends this step: later frames and OnMouseUp no
							// longer act on rec1.
							GameManager.Instance.rec1 = false;
							GameObject.Find ("tsksound").GetComponent<AudioSource> ().Play ();

						}
					}
				}
			}
		}

		// Unlike rec1, this branch also destroys the BoxCollider, so the pencil stops receiving
		// mouse events at all.
		if (gameObject.transform.name == "Pencil") {
			if (gameObject.transform.position.x > -8.09f) {
				if (gameObject.transform.position.y > -2.38f) {
					if (gameObject.transform.position.x < -7.06f) {
						if (gameObject.transform.position.y < -1.15f && GameManager.Instance.rec2 == true) {
							Destroy (gameObject.GetComponent<Scene1D> ());
							Destroy (gameObject.GetComponent<BoxCollider> ());
							GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (0f, 0f, 0f, 0f);
							gameObject.transform.localPosition = new Vector2 (-7.47f, -1.53f);
							GameObject.Find ("Scene1").GetComponent<Scene1> ().Draw2 ();
							GameManager.Instance.rec2 = false;
							GameObject.Find ("tsksound").GetComponent<AudioSource> ().Play ();

						}
					}
				}
			}
		}

		if (gameObject.transform.name == "Pencil") {
			if (gameObject.transform.position.x > 6.02f) {
				if (gameObject.transform.position.y > -2.23f) {
					if (gameObject.transform.position.x < 6.84f) {
						if (gameObject.transform.position.y < -0.7f && GameManager.Instance.rec3 == true) {
							Destroy (gameObject.GetComponent<Scene1D> ());
							Destroy (gameObject.GetComponent<BoxCollider> ());
							GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (0f, 0f, 0f, 0f);
							gameObject.transform.localPosition = new Vector2 (6.574f, -1.505f);
							GameObject.Find ("Scene1").GetComponent<Scene1> ().Draw4 ();
							GameManager.Instance.rec3 = false;
							GameObject.Find ("tsksound").GetComponent<AudioSource> ().Play ();

						}
					}
				}
			}
		}

		if (gameObject.transform.name == "Pencil") {
			if (gameObject.transform.position.x > 6.42f) {
					if (gameObject.transform.position.y > -0.52f) {
						if (gameObject.transform.position.x < 7.59f) {
							if (gameObject.transform.position.y < 1.04f && GameManager.Instance.rec4 == true) {
								Destroy (gameObject.GetComponent<Scene1D> ());
								Destroy (gameObject.GetComponent<BoxCollider> ());
								GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (0f, 0f, 0f, 0f);
								gameObject.transform.localPosition = new Vector2 (7.05f, 0.3018f);
								GameObject.Find ("Scene1").GetComponent<Scene1> ().Draw5 ();
								GameManager.Instance.rec4 = false;
								GameObject.Find ("tsksound").GetComponent<AudioSource> ().Play ();

							}
						}
					}
				}
			}


		// The Drill blocks follow the same pattern as the Pencil blocks. The rec7 and rec8
		// branches leave the collider in place, and rec7 calls Scene1.DrillMove3 instead of a draw
		// method.
		if (gameObject.transform.name == "Drill") {
			if (gameObject.transform.position.x > -7.46f) {
					if (gameObject.transform.position.y > -0.41f) {
						if (gameObject.transform.position.x < -6.87f) {
							if (gameObject.transform.position.y < 2.55f && GameManager.Instance.rec5 == true) {
								Destroy (gameObject.GetComponent<Scene1D> ());
								Destroy (gameObject.GetComponent<BoxCollider> ());
								GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (0f, 0f, 0f, 0f);
								gameObject.transform.localPosition = new Vector2 (-7.204319f, 1.005344f);
								GameObject.Find ("Scene1").GetComponent<Scene1> ().DrillDraw1 ();
								GameManager.Instance.rec5 = false;
								GameObject.Find ("tsksound").GetComponent<AudioSource> ().Play ();

							}
						}
					}
				}
			}

		if (gameObject.transform.name == "Drill") {
			if (gameObject.transform.position.x > -8f) {
					if (gameObject.transform.position.y > -2.29f) {
						if (gameObject.transform.position.x < -7.4f) {
							if (gameObject.transform.position.y < 0.65f && GameManager.Instance.rec6 == true) {
								Destroy (gameObject.GetComponent<Scene1D> ());
								Destroy (gameObject.GetComponent<BoxCollider> ());
								GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (0f, 0f, 0f, 0f);
								gameObject.transform.localPosition = new Vector2 (-7.8f, -0.89f);
								GameObject.Find ("Scene1").GetComponent<Scene1> ().DrillDraw2 ();
								GameManager.Instance.rec6 = false;
								GameObject.Find ("tsksound").GetComponent<AudioSource> ().Play ();

							}
						}
					}
				}
			}

		if (gameObject.transform.name == "Drill") {
			if (gameObject.transform.position.x > 6.01f) {
					if (gameObject.transform.position.y > -2.33f) {
						if (gameObject.transform.position.x < 6.71f) {
							if (gameObject.transform.position.y < 0.71f && GameManager.Instance.rec7 == true) {
								Destroy (gameObject.GetComponent<Scene1D> ());
								GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (0f, 0f, 0f, 0f);
								gameObject.transform.localPosition = new Vector2 (6.1934f, -0.89f);
								Debug.Log ("a");
								GameObject.Find ("Scene1").GetComponent<Scene1> ().DrillMove3 ();
								GameManager.Instance.rec7 = false;
								GameObject.Find ("tsksound").GetComponent<AudioSource> ().Play ();

							}
						}
					}
				}
			}

		if (gameObject.transform.name == "Drill") {
			if (gameObject.transform.position.x > 6.34f) {
					if (gameObject.transform.position.y > -0.43f) {
						if (gameObject.transform.position.x < 7.31f) {
							if (gameObject.transform.position.y < 2.44f && GameManager.Instance.rec8 == true) {
								Destroy (gameObject.GetComponent<Scene1D> ());
								GameObject.Find ("Arrow").GetComponent<tk2dSprite> ().color = new Color (0f, 0f, 0f, 0f);
								gameObject.transform.localPosition = new Vector2 (6.7f, 0.98f);
								Debug.Log ("a");
								GameObject.Find ("Scene1").GetComponent<Scene1> ().DrillDraw3 ();
								GameManager.Instance.rec8 = false;
								GameObject.Find ("tsksound").GetComponent<AudioSource> ().Play ();

							}
						}
					}
				}
			}

        // Raised on every drag frame, including the frame in which a snap happened.
        if (ActionMoveEvent != null) {
            ActionMoveEvent();
        }
    }   

    /// <summary>
    /// Runs only while this component is still attached. Any flag still set means no snap happened,
    /// so the object returns to a fixed rest position and the arrow points back at it.
    /// </summary>
    void OnMouseUp() {
        // Nothing in this class hides the cursor. This line only makes sure it is visible after a
        // drag.
        Cursor.visible = true;

		// rec1 and rec2 share the left-hand pencil rest spot. rec3 and rec4 share the right-hand
		// one.
		if (gameObject.transform.name == "Pencil" && GameManager.Instance.rec1 == true) {
			gameObject.transform.localPosition = new Vector2 (-8.57f, -0.86f);
			downArrow(-8.23f, 0.25f);
        }

		if (gameObject.transform.name == "Pencil" && GameManager.Instance.rec2 == true) {
			gameObject.transform.localPosition = new Vector2(-8.57f, -0.86f);
			downArrow(-8.23f, 0.25f);
        }

		if (gameObject.transform.name == "Pencil" && GameManager.Instance.rec3 == true) {
			gameObject.transform.localPosition = new Vector2(8.2223f, 0.2388f);
			downArrow(8.31f, 0.83f);
        }

		if (gameObject.transform.name == "Pencil" && GameManager.Instance.rec4 == true) {
			gameObject.transform.localPosition = new Vector2(8.2223f, 0.2388f);
			downArrow(8.31f, 0.83f);
        }

		// The Drill rest spots pair the same way: rec5 and rec6 on the left, rec7 and rec8 on the
		// right.
		if (gameObject.transform.name == "Drill" && GameManager.Instance.rec5 == true) {
			gameObject.transform.localPosition = new Vector2(-8.54f, -1.5f);
			downArrow(-8.53f, 0.4f);
        }

		if (gameObject.transform.name == "Drill" && GameManager.Instance.rec6 == true) {
			gameObject.transform.localPosition = new Vector2(-8.54f, -1.5f);
			downArrow(-8.53f, 0.4f);
        }

		if (gameObject.transform.name == "Drill" && GameManager.Instance.rec7 == true) {
			gameObject.transform.localPosition = new Vector2(7.6923f, -1.63f);
			downArrow(7.75f, -0.04f);
        }

		if (gameObject.transform.name == "Drill" && GameManager.Instance.rec8 == true) {
			gameObject.transform.localPosition = new Vector2(7.6923f, -1.63f);
			downArrow(7.75f, -0.04f);
        }

        if (ActionUpEvent != null) {
            ActionUpEvent();
        }
    }

    void Update() {

    }
}
