using UnityEngine;

public class LeftArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Ping-pongs 0.2 units to the right of the start position, every 0.5 seconds.
		iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(gameObject.transform.position.x + 0.2f, gameObject.transform.position.y, 0), "easeType", iTween.EaseType.easeOutSine, "time", 0.5f, "loopType",iTween.LoopType.pingPong));
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
