/*
 * Plays a three-stage scene. At each stage a button sends a chain object (FrontChain, F1, ThirdC)
 * to a roof piece, the piece is detached, the chain rises out, and the next stage unlocks.
 * ClickDownN disables FRn and moves the chain over 4 s with the chain sound playing.
 * oncompleteMoveN unparents the roof piece and sends the chain higher, and the callback after that
 * stops the sound, pans tk2dCamera and enables the next FR button. After the third stage, Out and
 * nextPlay slide Box and the next button in, and ClickDownNext loads build index 7.
 */
using UnityEngine;

public class RoofBuild : MonoBehaviour {

	public GameObject FrontChain;
	public GameObject F1;
	public GameObject ThirdC;
	public GameObject FR1;
	public GameObject FR2;
	public GameObject FR3;
	public GameObject Box;

	public GameObject next;

	// Use this for initialization
	void Start () {

		// Only FR1 starts enabled; the camera callbacks unlock FR2 and FR3. The next button is
		// enabled here, but nextPlay is what moves it into place.
		GameObject.Find("FR1").GetComponent <tk2dButton>().enabled=true;
		GameObject.Find("FR2").GetComponent <tk2dButton>().enabled=false;
		GameObject.Find("FR3").GetComponent <tk2dButton>().enabled=false;
		GameObject.Find ("next").GetComponent <tk2dButton>().enabled=true;

		GameObject.Find("FR1").AddComponent <ButtonEffect>();
	}
	
	void ClickDown1()
	{
		iTween.Stop(GameObject.Find("FR1"));
		GameObject.Find("click").GetComponent <AudioSource>().Play ();
		iTween.MoveTo(FrontChain,iTween.Hash("x",-7.59f,"y",3.59f,"time",4.0f
		                                ,"easetype",iTween.EaseType.linear,"oncomplete","oncompleteMove1","oncompletetarget",gameObject ));
		GameObject.Find("FR1").GetComponent <tk2dButton>().enabled=false;

		GameObject.Find("chain").GetComponent <AudioSource>().Play ();
	}
	
	void oncompleteMove1()
	{
		// Setting the parent to null keeps Roof at its current world position, so it no longer
		// follows any parent while FrontChain moves up to y 7.42.
		GameObject.Find("Roof").transform.parent=null;
		iTween.MoveTo(FrontChain,iTween.Hash("x",-7.395135f,"y",7.417568f,"time",4.0f
		                                ,"easetype",iTween.EaseType.linear,"oncomplete","onCameraMove1","oncompletetarget",gameObject ));
	}

	void onCameraMove1()
	{
		GameObject.Find("tsk").GetComponent <AudioSource>().Play ();
		// The camera pans to x -0.12 over 5 s, but FR2 is enabled at once, so it can be clicked
		// before the pan ends.
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",-0.12f,"y",0f,"z",-10,"time",5.0f
		                                                        ,"easetype",iTween.EaseType.linear,"oncomplete",string.Empty,"oncompletetarget",gameObject ));
		GameObject.Find("FR2").GetComponent <tk2dButton>().enabled=true;
		GameObject.Find("chain").GetComponent <AudioSource>().Stop ();
		GameObject.Find("FR2").AddComponent <ButtonEffect>();
	}

	
	void ClickDown2()
	{
		iTween.Stop(GameObject.Find("FR2"));
		GameObject.Find("FR2").GetComponent <tk2dButton>().enabled=false;
		GameObject.Find("click").GetComponent <AudioSource>().Play ();
		iTween.MoveTo(F1,iTween.Hash("x",-2.39f,"y",3.77f,"time",4.0f
		                                      ,"easetype",iTween.EaseType.linear,"oncomplete","oncompleteMove2","oncompletetarget",gameObject ));
		GameObject.Find("chain").GetComponent <AudioSource>().Play ();
	}
	
	void oncompleteMove2()
	{
		GameObject.Find("Roof1").transform.parent=null;
		iTween.MoveTo(F1,iTween.Hash("x",-2.57f,"y",7.01f,"time",4.0f
		                                     ,"easetype",iTween.EaseType.linear,"oncomplete","onCameraMove2","oncompletetarget",gameObject ));
	}
	
	void onCameraMove2()
	{
		GameObject.Find("FR3").AddComponent <ButtonEffect>();
		GameObject.Find("chain").GetComponent <AudioSource>().Stop ();
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",4.79f,"y",0f,"z",-10,"time",5.0f
		                                                        ,"easetype",iTween.EaseType.linear,"oncomplete",string.Empty,"oncompletetarget",gameObject ));
		GameObject.Find("FR3").GetComponent <tk2dButton>().enabled=true;
		GameObject.Find("tsk").GetComponent <AudioSource>().Play ();
	}

	void ClickDown3()
	{
		iTween.Stop(GameObject.Find("FR3"));
		GameObject.Find("FR3").GetComponent <tk2dButton>().enabled=false;
		GameObject.Find("click").GetComponent <AudioSource>().Play ();
		iTween.MoveTo(ThirdC,iTween.Hash("x",2.26f,"y",4.27f,"time",4.0f
		                                          ,"easetype",iTween.EaseType.linear,"oncomplete","oncompleteMove3","oncompletetarget",gameObject ));
		GameObject.Find("chain").GetComponent <AudioSource>().Play ();
	}
	
	/// <summary>
	/// The last stage plays the star2 particles and has no camera pan. Out runs when ThirdC reaches
	/// (1.77, 6.82).
	/// </summary>
	void oncompleteMove3()
	{
		GameObject.Find("Roof2").transform.parent=null;
		iTween.MoveTo(ThirdC,iTween.Hash("x",1.77f,"y",6.82f,"time",4.0f
		                                         ,"easetype",iTween.EaseType.linear,"oncomplete","Out","oncompletetarget",gameObject ));
		GameObject.Find("tsk").GetComponent <AudioSource>().Play ();
		GameObject.Find("chain").GetComponent <AudioSource>().Stop ();
		GameObject.Find("tsk").GetComponent <AudioSource>().Play ();
		GameObject.Find ("star2").GetComponent <ParticleSystem>().Play();
	}
	
	void Out()
	{
		GameObject.Find("gj").GetComponent <AudioSource>().Play ();
		iTween.MoveTo(Box,iTween.Hash("x",-8.94f,"y",-0.9f,"time",1.0f
		                              ,"easetype",iTween.EaseType.linear,"oncomplete","nextPlay","oncompletetarget",gameObject ));
	}

	void nextPlay()
	{
		iTween.MoveTo(next,iTween.Hash("x",8.78f,"y",-2.4f,"time",1.0f
		                                 ,"easetype",iTween.EaseType.linear,"oncomplete",string.Empty,"oncompletetarget",gameObject ));
		// The scale ping-pongs between the current size and 1.1 every 0.5 s and keeps going until
		// stopped.
		iTween.ScaleTo(next,iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f
		                                 ,"easetype",iTween.EaseType.easeInOutElastic,"loopType",iTween.LoopType.pingPong,"oncomplete",string.Empty,"oncompletetarget",gameObject ));
	}
	void ClickDownNext()
	{
		GameObject.Find("click").GetComponent <AudioSource>().Play ();
		Application.LoadLevel (7);
	}
	// Update is called once per frame
	void Update () {
	
	}
}
