using UnityEngine;

public class LoopRotate : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		gameObject.transform.Rotate (new Vector3 (0, 0, 0));
		// Loops through three full turns at 45 degrees per second, so each cycle takes 24 seconds.
		iTween.RotateTo (gameObject, iTween.Hash ("z", -1080f, "loopType", iTween.LoopType.loop, "speed", 45f, "easeType", iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
