/*
 * Runs a step-by-step scene in which each item is called in by its own button and then made
 * draggable, with the buttons unlocking one at a time. Start leaves only the Ssofa item button
 * enabled. Each ClickDownN stops that button's tweens, disables it, plays the click sound and
 * bounces an item into place, and iTween's oncomplete then runs DragN, which points the shared
 * "Arrow" at a spot through downArrow and attaches InteriorDrag to the item. The public CMDnn
 * methods each enable the next button and give it a ButtonEffect; nothing in this class calls them
 * or the ClickDown handlers. After Drag12, Box2 slides away and MoveHome brings the home, rate and
 * reply buttons into place.
 */
using UnityEngine;

public class InteriorScene : MonoBehaviour {

	public GameObject Ssofa;
	public GameObject BBag;
	public GameObject BShoes;
	public GameObject BBall;

	public GameObject sE;
	public GameObject BMachine1;
	public GameObject sSpring;
	public GameObject sM2;
	public GameObject sM1;
	public GameObject sW82;
	public GameObject sW8;
	public GameObject sCircle;

	public GameObject next;
	/// <summary>
	/// MoveHome moves home, reply and rate through these fields, while Start finds the same objects
	/// by name.
	/// </summary>
	public GameObject home;
	public GameObject reply;
	public GameObject rate;

	/// <summary>
	/// Drag12 tweens Box2 through this field, while Drag7 looks it up by name.
	/// </summary>
	public GameObject Box2;
	/// <summary>
	/// Moves the shared "Arrow" sprite to (pX, pY) and gives it a new DownArrowEffect. The arrow is
	/// hidden at alpha 0 and its iTween animations are stopped while any DownArrowEffect or
	/// LeftArrowEffect is removed, and it is shown again at full alpha only after the new effect is
	/// added. Assigning a Vector2 to position sets z to 0, so downArrow(2.1f, 2.06f) from Drag1
	/// leaves the arrow at (2.1, 2.06, 0).
	/// </summary>
	public void downArrow(float pX,float pY)
	{
		GameObject.Find("Arrow").GetComponent <tk2dSprite>().color = new Color(1f,1f,1f,0f);
		iTween.Stop(GameObject.Find("Arrow"));
		if(GameObject.Find("Arrow").GetComponent <DownArrowEffect>()!=null)
		{
			Destroy(GameObject.Find("Arrow").GetComponent <DownArrowEffect>());
		}
		if(GameObject.Find("Arrow").GetComponent <LeftArrowEffect>()!=null)
		{
			Destroy(GameObject.Find("Arrow").GetComponent <LeftArrowEffect>());
		}
		GameObject.Find("Arrow").transform.position=new Vector2(pX, pY);
		GameObject.Find("Arrow").AddComponent <DownArrowEffect>();

		GameObject.Find("Arrow").GetComponent <tk2dSprite>().color = new Color(1f,1f,1f,1f);
	}

