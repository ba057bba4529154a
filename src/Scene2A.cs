/*
 * Drives a two-stage truck scene as a chain of iTween callbacks. Holding the button (clickDown)
 * pans the camera, drives the truck, spins the tyres and fades in the mud mask, and releasing it
 * (clickUp) pauses those tweens, so progress only advances while the button is held. When the
 * truck arrives, btn, CM, Reposition and TruckAgain run in turn through each tween's oncomplete,
 * moving the button aside, panning the camera back and replaying the drive with no further input.
 * goodJob then reveals the pulsing next button, whose press loads scene index 3. Scene objects are
 * looked up by name on every call, so those names must exist in the scene.
 */
using UnityEngine;
using System.Collections;
public class Scene2A : MonoBehaviour {
	
	public GameObject Truck;
	public GameObject Button;
	public GameObject next;
	/// <summary>
	/// The mud mask starts fully transparent through its material colour, so clickDown's FadeTo can
	/// raise its alpha from 0 to 1 over the 8-second drive.
	/// </summary>
	void Start () {
		TsAdsManager.InitializeAdmobInterstitial ();
		GameObject.Find("Button").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find ("mud mask").GetComponent<Renderer> ().material.color = new Color (1f, 1f, 1f, 0);
	}

	/// <summary>
	/// Each press starts the tweens again and resumes any that clickUp paused. Only the truck
	/// tween's oncomplete, btn, advances the scene, once the truck reaches x 12.36 and y -0.7.
	/// </summary>
	void clickDown () {	 
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x", 1.40932f,"y",0.0f,"time",8f, "easetype", iTween.EaseType.linear,"oncomplete", string.Empty ,"oncompletetarget", gameObject));
		for (int i =1; i <= 2; i++) {
			// Tyre1 and Tyre2 turn to -1080 degrees, three full turns, every 7 seconds, looping
			// until paused or stopped.
			iTween.RotateTo (GameObject.Find ("Tyre"+i), iTween.Hash ("z", -1080.0f, "time", 7f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
		}
		iTween.MoveTo(Truck,iTween.Hash("x",12.36f,"y",-0.7f,"time",8f, "easetype", iTween.EaseType.linear,"oncomplete", "btn" ,"oncompletetarget", gameObject));
		iTween.Resume (GameObject.Find ("Truck"));
		iTween.Resume (GameObject.Find ("mud mask"));
		iTween.FadeTo (GameObject.Find ("mud mask"), iTween.Hash ("a",1f,"time",8f, "easetype", iTween.EaseType.linear,"oncomplete", "a" ,"oncompletetarget", gameObject));
		iTween.Resume (GameObject.Find ("Truck"));
		iTween.Resume (GameObject.Find ("Tyre1"));
		iTween.Resume (GameObject.Find ("Tyre2"));
		iTween.Resume (GameObject.Find ("mud mask"));
		iTween.Resume (GameObject.Find ("tk2dCamera"));
		GameObject.Find("Particle System").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("trucks").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
	}
	void btn(){
		// The button is disabled so a press or release can't restart or stall the sequence; its
		// release no longer comes, so the tyres, dust and engine sound are paused here.
		GameObject.Find("Button").GetComponent<tk2dButton>().enabled=false;
		iTween.Pause (GameObject.Find ("Tyre1"));
		iTween.Pause (GameObject.Find ("Tyre2"));
		GameObject.Find("Particle System").GetComponent<ParticleSystem> ().Pause ();
		GameObject.Find ("trucks").GetComponent<AudioSource> ().Pause ();
		// The button slides to (10.4, -2.17) over 2 seconds, and its oncomplete, CM, continues the
		// chain.
		iTween.MoveTo(Button,iTween.Hash("x",10.4f,"y",-2.17f,"time",2f, "easetype", iTween.EaseType.linear,"oncomplete", "CM" ,"oncompletetarget", gameObject));
		GameObject.Find ("tsk").GetComponent<AudioSource> ().Play ();
		GameObject.Find("stars").GetComponent<ParticleSystem> ().Play ();

	}
	void CM(){
		// The button is reparented to Scene2 before the camera pans to x -4.8 over 4 seconds,
		// after which Reposition runs.
		Button.transform.parent= GameObject.Find ("Scene2").transform;
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x", -4.8f,"y",0.0f,"time",4f, "easetype", iTween.EaseType.linear,"oncomplete", "Reposition" ,"oncompletetarget", gameObject));

	}

	/// <summary>
	/// Runs on release. Pausing rather than stopping leaves each tween where it is, so the next
	/// clickDown resumes it.
	/// </summary>
	void clickUp () {
		
		// Pause
		iTween.Pause(GameObject.Find("tk2dCamera"));
		iTween.Pause (GameObject.Find ("mud mask"));
		iTween.Pause (GameObject.Find ("Truck"));
		iTween.Pause (GameObject.Find ("Tyre1"));
		iTween.Pause (GameObject.Find ("Tyre2"));
		iTween.Pause (GameObject.Find ("mud mask"));
		GameObject.Find("Particle System").GetComponent<ParticleSystem> ().Pause ();
		GameObject.Find ("trucks").GetComponent<AudioSource> ().Pause ();
	}
	IEnumerator A(){
		yield return new WaitForSeconds (1.0f);
		Debug.Log(Time.time);
		while (GameObject.Find("mud mask").GetComponent<tk2dSprite>().color.a < 1.0f) {
			GameObject.Find("mud mask").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find("mud mask").GetComponent<tk2dSprite>().color.a + 0.002f);
			yield return new WaitForSeconds (0.002f);

		}
		Debug.Log ("w");
	}
	void Reposition(){
		
		GameObject.Find("Particle System").GetComponent<ParticleSystem> ().Stop ();
		// The truck is moved under Scene2 and placed at local (-7.18, 0.22) before its tweens are
		// stopped, ready for the second drive.
		Truck.transform.parent = GameObject.Find ("Scene2").transform;
		Truck.transform.localPosition = new Vector2 (-7.18f, 0.22f);
		iTween.Stop(GameObject.Find("Truck")); // Stop tween
		iTween.Stop(GameObject.Find("Tyre1")); // Stop tween
		iTween.Stop(GameObject.Find("Tyre2")); // Stop tween

		TruckAgain ();
	}
	void TruckAgain(){
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x", 2.94f,"y",0.0f,"time",7f, "easetype", iTween.EaseType.linear,"oncomplete", string.Empty ,"oncompletetarget", gameObject));
		// Each of the two passes spins one tyre and also issues the truck move, whose oncomplete,
		// goodJob, ends the drive at x 11.62.
		for (int i =1; i <= 2; i++) {
			iTween.RotateTo (GameObject.Find ("Tyre"+i), iTween.Hash ("z", -1080.0f, "time", 8f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
			GameObject.Find("Particle System").GetComponent<ParticleSystem> ().Play ();
			GameObject.Find ("trucks").GetComponent<AudioSource> ().Play ();
			iTween.MoveTo(Truck,iTween.Hash("x",11.62f,"y",0.22f,"time",8f, "easetype", iTween.EaseType.linear,"oncomplete", "goodJob" ,"oncompletetarget", gameObject));
		}

		GameObject.Find("Particle System").GetComponent<ParticleSystem> ().Play ();
		StartCoroutine (T());
	}
	/// <summary>
	/// Waits 1 second, then raises the Mud sprite's alpha by 0.002 per step until it reaches 1.
	/// Starting from alpha 0, that takes 500 steps, and each step waits at least one frame.
	/// </summary>
	IEnumerator T(){
		yield return new WaitForSeconds (1.0f);
		Debug.Log(Time.time);
		while (GameObject.Find("Mud").GetComponent<tk2dSprite>().color.a < 1.0f) {
			GameObject.Find("Mud").GetComponent<tk2dSprite>().color = new Color (1f, 1f, 1f, GameObject.Find("Mud").GetComponent<tk2dSprite>().color.a + 0.002f);
			yield return new WaitForSeconds (0.002f);

		}
	}
	void goodJob(){
		iTween.Stop(GameObject.Find("Tyre1")); // Stop tween
		iTween.Stop(GameObject.Find("Tyre2")); // Stop tween
		GameObject.Find ("tsk").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("tskcomplete").GetComponent<AudioSource> ().Play ();
		GameObject.Find("star2").GetComponent<ParticleSystem> ().Play ();
		// The next button slides to (6.69, -2.42) in 1 second while ScaleTo pulses it to 1.1 and
		// back indefinitely through pingPong.
		iTween.MoveTo(next ,iTween.Hash("x",6.69f,"y",-2.42f,"time",1f, "easetype", iTween.EaseType.linear,"oncomplete", string.Empty ,"oncompletetarget", gameObject));
		iTween.ScaleTo (next, iTween.Hash ("x", 1.1f, "y", 1.1f, "time", .5f,"easetype",iTween.EaseType.easeInOutElastic,"loopType",iTween.LoopType.pingPong, "oncomplete", string.Empty, "oncompletetarget", gameObject));
	}
	void nextClickdown(){
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		// Loads the scene at build index 3 directly.
		Application.LoadLevel(3);
	}
	void Update () {
	
	}
}
