/*
 * Runs a step-by-step puzzle in which five wall pieces are brought in and placed one at a time.
 * Start enables only the first wall button and "next". Each ClickDown method tweens its wall to a
 * start spot; when the tween completes, the matching Drag method shows the arrow and attaches
 * GlassDrag. GlassDrag calls back TrueM, Camera1 or Camera2 after a successful drop to unlock the
 * following button, while Drag4 unlocks the last one itself. Drag5 slides Box away, which chains
 * to nextPlay, and ClickDownNext loads scene index 8.
 */
using UnityEngine;

public class GlassWork : MonoBehaviour {
	public GameObject BWall1;
	public GameObject BWall2;
	public GameObject BWall3;
	public GameObject BWallLeft;
	/// <summary>
	/// next and Box are the targets of the final tweens in nextPlay and Drag5.
	/// </summary>
	public GameObject next;
	public GameObject Box;

	/// <summary>
	/// Same arrow routine as GlassDrag.downArrow: hide, stop tweens, remove arrow effects, move,
	/// add a fresh DownArrowEffect, show.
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
	/// <summary>
	/// Buttons are gated by their enabled flag. Only BWall1 starts clickable with a ButtonEffect
	/// added, and each later unlock enables and adds ButtonEffect to the next one.
	/// </summary>
	void Start () {
		GameObject.Find ("BWall1").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("BWall2").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("BWall3").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("BWall4").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("BWallLeft").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("BWall1").AddComponent<ButtonEffect>();
	}
	
void ClickDown1()
{
	iTween.Stop (GameObject.Find ("BWall1"));
	GameObject.Find ("click").GetComponent<AudioSource>().Play();
	
	// The oncomplete names Drag1 on this object, so Wall1 can only be dragged after the one-second
	// bounce ends.
	iTween.MoveTo (GameObject.Find ("Wall1"), iTween.Hash ("x", 5.21f, "y",-1.12f, "time",1.0f, "easeType", iTween.EaseType.easeOutBounce,"oncomplete","Drag1", "oncompletetarget", gameObject));
	// Disabling BWall1 at once keeps a second click from restarting the tween.
	GameObject.Find ("BWall1").GetComponent<tk2dButton> ().enabled = false;
}

	void Drag1()
	{
		// These coordinates match GlassDrag.OnMouseUp's Wall1 branch, so a failed drop resets to
		// the same place.
		downArrow (5.28f, 1.29f);
		GameObject.Find ("Wall1").AddComponent<GlassDrag>();
	}

	/// <summary>
	/// Called by GlassDrag when Wall1 is placed.
	/// </summary>
	public void TrueM()
	{
		GameObject.Find ("BWall2").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("BWall2").AddComponent<ButtonEffect>();
	}

void ClickDown2()
{
	iTween.Stop (GameObject.Find ("BWall2"));
	iTween.MoveTo (GameObject.Find ("Wall2" ), iTween.Hash ("x", 4.51f,"y",-1.81f ,"time", 1.0f, "easeType", iTween.EaseType.easeOutBounce,"oncomplete","Drag2", "oncompletetarget", gameObject));
	GameObject.Find ("click").GetComponent<AudioSource>().Play();

}

	void Drag2()
	{
		downArrow (4.61f, -0.33f);
		
		GameObject.Find ("Wall2" ).AddComponent<GlassDrag>();
		// BWall2 is disabled only here, after the tween finishes, so it stays enabled during the
		// one-second move.
		GameObject.Find ("BWall2").GetComponent<tk2dButton> ().enabled = false;
	}

	/// <summary>
	/// Called after Wall2 is placed. It pans tk2dCamera linearly to x -0.12 over five seconds,
	/// while BWall3 unlocks at once rather than after the pan.
	/// </summary>
	public void Camera1()
	{
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", -0.12f,"y",0f,"z",-10,"time", 5.0f, "easetype", iTween.EaseType.linear,"oncomplete", "", "oncompletetarget", gameObject)); 
		GameObject.Find ("BWall3").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("BWall3").AddComponent<ButtonEffect>();
	}

void ClickDown3()
{
	iTween.Stop (GameObject.Find ("BWall3"));
	
	GameObject.Find ("click").GetComponent<AudioSource>().Play();
	
	iTween.MoveTo (GameObject.Find ("Wall3"), iTween.Hash ("x", -0.8614f, "y",-1.75f, "time",1.0f, "easeType", iTween.EaseType.easeOutBounce,"oncomplete","Drag3", "oncompletetarget", gameObject));
}

