using UnityEngine;

public class Rotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.transform.Rotate(new Vector3(0, 0, 5));
		// A single run of about 375 seconds at 40 degrees per second; it does not loop.
		iTween.RotateTo(gameObject, iTween.Hash("z", -15000f, "speed", 40f, "easeType", iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
