/*
 * Runs a scripted truck drive with iTween tweens, sounds and water-layer fades. clickDown starts
 * or resumes the camera, truck and tyre tweens, and clickUp pauses them. After arrival, iTween
 * oncomplete callbacks chain btn, CM1, Reposition and TruckOut through to StopMove, while TAnimate
 * then chains nextPlay to show the next button, which leads to ClickDownNext. Most objects are
 * found by name on every call, so those names must stay unique and active.
 */
using UnityEngine;
using System.Collections;

public class Scene3 : MonoBehaviour {
	public GameObject Truck;
	public GameObject Truckplaybtn;
	public GameObject next;
	// Use this for initialization
	void Start () {

		GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Truckplaybtn").GetComponent<tk2dButton>().enabled = true;
		
		// The half water layer starts fully transparent on its material, and the fade tween in
		// clickDown raises it to alpha 1 over 8 seconds.
		GameObject.Find("Water Layerhalf").GetComponent<Renderer>().material.color = new Color(1,1,1,0);
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
			
		
	}

	void clickDown(){
		GameObject.Find ("wtrshower").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, 1);
		GameObject.Find ("trk").GetComponent<AudioSource>().Play ();
	
		// The camera and the truck both take 8 seconds, so they move together; only the truck
		// tween's completion calls btn.
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 2.94f,"y",0.0f, "time", 8f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));
		// Each of Tyre1 to Tyre3 tweens its z rotation toward -1080 degrees over 7 seconds,
		// looping.
		for (int i = 1; i <= 3; i++) {
			iTween.RotateTo (GameObject.Find ("Tyre"+i), iTween.Hash ("z",-1080f, "time", 7f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
		}

		iTween.MoveTo (Truck, iTween.Hash ("x", 11.85f,"y",-0.8345f, "time", 8f, "easetype", iTween.EaseType.linear, "oncomplete", "btn", "oncompletetarget", this.gameObject));
				


		// Resuming lets a later clickDown continue the tweens that clickUp paused on these same
		// objects.
		iTween.Resume (GameObject.Find("tk2dCamera"));
		iTween.Resume (GameObject.Find ("Truck"));
		for (int i = 1; i <= 3; i++) {
			iTween.Resume (GameObject.Find ("Tyre" + i));
		}
			iTween.Resume (GameObject.Find ("Water Layerhalf"));
			iTween.FadeTo (GameObject.Find ("Water Layerhalf"),iTween.Hash("a",1f, "time", 8f, "easetype", iTween.EaseType.linear, "oncomplete", "a", "oncompletetarget", this.gameObject));
		
				


		// Water playing ...
		GameObject.Find ("shwr").GetComponent<AudioSource>().Play ();
		GameObject.Find("click").GetComponent<AudioSource>().Play ();
		GameObject.Find ("wtrshower").GetComponent<tk2dSpriteAnimator>().Play ();
		// FAnimate runs separately from the tweens, so clickUp does not pause it.
		StartCoroutine(FAnimate());
	}


	/// <summary>
	/// iTween calls this when the truck reaches its first stop; it freezes the tyres and engine
	/// sound, then slides the play button, and that button's arrival calls CM1.
	/// </summary>
	void btn(){
		GameObject.Find("Truckplaybtn").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("trk").GetComponent<AudioSource>().Stop ();
		for (int i = 1; i <= 3; i++) {
			iTween.Pause (GameObject.Find ("Tyre" + i));
		}
		iTween.MoveTo (Truckplaybtn, iTween.Hash ("x", 14.6f,"y",-2.16f, "time", 2f, "easetype", iTween.EaseType.linear, "oncomplete", "CM1", "oncompletetarget", this.gameObject));
	}

	void CM1(){
		iTween.MoveTo (GameObject.Find("tk2dCamera"), iTween.Hash ("x", -4.8f,"y",0.0f, "time", 5f , "easetype", iTween.EaseType.linear, "oncomplete", "Reposition", "oncompletetarget", this.gameObject));
	}

		/// <summary>
		/// This pauses rather than stops, so each tween keeps its target and remaining time for the
		/// next clickDown.
		/// </summary>
		void clickUp(){
		iTween.Pause (GameObject.Find ("tk2dCamera"));
		iTween.Pause (GameObject.Find ("Truck"));
		for (int i = 1; i <= 3; i++) {
			iTween.Pause (GameObject.Find ("Tyre" + i));
		}
		iTween.Pause (GameObject.Find ("Water Layerhalf"));
		GameObject.Find ("trk").GetComponent<AudioSource>().Stop ();
	}

	IEnumerator FAnimate() {
		yield return new WaitForSeconds(.8f);
		Debug.Log(Time.time);
		// A WaitForSeconds shorter than a frame resumes on the next frame, so alpha rises 0.005
		// per frame: from 0 that takes 200 steps, about 3.3 seconds at 60 fps.
		while (GameObject.Find ("Water Layerhalf").GetComponent<tk2dSprite>().color.a < 1) {
				GameObject.Find ("Water Layerhalf").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, GameObject.Find ("Water Layerhalf").GetComponent<tk2dSprite> ().color.a + .005F);
				yield return new WaitForSeconds (.005F);
		}
		// Water stopping playing ...
		GameObject.Find ("shwr").GetComponent<AudioSource> ().Stop ();
		GameObject.Find ("wtrshower").GetComponent<tk2dSpriteAnimator> ().Stop ();
	}

	void oncompleteTruck(){
	
	}

		void Reposition(){
		GameObject.Find("stars").GetComponent<ParticleSystem>().Play();
		GameObject.Find("tsk").GetComponent<AudioSource>().Play();

		GameObject.Find ("trk").GetComponent<AudioSource>().Play ();
		GameObject.Find ("wtrshower").GetComponent<tk2dSpriteAnimator>().Stop ();

		// The truck must be reparented before localPosition is set, because that position is
		// relative to Scene3; the truck jumps to (-5.2, 0.14) there.
		Truck.transform.parent = GameObject.Find("Scene3").transform;
		iTween.Pause (GameObject.Find ("Tyre1"));
		iTween.Pause (GameObject.Find ("Tyre2"));
		iTween.Pause (GameObject.Find ("Tyre3"));

		Truck.transform.localPosition = new Vector2 (-5.2f, 0.14f);

		TruckOut();
		StartCoroutine(TAnimate());
	}

	void TruckOut(){
		iTween.MoveTo (GameObject.Find ("tk2dCamera"), iTween.Hash ("x", 2.94f,"y",0.0f, "time", 8f, "easetype", iTween.EaseType.linear, "oncomplete", string.Empty, "oncompletetarget", this.gameObject));

		for (int i = 1; i <= 3; i++) {
			iTween.RotateTo (GameObject.Find ("Tyre"+i), iTween.Hash ("z",-1080f, "time", 7f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
		}

		iTween.Resume (GameObject.Find ("Tyre1"));
		iTween.Resume (GameObject.Find ("Tyre2"));
		iTween.Resume (GameObject.Find ("Tyre3"));

		// The truck's arrival at x 11.9 calls StopMove, which ends the sounds, the shower
		// animation and every truck and tyre tween.
		iTween.MoveTo (GameObject.Find ("Truck"), iTween.Hash ("x", 11.9f,"y",0.14f, "time", 8f, "easetype", iTween.EaseType.linear, "oncomplete", "StopMove", "oncompletetarget", this.gameObject));

		GameObject.Find ("wtrshower").GetComponent<tk2dSpriteAnimator>().Play ();
		GameObject.Find ("shwr").GetComponent<AudioSource>().Play ();
	}
	void CameraMove(){
	}
	void StopMove(){

		GameObject.Find ("trk").GetComponent<AudioSource>().Stop ();
		GameObject.Find ("wtrshower").GetComponent<tk2dSpriteAnimator>().Stop ();
		GameObject.Find ("shwr").GetComponent<AudioSource>().Stop ();

		iTween.Stop(GameObject.Find("Truck"));
		iTween.Stop(GameObject.Find("Tyre1"));
		iTween.Stop(GameObject.Find("Tyre2"));
		iTween.Stop(GameObject.Find("Tyre3"));
		GameObject.Find("tskcomplete").GetComponent<AudioSource>().Play();
		// Truck Ready light
		GameObject.Find("star2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("tsk").GetComponent<AudioSource>().Play();
	}

	IEnumerator TAnimate() {
		yield return new WaitForSeconds(1f);

		Debug.Log(Time.time);
		// This is the same per-frame fade as FAnimate at 0.002 per step: from 0 it takes 500
		// steps, about 8.3 seconds at 60 fps, roughly the length of the truck's 8-second drive.
		while (GameObject.Find ("Water layerfull").GetComponent<tk2dSprite>().color.a < 1) {
			GameObject.Find ("Water layerfull").GetComponent<tk2dSprite>().color = new Color (1, 1, 1, GameObject.Find ("Water layerfull").GetComponent<tk2dSprite> ().color.a + .002F);
			yield return new WaitForSeconds (.002F);
		}

		// This runs only after the fade loop ends, and nextPlay follows once the play button has
		// moved.
		iTween.MoveTo (Truckplaybtn, iTween.Hash ("x", 14.46f,"y",-2.16f, "time", 1f, "easetype", iTween.EaseType.linear, "oncomplete", "nextPlay", "oncompletetarget", this.gameObject));
		Debug.Log("end");
	}

	void nextPlay(){
		iTween.MoveTo(next, iTween.Hash("x",6.69f,"y",-2.35f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete",string.Empty,"oncompletetarget",this.gameObject));
		iTween.ScaleTo(next, iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,
			"easetype",iTween.EaseType.easeInOutElastic,"loopType",iTween.LoopType.pingPong,"oncomplete",string.Empty,
			"oncompletetarget",this.gameObject));
	}

	void ClickDownNext(){
		// Next Scene

		GameObject.Find("click").GetComponent<AudioSource>().Play();
		// Loads the scene at build index 4, so the order of scenes in the build settings decides
		// where this goes.
		Application.LoadLevel(4);
	}



}
