using System;
using System.IO;
using UnityEngine;
using Xunit;

// The stand-in's scene and clock are process-wide.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Plays the host's part for a level: makes the named objects its scripts look up, presses and
/// drags as a player would, and runs frames of game time.
/// </summary>
static class Stage
{
	/// <summary>A fresh scene with the camera and the arrow that every level uses.</summary>
	public static void New ()
	{
		Engine.Reset ();
		new GameObject ("tk2dCamera").AddComponent<Camera> ().transform.position = new Vector3 (0, 0, -10);
		Sprite ("Arrow");
	}

	public static GameObject Find (string name) { return GameObject.Find (name); }

	public static GameObject Sprite (string name, float x = 0, float y = 0, float alpha = 1, GameObject parent = null)
	{
		GameObject sprite = new GameObject (name);
		sprite.AddComponent<tk2dSprite> ().color = new Color (1, 1, 1, alpha);
		sprite.transform.position = new Vector3 (x, y, 0);
		if (parent != null) sprite.transform.parent = parent.transform;
		return sprite;
	}

	public static void Sprites (params string[] names)
	{
		foreach (string name in names) Sprite (name);
	}

	public static void Sounds (params string[] names)
	{
		foreach (string name in names) new GameObject (name).AddComponent<AudioSource> ();
	}

	public static void Particles (params string[] names)
	{
		foreach (string name in names) new GameObject (name).AddComponent<ParticleSystem> ();
	}

	/// <summary>Buttons by name and the message each sends to the target when pressed.</summary>
	public static void Buttons (GameObject target, params string[] namesAndMessages)
	{
		for (int i = 0; i < namesAndMessages.Length; i += 2) Button (namesAndMessages[i], target, namesAndMessages[i + 1]);
	}

	public static GameObject Button (string name, GameObject target, string down, string up = null)
	{
		tk2dButton button = Sprite (name).AddComponent<tk2dButton> ();
		button.targetObject = target;
		button.messageName = down;
		button.releaseMessageName = up;
		return button.gameObject;
	}

	public static void Run (float seconds) { Engine.Run (seconds); }

	/// <summary>The pointer goes down on the object, where it stands.</summary>
	public static void Press (string name)
	{
		GameObject target = Find (name);
		Engine.MoveMouse (Camera.main.WorldToScreenPoint (target.transform.position));
		Engine.Press (target);
	}

	public static void Click (string name)
	{
		Press (name);
		Engine.Step (1f / 60);
		Engine.Release ();
	}

	/// <summary>Pressing the button opens that level.</summary>
	public static void LoadsLevel (string button, int level)
	{
		Click (button);
		Assert.Equal (level, Application.loadedLevel);
	}

	/// <summary>Carries what is pressed to a world point for a frame, then lets go.</summary>
	public static void DragTo (float x, float y)
	{
		Engine.MoveMouse (Camera.main.WorldToScreenPoint (new Vector3 (x, y, 0)));
		Engine.Step (1f / 60);
		Engine.Release ();
	}

	public static void Drag (string name, float x, float y)
	{
		Press (name);
		DragTo (x, y);
	}

	public static bool Playing (string name)
	{
		AudioSource sound = Find (name).GetComponent<AudioSource> ();
		return sound != null ? sound.isPlaying : Find (name).GetComponent<ParticleSystem> ().isPlaying;
	}

	public static void At (float x, float y, string name, float precision = 0.01f)
	{
		Vector3 at = Find (name).transform.position;
		Assert.True (Math.Abs (at.x - x) < precision && Math.Abs (at.y - y) < precision, name + " is at " + at);
	}

	/// <summary>Each object keeps its angle over a quarter second.</summary>
	public static void StandStill (params string[] names)
	{
		float[] angles = Array.ConvertAll (names, name => Find (name).transform.eulerAngles.z);
		Run (0.25f);
		for (int i = 0; i < names.Length; i++) Assert.True (angles[i] == Find (names[i]).transform.eulerAngles.z, names[i] + " turns");
	}

	public static float Alpha (string name) { return Find (name).GetComponent<tk2dSprite> ().color.a; }

	public static bool Enabled (string name) { return Find (name).GetComponent<tk2dButton> ().enabled; }

	/// <summary>What Debug.Log writes while the action runs.</summary>
	public static string Log (Action action)
	{
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter ();
		Console.SetOut (log);
		try { action (); } finally { Console.SetOut (console); }
		return log.ToString ();
	}
}