	void Drag3()
	{
		downArrow (-1.04f, -0.15f);

		GameObject.Find ("Wall3" ).AddComponent<GlassDrag>();
		GameObject.Find ("BWall3").GetComponent<tk2dButton> ().enabled = false;
	}

	/// <summary>
	/// Called after Wall3 is placed: pans to x -4.68 and unlocks BWall4 immediately.
	/// </summary>
	public void Camera2()
	{

		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", -4.68f,"y",0f,"z",-10,"time", 5.0f, "easetype", iTween.EaseType.linear ,"oncomplete", "", "oncompletetarget", gameObject)); 
		GameObject.Find ("BWall4").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("BWall4").AddComponent<ButtonEffect>();

	}


void ClickDown4()
{
	iTween.Stop (GameObject.Find ("BWall4"));
	
	GameObject.Find ("click").GetComponent<AudioSource>().Play();
	
	// Wall4 and Wall5 move with a linear ease, not the bounce used for the first three.
	iTween.MoveTo (GameObject.Find ("Wall4"), iTween.Hash ("x", -5.79f, "y",-1.47f, "time",1.0f, "easetype", iTween.EaseType.linear,"oncomplete","Drag4", "oncompletetarget", gameObject));
}
	void Drag4()
	{
		downArrow (-5.71f, 0.24f);

		GameObject.Find ("Wall4" ). AddComponent<GlassDrag>();
		// BWallLeft unlocks as soon as Wall4 becomes draggable, before Wall4 is placed.
		GameObject.Find ("BWallLeft").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("BWall4").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("BWallLeft").AddComponent<ButtonEffect>();
	}


void ClickDownLeft()
{
	iTween.Stop (GameObject.Find ("BWallLeft"));
	
	GameObject.Find ("click").GetComponent<AudioSource>().Play();
	
	iTween.MoveTo (GameObject.Find ("Wall5"), iTween.Hash ("x",-6.41f ,"y",-1.16f, "time",1.0f, "easetype", iTween.EaseType.linear,"oncomplete","Drag5", "oncompletetarget", gameObject));
}

	void Drag5()
	{
		downArrow (-6.45f, 1.22f);

				GameObject.Find ("Wall5" ).AddComponent<GlassDrag>();
		// The "gj" sound and the Box slide to x 11.26 start as soon as Wall5 becomes draggable,
		// without waiting for Wall5 to be placed.
		GameObject.Find ("gj").GetComponent<AudioSource>().Play();
		GameObject.Find ("BWallLeft").GetComponent<tk2dButton> ().enabled = false;
		
		iTween.MoveTo (Box, iTween.Hash ("x", 11.26f,"y",0f, "time",1.0f, "easetype", iTween.EaseType.linear,"oncomplete","nextPlay", "oncompletetarget", gameObject));
		
	}
	
	/// <summary>
	/// Brings "next" to (-0.68, -2.66) and makes it pulse between its scale and 1.1 in a ping-pong
	/// loop that repeats until stopped.
	/// </summary>
	void nextPlay()
	
	{

		iTween.MoveTo (next, iTween.Hash ("x", -0.68f,"y",-2.66f, "time",1.0f, "easetype", iTween.EaseType.linear,"oncomplete","", "oncompletetarget", gameObject));
		
		
		iTween.ScaleTo (next, iTween.Hash ("x", 1.1f, "y",1.1f,  "time", 0.5f, "easetype", iTween.EaseType.easeInOutElastic, "loopType", iTween.LoopType.pingPong, "oncomplete", "", "oncompletetarget", gameObject));
	}





/// <summary>
/// "next" is enabled from Start, so this runs whenever that button fires, not only after nextPlay.
/// </summary>
void ClickDownNext()
{
		GameObject.Find ("click").GetComponent<AudioSource>().Play();
	// Loads the scene at build index 8.
	Application.LoadLevel(8);
}

	void Update () {
	

	}

}
