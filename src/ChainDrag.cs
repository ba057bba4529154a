/*
 * Lets the player drag pieces named p1 to p8 with the mouse and snaps each one into a fixed slot
 * once it is dragged inside that slot's rectangle. OnMouseDown stores the grab offset, raises the
 * piece's sorting order and moves the shared "Arrow" sprite to a hint point. OnMouseDrag makes the
 * piece follow the cursor; inside the target box it removes this component, hides the arrow, pins
 * the piece, plays a sound and calls the matching pilr method on ChainDrops. OnMouseUp sends an
 * unsnapped piece back to a rest position. Three events let other scripts react to down, drag and
 * up.
 */
using UnityEngine;
using System;
 /// <summary>
 /// Unity only sends OnMouseDown, OnMouseDrag and OnMouseUp to objects with a collider, so the
 /// BoxCollider is required for any of this class to run.
 /// </summary>
 [RequireComponent(typeof(BoxCollider))]
public class ChainDrag : MonoBehaviour {
	
	/// <summary>
	/// Piece position minus the cursor's world point at grab time; adding it back while dragging
	/// keeps the piece from jumping so its centre sits under the cursor.
	/// </summary>
	private Vector3 offset;
	/// <summary>
	/// Only its z is read, as the depth passed to ScreenToWorldPoint; nothing in this class assigns
	/// it, so that depth stays 0.
	/// </summary>
	private Vector3 screenPoint;
	
	
	public event Action ActionDownEvent;//事件。OnMouseDown()会调用。
	/// <summary>
	/// Raised at the end of OnMouseUp, after the piece and arrow have been reset.
	/// </summary>
	public event Action ActionUpEvent;
	
	
	/// <summary>
	/// Raised on every drag frame after the slot check, including the frame in which the piece
	/// snaps.
	/// </summary>
	public event Action ActionMoveEvent;
	
	
	
 


	
	
	

	/*****  Arrow  ****/
	public void downArrow(float pX,float pY)
	{
		// Hides the arrow and stops its iTween motion first, so the old animation does not keep
		// moving it while it is relocated.
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,0f);
		iTween.Stop(GameObject.Find("Arrow"));
		
