/*
 * Holds game-wide state in one lazily created object that every caller of GameManager.Instance
 * shares. The state covers selected car, color, tyre and decoration indices, positions, and flags
 * for each cleaning step. It is a plain class rather than a component, so it lives outside any
 * scene.
 */
using UnityEngine;

public class GameManager
{
	private static GameManager instance;
	public Vector3 v_LastPosition=Vector3.zero, v_CurrentPosition=Vector3.zero;
	public bool b_FirstTimeGame;
	public int i_TruckNo = 1;
	public int i_TruckColorNo = 3;
	public int i_SelectedCar = 1, i_SelectedColor = 1, i_SelectedTyre = 1;
	public int i_SelectedSticker, i_SelectedAddon, i_SelectedLight, i_SelectedSmiley, i_SelectedBg;
	public bool b_IsFirstTime, b_ratingDialogShown, b_OneDirtDone, b_TwoDirtDone, b_ThreeDirtDone, b_FourDirtDone, b_FiveDirtDone, b_SixDirtDone, b_DirstCompleted;
	public bool b_SecondTyreDone, b_ThirdTyreDone, b_FirstTyreDone, b_AllTyreDone, b_SoapFirstPos, b_SoapCompleted, b_SoapUpdateStopper;
	public bool b_WaterShowerDone, b_WaterShowerFirst, b_WaterCompleted;
	public bool b_TowelDone, b_TowelCompleted, b_ShinerDone, b_ShinerCompleted;
	public bool b_CrackFirstDone, b_CrackSecondDone, b_AllCrackDone;
	public bool b_ExitDialogEnable, b_BtnEnabled;
	public string s_DialogObjectName = string.Empty;
	public float f_StickerX, f_StickerY, f_SmileyX, f_SmileyY, f_AddonX, f_AddonY, f_SoapDummyValue, f_ShowerDummyValue;
	public bool isCarrotEnabled;
	public GameObject HandObject;
	
	/// <summary>
	/// The private constructor leaves Instance as the only way to obtain the object.
	/// </summary>
	private GameManager()
	{
	}
	
	public static GameManager Instance
	{
		get
		{
			// The first read creates the object, and every later read returns that same one.
			if (instance == null)
			{
				instance = new GameManager();
			}
			return instance;
		}
	}
	
}
