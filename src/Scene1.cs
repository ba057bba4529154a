using UnityEngine;

/// <summary>
/// Level 1: the pencil marks four spots, then the drill drills the same four in the same order.
/// Scene1D calls a step method on each drop; the tool for the next step is brought back to its
/// start, and the tween's callback (by name) sets the next rec flag and arms the tool again. After
/// the last hole the next button comes in.
/// </summary>
public class Scene1 : MonoBehaviour {

	void Start () {
		GameObject.Find("next").GetComponent<tk2dButton>().enabled=true;
		// GameManager outlives the scene, so a replay from the last level starts the flags afresh.
		GameManager.Instance.rec1=true;
		GameManager.Instance.rec2=false;
		GameManager.Instance.rec3=false;
		GameManager.Instance.rec4=false;
		GameManager.Instance.rec5=false;
		GameManager.Instance.rec6=false;
		GameManager.Instance.rec7=false;
		GameManager.Instance.rec8=false;
		Arm("Pencil",-8.23f,0.25f);
	}

	/// <summary>
	/// Scene1D brings the collider back through its RequireComponent. Only called from a tween's
	/// callback, never in the drop's own frame, while the old Scene1D is still attached.
	/// </summary>
	void Arm(string tool,float pX,float pY)
	{
		GameObject.Find(tool).AddComponent<Scene1D>().downArrow(pX,pY);
	}

	void Show(string mark)
	{
		GameObject.Find(mark).GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
	}

	void Bring(string tool,float pX,float pY,string done)
	{
		iTween.MoveTo(GameObject.Find(tool),iTween.Hash("x",pX,"y",pY,"time",1f,"easeType",iTween.EaseType.easeOutBounce,"oncomplete",done,"oncompletetarget",gameObject));
	}

	void Pan(float pX)
	{
		iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",pX,"y",0f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete",string.Empty,"oncompletetarget",gameObject));
	}

	public void Draw()
	{
		Show("Mark1");
		Bring("Pencil",-8.57f,-0.86f,"Rec2");
	}

	void Rec2()
	{
		GameManager.Instance.rec2=true;
		Arm("Pencil",-8.23f,0.25f);
	}

	public void Draw2()
	{
		Show("Mark2");
		Pan(4.8f);
		Bring("Pencil",8.2223f,0.2388f,"Rec3");
	}

	void Rec3()
	{
		GameManager.Instance.rec3=true;
		Arm("Pencil",8.31f,0.83f);
	}

	public void Draw4()
	{
		Show("Mark3");
		Bring("Pencil",8.2223f,0.2388f,"Rec4");
	}

	void Rec4()
	{
		GameManager.Instance.rec4=true;
		Arm("Pencil",8.31f,0.83f);
	}

	public void Draw5()
	{
		Show("Mark4");
		Pan(-4.8f);
		Bring("Drill",-8.54f,-1.5f,"Rec5");
	}

	void Rec5()
	{
		GameManager.Instance.rec5=true;
		Arm("Drill",-8.53f,0.4f);
	}

	public void DrillDraw1()
	{
		Show("Hole1");
		Bring("Drill",-8.54f,-1.5f,"Rec6");
	}

	void Rec6()
	{
		GameManager.Instance.rec6=true;
		Arm("Drill",-8.53f,0.4f);
	}

	public void DrillDraw2()
	{
		Show("Hole2");
		Pan(4.8f);
		Bring("Drill",7.6923f,-1.63f,"Rec7");
	}

	void Rec7()
	{
		GameManager.Instance.rec7=true;
		Arm("Drill",7.75f,-0.04f);
	}

	public void DrillMove3()
	{
		Show("Hole3");
		Bring("Drill",7.6923f,-1.63f,"Rec8");
	}

	void Rec8()
	{
		GameManager.Instance.rec8=true;
		Arm("Drill",7.75f,-0.04f);
	}

	public void DrillDraw3()
	{
		Show("Hole4");
		GameObject.Find("star2").GetComponent<ParticleSystem>().Play();
		GameObject.Find("gj").GetComponent<AudioSource>().Play();
		GameObject next=GameObject.Find("next");
		iTween.MoveTo(next,iTween.Hash("x",6.69f,"y",-2.42f,"time",1f,"easetype",iTween.EaseType.linear,"oncomplete",string.Empty,"oncompletetarget",gameObject));
		// pingPong keeps the next button pulsing until the level is left.
		iTween.ScaleTo(next,iTween.Hash("x",1.1f,"y",1.1f,"time",0.5f,"easetype",iTween.EaseType.easeInOutElastic,"loopType",iTween.LoopType.pingPong,"oncomplete",string.Empty,"oncompletetarget",gameObject));
	}

	void ClickDownNext()
	{
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		Application.LoadLevel(2);
	}
}
