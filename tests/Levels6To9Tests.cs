/*
 * Plays levels six to nine. Each test builds the objects its level script is given or finds, then
 * clicks the buttons that bring parts in and, where needed, drags the parts onto their places.
 * Steps run in a fixed order, and a button clicked out of turn is shown to leave its part where it
 * was. Levels eight and nine check that every placed part has lost its drag component. Each test
 * ends with the finish positions and the level that next, home or reply opens.
 */
using UnityEngine;
using Xunit;
using static Stage;

public class Levels6To9Tests
{
	[Fact]
	public void Level6ThreeLiftsFreeTheRoofPiecesAndNextLoadsLevelSeven ()
	{
		New ();
		RoofBuild level = new GameObject ("RoofBuild").AddComponent<RoofBuild> ();
		Buttons (level.gameObject, "FR1", "ClickDown1", "FR2", "ClickDown2", "FR3", "ClickDown3");
		level.next = Button ("next", level.gameObject, "ClickDownNext");
		level.FrontChain = Sprite ("FrontChain", -7.59f, 7.5f);
		level.F1 = Sprite ("F1", -2.39f, 7.5f);
		level.ThirdC = Sprite ("ThirdC", 2.26f, 7.5f);
		Sprite ("Roof", -7.59f, 6.5f, parent: level.FrontChain);
		Sprite ("Roof1", -2.39f, 6.5f, parent: level.F1);
		Sprite ("Roof2", 2.26f, 6.5f, parent: level.ThirdC);
		level.Box = Sprite ("Box");
		Sounds ("click", "chain", "tsk", "gj");
		Particles ("star2");
		Run (0.1f);
		// Clicking FR2 out of turn leaves F1 hanging where it started.
		Click ("FR2");
		Run (1);
		At (-2.39f, 7.5f, "F1");
		// Each lift gets 8.2 s; after all three, the roof pieces are at their final heights and
		// Roof2 has no parent.
		foreach (string lift in new[] { "FR1", "FR2", "FR3" }) {
			Click (lift);
			Run (8.2f);
		}
		At (-7.59f, 2.59f, "Roof");
		At (-2.39f, 2.77f, "Roof1");
		At (2.26f, 3.27f, "Roof2");
		Assert.Null (Find ("Roof2").transform.parent);
		// 2.1 s later the box has moved in and next is in place.
		Run (2.1f);
		At (-8.94f, -0.9f, "Box");
		At (8.78f, -2.4f, "next");
		LoadsLevel ("next", 7);
	}

	[Fact]
	public void Level7GlassPanelsSnapIntoTheirWindowsInOrderAndNextLoadsLevelEight ()
	{
		New ();
		GlassWork level = new GameObject ("GlassWork").AddComponent<GlassWork> ();
		Buttons (level.gameObject, "BWall1", "ClickDown1", "BWall2", "ClickDown2", "BWall3", "ClickDown3", "BWall4", "ClickDown4",
			"BWallLeft", "ClickDownLeft");
		level.next = Button ("next", level.gameObject, "ClickDownNext");
		level.Box = Sprite ("Box");
		Sprites ("Wall1", "Wall2", "Wall3", "Wall4", "Wall5");
		Sounds ("click", "tsk", "gj");
		Particles ("stars", "star2");
		Run (0.1f);
		// Clicking BWall3 before its turn leaves Wall3 at the origin.
		Click ("BWall3");
		Run (1.1f);
		At (0, 0, "Wall3");
		Click ("BWall1");
		Run (1.1f);
		// Dropped at the origin, Wall1 goes back to its start with the arrow beside it; dropped
		// near its window, it snaps to 6.85, -0.2 with sorting order 5.
		Drag ("Wall1", 0, 0);
		At (5.21f, -1.12f, "Wall1");
		At (5.28f, 1.29f, "Arrow");
		Drag ("Wall1", 6.87f, 0);
		At (6.85f, -0.2f, "Wall1");
		Assert.Equal (5, Find ("Wall1").GetComponent<tk2dSprite> ().SortingOrder);
		Click ("BWall2");
		Run (1.1f);
		// After Wall2 is dropped, BWall3 is on and now brings Wall3 in.
		Drag ("Wall2", 4, 1);
		Assert.True (Enabled ("BWall3"));
		Click ("BWall3");
		Run (1.1f);
		Drag ("Wall3", -1, 1);
		At (-0.8404f, 0.7f, "Wall3");
		// Five seconds after Wall3 snaps, the camera has panned left to -4.68.
		Run (5);
		At (-4.68f, 0, "tk2dCamera");
		Click ("BWall4");
		Run (1.1f);
		// After BWall4 is clicked BWallLeft is on, and three seconds after it Wall5 is in place
		// and the box has moved off.
		Assert.True (Enabled ("BWallLeft"));
		Click ("BWallLeft");
		Run (3.1f);
		At (-6.41f, -1.16f, "Wall5");
		At (11.26f, 0, "Box");
		At (-0.68f, -2.66f, "next");
		LoadsLevel ("next", 8);
	}

