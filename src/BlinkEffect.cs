/*
 * Blinks this object's tk2dSprite by toggling its alpha between 0 and 1, with each phase lasting a
 * random 0 to 1 second.
 */
using UnityEngine;
using System.Collections;

public class BlinkEffect : MonoBehaviour {
	float time;
	// Use this for initialization
	void Start () {
	    StartCoroutine(blinkEffect());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator blinkEffect(){
	    gameObject.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
	    time = Random.Range(0f, 1f);
		yield return new WaitForSeconds(time);
	    gameObject.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
	    time = Random.Range(0f, 1f);
		yield return new WaitForSeconds(time);
		// Starting a fresh coroutine at the end repeats the cycle indefinitely, and each cycle
		// begins hidden.
		StartCoroutine(blinkEffect());
	}

}
