using UnityEngine;

public class TimeHandler : MonoBehaviour {

	public float f_Munites;
	/// <summary>
	/// Starts at 50 seconds; nothing in this class changes these values.
	/// </summary>
	public float f_Seconds = 50f;
	
	public float  f_Miliseconds;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
