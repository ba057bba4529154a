/*
 * Drives the game's effect, drag, scroll, collision and sound scripts through the engine one
 * 1/60-second frame at a time, then checks positions, angles, colours and play state. Range reads
 * a value once per frame over a span of game time, and Between checks the lowest and highest
 * readings against bounds. Swinging or blinking effects are therefore judged by their extremes,
 * not at one instant.
 */
using System;
using UnityEngine;
using Xunit;
using static Stage;

public class ComponentTests
{
	static GameObject With<T> (string name, float x = 1, float y = 1) where T : Component
	{
		GameObject thing = Sprite (name, x, y);
		thing.AddComponent<T> ();
		return thing;
	}

	/// <summary>The lowest and highest value read over the frames of that much game time.</summary>
	static (float low, float high) Range (Func<float> read, float seconds)
	{
		// If seconds is under half a frame, the loop never runs and these start values come back
		// unchanged.
		float low = float.MaxValue, high = float.MinValue;
		// The end sits half a frame early so that float drift neither adds nor drops a frame: from
		// time 0 with one second, reads happen at 0, 1/60 … 59/60, sixty in all, each before its
		// step.
		for (float end = Time.time + seconds - 1f / 120; Time.time < end; Engine.Step (1f / 60)) {
			low = Math.Min (low, read ());
			high = Math.Max (high, read ());
		}
		return (low, high);
	}

	static void Between (float low, float high, (float low, float high) seen, float precision = 0.02f)
	{
		Assert.True (Math.Abs (seen.low - low) < precision && Math.Abs (seen.high - high) < precision, seen.ToString ());
	}

	[Fact]
	public void EffectsWobbleBobSwingPulseTurnBlinkAndFlash ()
	{
		New ();
		Transform button = With<ButtonEffect> ("button").transform;
		Transform down = With<DownArrowEffect> ("down").transform;
		Transform left = With<LeftArrowEffect> ("left").transform;
		Transform arrow = With<ArrowEffect> ("arrow").transform;
		Transform scale = With<ScaleBtnEffect> ("scale").transform;
		Transform loop = With<LoopRotate> ("loop").transform;
		Transform once = With<Rotation> ("once").transform;
		tk2dSprite blink = With<BlinkEffect> ("blink").GetComponent<tk2dSprite> ();
		tk2dSprite ready = With<ReadyEffect> ("ready").GetComponent<tk2dSprite> ();
		Run (0.3f);
		Assert.Equal (1, ready.color.a);
		Run (0.2f);
		Assert.Equal (0, ready.color.a);
		Run (0.2f);
		Assert.Equal (1, ready.color.a);
		// Each Range call below runs its own span of frames. These two readings are therefore
		// compared after the one second that the button's Range runs, and each later Range
		// measures the span that follows.
		float looped = loop.eulerAngles.z, turned = once.eulerAngles.z;
		Between (-5, 5, Range (() => button.eulerAngles.z, 1), 0.3f);
		Assert.Equal (-45, loop.eulerAngles.z - looped, 1);
		Assert.Equal (-40, once.eulerAngles.z - turned, 1);
		Between (0.8f, 1, Range (() => down.position.y, 1));
		Between (1, 1.2f, Range (() => left.position.x, 1));
		Between (0.98f, 1, Range (() => arrow.localScale.x, 1), 0.001f);
		Assert.True (Range (() => scale.localScale.x, 1).high > 1.1f);
		Between (0, 1, Range (() => blink.color.a, 5), 0.001f);
	}

	[Fact]
	public void DragFollowsThePointerAndRotateAxixTurnsWithItWithoutAJump ()
	{
		New ();
		With<Drag> ("Pencil", 0, 0);
		Press ("Pencil");
		Engine.MoveMouse (Camera.main.WorldToScreenPoint (new Vector3 (-2, 0.5f, 0)));
		Assert.Contains ("In Rect", Log (() => Engine.Step (1f / 60)));
		At (-2, 0.5f, "Pencil");
		Engine.Release ();
		Transform dial = With<RotateAxix> ("dial", 0, 0).transform;
		dial.gameObject.AddComponent<BoxCollider> ();
		dial.eulerAngles = new Vector3 (0, 0, 30);
		Engine.MoveMouse (Camera.main.WorldToScreenPoint (new Vector3 (1, 0, 0)));
		Engine.Press (dial.gameObject);
		Engine.Step (1f / 60);
		Assert.Equal (30, dial.eulerAngles.z, 2);
		DragTo (0, 1);
		// The dial starts at 30 degrees with the pointer at bearing 0 from it, so a move to
		// bearing 90 must give 30 + 90 = 120.
		Assert.Equal (120, dial.eulerAngles.z, 2);
	}

	[Fact]
	public void ScrollersMoveLeftAndTheBackgroundWraps ()
	{
		New ();
		Transform scroll = With<ScrollScript> ("scroll", 0, 0).transform;
		GameObject background = Sprite ("background", 0, 0);
		Done_BGScroller scroller = background.AddComponent<Done_BGScroller> ();
		scroller.scrollSpeed = 2;
		scroller.tileSizeZ = 5;
		Run (1);
		At (-3, 0, "scroll", 0.06f);
		At (-2, 0, "background", 0.05f);
		Run (2);
		// At speed 2 the background covers 6 units in 3 seconds, and wrapping at tile size 5
		// leaves -1.
		At (-1, 0, "background", 0.05f);
	}

	[Fact]
	public void ACrackEnteringTheTriggerIsDestroyedAndPlaysItsParticles ()
	{
		New ();
		GameObject hammer = With<CollisionScript> ("hammer");
		for (int i = 1; i <= 12; i++) Particles ("crackParticle" + i);
		foreach (string crack in new[] { "crack1", "crack6" }) {
			hammer.SendMessage ("OnTriggerEnter2D", Sprite (crack).AddComponent<Collider2D> ());
			// Destroy only takes effect at the end of a frame, so the crack is still found until
			// the step runs.
			Assert.NotNull (Find (crack));
			Engine.Step (1f / 60);
			Assert.Null (Find (crack));
		}
		Assert.True (Playing ("crackParticle1") && Playing ("crackParticle2"));
		Assert.True (Playing ("crackParticle10") && Playing ("crackParticle11") && Playing ("crackParticle12"));
		Assert.False (Playing ("crackParticle3") || Playing ("crackParticle9"));
	}

	[Fact]
	public void SoundsPlayAndStopByNameAndTheFirstBackgroundMusicOutlivesLevelsAndCopies ()
	{
		New ();
		Sounds ("music", "music copy", "tsk");
		SoundController.Inst.SoundPlaying ("tsk");
		Assert.True (Playing ("tsk"));
		SoundController.Inst.SoundStop ("tsk");
		Assert.False (Playing ("tsk"));
		Find ("music").AddComponent<BgSoundController> ();
		Application.LoadLevel (3);
		// LoadLevel removes every object that is not kept at once, with no frame in between.
		Assert.Null (Find ("tsk"));
		Find ("music").AddComponent<AudioSource> ();
		Sounds ("music copy");
		Find ("music copy").AddComponent<BgSoundController> ();
		// Start calls and deferred destroys happen only within a step, so the copy can be gone
		// only after one.
		Engine.Step (1f / 60);
		Assert.Null (Find ("music copy"));
		Assert.NotNull (Find ("music"));
	}
}
