/*
 * Plays levels two to five. Each test builds by hand the named objects and buttons its level
 * script is given or finds, then presses, holds, clicks and drags through Stage and runs game time
 * between steps. Positions, alphas, sounds and button states are checked at fixed times. Each test
 * ends by clicking next and checking which level loads.
 */
using UnityEngine;
using Xunit;
using static Stage;

public class Levels2To5Tests
{
	[Fact]
	public void Level2TheTruckDrivesWhileHeldStandsWhenLetGoAndNextLoadsLevelThree ()
	{
		New ();
		Scene2A level = new GameObject ("Scene2A").AddComponent<Scene2A> ();
		// Both a down and an up message go to the level, so it hears when the button is pressed
		// and when it is let go.
		level.Button = Button ("Button", level.gameObject, "clickDown", "clickUp");
		level.next = Button ("next", level.gameObject, "nextClickdown");
		level.Truck = Sprite ("Truck", -7.18f, 0.22f);
		new GameObject ("Scene2");
		// The MeshRenderer gives the mask a material, and the test reads that material's alpha as
		// the amount of mud.
		Sprite ("mud mask").AddComponent<MeshRenderer> ();
		Sprites ("Tyre1", "Tyre2", "Mud");
		Sounds ("trucks", "click", "tsk", "tskcomplete");
		Particles ("Particle System", "stars", "star2");
		Run (0.1f);
		// Press with no release keeps the pointer held through the three seconds that follow.
		Press ("Button");
		Run (3);
		Assert.True (Playing ("trucks"));
		Assert.True (Find ("Tyre1").transform.eulerAngles.z < 0);
		Engine.Release ();
		// The truck's position and the mud alpha are taken at release; a second later both must be
		// unchanged, the truck to within 0.0001.
		Vector3 stopped = level.Truck.transform.position;
		float mud = Find ("mud mask").GetComponent<Renderer> ().material.color.a;
		Run (1);
		At (stopped.x, stopped.y, "Truck", 0.0001f);
		Assert.Equal (mud, Find ("mud mask").GetComponent<Renderer> ().material.color.a);
		Assert.False (Playing ("trucks") || Playing ("Particle System"));
		// Holding again for 8.1 s takes the truck to its end point, moves the camera and makes the
		// mud fully opaque.
		Press ("Button");
		Run (8.1f);
		At (12.36f, -0.7f, "Truck");
		At (1.40932f, 0, "tk2dCamera");
		Assert.Equal (1, Find ("mud mask").GetComponent<Renderer> ().material.color.a);
		Engine.Release ();
		Run (7);
		// After the mud run, a single click sends the truck on to 11.62, 0.22, where its tyres
		// stop turning.
		Click ("Button");
		Run (8.2f);
		At (11.62f, 0.22f, "Truck");
		StandStill ("Tyre1", "Tyre2");
		At (6.69f, -2.42f, "next");
		Assert.True (Playing ("star2"));
		LoadsLevel ("next", 3);
	}

	[Fact]
	public void Level3TheTruckIsWashedWhileHeldThenTheWaterFillsAndNextLoadsLevelFour ()
	{
		New ();
		Scene3 level = new GameObject ("Scene3").AddComponent<Scene3> ();
		level.Truckplaybtn = Button ("Truckplaybtn", level.gameObject, "clickDown", "clickUp");
		level.next = Button ("next", level.gameObject, "ClickDownNext");
		level.Truck = Sprite ("Truck", -5.2f, 0.14f);
		// Both water layers start clear, and the half layer also gets a MeshRenderer so that its
		// material alpha can be read.
		Sprite ("Water Layerhalf", alpha: 0).AddComponent<MeshRenderer> ();
		Sprite ("Water layerfull", alpha: 0);
		Sprite ("wtrshower").AddComponent<tk2dSpriteAnimator> ();
		Sprites ("Tyre1", "Tyre2", "Tyre3");
		Sounds ("trk", "shwr", "click", "tsk", "tskcomplete");
		Particles ("stars", "star2");
		Run (0.1f);
		Assert.Equal (0, Find ("Water Layerhalf").GetComponent<Renderer> ().material.color.a);
		Press ("Truckplaybtn");
		Run (2);
		Assert.True (Find ("wtrshower").GetComponent<tk2dSpriteAnimator> ().Playing);
		Engine.Release ();
		Vector3 stopped = level.Truck.transform.position;
		Run (1);
		At (stopped.x, stopped.y, "Truck", 0.0001f);
		Press ("Truckplaybtn");
		Run (8.1f);
		At (11.85f, -0.8345f, "Truck");
		Engine.Release ();
		// Once the wash drive ends the button is off, and the water fills over the 19 s that
		// follow with no more input.
		Assert.False (Enabled ("Truckplaybtn"));
		Run (19);
		At (11.9f, 0.14f, "Truck");
		StandStill ("Tyre1", "Tyre2", "Tyre3");
		Assert.Equal (1, Alpha ("Water layerfull"), 2);
		Assert.Equal (1, Find ("Water Layerhalf").GetComponent<Renderer> ().material.color.a);
		At (6.69f, -2.35f, "next");
		LoadsLevel ("next", 4);
	}