	/// <summary>
	/// Drops the Character in with a one-second bounce and sets the opening state. Of the twelve
	/// item buttons only Ssofa is enabled, and home, reply and rate are enabled and given
	/// ButtonEffect.
	/// </summary>
	void Start () {
		TsAdsManager.ShowChartboost();
		iTween.MoveTo(GameObject.Find("Character"),iTween.Hash("x",0.9158f,"y",-1.35f,"time",1.0f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete",string.Empty,"oncompletetarget",gameObject ));

		GameObject.Find("Ssofa").GetComponent <tk2dButton> ().enabled=true;
		GameObject.Find("BBag").GetComponent <tk2dButton> ().enabled=false;
		GameObject.Find("BShoes").GetComponent <tk2dButton> ().enabled=false;
		GameObject.Find("BBall").GetComponent <tk2dButton> ().enabled=false;

		GameObject.Find("sE").GetComponent <tk2dButton> ().enabled=false;
		GameObject.Find("BMachine1").GetComponent <tk2dButton> ().enabled=false;
		GameObject.Find("sSpring").GetComponent <tk2dButton> ().enabled=false;
		GameObject.Find("sM2").GetComponent <tk2dButton> ().enabled=false;
		GameObject.Find("sM1").GetComponent <tk2dButton> ().enabled=false;
		GameObject.Find("sW82").GetComponent <tk2dButton> ().enabled=false;
		GameObject.Find("sW8").GetComponent <tk2dButton> ().enabled=false;
		GameObject.Find("sCircle").GetComponent <tk2dButton> ().enabled=false;

		GameObject.Find("home").GetComponent <tk2dButton> ().enabled=true;
		GameObject.Find("home").AddComponent <ButtonEffect>();
		GameObject.Find("reply").GetComponent <tk2dButton> ().enabled=true;
		GameObject.Find("reply").AddComponent <ButtonEffect>();
		GameObject.Find("rate").GetComponent <tk2dButton> ().enabled=true;
		GameObject.Find("rate").AddComponent <ButtonEffect>();
		// Ssofa gets its ButtonEffect here because it is the only item button enabled at the
		// start; the others get theirs from the CMD methods when they are unlocked.
		GameObject.Find("Ssofa").AddComponent <ButtonEffect>();
	}

	/// <summary>
	/// First step of the chain: the sofa bounces to (1.93, 1.04) over 1 s and then calls Drag1. The
	/// Ssofa button is disabled so it stops responding once the sofa is on its way.
	/// </summary>
	void ClickDown1()
	{
		// Stops any iTween animation on the button object itself, not on the sofa that is about to
		// move.
		iTween.Stop(GameObject.Find("Ssofa"));
		iTween.MoveTo(GameObject.Find("Sofa"),iTween.Hash("x",1.93f,"y",1.04f,"time",1.0f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","Drag1","oncompletetarget",gameObject ));
		GameObject.Find("click").GetComponent <AudioSource>().Play ();
		GameObject.Find("Ssofa").GetComponent <tk2dButton> ().enabled=false;
	}

	/// <summary>
	/// Runs only as the oncomplete of the sofa tween, so the arrow appears and dragging starts
	/// after the sofa has landed.
	/// </summary>
	void Drag1()
	{
		downArrow(2.1f,2.06f);
		GameObject.Find("Sofa").AddComponent <InteriorDrag>();
	}

	/// <summary>
	/// Unlocks the second step. Each CMD method is paired with one button: CMD11 BBag, CMD22
	/// BShoes, CMD33 BBall, CMD44 sE, CMD55 BMachine1, CMD66 sSpring, CMD77 sM2, CMD88 sM1, CMD99
	/// sW82, CMD21 sW8, CMD23 sCircle.
	/// </summary>
	public void CMD11 () {
		GameObject.Find("BBag").GetComponent <tk2dButton> ().enabled=true;
		// AddComponent does not check for an existing component, so calling this twice attaches a
		// second ButtonEffect.
		GameObject.Find("BBag").AddComponent <ButtonEffect>();
	}

	/// <summary>
	/// Same pattern as ClickDown1, with the bag landing at (2.56, 0.97) before Drag2 runs.
	/// </summary>
	void ClickDown2()
	{
		iTween.Stop(GameObject.Find("BBag"));
		GameObject.Find("BBag").GetComponent <tk2dButton> ().enabled=false;
		iTween.MoveTo(GameObject.Find("Bag"),iTween.Hash("x",2.56f,"y",0.97f,"time",1.0f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","Drag2","oncompletetarget",gameObject ));
		GameObject.Find("click").GetComponent <AudioSource>().Play ();
	}

	void Drag2()
	{
		downArrow(2.69f,1.911402f);
		GameObject.Find("Bag").AddComponent <InteriorDrag>();
	}

	public void CMD22 () {
		GameObject.Find("BShoes").GetComponent <tk2dButton> ().enabled=true;
		GameObject.Find("BShoes").AddComponent <ButtonEffect>();
	}

	/// <summary>
	/// From the shoes onward, every item bounces to the same point (3.15, 1.09). Only the arrow
	/// position passed in the matching Drag method differs, here (3.39, 1.93).
	/// </summary>
	void ClickDown3()
	{
		iTween.Stop(GameObject.Find("BShoes"));
		GameObject.Find("BShoes").GetComponent <tk2dButton> ().enabled=false;
		iTween.MoveTo(GameObject.Find("Shoes"),iTween.Hash("x",3.15f,"y",1.09f,"time",1.0f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","Drag3","oncompletetarget",gameObject ));
		GameObject.Find("click").GetComponent <AudioSource>().Play ();

	}

	void Drag3()
	{
		downArrow(3.39f,1.93f);
		GameObject.Find("Shoes").AddComponent <InteriorDrag>();
	}

	public void CMD33 () {
		GameObject.Find("BBall").GetComponent <tk2dButton> ().enabled=true;
		GameObject.Find("BBall").AddComponent <ButtonEffect>();
	}

	void ClickDown4()
	{
		iTween.Stop(GameObject.Find("BBall"));
		iTween.MoveTo(GameObject.Find("Ball"),iTween.Hash("x",3.15f,"y",1.09f,"time",1.0f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","Drag4","oncompletetarget",gameObject ));
		GameObject.Find("click").GetComponent <AudioSource>().Play ();
		GameObject.Find("BBall").GetComponent <tk2dButton> ().enabled=false;
	}

	void Drag4()
	{
		downArrow(3.32f,2.02f);
		GameObject.Find("Ball").AddComponent <InteriorDrag>();
	}

	public void CMD44 () {
		GameObject.Find("sE").GetComponent <tk2dButton> ().enabled=true;
		GameObject.Find("sE").AddComponent <ButtonEffect>();
	}

	/// <summary>
	/// The sE button brings in the object named Strip, and the arrow later goes to (3.32, 1.59).
	/// </summary>
	void ClickDown5()
	{
		iTween.Stop(GameObject.Find("sE"));
		GameObject.Find("click").GetComponent <AudioSource>().Play ();
		GameObject.Find("sE").GetComponent <tk2dButton> ().enabled=false;
		iTween.MoveTo(GameObject.Find("Strip"),iTween.Hash("x",3.15f,"y",1.09f,"time",1.0f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","Drag5","oncompletetarget",gameObject ));
	}

	void Drag5()
	{
		downArrow(3.32f,1.59f);
		GameObject.Find("Strip").AddComponent <InteriorDrag>();
	}

	public void CMD55 () {
		GameObject.Find("BMachine1").GetComponent <tk2dButton> ().enabled=true;
		GameObject.Find("BMachine1").AddComponent <ButtonEffect>();
	}

	/// <summary>
	/// The BMachine1 button brings in Machine1.
	/// </summary>
	void ClickDown6()
	{
		iTween.Stop(GameObject.Find("BMachine1"));
		GameObject.Find("click").GetComponent <AudioSource>().Play ();
		GameObject.Find("BMachine1").GetComponent <tk2dButton> ().enabled=false;
		iTween.MoveTo(GameObject.Find("Machine1"),iTween.Hash("x",3.15f,"y",1.09f,"time",1.0f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","Drag6","oncompletetarget",gameObject ));

	}

	void Drag6()
	{
		downArrow(3.11f,1.75f);
		GameObject.Find("Machine1").AddComponent <InteriorDrag>();
	}

	public void CMD66 () {
		GameObject.Find("sSpring").GetComponent <tk2dButton> ().enabled=true;
		GameObject.Find("sSpring").AddComponent <ButtonEffect>();
	}

	void ClickDown7()
	{
		iTween.Stop(GameObject.Find("sSpring"));
		GameObject.Find("click").GetComponent <AudioSource>().Play ();
		GameObject.Find("sSpring").GetComponent <tk2dButton> ().enabled=false;
		iTween.MoveTo(GameObject.Find("Spring"),iTween.Hash("x",3.15f,"y",1.09f,"time",1.0f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","Drag7","oncompletetarget",gameObject ));
	}

	/// <summary>
	/// Besides making Spring draggable, this slides Box to (-7.43, 0.176) and Box2 to (-4.228,
	/// 0.2745) at the same moment. The next step still waits for CMD77 to enable sM2.
	/// </summary>
	void Drag7()
	{
		downArrow(3.32f,1.81f);
		GameObject.Find("Spring").AddComponent <InteriorDrag>();
		iTween.MoveTo(GameObject.Find("Box"),iTween.Hash("x",-7.43f,"y",0.176f,"time",1.0f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete",string.Empty,"oncompletetarget",gameObject ));
		iTween.MoveTo(GameObject.Find("Box2"),iTween.Hash("x",-4.228f,"y",0.2745f,"time",1.0f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete",string.Empty,"oncompletetarget",gameObject ));
	}

	public void CMD77 () {
		GameObject.Find("sM2").GetComponent <tk2dButton> ().enabled=true;
		GameObject.Find("sM2").AddComponent <ButtonEffect>();
	}

	/// <summary>
	/// The sM2 button brings in Cycle.
	/// </summary>
	void ClickDown8()
	{
		iTween.Stop(GameObject.Find("sM2"));
		GameObject.Find("click").GetComponent <AudioSource>().Play ();
		GameObject.Find("sM2").GetComponent <tk2dButton> ().enabled=false;
		iTween.MoveTo(GameObject.Find("Cycle"),iTween.Hash("x",3.15f,"y",1.09f,"time",1.0f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","Drag8","oncompletetarget",gameObject ));
	}

	void Drag8()
	{
		// The arrow spot is the same (3.32, 1.81) used for Spring in Drag7.
		downArrow(3.32f,1.81f);
		GameObject.Find("Cycle").AddComponent <InteriorDrag>();
	}

	public void CMD88 () {
		GameObject.Find("sM1").GetComponent <tk2dButton> ().enabled=true;
		GameObject.Find("sM1").AddComponent <ButtonEffect>();
	}

	/// <summary>
	/// The sM1 button brings in Machine12.
	/// </summary>
	void ClickDown9()
	{
		iTween.Stop(GameObject.Find("sM1"));
		GameObject.Find("click").GetComponent <AudioSource>().Play ();
		GameObject.Find("sM1").GetComponent <tk2dButton> ().enabled=false;
		iTween.MoveTo(GameObject.Find("Machine12"),iTween.Hash("x",3.15f,"y",1.09f,"time",1.0f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","Drag9","oncompletetarget",gameObject ));
	}

	void Drag9()
	{
		downArrow(3.16f,1.93f);
		GameObject.Find("Machine12").AddComponent <InteriorDrag>();
	}

	public void CMD99 () {
		GameObject.Find("sW82").GetComponent <tk2dButton> ().enabled=true;
		GameObject.Find("sW82").AddComponent <ButtonEffect>();
	}

	/// <summary>
	/// The sW82 button brings in Weight.
	/// </summary>
	void ClickDown10()
	{
		iTween.Stop(GameObject.Find("sW82"));
		GameObject.Find("click").GetComponent <AudioSource>().Play ();
		GameObject.Find("sW82").GetComponent <tk2dButton> ().enabled=false;
		iTween.MoveTo(GameObject.Find("Weight"),iTween.Hash("x",3.15f,"y",1.09f,"time",1.0f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","Drag10","oncompletetarget",gameObject ));
	}

	void Drag10()
	{
		downArrow(3.21f,1.74f);
		GameObject.Find("Weight").AddComponent <InteriorDrag>();
	}

	public void CMD21 () {
		GameObject.Find("sW8").GetComponent <tk2dButton> ().enabled=true;
		GameObject.Find("sW8").AddComponent <ButtonEffect>();
	}

	/// <summary>
	/// The sW8 button brings in Weight1.
	/// </summary>
	void ClickDown11()
	{
		iTween.Stop(GameObject.Find("sW8"));
		GameObject.Find("click").GetComponent <AudioSource>().Play ();
		GameObject.Find("sW8").GetComponent <tk2dButton> ().enabled=false;
		iTween.MoveTo(GameObject.Find("Weight1"),iTween.Hash("x",3.15f,"y",1.09f,"time",1.0f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","Drag11","oncompletetarget",gameObject ));

	}

	void Drag11()
	{
		downArrow(3.16f,1.9f);
		GameObject.Find("Weight1").AddComponent <InteriorDrag>();
	}

	public void CMD23 () {
		GameObject.Find("sCircle").GetComponent <tk2dButton> ().enabled=true;
		GameObject.Find("sCircle").AddComponent <ButtonEffect>();
	}

	/// <summary>
	/// The sCircle button brings in Circle, the last item in the chain.
	/// </summary>
	void ClickDown12()
	{
		iTween.Stop(GameObject.Find("sCircle"));
		GameObject.Find("click").GetComponent <AudioSource>().Play ();
		GameObject.Find("sCircle").GetComponent <tk2dButton> ().enabled=false;
		iTween.MoveTo(GameObject.Find("Circle"),iTween.Hash("x",3.15f,"y",1.09f,"time",1.0f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete","Drag12","oncompletetarget",gameObject ));
	}

	/// <summary>
	/// Final step: after making Circle draggable, this slides Box2 linearly to (-11.26, 0) over 1
	/// s, and MoveHome runs when that finishes.
	/// </summary>
	void Drag12()
	{
		downArrow(3.11f,2.01f);
		GameObject.Find("Circle").AddComponent <InteriorDrag>();

		iTween.MoveTo(Box2,iTween.Hash("x",-11.26f,"y",0f,"time",1.0f,"easetype",iTween.EaseType.linear,"oncomplete","MoveHome","oncompletetarget",gameObject ));
	}
	/// <summary>
	/// Lines the three menu buttons up near the top of the view: home at x -1.63, rate at 0.04 and
	/// reply at 1.66, each moving linearly over 1 s. Their buttons were already enabled in Start.
	/// </summary>
	void MoveHome()
	{
		iTween.MoveTo(home,iTween.Hash("x",-1.63f,"y",1.67f,"time",1.0f,"easetype",iTween.EaseType.linear,"oncomplete",string.Empty,"oncompletetarget",gameObject ));
		iTween.MoveTo(rate,iTween.Hash("x",0.04f,"y",1.67f,"time",1.0f,"easetype",iTween.EaseType.linear,"oncomplete",string.Empty,"oncompletetarget",gameObject ));
		iTween.MoveTo(reply,iTween.Hash("x",1.66f,"y",1.71f,"time",1.0f,"easetype",iTween.EaseType.linear,"oncomplete",string.Empty,"oncompletetarget",gameObject ));
	}

	// Home Menu

	void ClickDownH()
	{
		// Loads build index 0. ClickDownR loads index 1, the same index MainMenu's ClickDown1
		// loads.
		GameObject.Find("click").GetComponent <AudioSource>().Play ();
		Application.LoadLevel(0);
	}
	void ClickDownR()
	{
		GameObject.Find("click").GetComponent <AudioSource>().Play ();
		Application.LoadLevel(1);
	}
	void ClickDownRate()
	{
		GameObject.Find("click").GetComponent <AudioSource>().Play ();
		TsAdsManager.RateUs();
	}
	void Update () {
	
	}
}
