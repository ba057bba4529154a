/*
 * Runs a scripted three-stage chain sequence and then an eight-step piece-dropping stage, linking
 * each step to the next through iTween oncomplete callbacks sent back to this object. Each chain
 * button lowers one chain, clears the parent of a Jal object, raises the chain again, then pans
 * the camera and enables the next button. After the third chain, the Pilr button drives the tap
 * counter that drops pieces p1 to p8 one at a time, and each landing shows the arrow and attaches
 * ChainDrag to that piece. The public pilr methods re-enable Pilr, and pilr8 ends the stage by
 * revealing the next button.
 */
using UnityEngine;

public class ChainDrops : MonoBehaviour 
{
	public GameObject Frontchain;
	public GameObject BJal;
	public GameObject BJal2;
	public GameObject BJal3;
	public GameObject pilr;
	public GameObject Schain;
	public GameObject Box;
	public GameObject ThirdChain;
	/// <summary>
	/// Number of Pilr presses so far; ClickDown4 uses it to pick which piece p1 to p8 drops, and
	/// Drag2 uses it to name the piece that gets ChainDrag.
	/// </summary>
	public int tap ;
	/// <summary>
	/// Number of finished drops, advanced once in each Drag2 call.
	/// </summary>
	public int t1;
	
	public GameObject next;
	
	/// <summary>
	/// Moves the shared Arrow object to (pX, pY) with a fresh DownArrowEffect. The arrow is made
	/// transparent and its tweens are stopped first, and any DownArrowEffect or LeftArrowEffect
	/// already on it is destroyed so effects don't stack, before it is made opaque again.
	/// </summary>
	public void downArrow(float pX,float pY) 
	{
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
		iTween.Stop(GameObject.Find("Arrow"));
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
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
	}
	// Use this for initialization
	void Start () 
	{
		// Both counters start at zero so the first Pilr press drops p1. Only next and BJal start
		// enabled; BJal2, BJal3 and Pilr are enabled later by CameraMove1, CameraMove2 and
		// CameraMove3 in turn, so the chains must be used in order.
		t1=0;
		tap=0;
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("BJal").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("BJal2").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("BJal3").GetComponent<tk2dButton>().enabled=false;
		
		GameObject.Find("Pilr").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("BJal").AddComponent<ButtonEffect>();
	}
	
	void ClickDown1()
	{
		iTween.Stop(GameObject.Find("BJal"));
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		// Lowers Frontchain to (-7.35, 0.46) over 4 s, and oncompleteMove carries on when it
		// arrives.
		iTween.MoveTo(Frontchain,iTween.Hash("x",-7.35f,"y",0.46f,"time",4f,"easetype",iTween.EaseType.linear,"oncomplete","oncompleteMove","oncompletetarget",gameObject));
		iTween.Stop(GameObject.Find("BJal"));
		// Disabling BJal stops a second press from restarting the tween partway through.
		GameObject.Find("BJal").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("chain").GetComponent<AudioSource>().Play();
	}
	
	void CameraMove1()
	{
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",0.58f,"y",0f,"z",-10,"time",5f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
		// Once parented to the camera, Box travels with it during this pan and any later one.
		Box.transform.parent=GameObject.Find("tk2dCamera").transform;
		// BJal2 is enabled only here, after the first chain is back up, so the second stage can't
		// start early.
		GameObject.Find("BJal2").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("BJal2").AddComponent<ButtonEffect>();
		GameObject.Find("chain").GetComponent<AudioSource>().Stop();
		GameObject.Find("tskcom").GetComponent<AudioSource>().Play();
	}
	
	void oncompleteMove()
	{
		
		// Clearing Jal's parent keeps its world position, so it stops following whatever held it
		// while Frontchain rises to y 6. CameraMove1 runs when that rise ends.
		GameObject.Find("Jal").transform.parent=null;
		iTween.MoveTo(Frontchain,iTween.Hash("x",-7.18f,"y",6f,"time",4f,"easetype",iTween.EaseType.linear,"oncomplete","CameraMove1","oncompletetarget",gameObject));
	}
	
	//Second Chain Moves
	void ClickDown2()
	{
		GameObject.Find("BJal2").GetComponent<tk2dButton>().enabled=false;
	GameObject.Find("click").GetComponent<AudioSource>().Play();
		iTween.Stop(GameObject.Find("BJal2"));
		// Same pattern as the first chain: lower Schain, then oncompleteDown releases its object
		// and raises it.
		iTween.MoveTo(Schain,iTween.Hash("x",1.48f,"y",0.43f,"time",4f,"easetype",iTween.EaseType.linear,"oncomplete","oncompleteDown","oncompletetarget",gameObject));
		
		GameObject.Find("chain").GetComponent<AudioSource>().Play();
	}
	
