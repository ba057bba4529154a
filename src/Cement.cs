/*
 * Plays a scripted cement-truck scene. The truck drives in, an arrow prompts a tap, and the tap
 * sends the truck and camera across the scene while two floor sprites fade in. It ends with a
 * pulsing next button that loads another level. The stages are chained by iTween completion
 * callbacks (StopT, TruckOut, Reposition, CameraMove), two fade coroutines and the handlers
 * ClickDown and ClickDownNext. Nearly every object is looked up by name with GameObject.Find at
 * call time, so the scene must hold objects with exactly these names.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;


public class Cement : MonoBehaviour
{
	/// <summary>
	/// Truck is tweened and reparented throughout; StopT and TruckOut also find the same object by
	/// the name "Truck".
	/// </summary>
	public GameObject Truck;
	public GameObject Tyre;
	public GameObject Wall;
	/// <summary>
	/// This button is slid and pulsed into view at the end of F, and its tk2dButton is enabled in
	/// Start.
	/// </summary>
	public GameObject next;
    public Cement()
    {
    }

	/// <summary>
	/// Resets the shared Arrow object before pointing it down at (pX, pY). It is first hidden and
	/// its tweens stopped, and any DownArrowEffect or LeftArrowEffect is removed so only the newly
	/// added DownArrowEffect drives it. It is shown again last.
	/// </summary>
	public void downArrow(float pX,float pY){
		GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 0);
		iTween.Stop (GameObject.Find ("Arrow"));
		if (GameObject.Find ("Arrow").GetComponent<DownArrowEffect> () != null) {
			Destroy(GameObject.Find ("Arrow").GetComponent<DownArrowEffect> ());
		}
		if (GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> () != null) {
			Destroy(GameObject.Find ("Arrow").GetComponent<LeftArrowEffect> ());
		}
		GameObject.Find ("Arrow").transform.position = new Vector2 (pX,pY);
		GameObject.Find ("Arrow").AddComponent<DownArrowEffect>();
		GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
	}

    void Start()
    {
		TsAdsManager.ShowUnityAd ();
       
	GameObject.Find("Wall").GetComponent<tk2dButton>().enabled =true;
		GameObject.Find ("next").GetComponent<tk2dButton> ().enabled = true;  
        // The truck drives in over 5 seconds, and StopT runs on arrival, so the arrow appears only
        // once the truck is parked.
        iTween.MoveTo(Truck, iTween.Hash("x", -4.92f, "y", -0.5263771f, "time", 5f, "easetype", iTween.EaseType.linear, "oncomplete", "StopT", "oncompletetarget", this.gameObject));
		// Tyre1 to Tyre3 each turn to -1080 degrees (three turns) every 4 seconds, looping until
		// StopT stops them.
		for(int i=1;i<=3;i++)
		iTween.RotateTo(GameObject.Find("Tyre"+i), iTween.Hash("z", -1080f, "time", 4f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
    }

	/// <summary>
	/// Ends the drive-in: it stops the truck sound and all four tweens, then places the arrow at
	/// (-6.85, 0).
	/// </summary>
	void StopT(){
		GameObject.Find ("tsound").GetComponent<AudioSource>().Stop();
		iTween.Stop (GameObject.Find ("Truck"));
		iTween.Stop (GameObject.Find ("Tyre1"));
		iTween.Stop (GameObject.Find ("Tyre2"));
		iTween.Stop (GameObject.Find ("Tyre3"));

		downArrow (-6.85f,0);
	}

	void Indication(){
		
	}
	/// <summary>
	/// Starts the drive-out, hiding the arrow and showing Layer1.
	/// </summary>
	void ClickDown()
	{
		GameObject.Find ("click").GetComponent<AudioSource>().Play();
		GameObject.Find ("inds").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Arrow").GetComponent<tk2dSprite>().color = new Color (0, 0, 0, 0);
		GameObject.Find ("Layer1").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);

		GameObject.Find ("tsound").GetComponent<AudioSource> ().Play ();
        iTween.MoveTo(Truck, iTween.Hash("x", 12.64f, "y", -0.5263771f, "time", 8f, "easetype", iTween.EaseType.linear, "oncomplete", "TruckOut", "oncompletetarget", this.gameObject));
        for (int i = 1; i <= 3; i++)
            iTween.RotateTo(GameObject.Find("Tyre" + i), iTween.Hash("z", -1080f, "time", 6f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));

        // The truck is parented to the camera, which pans to x 2.85 over the same 8 seconds; both
        // this tween and the truck's name TruckOut as their completion callback.
        Truck.transform.parent = GameObject.Find("tk2dCamera").transform;
        iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 2.85f, "y", 0f, "time", 8f, "easetype", iTween.EaseType.linear, "oncomplete", "TruckOut", "oncompletetarget", this.gameObject));
		GameObject.Find ("Layer1").GetComponent<tk2dSpriteAnimator> ().Play ();
		// The Wall button enabled in Start is switched off once the drive-out begins.
		GameObject.Find("Wall").GetComponent<tk2dButton>().enabled =false;
        
		StartCoroutine (S ());
    }

    void ClickUp()
    {
       	GameObject.Find ("tsound").GetComponent<AudioSource>().Stop();
    }	

    /// <summary>
    /// After a 1 second pause, raises the Floor mask alpha by 0.002 per step until it reaches 1,
    /// which takes about 500 steps starting from 0. Each WaitForSeconds(0.002f) lasts at least one
    /// frame, so the fade spans roughly 500 frames. When it finishes, the inds and truck sounds
    /// stop and tsk and the stars particles play.
    /// </summary>
    IEnumerator S()
    {
		
		yield return new WaitForSeconds(1f);
		Debug.Log(Time.time);
        while (GameObject.Find("Floor mask").GetComponent<tk2dSprite>().color.a < 1)
        {
            GameObject.Find("Floor mask").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("Floor mask").GetComponent<tk2dSprite>().color.a + 0.002f);
            yield return new WaitForSeconds(0.002f);
        }
		Debug.Log("Yes");
		GameObject.Find("inds").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("tsound").GetComponent<AudioSource> ().Stop ();
		
		GameObject.Find ("tsk").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("stars").GetComponent<ParticleSystem>().Play();
    }

    void oncompleteTruck()
    {
    }
    /// <summary>
    /// Hands the truck back from the camera to the Cement object, then drives it to (12.72, 0.15)
    /// over 5 seconds, chaining to Reposition.
    /// </summary>
    void TruckOut()
    {
        Truck.transform.parent = GameObject.Find("Cement").transform;
		iTween.MoveTo(GameObject.Find("Truck"), iTween.Hash("x", 12.72f, "y", 0.15f, "time", 5f, "easetype", iTween.EaseType.linear, "oncomplete", "Reposition", "oncompletetarget", this.gameObject));
		GameObject.Find ("tsound").GetComponent<AudioSource> ().Play ();
    }

    void Reposition()
    {
		GameObject.Find("tsound").GetComponent<AudioSource>().Play();
		GameObject.Find("inds").GetComponent<AudioSource> ().Play ();
        // This local position is relative to the Cement parent set in TruckOut.
        Truck.transform.localPosition=new Vector2(-12.4f, 0.37f);
		GameObject.Find ("Layer1").GetComponent<tk2dSpriteAnimator> ().Play ();
        // A 3 second camera pan to x -4.8 leads into CameraMove.
        iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", -4.8f, "y", 0f, "time", 3f, "easetype", iTween.EaseType.linear, "oncomplete", "CameraMove", "oncompletetarget", this.gameObject));

    }

    void CameraMove()
    {
        // The Floor fade runs alongside the 8 second camera and truck moves, which have no
        // completion callback.
        StartCoroutine(F());
        iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 2.85f, "y", 0f, "time", 8f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));
        iTween.MoveTo(GameObject.Find("Truck"), iTween.Hash("x", 12.67f, "y", 0.05f, "time", 8f, "easetype", iTween.EaseType.linear, "oncomplete", "", "oncompletetarget", this.gameObject));

    }

    void StopMove()
    {
        iTween.Stop(GameObject.Find("Truck"));
    }

    /// <summary>
    /// Runs the same fade as S on Floor. Afterwards it plays gj and star2, slides next to (6.69,
    /// -2.35) over 1 second, pulses its scale to 1.1 and back in an endless ping-pong, and stops
    /// inds and tsound.
    /// </summary>
    IEnumerator F()
    {
		
		yield return new WaitForSeconds(1f);
		Debug.Log(Time.time);
        while (GameObject.Find("Floor").GetComponent<tk2dSprite>().color.a < 1)
        {
            GameObject.Find("Floor").GetComponent<tk2dSprite>().color = new Color(1, 1, 1, GameObject.Find("Floor").GetComponent<tk2dSprite>().color.a + 0.002f);
            yield return new WaitForSeconds(0.002f);
        }
		GameObject.Find ("gj").GetComponent<AudioSource> ().Play ();
        GameObject.Find("star2").GetComponent<ParticleSystem>().Play();
		iTween.MoveTo (next, iTween.Hash ("x", 6.69f, "y", -2.35f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete","", "oncompletetarget", this.gameObject));
		iTween.ScaleTo (next, iTween.Hash ("x", 1.1f, "y",1.1f,"time", 0.5f, "easetype", iTween.EaseType.easeInOutElastic, "loopType",iTween.LoopType.pingPong,"oncomplete","", "oncompletetarget", this.gameObject));
		GameObject.Find("inds").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("tsound").GetComponent<AudioSource> ().Stop ();
		
    }
	void ClickDownNext()
	{
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		// Loads the scene at build index 6.
		Application.LoadLevel (6);
	
	}
    void Update()
    {

    }
}
