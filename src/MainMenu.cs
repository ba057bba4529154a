/*
 * Animates the title screen and handles its buttons and quit dialog. Start plays bgSound, tweens
 * Title in after 0.5 s, and tweens Play and RateUs in after 2 s. When Title lands, oncompleteTitle
 * sends the truck across and spins its three tyres; setPosAndSpeed then puts the truck back at the
 * left and calls oncompleteTitle again, so the drive repeats. Pressing Escape brings in the "pop"
 * dialog and locks Play and RateUs; yes quits, and no dismisses the dialog and unlocks the
 * buttons.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	public GameObject Title;
	public GameObject Truck;
	public GameObject Play;
	public GameObject RateUs;

	// Use this for initialization
	void Start () {
		Screen.fullScreen=false;
		GameObject.Find("bgSound").GetComponent<AudioSource>().Play();
		iTween.MoveTo(Title,iTween.Hash("x",-2.108461,"y",1.383657f,"time",1f,"delay",0.5f
		                                ,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","oncompleteTitle","oncompletetarget",gameObject ));
		iTween.MoveTo(Play,iTween.Hash("x",-3.649134f,"y",-1.953867f,"time",1f,"delay",2.0f
		                               ,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","oncompletePlay","oncompletetarget",gameObject ));
		iTween.MoveTo(RateUs,iTween.Hash("x",-2.130684f,"y",-2.053315f,"time",1f,"delay",2.0f
		                                 ,"easetype",iTween.EaseType.easeOutElastic,"oncomplete","oncompleteRateUs","oncompletetarget",gameObject ));

	}

	void ClickDown1()
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		
		Application.LoadLevel(1);
	}
	void ClickDown()
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		TsAdsManager.RateUs();
	}

	public void yes()
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		Application.Quit();
	}
	public void no()
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		iTween.MoveTo(GameObject.Find("pop"),iTween.Hash("x",10.6f,"y",0f,"time",1.5f
		                                                 ,"easeType",iTween.EaseType.easeOutElastic, "oncomplete",string.Empty,"oncompletetarget",gameObject));
		GameObject.Find("Play").GetComponent <tk2dButton>().enabled=true;
		GameObject.Find("RateUs").GetComponent <tk2dButton>().enabled=true;
	}
	// Update is called once per frame
	void Update () {
		// Forces landscape orientation every frame. Escape slides pop to (0, 0) over 1.5 s, and
		// no() slides it back out to x 10.6.
		Screen.orientation=ScreenOrientation.Landscape;
		if(Input.GetKeyUp(KeyCode.Escape)){
			iTween.MoveTo(GameObject.Find("pop"),iTween.Hash("x",0f,"y",0f,"time",1.5f
			                                                 ,"easeType",iTween.EaseType.easeOutElastic, "oncomplete",string.Empty,"oncompletetarget",gameObject)); 
			GameObject.Find("Play").GetComponent <tk2dButton>().enabled=false;
			GameObject.Find("RateUs").GetComponent <tk2dButton>().enabled=false;
		}
	
	}
	void oncompleteTitle()
	{
		iTween.MoveTo(Truck,iTween.Hash("x",6.59,"y",-0.2f,"time",10f,"delay",2f
		                                ,"easetype",iTween.EaseType.linear,"oncomplete","setPosAndSpeed","oncompletetarget",gameObject ));
		for(int i=1;i<=3;i++)
		{
			// Rotating to z -1080 in 3 s makes three full turns, which LoopType.loop repeats.
			iTween.RotateTo(GameObject.Find("Tyre"+i),iTween.Hash("z",-1080f,"time",3f
		                                       ,"easeType",iTween.EaseType.linear ,"loopType",iTween.LoopType.loop));
		}
	}
	void setPosAndSpeed()
	{
		Truck.transform.localPosition=new Vector2(-6.71f,-0.32f);
		oncompleteTitle();
	}


}