	void oncompleteDown()
	{
		
		GameObject.Find("Jal (2)").transform.parent=null;
		GameObject.Find("chain").GetComponent<AudioSource>().Stop();
		// BJal3 gets its ButtonEffect now but stays disabled until CameraMove2 runs.
		GameObject.Find("BJal3").AddComponent<ButtonEffect>();
		iTween.MoveTo(Schain,iTween.Hash("x",1.666196f,"y",6.21f,"time",4f,"easetype",iTween.EaseType.linear,"oncomplete","CameraMove2","oncompletetarget",gameObject));
	}
	
	//Third Chain must move
	void ClickDown3()
	{
		GameObject.Find("BJal3").GetComponent<tk2dButton>().enabled=false;
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		iTween.Stop(GameObject.Find("BJal3"));
		iTween.MoveTo(ThirdChain,iTween.Hash("x",2.02f,"y",0.37f,"time",4f,"easetype",iTween.EaseType.linear,"oncomplete","oncompleteFinal","oncompletetarget",gameObject));
		
		GameObject.Find("chain").GetComponent<AudioSource>().Play();
	}
	
	void oncompleteFinal()
	{
		// Releases the third Jal object before ThirdChain rises, and CameraMove3 follows the rise.
		GameObject.Find("Jal (1)").transform.parent=null;
		
		iTween.MoveTo(ThirdChain,iTween.Hash("x",2.17f,"y",6.25f,"time",4f,"easetype",iTween.EaseType.linear,"oncomplete","CameraMove3","oncompletetarget",gameObject));
		
		GameObject.Find("chain").GetComponent<AudioSource>().Stop();
	}
	
	void CameraMove2()
	{
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",4.01f,"y",0f,"z",-8.97f,"time",5f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
		// Box is parented again so it keeps following the camera on this second pan.
		Box.transform.parent=GameObject.Find("tk2dCamera").transform;
		GameObject.Find("BJal3").GetComponent<tk2dButton>().enabled=true;
		
		GameObject.Find("tskcom").GetComponent<AudioSource>().Play();
	}
	
