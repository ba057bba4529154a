// Stand-in for iTween, the tweening library, which no registry serves. Written here from its
// callers in src/, it does the tweening for real: a running tween is a component on the object it
// changes, moved on each frame, and it sends its "oncomplete" message when it ends.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutBounce, easeInOutElastic, easeOutElastic, easeOutSine }
	public enum LoopType { none, loop, pingPong }

	string kind;
	Hashtable args;
	Vector3 from, to;
	float time, delay, elapsed;
	bool begun, paused, stopped;

	/// <summary>Key/value pairs; the keys are read without regard to case.</summary>
	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable (StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	/// <summary>World position, to "x", "y", "z" or "position".</summary>
	public static void MoveTo (GameObject target, Hashtable args) { Launch (target, "move", args); }

	/// <summary>Euler angles in degrees, not wrapped; the start is read between 0 and 360, as Unity reads it back.</summary>
	public static void RotateTo (GameObject target, Hashtable args) { Launch (target, "rotate", args); }

	public static void ScaleTo (GameObject target, Hashtable args) { Launch (target, "scale", args); }

	/// <summary>The alpha "a" of the renderer's material colour.</summary>
	public static void FadeTo (GameObject target, Hashtable args) { Launch (target, "fade", args); }

	/// <summary>Ends every tween on the object, with no callback.</summary>
	public static void Stop (GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween> ()) tween.End ();
	}

	public static void Pause (GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween> ()) tween.paused = true;
	}

	public static void Resume (GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween> ()) tween.paused = false;
	}

	/// <summary>A new tween replaces the one of the same kind running on the object.</summary>
	static void Launch (GameObject target, string kind, Hashtable args)
	{
		foreach (iTween old in target.GetComponents<iTween> ())
			if (old.kind == kind) old.End ();
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.args = args;
		tween.delay = Number ("delay", 0, args);
	}

	static float Number (string key, float otherwise, Hashtable args)
	{
		return args.ContainsKey (key) ? Convert.ToSingle (args[key]) : otherwise;
	}

	void End ()
	{
		stopped = true;
		Destroy (this);
	}

	Vector3 Read ()
	{
		switch (kind) {
		case "move": return transform.position;
		case "rotate": return transform.rotation.eulerAngles;
		case "scale": return transform.localScale;
		default: return new Vector3 (GetComponent<Renderer> ().material.color.a, 0, 0);
		}
	}

	void Write (Vector3 value)
	{
		switch (kind) {
		case "move": transform.position = value; break;
		case "rotate": transform.eulerAngles = value; break;
		case "scale": transform.localScale = value; break;
		default: GetComponent<Renderer> ().material.color.a = value.x; break;
		}
	}

	/// <summary>Start values are read here, when the delay is over; "speed" wins over "time".</summary>
	void Begin ()
	{
		begun = true;
		from = Read ();
		Vector3 goal = args.ContainsKey ("position") ? (Vector3)args["position"] : from;
		to = kind == "fade" ? new Vector3 (Number ("a", from.x, args), 0, 0)
			: new Vector3 (Number ("x", goal.x, args), Number ("y", goal.y, args), Number ("z", goal.z, args));
		time = args.ContainsKey ("speed") ? (to - from).magnitude / Number ("speed", 1, args) : Number ("time", 1, args);
	}

	void Update ()
	{
		if (stopped || paused) return;
		if (delay > 0) {
			delay -= Time.deltaTime;
			return;
		}
		if (!begun) Begin ();
		elapsed += Time.deltaTime;
		float t = time > 0 ? elapsed / time : 1;
		LoopType loop = args.ContainsKey ("looptype") ? (LoopType)args["looptype"] : LoopType.none;
		if (loop == LoopType.none && t >= 1) {
			Write (to);
			End ();
			string method = args["oncomplete"] as string;
			GameObject target = args["oncompletetarget"] as GameObject ?? gameObject;
			if (!string.IsNullOrEmpty (method)) target.SendMessage (method);
			return;
		}
		t = loop == LoopType.pingPong ? 1 - Math.Abs (Mathf.Repeat (t, 2) - 1) : Mathf.Repeat (t, 1);
		Write (from + (to - from) * Ease (t));
	}

	/// <summary>The usual curves, from 0 at t = 0 to 1 at t = 1.</summary>
	float Ease (float t)
	{
		const double elastic = 2 * Math.PI / 3, elasticInOut = 2 * Math.PI / 4.5;
		if (t <= 0 || t >= 1) return t <= 0 ? 0 : 1;
		switch (args.ContainsKey ("easetype") ? (EaseType)args["easetype"] : EaseType.linear) {
		case EaseType.easeOutSine:
			return (float)Math.Sin (t * Math.PI / 2);
		case EaseType.easeOutElastic:
			return (float)(Math.Pow (2, -10 * t) * Math.Sin ((10 * t - 0.75) * elastic) + 1);
		case EaseType.easeInOutElastic:
			return (float)(t < 0.5 ? -Math.Pow (2, 20 * t - 10) * Math.Sin ((20 * t - 11.125) * elasticInOut) / 2
				: Math.Pow (2, 10 - 20 * t) * Math.Sin ((20 * t - 11.125) * elasticInOut) / 2 + 1);
		case EaseType.easeOutBounce:
			const float n = 7.5625f, d = 2.75f;
			if (t < 1 / d) return n * t * t;
			if (t < 2 / d) return n * (t -= 1.5f / d) * t + 0.75f;
			if (t < 2.5 / d) return n * (t -= 2.25f / d) * t + 0.9375f;
			return n * (t -= 2.625f / d) * t + 0.984375f;
		default:
			return t;
		}
	}
}