	/// <summary>
	/// These are x, y pairs for pieces p1 to p8: piece n drops at slots[2n-2], slots[2n-1], so p3
	/// goes to 2.8, 0.
	/// </summary>
	static readonly float[] slots = { -7.5f, 0, -2.2f, 0, 2.8f, 0, 7.8f, 0, -6.8f, 0.5f, -2.4f, 0.5f, 2.2f, 0.5f, 6.9f, 0.5f };

	[Fact]
	public void Level4ThreeChainsFreeTheirLoadsThenEightPiecesSnapAndNextLoadsLevelFive ()
	{
		New ();
		ChainDrops level = new GameObject ("ChainDrop").AddComponent<ChainDrops> ();
		Buttons (level.gameObject, "BJal", "ClickDown1", "BJal2", "ClickDown2", "BJal3", "ClickDown3", "Pilr", "ClickDown4");
		level.next = Button ("next", level.gameObject, "ClickDownNext");
		level.Frontchain = Sprite ("Frontchain", -7.35f, 6);
		level.Schain = Sprite ("Schain", 1.48f, 6);
		level.ThirdChain = Sprite ("ThirdChain", 2.02f, 6);
		Sprite ("Jal", -7.35f, 5, parent: level.Frontchain);
		Sprite ("Jal (2)", 1.48f, 5, parent: level.Schain);
		Sprite ("Jal (1)", 2.02f, 5, parent: level.ThirdChain);
		level.Box = Sprite ("Box");
		Sprites ("p1", "p2", "p3", "p4", "p5", "p6", "p7", "p8");
		Sounds ("click", "chain", "tskcom", "gj");
		Particles ("stars", "star2");
		Run (0.1f);
		Click ("BJal");
		Run (1);
		// BJal2 is clicked while the first chain is busy; 7.2 s later Schain has not moved and the
		// freed Jal is unparented at its drop point, so BJal2 is clicked again.
		Click ("BJal2");
		Run (7.2f);
		At (1.48f, 6, "Schain");
		At (-7.35f, -0.54f, "Jal");
		Assert.Null (Find ("Jal").transform.parent);
		Click ("BJal2");
		Run (8.2f);
		Click ("BJal3");
		Run (8.2f);
		Assert.Null (Find ("Jal (2)").transform.parent);
		Assert.Null (Find ("Jal (1)").transform.parent);
		// Pilr brings the first piece out, and dropping it at the origin sends it back to its
		// start with the arrow beside it.
		Click ("Pilr");
		Run (1.1f);
		Drag ("p1", 0, 0);
		At (-6.24f, -1.17f, "p1");
		At (-6.29f, 0.89f, "Arrow");
		// p1 is already out from the click above, so only later pieces need a fresh Pilr click;
		// each snapped piece ends up with sorting order 5.
		for (int piece = 1; piece <= 8; piece++) {
			if (piece > 1) {
				Click ("Pilr");
				Run (1.1f);
			}
			Drag ("p" + piece, slots[2 * piece - 2], slots[2 * piece - 1]);
			Assert.Equal (5, Find ("p" + piece).GetComponent<tk2dSprite> ().SortingOrder);
			Run (5.1f);
		}
		At (11.82f, 0, "Box");
		At (8.53f, -2.35f, "next");
		LoadsLevel ("next", 5);
	}

	[Fact]
	public void Level5TheTruckPoursOnceAndTheFloorFillsThenNextLoadsLevelSix ()
	{
		New ();
		Cement level = new GameObject ("Cement").AddComponent<Cement> ();
		level.Wall = Button ("Wall", level.gameObject, "ClickDown", "ClickUp");
		level.next = Button ("next", level.gameObject, "ClickDownNext");
		level.Truck = Sprite ("Truck", -12.4f, -0.53f);
		Sprite ("Layer1", alpha: 0).AddComponent<tk2dSpriteAnimator> ();
		Sprite ("Floor mask", alpha: 0);
		Sprite ("Floor", alpha: 0);
		Sprites ("Tyre1", "Tyre2", "Tyre3");
		Sounds ("tsound", "click", "inds", "tsk", "gj");
		Particles ("stars", "star2");
		// Running 5.1 s with no input lets the truck drive in; the arrow is checked with a wide
		// tolerance.
		Run (5.1f);
		At (-4.92f, -0.5263771f, "Truck");
		At (-6.85f, 0, "Arrow", 0.21f);
		// The first click shows Layer1 at once and turns Wall off.
		Click ("Wall");
		Assert.Equal (1, Alpha ("Layer1"));
		Assert.False (Enabled ("Wall"));
		Run (2);
		// After another click and 6.1 s, the truck is parented to the level object; 21 s more
		// bring both floor layers to about 1 and take the truck out.
		Click ("Wall");
		Run (6.1f);
		Assert.Equal (level.transform, level.Truck.transform.parent);
		Run (21);
		Assert.Equal (1, Alpha ("Floor mask"), 2);
		Assert.Equal (1, Alpha ("Floor"), 2);
		At (12.67f, 0.05f, "Truck");
		At (6.69f, -2.35f, "next");
		Assert.True (Playing ("star2") && Playing ("gj"));
		LoadsLevel ("next", 6);
	}
}
