// The start. Unity is the game's host and can't be had here, so this program plays its part for
// scene 0, the main menu, on the stand-ins in stubs/: it makes the objects MainMenu looks up, runs
// the intro, then presses the buttons named on the command line (Play, RateUs, Escape, no, yes).
using System;
using UnityEngine;

public static class Menu
{
	/// <summary>The objects of scene 0 that MainMenu finds by name or through its fields.</summary>
	public static MainMenu Build ()
	{
		new GameObject ("Main Camera").AddComponent<Camera> ().transform.position = new Vector3 (0, 0, -10);
		new GameObject ("bgSound").AddComponent<AudioSource> ();
		new GameObject ("click").AddComponent<AudioSource> ();
		GameObject menuObject = new GameObject ("MainMenu");
		GameObject pop = Place (new GameObject ("pop"), 10.6f, 0);
		Button ("yes", menuObject, "yes").transform.parent = pop.transform;
		Button ("no", menuObject, "no").transform.parent = pop.transform;
		MainMenu menu = menuObject.AddComponent<MainMenu> ();
		menu.Title = Place (new GameObject ("Title"), -2.108461f, 6);
		menu.Truck = Place (new GameObject ("Truck"), -6.71f, -0.32f);
		for (int i = 1; i <= 3; i++) new GameObject ("Tyre" + i).transform.parent = menu.Truck.transform;
		menu.Play = Place (Button ("Play", menuObject, "ClickDown1"), -3.649134f, -6);
		menu.RateUs = Place (Button ("RateUs", menuObject, "ClickDown"), -2.130684f, -6);
		return menu;
	}

	static GameObject Place (GameObject item, float x, float y)
	{
		item.transform.position = new Vector3 (x, y, 0);
		return item;
	}

	static GameObject Button (string name, GameObject target, string message)
	{
		tk2dButton button = new GameObject (name).AddComponent<tk2dButton> ();
		button.targetObject = target;
		button.messageName = message;
		return button.gameObject;
	}

	static void Main (string[] buttons)
	{
		Vector3 truckStart = Build ().Truck.transform.position;
		Engine.Run (5);
		foreach (string name in new[] { "Title", "Play", "RateUs" })
			Console.WriteLine (name + " is at " + GameObject.Find (name).transform.position);
		Console.WriteLine ("The truck drives from " + truckStart + " to " + GameObject.Find ("Truck").transform.position);
		Console.WriteLine ("bgSound playing: " + GameObject.Find ("bgSound").GetComponent<AudioSource> ().isPlaying);
		foreach (string name in buttons) {
			Console.WriteLine ("Pressing " + name);
			GameObject button = GameObject.Find (name);
			if (name == "Escape") Engine.KeyUp (KeyCode.Escape);
			else if (button == null) Console.WriteLine ("No " + name + " in the scene");
			else {
				Engine.Press (button);
				Engine.Release ();
			}
			Engine.Run (2);
			if (Application.loadedLevel != 0) Console.WriteLine ("Level " + Application.loadedLevel + " loaded");
			else if (GameObject.Find ("pop") != null) Console.WriteLine ("The prompt is at " + GameObject.Find ("pop").transform.position);
			if (Engine.quit) Console.WriteLine ("The game quit");
		}
	}
}