	/// <summary>
	/// Steps in play order: the button to click, the part it brings and where to drop it. RoomDoor,
	/// SideGlass and Roofburj each appear twice, once for each part they bring.
	/// </summary>
	static readonly (string button, string part, float x, float y)[] storefront = {
		("Frontglass", "GlassWalls", -1, 0), ("FrontDoor", "Door", 0, 0), ("RoomDoor", "R1", -3, 0), ("RoomDoor", "R2", 3, 0),
		("Tile", "Tiles", -1.5f, -1), ("SideGlass", "s1", -5, 0), ("SideGlass", "s2", 5, 0), ("Boarder", "Border", 0, -2),
		("Roofburj", "B1", -6, 2), ("Roofburj", "B2", 6, 2), ("Banners", "Ban1", -5.5f, 0.5f), ("Banners2", "Ban2", 5, 1),
		("Shade", "PosterG", 0, 1), ("GYm", "Poster", 1, -1) };

	[Fact]
	public void Level8FourteenPartsAreBroughtAndPlacedInOrderAndNextLoadsLevelNine ()
	{
		New ();
		DoorsBanner level = new GameObject ("DoorsBanner").AddComponent<DoorsBanner> ();
		Buttons (level.gameObject, "Frontglass", "ClickDown1", "FrontDoor", "ClickDown3", "RoomDoor", "ClickDown4", "Tile", "ClickDown5",
			"SideGlass", "ClickDown2", "Boarder", "ClickDown6", "Roofburj", "ClickDown7", "Banners", "ClickDown8",
			"Banners2", "ClickDown9", "Shade", "ClickDown10", "GYm", "ClickDown11");
		level.next = Button ("next", level.gameObject, "nextClickDown");
		level.Box = Sprite ("Box");
		level.Box2 = Sprite ("Box2");
		// Every part starts far off at 20, 20, so a part that has moved can be told from one that
		// has not.
		foreach (var step in storefront) Sprite (step.part, 20, 20);
		Sounds ("click", "tsk", "gj");
		Particles ("stars", "star2");
		Run (0.1f);
		// Clicking FrontDoor before its turn leaves Door off-screen.
		Click ("FrontDoor");
		Run (1.1f);
		At (20, 20, "Door");
		Click ("Frontglass");
		Run (1.1f);
		// While held, the glass draws at sorting order 60, and once dropped at its place it goes
		// to 13.
		Press ("GlassWalls");
		Assert.Equal (60, Find ("GlassWalls").GetComponent<tk2dSprite> ().SortingOrder);
		At (0.66f, 1.94f, "Arrow");
		DragTo (-1, 0);
		Assert.Equal (13, Find ("GlassWalls").GetComponent<tk2dSprite> ().SortingOrder);
		// GlassWalls is already placed, so its step only runs the check and the wait. Every other
		// step needs its button on, a click, a second for the part to come in, and a drop.
		foreach (var step in storefront) {
			if (step.part != "GlassWalls") {
				Assert.True (Enabled (step.button), step.button);
				Click (step.button);
				Run (1.1f);
				Drag (step.part, step.x, step.y);
			}
			Assert.Null (Find (step.part).GetComponent<DoorDrag> ());
			Run (5.1f);
		}
		At (1.18f, -0.97f, "Poster");
		At (11.26f, 0, "Box2");
		At (3.48f, -2.72f, "next");
		LoadsLevel ("next", 9);
	}