		// Either old effect component is removed, so only the DownArrowEffect added below drives
		// the arrow.
		if(GameObject.Find("Arrow").GetComponent<DownArrowEffect>()!=null)
		{
			Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>());
		}
		if(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>()!=null)
		{
			Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>());
		}
		GameObject.Find("Arrow").transform.position=new Vector2(pX,pY);
		GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
		// The arrow becomes visible again only after it has moved, so it never flashes at its old
		// spot.
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1f,1f,1f,1f);
	}


	void Start () 
	{
		
	
	}
 
	void OnMouseDown()
	{
		// With offset = piece position - cursor world point, a piece at (-6, -1) grabbed at (-5.5,
		// -1.2) gets offset (-0.5, 0.2).
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Debug.Log("Down");
		// Each name picks an arrow hint point and a sorting order. p1 gets 60 and the others 50,
		// which lifts the held piece above snapped pieces (order 5). A name outside p1 to p8 only
		// raises the event.
		if(transform.name=="p1")
		{
			downArrow(-7.59f,-1.44f);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=60;
		}
		if(transform.name=="p2")
		{
			downArrow(-1.96f,-1.32f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder=50;
		}
		if(transform.name=="p3")
		{
			downArrow(2.87f,-1.57f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder=50;
		}
		
		if(transform.name=="p4")
		{
			downArrow(7.76f,-1.82f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder=50;
		}
		if(transform.name=="p5")
		{
			downArrow(-6.72f,0.04f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder=50;
		}
		if(transform.name=="p6")
		{
			downArrow(-1.77f,0.43f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder=50;
		}
		if(transform.name=="p7")
		{
				downArrow(2.49f,0.38f);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=50;
		}
		
		if(transform.name=="p8")
		{
				downArrow(7.08f,0.23f);
				gameObject.GetComponent<tk2dSprite>().SortingOrder=50;
			
		}
		
		// The null check lets the click work when no listener is attached.
		if (ActionDownEvent != null) { 
			
			ActionDownEvent ();
		}
	
	}
	
	void OnMouseDrag() //当拖动时一直执行
    {
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		// z is forced to 0, so dragging moves the piece only in the 2D plane.
		gameObject.transform.position=new Vector3(curPosition.x,curPosition.y,0f);
		

		if(transform.name=="p1")
		{
		// The p1 slot test is strict on all four sides: x must lie in (-8.04, -7.04) and y in
		// (-2.76, 1.89). For example, (-7.5, 0) snaps, while (-7.04, 0) does not.
		if ((gameObject.transform.position.x>-8.04f)&&(gameObject.transform.position.y>-2.76f)&&(gameObject.transform.position.x<-7.04f)&&(gameObject.transform.position.y<1.89f))
			{
			Debug.Log("in req");
			// Removing this component ends dragging for the piece, and its mouse callbacks stop
			// afterwards, so OnMouseUp will not move it back. The rest of this call still runs.
			Destroy(gameObject.GetComponent<ChainDrag>());
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(0,0,0,0);
			// The piece is pinned to its slot and its order drops to 5, so later held pieces draw
			// above it.
			gameObject.transform.localPosition=new Vector2(-7.63f,-0.43f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder=5;
			GameObject.Find("tskcom").GetComponent<AudioSource>().Play();
			// The ChainDrops component is looked up on the object named "ChainDrop", and each
			// piece calls its own numbered pilr method.
			GameObject.Find("ChainDrop").GetComponent<ChainDrops>().pilr1();
				
			}
			
		}
		
		// p2 to p8 repeat the p1 pattern, each with its own box, slot position and pilr call.
		if(transform.name=="p2")
		{
		if ((gameObject.transform.position.x>-2.52f)&&(gameObject.transform.position.y>-2.76f)&&(gameObject.transform.position.x<-1.77f)&&(gameObject.transform.position.y<1.95f))
			{
			Debug.Log("in req");
			Destroy(gameObject.GetComponent<ChainDrag>());
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(0,0,0,0);
			gameObject.transform.localPosition=new Vector2(-2.19f,-0.39f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder=5;
			GameObject.Find("tskcom").GetComponent<AudioSource>().Play();
			GameObject.Find("ChainDrop").GetComponent<ChainDrops>().pilr2();
			}
		}
		
		if(transform.name=="p3")
		{
		if ((gameObject.transform.position.x>2.25f)&&(gameObject.transform.position.y>-2.69f)&&(gameObject.transform.position.x<3.32f)&&(gameObject.transform.position.y<2.08f))
			{
			Debug.Log("in req");
			Destroy(gameObject.GetComponent<ChainDrag>());
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(0,0,0,0);
			gameObject.transform.localPosition=new Vector2(2.83f,-0.38f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder=5;
			GameObject.Find("tskcom").GetComponent<AudioSource>().Play();
			GameObject.Find("ChainDrop").GetComponent<ChainDrops>().pilr3();
			}
		}
		
		if(transform.name=="p4")
		{
		if ((gameObject.transform.position.x>7.53f)&&(gameObject.transform.position.y>-2.69f)&&(gameObject.transform.position.x<8.03f)&&(gameObject.transform.position.y<2.02f))
			{
			Debug.Log("in req");
			Destroy(gameObject.GetComponent<ChainDrag>());
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(0,0,0,0);
			gameObject.transform.localPosition=new Vector2(7.78f,-0.4f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder=5;
			GameObject.Find("tskcom").GetComponent<AudioSource>().Play();
			GameObject.Find("ChainDrop").GetComponent<ChainDrops>().pilr4();
				
			}
		}
		
		if(transform.name=="p5")
		{
		if ((gameObject.transform.position.x>-7.04f)&&(gameObject.transform.position.y>-1.06f)&&(gameObject.transform.position.x<-6.47f)&&(gameObject.transform.position.y<2.08f))
			{
			Debug.Log("in req");
			Destroy(gameObject.GetComponent<ChainDrag>());
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(0,0,0,0);
			gameObject.transform.localPosition=new Vector2(-6.92f,0.58f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder=5;
			GameObject.Find("tskcom").GetComponent<AudioSource>().Play();
			GameObject.Find("ChainDrop").GetComponent<ChainDrops>().pilr5();
			}
		}
		
		if(transform.name=="p6")
		{
		if ((gameObject.transform.position.x>-2.83f)&&(gameObject.transform.position.y>-0.93f)&&(gameObject.transform.position.x<-2.08f)&&(gameObject.transform.position.y<2.08f))
			{
			Debug.Log("in req");
			Destroy(gameObject.GetComponent<ChainDrag>());
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(0,0,0,0);
			gameObject.transform.localPosition=new Vector2(-2f,0.78f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder=5;
			GameObject.Find("tskcom").GetComponent<AudioSource>().Play();
			GameObject.Find("ChainDrop").GetComponent<ChainDrops>().pilr6();
			}
		}
		
		if(transform.name=="p7")
		{
		if ((gameObject.transform.position.x>1.81f)&&(gameObject.transform.position.y>-1.12f)&&(gameObject.transform.position.x<2.56f)&&(gameObject.transform.position.y<1.96f))
			{
			Debug.Log("in req");
			Destroy(gameObject.GetComponent<ChainDrag>());
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(0,0,0,0);
			gameObject.transform.localPosition=new Vector2(2.43f,0.58f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder=5;
			GameObject.Find("tskcom").GetComponent<AudioSource>().Play();
			GameObject.Find("ChainDrop").GetComponent<ChainDrops>().pilr7();
			}
		}
		
		if(transform.name=="p8")
		{
		if ((gameObject.transform.position.x>6.58f)&&(gameObject.transform.position.y>-0.99f)&&(gameObject.transform.position.x<7.27f)&&(gameObject.transform.position.y<1.96f))
			{
			Debug.Log("in req");
			Destroy(gameObject.GetComponent<ChainDrag>());
			GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(0,0,0,0);
			gameObject.transform.localPosition=new Vector2(6.93f,0.59f);
			gameObject.GetComponent<tk2dSprite>().SortingOrder=5;
			GameObject.Find("tskcom").GetComponent<AudioSource>().Play();
			GameObject.Find("ChainDrop").GetComponent<ChainDrops>().pilr8();
			// Only p8 also plays the "gj" sound, on top of the usual "tskcom" one.
			GameObject.Find("gj").GetComponent<AudioSource>().Play();
			}
		}
		
        if(ActionMoveEvent != null)   //当外部事件响应了事件，就执行相应
             ActionMoveEvent();
    }
	
	void OnMouseUp()
	{
		// This resets cursor visibility on release; nothing in this class hides the cursor.
		Cursor.visible=true;
		
		
		// A release that does not snap sends each piece to its rest position, plays "click" and
		// moves the arrow to that piece's hint point. p1 and p2 share the arrow point (-6.29,
		// 0.89); p5 and p6 share both their rest position and their arrow point.
		if(transform.name=="p1")
		{
			gameObject.transform.localPosition=new Vector2(-6.24f,-1.17f);
			GameObject.Find("click").GetComponent<AudioSource>().Play();
			downArrow(-6.29f,0.89f);
		}
		if(transform.name=="p2")
		{
			gameObject.transform.localPosition=new Vector2(-6.38f,-1.25f);
			GameObject.Find("click").GetComponent<AudioSource>().Play();
			downArrow(-6.29f,0.89f);
		}
		if(transform.name=="p3")
		{
			gameObject.transform.localPosition=new Vector2(0.4f,-1.23f);
			GameObject.Find("click").GetComponent<AudioSource>().Play();
			downArrow(0.64f,1.09f);
		}
		if(transform.name=="p4")
		{
			gameObject.transform.localPosition=new Vector2(4.791561f,-0.677523f);
			GameObject.Find("click").GetComponent<AudioSource>().Play();
			downArrow(4.79f,1.28f);
		}
		if(transform.name=="p5")
		{
			gameObject.transform.localPosition=new Vector2(-5.1f,-0.42f);
			GameObject.Find("click").GetComponent<AudioSource>().Play();
			downArrow(-4.99f,1.15f);
		}
		if(transform.name=="p6")
		{
			gameObject.transform.localPosition=new Vector2(-5.1f,-0.42f);
			GameObject.Find("click").GetComponent<AudioSource>().Play();
			downArrow(-4.99f,1.15f);
		}
		if(transform.name=="p7")
		{
			gameObject.transform.localPosition=new Vector2(1.12f,-0.36f);
			GameObject.Find("click").GetComponent<AudioSource>().Play();
			downArrow(1.2f,1.1068f);
		}
		if(transform.name=="p8")
		{
			gameObject.transform.localPosition=new Vector2(5.23f,-0.22f);
			GameObject.Find("click").GetComponent<AudioSource>().Play();
			downArrow(5.35f,1.22f);
		}
		//如果鼠标松开，调用动作释放事件
		if(ActionUpEvent != null)     //当外部事件不等于空的时候，如果松开，会调用
			ActionUpEvent();	

	}
	
	
}
