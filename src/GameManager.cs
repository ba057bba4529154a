/*
 * Provides one shared store of game state as a plain C# object rather than a component. Instance
 * creates it on first access and a static field keeps it, so its values outlive scene loads until
 * the app exits. Its data fields are public and mutable, and most start at false, zero or empty; a
 * few selection numbers start at 1 or 3.
 */
using UnityEngine;

public class GameManager
{
	private static GameManager instance;

	public int i_TruckNo = 1;
	public int i_SelectedCar = 1;
	public int i_SelectedColor = 1;
	public int i_TruckColorNo = 3;
	public int i_SelectedTyre = 1;
	public int i_SelectedSticker;
	public int i_SelectedAddon;
	public int i_SelectedLight;
	public int i_SelectedSmiley;
	public int i_SelectedBg;

	public bool b_FirstTimeGame = false;
	public bool b_IsFirstTime;
	public bool b_ratingDialogShown = false;

	public bool b_OneDirtDone;
	public bool b_TwoDirtDone;
	public bool b_ThreeDirtDone;
	public bool b_FourDirtDone;
	public bool b_FiveDirtDone;
	public bool b_SixDirtDone;
	public bool b_DirstCompleted;

	public bool b_SecondTyreDone;
	public bool b_ThirdTyreDone;
	public bool b_FirstTyreDone;
	public bool b_AllTyreDone;

	public bool b_SoapFirstPos;
	public bool b_SoapCompleted;
	public bool b_SoapUpdateStopper;

	public float f_SoapDummyValue;
	public float f_ShowerDummyValue;

	public bool b_WaterShowerDone;
	public bool b_WaterShowerFirst;
	public bool b_WaterCompleted;

	public bool b_TowelDone;
	public bool b_TowelCompleted;

	public bool b_ShinerDone;
	public bool b_ShinerCompleted;

	public bool b_CrackFirstDone;
	public bool b_CrackSecondDone;
	public bool b_AllCrackDone;

	public Vector3 v_LastPosition = Vector3.zero;
	public Vector3 v_CurrentPosition = Vector3.zero;

	public string s_DialogObjectName = string.Empty;

	public bool b_BtnEnabled;


	public bool isCarrotEnabled;
	public bool b_ExitDialogEnable;

	/// <summary>
	/// A GameObject held here is destroyed on scene load unless it is kept alive, and after that
	/// this reference compares equal to null.
	/// </summary>
	public GameObject HandObject;

	public float f_StickerX; 
	public float f_StickerY;

	public float f_SmileyX; 
	public float f_SmileyY; 

	public float f_AddonX; 
	public float f_AddonY; 

	public bool a1;
	public int t1;
	public bool rec1;
	public bool rec2;
	public bool rec3;
	public bool rec4;
	public bool rec5;
	public bool rec6;
	public bool rec7;
	public bool rec8;

	private GameManager()
	{
	}
	
	/// <summary>
	/// Creates the store lazily on first read; nothing resets it, so values set in one scene carry
	/// into the next.
	/// </summary>
	public static GameManager Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new GameManager();
			}
			return instance;
		}
	}
}