	void ClickDown4()
	{
	// Each press advances tap, disables Pilr and pauses its tweens until a pilr or complet method
	// enables and resumes it. For example, the third press moves p3 to (0.4, -1.23) with a
	// bouncing ease over 1 s, and then Drag2 runs. From the ninth press on, no branch matches, so
	// only the click plays and Drag2 is not called.
	tap++;
		GameObject.Find("Pilr").GetComponent<tk2dButton>().enabled=false;
		iTween.Pause(GameObject.Find("Pilr"));
		if(tap==1)
		{
			iTween.MoveTo(GameObject.Find("p1"),iTween.Hash("x",-6.24f,"y",-1.17f,"time",1f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete", "Drag2","oncompletetarget",gameObject));
		}
		
		if(tap==2)
		{
			iTween.MoveTo(GameObject.Find("p2"),iTween.Hash("x",-6.38f,"y",-1.25f,"time",1f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete", "Drag2","oncompletetarget",gameObject));
		}
		
		if(tap==3)
		{
			iTween.MoveTo(GameObject.Find("p3"),iTween.Hash("x",0.4f,"y",-1.23f,"time",1f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete", "Drag2","oncompletetarget",gameObject));
		}
		
		if(tap==4)
		{
			iTween.MoveTo(GameObject.Find("p4"),iTween.Hash("x",4.791561f,"y",-0.677523f,"time",1f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete", "Drag2","oncompletetarget",gameObject));
		}
		
		if(tap==5)
		{
			iTween.MoveTo(GameObject.Find("p5"),iTween.Hash("x",-5.1f,"y",-0.42f,"time",1f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete", "Drag2","oncompletetarget",gameObject));
		}
		
		if(tap==6)
		{
			iTween.MoveTo(GameObject.Find("p6"),iTween.Hash("x",-5.1f,"y",-0.42f,"time",1f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete", "Drag2","oncompletetarget",gameObject));
		}
		
		if(tap==7)
		{
			iTween.MoveTo(GameObject.Find("p7"),iTween.Hash("x",1.12f,"y",-0.36f,"time",1f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete", "Drag2","oncompletetarget",gameObject));
		}
		
		if(tap==8)
		{
			iTween.MoveTo(GameObject.Find("p8"),iTween.Hash("x",5.23f,"y",-0.22f,"time",1f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete", "Drag2","oncompletetarget",gameObject));
		}
		
		
		GameObject.Find("click").GetComponent<AudioSource>().Play();
	}
	void CameraMove3()
	{
		
		// Ends the chain stage and hands control to Pilr, whose presses go to ClickDown4.
		GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
		GameObject.Find("tskcom").GetComponent<AudioSource>().Play();
		GameObject.Find("Pilr").AddComponent<ButtonEffect>();
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",-4.8f,"y",0f,"z",-10,"time",5f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
		GameObject.Find("gj").GetComponent<AudioSource>().Play();
		GameObject.Find("Pilr").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		GameObject.Find("Pilr").AddComponent<ButtonEffect>();
	}
	
	public void Drag()
	{
	}
	
	void Drag2()
	{
			Debug.Log("ChainDrag");
			
		// t1 picks the arrow spot; with t1 = 3 the arrow goes to (0.64, 1.09), above where p3
		// lands. Values above 8 match no branch and leave the arrow where it was.
		t1++;
			
			if(t1==1)
			{
				downArrow(-6.29f,1.09f);
			}
			
			if(t1==2)
			{
				downArrow(-6.29f,1.09f);
			}
			
			if(t1==3)
			{
				downArrow(0.64f,1.09f);
			}
			
			if(t1==4)
			{
				downArrow(4.79f,1.28f);
			}
			
			if(t1==5)
			{
				downArrow(-4.99f,1.15f);
				
			}
			
			if(t1==6)
			{
				downArrow(-4.99f,1.15f);
			}
			
			if(t1==7)
			{
				downArrow(1.2f,1.1068f);
			}
			
			if(t1==8)
			{
				downArrow(5.35f,1.22f);
			}
			
			// The piece is named from tap rather than t1, so ChainDrag goes on the piece that was
			// most recently pressed for.
			GameObject.Find("p"+tap).AddComponent<ChainDrag>();
	}
	
	public void pilr1()
	{
		// Re-enables Pilr where it is, without a camera move. Nothing in this class calls pilr1 to
		// pilr8.
		GameObject.Find("Pilr").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("Pilr").GetComponent<ButtonEffect>().enabled=true;
		iTween.Resume(GameObject.Find("Pilr"));
	}
	
	public void pilr2()
	{
		// Pilr returns only in complet, after the 5 s pan to x 0.41, so it can't be pressed while
		// the camera moves.
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",0.41f,"y",0f,"z",-10,"time",5f,"easetype",iTween.EaseType.linear,"oncomplete","complet","oncompletetarget",gameObject));
	}
	
	void complet()
	{
		iTween.Resume(GameObject.Find("Pilr"));
		GameObject.Find("Pilr").GetComponent<tk2dButton>().enabled=true;
		// Unlike the other complet methods, this one also gives Pilr a new ButtonEffect.
		GameObject.Find("Pilr").AddComponent<ButtonEffect>();
	}
	
	public void pilr3()
	{
		// pilr3, pilr4, pilr6 and pilr7 all pan the camera for 5 s to a different x and re-enable
		// Pilr in their complet callback.
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",4.81f,"y",0f,"z",-10,"time",5f,"easetype",iTween.EaseType.linear,"oncomplete","complet1","oncompletetarget",gameObject));
	}
	
	void complet1()
	{
		GameObject.Find("Pilr").GetComponent<tk2dButton>().enabled=true;
		iTween.Resume(GameObject.Find("Pilr"));
	}
	
	public void pilr4()
	{
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",-4.81f,"y",0f,"z",-10,"time",5f,"easetype",iTween.EaseType.linear,"oncomplete","complet2","oncompletetarget",gameObject));
	}
	
	void complet2()
	{
		GameObject.Find("Pilr").GetComponent<tk2dButton>().enabled=true;
		iTween.Resume(GameObject.Find("Pilr"));
	}
	
	public void pilr5()
	{
		GameObject.Find("Pilr").GetComponent<tk2dButton>().enabled=true;
		iTween.Resume(GameObject.Find("Pilr"));
	}
	
	public void pilr6()
	{
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",0.41f,"y",0f,"z",-10,"time",5f,"easetype",iTween.EaseType.linear,"oncomplete","complet3","oncompletetarget",gameObject));
	}
	
	void complet3()
	{
		GameObject.Find("Pilr").GetComponent<tk2dButton>().enabled=true;
		iTween.Resume(GameObject.Find("Pilr"));
	}
	
	public void pilr7()
	{
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",4.78f,"y",0f,"z",-10,"time",5f,"easetype",iTween.EaseType.linear,"oncomplete","complet4","oncompletetarget",gameObject));
	}
	
	void complet4()
	{
		GameObject.Find("Pilr").GetComponent<tk2dButton>().enabled=true;
		iTween.Resume(GameObject.Find("Pilr"));
	}
	
	public void pilr8()
	{
		// Slides Box to x 11.82 over 1 s instead of panning, and complet5 finishes the stage.
		iTween.MoveTo(Box,iTween.Hash("x",11.82f,"y",0f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","complet5","oncompletetarget",gameObject));
	}
	
	void complet5()
	{
		iTween.Resume(GameObject.Find("Pilr"));
		GameObject.Find("Pilr").GetComponent<tk2dButton>().enabled=true;
			
		
		
		GameObject.Find("star2").GetComponent<ParticleSystem>().Play();
		// next slides to (8.53, -2.35) while its scale swings to 1.1 and back in a ping-pong loop
		// that keeps running until it is stopped.
		iTween.MoveTo(next,iTween.Hash("x",8.53f,"y",-2.35f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete","","oncompletetarget",gameObject));
		iTween.ScaleTo(next,iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeInOutElastic,"loopType",iTween.LoopType.pingPong,"oncomplete","","oncompletetarget",gameObject));	
	}
	
	void ClickDownNext()
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		// Loads the scene at build index 5.
		Application.LoadLevel(5);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
