/*
 * Plays the main menu that Menu.Build makes. The intro brings the title and buttons in, the truck
 * laps with turning tyres, and Play opens level one. Escape brings a prompt that disables the menu
 * buttons until no sends it away, while yes sets the quit flag.
 */
using System;
using UnityEngine;
using Xunit;
using static Stage;

public class MainMenuTests
{
	[Fact]
	public void IntroBringsTheMenuInTheTruckLapsAndPlayLoadsLevelOne ()
	{
		Engine.Reset ();
		Menu.Build ();
		Run (3.5f);
		At (-2.108461f, 1.383657f, "Title");
		At (-3.649134f, -1.953867f, "Play");
		At (-2.130684f, -2.053315f, "RateUs");
		Assert.True (Playing ("bgSound"));
		// The truck's first lap ends at 13.5 s; its tyres go on turning on the second.
		Run (11);
		// Over a quarter second, each tyre must turn by more than 45 degrees.
		for (int i = 1; i <= 3; i++) {
			float z = Find ("Tyre" + i).transform.eulerAngles.z;
			Run (0.25f);
			Assert.True (Math.Abs (Find ("Tyre" + i).transform.eulerAngles.z - z) > 45, "Tyre" + i + " stands still");
		}
		LoadsLevel ("Play", 1);
		Assert.Null (Find ("Title"));
	}

	[Fact]
	public void EscapeBringsThePromptInOverDisabledButtonsAndNoSendsItBack ()
	{
		Engine.Reset ();
		Menu.Build ();
		Run (3.5f);
		Engine.KeyUp (KeyCode.Escape);
		Run (2);
		At (0, 0, "pop");
		// While the prompt is up, clicking Play must leave level 0 loaded.
		Assert.False (Enabled ("Play") || Enabled ("RateUs"));
		Click ("Play");
		Assert.Equal (0, Application.loadedLevel);
		Click ("no");
		Run (2);
		At (10.6f, 0, "pop");
		Assert.True (Enabled ("Play") && Enabled ("RateUs"));
		Assert.Contains ("rating page", Log (() => Click ("RateUs")));
		Click ("yes");
		Assert.True (Engine.quit);
	}
}
