/*
 * Plays level one as a player would. Scene builds the named objects that Scene1 is given or finds,
 * and each test then drops the pencil and drill on points through Stage. The first test places all
 * eight and follows the finish to level two. The second drops off target and checks that the step
 * still waits.
 */
using UnityEngine;
using Xunit;
using static Stage;

public class Level1Tests
{
	static readonly string[] marks = { "Mark1", "Mark2", "Mark3", "Mark4", "Hole1", "Hole2", "Hole3", "Hole4" };

	/// <summary>A point inside each spot, in the order of rec1 to rec8.</summary>
	static readonly (string tool, float x, float y)[] drops = { ("Pencil", -7, 0.4f), ("Pencil", -7.6f, -1.8f), ("Pencil", 6.4f, -1.5f),
		("Pencil", 7, 0.3f), ("Drill", -7.2f, 1), ("Drill", -7.7f, -1), ("Drill", 6.3f, -1), ("Drill", 6.8f, 1) };

	static void Scene ()
	{
		New ();
		GameObject controller = new GameObject ("Scene1");
		Button ("next", controller, "ClickDownNext");
		Sprite ("Pencil", -8.57f, -0.86f);
		Sprite ("Drill", -8.54f, -1.5f);
		foreach (string mark in marks) Sprite (mark, alpha: 0);
		Sounds ("click", "tsksound", "gj");
		Particles ("star2");
		// Scene1 is added last, after every named object exists, and Run then plays its first
		// frames.
		controller.AddComponent<Scene1> ();
		Run (0.1f);
	}

	[Fact]
	public void EightDropsMarkAndDrillTheFourSpotsAndNextLoadsLevelTwo ()
	{
		Scene ();
		foreach (var drop in drops) {
			Drag (drop.tool, drop.x, drop.y);
			Run (1.2f);
		}
		foreach (string mark in marks) Assert.Equal (1, Alpha (mark));
		Assert.True (Playing ("star2") && Playing ("gj"));
		At (4.8f, 0, "tk2dCamera");
		At (6.69f, -2.42f, "next");
		LoadsLevel ("next", 2);
	}

	[Fact]
	public void ADropOutsideThePendingSpotSendsTheToolBackAndTheStepStaysPending ()
	{
		Scene ();
		// A drop at the origin misses the first spot, so the pencil goes back to its start and the
		// arrow stands beside it.
		Drag ("Pencil", 0, 0);
		At (-8.57f, -0.86f, "Pencil");
		At (-8.23f, 0.25f, "Arrow");
		Run (1.2f);
		Assert.True (GameManager.Instance.rec1);
		Assert.Equal (0, Alpha ("Mark1"));
		Drag ("Pencil", -7, 0.4f);
		Assert.Equal (1, Alpha ("Mark1"));
	}
}
