/*
 * Drives a step-by-step tap-and-drag sequence in a 2D scene built with tk2d sprites and iTween
 * tweens. At each step one tk2dButton is enabled and given a ButtonEffect. Its ClickDown handler
 * disables the button, plays the shared "click" sound and bounces a piece into place. The tween's
 * oncomplete then calls the matching Drag method, which places the down arrow and adds DoorDrag to
 * that piece. The public CMD and Camera methods, which this class never calls itself, pan the
 * tk2dCamera and open the next button, while three pairs of counters let RoomDoor, SideGlass and
 * Roofburj each serve two pieces.
 */
using UnityEngine;

public class DoorsBanner: MonoBehaviour {
	/// <summary>
	/// Of these inspector fields only Box, Box2 and next are read here; every other object,
	/// including ones with these same names, is reached through GameObject.Find by name, so
	/// renaming a scene object makes that lookup fail at run time.
	/// </summary>
	public GameObject Frontglass,
	FrontDoor,
	RoomDoor,
	Tile,
	SideGlass,Box2,Box,Boarder,
	Roofburj,Banners,Banners2,GYm,Shade,next;


	/// <summary>
	/// Counts taps on RoomDoor and picks which piece moves: 1 selects R1, 2 selects R2, and any
	/// higher value moves nothing.
	/// </summary>
	public int press;
	/// <summary>
	/// Counts taps on SideGlass, selecting s1 then s2 in the same way press does for RoomDoor.
	/// </summary>
	public int tap;
	/// <summary>
	/// Counts taps on Roofburj, selecting B1 then B2.
	/// </summary>
	public int btn;
	/// <summary>
	/// a1, t1 and m1 count the Drag3, Drag5 and Drag7 callbacks and choose where the arrow goes;
	/// each rises in step with press, tap and btn respectively.
	/// </summary>
	public int a1;
	public int t1;
	public int m1;

