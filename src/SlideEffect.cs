using UnityEngine;
using System.Collections;

public class SlideEffect : MonoBehaviour
{
	float angle;
	float time;
	float speed;
	string axis;
	/// <summary>
	/// Static, so it is shared by all instances: it becomes false while any slide runs.
	/// </summary>
	public static bool isSlideEffectDone = true;
	/// <summary>
	/// Unity creates components itself, so this constructor is not used for attached components;
	/// the fields stay at their defaults.
	/// </summary>
	public SlideEffect (float angle, float time, float speed, string axis)
	{
		this.angle = angle;
		this.time = time;
		this.axis = axis;
		this.speed = speed;
	}

	
	// Use this for initialization
	void Start ()
	{

	}
	
	IEnumerator slideEffect (float angle, float time, float speed, string axis)
	{
		isSlideEffectDone = false;
		yield return new WaitForSeconds (0.5f);
		// Passing both time and speed to iTween means speed takes over. The callback goes to
		// gameObject, so rotateDone is found only if a component on it has that method.
		iTween.RotateTo (gameObject, iTween.Hash (axis, angle, "time", time, "speed", speed, "onComplete","rotateDone","onCompleteTarget",gameObject));
		yield return new WaitForSeconds (time);
		// Removes the component after the given time, and only once rotateDone has run, since
		// with speed the rotation can outlast that time.
		while (!isSlideEffectDone)
			yield return null;
		Destroy(this.gameObject.GetComponent<SlideEffect>());
	}

	public static void rotateDone(){
		isSlideEffectDone = true ;
	}


	~SlideEffect(){

		angle =0f;
		speed=0f;
		time=0f;
		axis=null;
	}

	// Update is called once per frame
	void Update ()
	{
	}
}
