using UnityEngine;
using System.Collections;

public class ReadyEffect : MonoBehaviour {

	GameObject red;
	// Use this for initialization
	void Start () {
	    StartCoroutine(readyEff());
	}

	
	/// <summary>
	/// Flashes every 0.2 seconds: shown, then hidden, then starts again.
	/// </summary>
	IEnumerator readyEff(){
		yield return new WaitForSeconds(0.2f);
	    gameObject.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		yield return new WaitForSeconds(0.2f);
	    gameObject.GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		StartCoroutine(readyEff());
	}
	// Update is called once per frame
	void Update () {
	
	}
}