	/// <summary>
	/// Moves the single object named "Arrow" to the given world point and restarts its
	/// down-pointing effect. It is made transparent and its tweens stopped first, and any
	/// DownArrowEffect or LeftArrowEffect on it is destroyed; alpha returns to 1 only after the new
	/// DownArrowEffect is added.
	/// </summary>
	public void downArrow(float pX,float pY)
	{
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		iTween.Stop(GameObject.Find("Arrow"));
		if (GameObject.Find("Arrow").GetComponent<DownArrowEffect>() != null) { Destroy(GameObject.Find("Arrow").GetComponent<DownArrowEffect>()); }
		if (GameObject.Find("Arrow").GetComponent<LeftArrowEffect>() != null) { Destroy(GameObject.Find("Arrow").GetComponent<LeftArrowEffect>()); }
		GameObject.Find("Arrow").transform.position = new Vector2(pX, pY);
		GameObject.Find("Arrow").AddComponent<DownArrowEffect>();
		GameObject.Find("Arrow").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
	}
	/// <summary>
	/// Resets all six counters to zero so the two-piece steps begin at R1, s1 and B1, and leaves
	/// only Frontglass and next clickable; every other step button stays off until an earlier step
	/// enables it.
	/// </summary>
	void Start() {
		press = 0;
		tap = 0;
		btn = 0;
		a1 = 0;
		t1 = 0;
		m1 = 0;
        GameObject.Find("Frontglass").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("FrontDoor").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("RoomDoor").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Tile").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("SideGlass").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Boarder").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Roofburj").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Banners").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Banners2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Shade").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("GYm").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Frontglass").AddComponent<ButtonEffect>();
		GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
	}

	void ClickDown1() {
		// Stops any tween on the button, then bounces GlassWalls in over one second; Drag1 runs
		// when that bounce ends, not when the tap happens.
		iTween.Stop(GameObject.Find("Frontglass"));
        iTween.MoveTo(GameObject.Find("GlassWalls"), iTween.Hash("x", 1.004208f, "y", -1.074833f,
            "time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "Drag1", "oncompletetarget", gameObject));
		GameObject.Find("click").GetComponent<AudioSource>().Play();
        GameObject.Find("Frontglass").GetComponent<tk2dButton>().enabled = false;




    }

	void Drag1() {
		downArrow(1.97f, 1.13f);
		// DoorDrag is attached only after the bounce ends, so it never runs alongside the MoveTo
		// tween on the same object.
		GameObject.Find("GlassWalls").AddComponent<DoorDrag>();

	}

	/// <summary>
	/// Opens the FrontDoor step by enabling its button and adding ButtonEffect.
	/// </summary>
	public void CMD() {
        GameObject.Find("FrontDoor").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("FrontDoor").AddComponent<ButtonEffect>();
    }

	void ClickDown3() {

		iTween.Stop(GameObject.Find("FrontDoor"));
        GameObject.Find("FrontDoor").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("Door"), iTween.Hash("x", 2.250f, "y", -1.96f,
    "time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "Drag2", "oncompletetarget", gameObject));
		GameObject.Find("click").GetComponent<AudioSource>().Play();
	}

	void Drag2() {
		downArrow(2.37f, -0.53f);

		GameObject.Find("Door").AddComponent<DoorDrag>();

	}

	/// <summary>
	/// Starts a five-second linear pan and enables RoomDoor at once, without waiting for the pan to
	/// finish.
	/// </summary>
	public void Camera11() {
        iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", -4.79f, "y", 0f, "time", 5f, "easetype", iTween.EaseType.linear,
    "oncomplete", "", "oncompletetarget", gameObject));

        GameObject.Find("RoomDoor").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("RoomDoor").AddComponent<ButtonEffect>();




    }

	/// <summary>
	/// The first tap (press 1) bounces R1 in and the second (press 2) bounces R2; a third tap moves
	/// nothing and so never reaches Drag3, though the click still plays. The RoomDoor tween is
	/// paused, not stopped, and Camera22 resumes it for the second tap.
	/// </summary>
	void ClickDown4() {
		press = press + 1;
		iTween.Pause(GameObject.Find("RoomDoor"));
        GameObject.Find("RoomDoor").GetComponent<tk2dButton>().enabled = false;
        if (press == 1) {
			iTween.MoveTo(GameObject.Find("R1"), iTween.Hash("x", -6.38f, "y", -0.8487f,
		"time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "Drag3", "oncompletetarget", gameObject));
		}

		if (press == 2) {
			iTween.MoveTo(GameObject.Find("R2"), iTween.Hash("x", 5.5519f, "y", -0.8761f,
		"time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "Drag3", "oncompletetarget", gameObject));
		}
		GameObject.Find("click").GetComponent<AudioSource>().Play();
	}


	void Drag3() {
		a1 = a1 + 1;

		if (a1 == 1) {
			downArrow(-6.31f, 1.45f);
		}

		if (a1 == 2) {
			downArrow(5.59f, 1.40f);
		}
		// Because a1 rises with press, "R" + press names the piece that just landed; after the
		// second tap press is 2, a1 becomes 2, and the arrow goes to (5.59, 1.40) over R2.
		GameObject.Find("R" + press).AddComponent<DoorDrag>();
	}


	/// <summary>
	/// Re-arms RoomDoor for its second piece while the camera pans; Tab is the completion callback
	/// and does nothing.
	/// </summary>
	public void Camera22() {
        iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 2.15f, "y", 0f, "time", 5f, "easetype", iTween.EaseType.linear,
    	"oncomplete", "Tab", "oncompletetarget", gameObject));



        GameObject.Find("RoomDoor").GetComponent<tk2dButton>().enabled = true;
		iTween.Resume(GameObject.Find("RoomDoor"));
	}

	void Tab() {
	}

	void ClickDown5() {
		iTween.Stop(GameObject.Find("Tile"));
        iTween.MoveTo(GameObject.Find("Tiles"), iTween.Hash("x", -5.54f, "y", -0.95f,
    	"time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "Drag4", "oncompletetarget", gameObject));
		GameObject.Find("click").GetComponent<AudioSource>().Play();
	}

	void Drag4() {
		downArrow(-5.57f, 0.64f);

		GameObject.Find("Tiles").AddComponent<DoorDrag>();
        GameObject.Find("Tile").GetComponent<tk2dButton>().enabled = false;
    }

	/// <summary>
	/// Hands over from RoomDoor to Tile: RoomDoor's button is switched off here and Tile's switched
	/// on.
	/// </summary>
	public void Camera33() {
        iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", -4.76f, "y", 0f, "time", 5f, "easetype", iTween.EaseType.linear,
    "oncomplete", "",
    	"oncompletetarget", gameObject));

        GameObject.Find("Tile").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Tile").AddComponent<ButtonEffect>();


        GameObject.Find("RoomDoor").GetComponent<tk2dButton>().enabled = false;
    }

	public void CMD2() {
        GameObject.Find("SideGlass").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("SideGlass").AddComponent<ButtonEffect>();

    }

	/// <summary>
	/// Same two-tap scheme as ClickDown4, with tap choosing s1 then s2; Camera44 resumes the paused
	/// SideGlass tween and re-enables the button between the two taps.
	/// </summary>
	void ClickDown2() {

        GameObject.Find("SideGlass").GetComponent<tk2dButton>().enabled = false;
        iTween.Pause(GameObject.Find("SideGlass"));
		tap = tap + 1;
		if (tap == 1) {
			iTween.MoveTo(GameObject.Find("s1"), iTween.Hash("x", -2.3387f, "y", -1.429003f,
		"time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "Drag5", "oncompletetarget", gameObject));
		}
		if (tap == 2) {
			iTween.MoveTo(GameObject.Find("s2"), iTween.Hash("x", 5.510000f, "y", -1.835f,
		"time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "Drag5", "oncompletetarget", gameObject));
		}
		GameObject.Find("click").GetComponent<AudioSource>().Play();
	}

	void Drag5() {
		t1 = t1 + 1;

		if(t1 == 1)
		{
			downArrow(-2.48f, 0.23f);
		}

		if (t1 == 2)
		{
			downArrow(5.5f, -0.13f);
		}
		// "s" + tap names the piece that just moved, since t1 and tap rise together.
		GameObject.Find("s" + tap).AddComponent<DoorDrag>();

	}

	public void Camera44() {
        iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 4.81f, "y", 0f, "time", 5f, "easetype", iTween.EaseType.linear,
    "oncomplete", "", "oncompletetarget", gameObject));

        GameObject.Find("SideGlass").GetComponent<tk2dButton>().enabled = true;
        iTween.Resume(GameObject.Find("SideGlass"));
    }

	/// <summary>
	/// Box is reparented under the DoorsBanner object before the pan, and oncompletePH1 runs when
	/// the camera arrives.
	/// </summary>
	public void Camera55() {
		Box.transform.parent = GameObject.Find("DoorsBanner").transform;
        GameObject.Find("SideGlass").GetComponent<tk2dButton>().enabled = false;
		iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 0.33f, "y", 0f, "time", 5f, "easetype", iTween.EaseType.linear,
    "oncomplete", "oncompletePH1", "oncompletetarget", gameObject));
	}

	/// <summary>
	/// Bounces Box and Box2 into place, then parents Box2 to tk2dCamera so it travels with later
	/// camera pans; the Boarder step opens at the same moment, without waiting for those bounces.
	/// </summary>
	void oncompletePH1()
    {
        iTween.MoveTo(GameObject.Find("Box"), iTween.Hash("x", 14.67f, "y", -2.543f,
    "time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", gameObject));
		iTween.MoveTo(GameObject.Find("Box2"), iTween.Hash("x", 3.563f, "y", -0.712f,
	"time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "", "oncompletetarget", gameObject));
		Box2.transform.parent = GameObject.Find("tk2dCamera").transform;

        GameObject.Find("Boarder").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Boarder").AddComponent<ButtonEffect>();
    }

	void ClickDown6() {
		iTween.Stop(GameObject.Find("Boarder"));

        GameObject.Find("Boarder").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("Border"), iTween.Hash("x", -0.3f, "y", 0.31f,
    	"time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "Drag6", "oncompletetarget", gameObject));
		GameObject.Find("click").GetComponent<AudioSource>().Play();
	}

	void Drag6() {

		downArrow(-0.07f, 0.87f);

		GameObject.Find("Border").AddComponent<DoorDrag>();

	}

	public void Camera66() {
        iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", -4.81f, "y", 0f, "time", 5f, "easetype", iTween.EaseType.linear,
    "oncomplete", "", "oncompletetarget", gameObject));

        GameObject.Find("Roofburj").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Roofburj").AddComponent<ButtonEffect>();
    }

	/// <summary>
	/// Third use of the two-tap pattern, with btn choosing B1 then B2; Camera77 re-enables Roofburj
	/// between taps and Camera88 switches it off.
	/// </summary>
	void ClickDown7() {
        GameObject.Find("Roofburj").GetComponent<tk2dButton>().enabled = false;
        iTween.Pause(GameObject.Find("Roofburj"));
		btn = btn + 1;
		if (btn == 1) {
			iTween.MoveTo(GameObject.Find("B1"), iTween.Hash("x", -6.08f, "y", -0.876f,
		"time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "Drag7", "oncompletetarget", gameObject));
		}
		if (btn == 2) {
			iTween.MoveTo(GameObject.Find("B2"), iTween.Hash("x", 5.0129340f, "y", -1.016453f,
		"time", 1f, "easeType", iTween.EaseType.easeOutBounce, "oncomplete", "Drag7", "oncompletetarget", gameObject));
		}
		GameObject.Find("click").GetComponent<AudioSource>().Play();
	}

	void Drag7() {
		m1 = m1 + 1;

		if (m1 == 1)
		{
			downArrow(-6.16f, 0.15f);
		}

		if (m1 == 2)
		{
			downArrow(5.84f, 0.40f);
		}
		// "B" + btn names the piece that just moved, since m1 and btn rise together.
		GameObject.Find("B" + btn).AddComponent<DoorDrag>();

	}

	public void Camera77() {
        iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 4.81f, "y", 0f, "time", 5f, "easetype", iTween.EaseType.linear,
    "oncomplete", "", "oncompletetarget", gameObject));

        GameObject.Find("Roofburj").GetComponent<tk2dButton>().enabled = true;
        iTween.Resume(GameObject.Find("Roofburj"));
    }

	public void Camera88() {
        GameObject.Find("Roofburj").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", -4.81f, "y", 0f, "time", 5f, "easetype", iTween.EaseType.linear,
    "oncomplete", "", "oncompletetarget", gameObject));

        GameObject.Find("Banners").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Banners").AddComponent<ButtonEffect>();

    }

	/// <summary>
	/// Unlike most handlers, this one leaves the Banners button enabled; Drag8 disables it once the
	/// Ban1 bounce ends.
	/// </summary>
	void ClickDown8() {
       
        iTween.Stop(GameObject.Find("Banners"));
        iTween.MoveTo(GameObject.Find("Ban1"), iTween.Hash("x", -5.28f, "y", -0.876f,"time", 1f, "easeType", iTween.EaseType.easeOutBounce,
        "oncomplete", "Drag8", "oncompletetarget", gameObject));
        GameObject.Find("click").GetComponent<AudioSource>().Play();
	}

	void Drag8() {
		downArrow(-5.18f, 0.15f);

		GameObject.Find("Ban1").AddComponent<DoorDrag>();
        GameObject.Find("Banners").GetComponent<tk2dButton>().enabled = false;

    }

	public void Camera99() {
        iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", 4.81f, "y", 0f, "time", 5f, "easetype", iTween.EaseType.linear,
    "oncomplete", "", "oncompletetarget", gameObject));


        GameObject.Find("Banners2").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Banners2").AddComponent<ButtonEffect>();

    }

	void ClickDown9() {

        iTween.Stop(GameObject.Find("Banners2"));
        GameObject.Find("Banners2").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("Ban2"), iTween.Hash("x", 4.06f, "y", -1.2f,"time", 1f, "easeType", iTween.EaseType.easeOutBounce,
        "oncomplete", "Drag9", "oncompletetarget", gameObject));
        GameObject.Find("click").GetComponent<AudioSource>().Play();
	}

	void Drag9() {
		downArrow(3.81f, -0.01f);

		GameObject.Find("Ban2").AddComponent<DoorDrag>();
	}

	public void Camera10() {
        iTween.MoveTo(GameObject.Find("tk2dCamera"), iTween.Hash("x", -0.61f, "y", 0f, "time", 5f, "easetype", iTween.EaseType.linear,
    "oncomplete", "", "oncompletetarget", gameObject));


        GameObject.Find("Shade").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Shade").AddComponent<ButtonEffect>();

    }

	void ClickDown10() {
        iTween.Stop(GameObject.Find("Shade"));
        GameObject.Find("Shade").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("PosterG"), iTween.Hash("x", -0.139f, "y", -2.016f,"time", 1f, "easeType", iTween.EaseType.easeOutBounce,
        "oncomplete", "Drag10", "oncompletetarget", gameObject));
        GameObject.Find("click").GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// Enables GYm straight from this callback, so the Shade and GYm steps chain with no outside
	/// call between them.
	/// </summary>
	void Drag10() {
		downArrow(0.08f, -0.37f);

		GameObject.Find("PosterG").AddComponent<DoorDrag>();


		GameObject.Find("GYm").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("GYm").AddComponent<ButtonEffect>();

    }

	void ClickDown11() {
		iTween.Stop(GameObject.Find("GYm"));
        GameObject.Find("GYm").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("Poster"), iTween.Hash("x", -0.21f, "y", -1.69f,"time", 1f, "easeType", iTween.EaseType.easeOutBounce,
        "oncomplete", "Drag11", "oncompletetarget", gameObject));
        GameObject.Find("click").GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// After the last piece gets DoorDrag, Box2 slides to x 11.26 over one second, and nextPlay
	/// runs when it arrives.
	/// </summary>
	void Drag11() {
		downArrow(-0.23f, 0.32f);

		GameObject.Find("Poster").AddComponent<DoorDrag>();

		iTween.MoveTo(Box2, iTween.Hash("x", 11.26f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear,
	    "oncomplete", "nextPlay", "oncompletetarget", gameObject));

	}

	/// <summary>
	/// Moves next into view and starts an elastic scale pulse to 1.1 that ping-pongs with no end,
	/// as nothing in this class stops it.
	/// </summary>
	void nextPlay()
	{
		iTween.MoveTo(next, iTween.Hash("x", 3.48f, "y", -2.72f, "time", 1f, "easetype", iTween.EaseType.linear,
    	"oncomplete", "", "oncompletetarget", gameObject));
		iTween.ScaleTo(next, iTween.Hash("x", 1.1f, "y", 1.1f, "time", 0.5f, "easetype", iTween.EaseType.easeInOutElastic,
			"loopType", iTween.LoopType.pingPong, "oncomplete", "", "oncompletetarget", gameObject));
	}

	/// <summary>
	/// Plays the click and loads the scene at build index 9 by number, so reordering the build's
	/// scene list changes where this leads.
	/// </summary>
	void nextClickDown()
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		Application.LoadLevel(9);

	}
	void Update() {
	}
}