	/// <summary>
	/// Builds level nine's buttons and boxes without the items, so the reply test can run on a bare
	/// room.
	/// </summary>
	static InteriorScene Room ()
	{
		New ();
		InteriorScene level = new GameObject ("InteriorScene").AddComponent<InteriorScene> ();
		Buttons (level.gameObject, "Ssofa", "ClickDown1", "BBag", "ClickDown2", "BShoes", "ClickDown3", "BBall", "ClickDown4",
			"sE", "ClickDown5", "BMachine1", "ClickDown6", "sSpring", "ClickDown7", "sM2", "ClickDown8", "sM1", "ClickDown9",
			"sW82", "ClickDown10", "sW8", "ClickDown11", "sCircle", "ClickDown12");
		level.home = Button ("home", level.gameObject, "ClickDownH");
		level.reply = Button ("reply", level.gameObject, "ClickDownR");
		level.rate = Button ("rate", level.gameObject, "ClickDownRate");
		level.Box2 = Sprite ("Box2");
		Sprites ("Character", "Box");
		Sounds ("click", "tsk", "goj", "gj");
		Particles ("stars", "star2");
		return level;
	}

	/// <summary>
	/// Items in the order their buttons must be used, each with its drop point.
	/// </summary>
	static readonly (string button, string item, float x, float y)[] room = {
		("Ssofa", "Sofa", 0, -0.7f), ("BBag", "Bag", 0, -2), ("BShoes", "Shoes", -2, -1.4f), ("BBall", "Ball", -4.2f, -2),
		("sE", "Strip", -4, -2.5f), ("BMachine1", "Machine1", 3.3f, -0.5f), ("sSpring", "Spring", -3.2f, -1.5f),
		("sM2", "Cycle", 3, -1), ("sM1", "Machine12", 2.8f, -1), ("sW82", "Weight", -2.8f, -2.5f),
		("sW8", "Weight1", -2.6f, -2), ("sCircle", "Circle", -2.5f, -0.7f) };

	[Fact]
	public void Level9TwelveItemsAreBroughtAndPlacedInOrderThenHomeRateAndReplyComeIn ()
	{
		Application.LoadLevel (9);
		Room ();
		foreach (var step in room) Sprite (step.item, 20, 20);
		Run (0.1f);
		// Clicking BBag out of turn leaves Bag off-screen.
		Click ("BBag");
		Run (1.1f);
		At (20, 20, "Bag");
		foreach (var step in room) {
			Assert.True (Enabled (step.button), step.button);
			Click (step.button);
			Run (1.1f);
			Drag (step.item, step.x, step.y);
			// Once placed, an item no longer has an InteriorDrag.
			Assert.Null (Find (step.item).GetComponent<InteriorDrag> ());
		}
		At (-2.411133f, -0.765071f, "Circle");
		Assert.True (Playing ("star2"));
		Run (2.1f);
		At (-11.26f, 0, "Box2");
		At (-1.63f, 1.67f, "home");
		At (0.04f, 1.67f, "rate");
		At (1.66f, 1.71f, "reply");
		// Rate logs a line containing rating page, and home then opens level 0.
		Assert.Contains ("rating page", Log (() => Click ("rate")));
		LoadsLevel ("home", 0);
	}

	[Fact]
	public void Level9ReplyLoadsLevelOne ()
	{
		// Reply works with no items placed: a tenth of a second after start, it opens level 1.
		Room ();
		Run (0.1f);
		LoadsLevel ("reply", 1);
	}
}
