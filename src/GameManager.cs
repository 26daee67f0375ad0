/*
 * Holds game-wide state as a lazily created singleton reached through Instance. This covers
 * progress flags for each task step, the selected vehicle and its options, placement coordinates
 * and a few helper values. It is a plain class rather than a component, and its static instance
 * keeps these values in memory across scene loads for the whole run. Nothing here saves them.
 */
using UnityEngine;

public class GameManager {
    #region Private Members
    private static GameManager instance;

    /// <summary>
    /// The private constructor leaves Instance as the only way to obtain the object.
    /// </summary>
    private GameManager() { }
    #endregion

    #region Public Members
	public int ClrS = 1;
	public int tyres = 6;

	public Vector3 v_LastPosition = Vector3.zero,
					v_CurrentPosition = Vector3.zero;

	/// <summary>
	/// Every flag starts false, the C# default for fields, until other code sets it.
	/// </summary>
	public bool Drill1,
				Drill2,
				Drill3,
				Weld1,
				Weld2,
				Weld3,
				Hammer1,
				Hammer2,
				SideWeld1,
				SideHammer1,
				SideHammer2,
				SideHammer3,
				SideDrill1,
				SideDrill2,
				b_FirstTimeGame,
				b_IsFirstTime,
				b_ratingDialogShown,
				b_OneDirtDone,
				b_TwoDirtDone,
				b_ThreeDirtDone,
				b_FourDirtDone,
				b_FiveDirtDone,
				b_SixDirtDone,
				b_DirstCompleted,
				b_SecondTyreDone,
				b_ThirdTyreDone,
				b_FirstTyreDone,
				b_AllTyreDone,
				b_SoapFirstPos,
				b_SoapCompleted,
				b_SoapUpdateStopper,
				b_WaterShowerDone,
				b_WaterShowerFirst,
				b_WaterCompleted,
				b_TowelDone,
				b_TowelCompleted,
				b_ShinerDone,
				b_ShinerCompleted,
				b_CrackFirstDone,
				b_CrackSecondDone,
				b_AllCrackDone,
				b_ExitDialogEnable,
				b_BtnEnabled;

	public int i_TruckNo = 1,
				i_TruckColorNo = 3;
	public int i_SelectedCar = 1,
				i_SelectedColor = 1,
				i_SelectedTyre = 1,
				i_SelectedSticker,
				i_SelectedAddon,
				i_SelectedLight,
				i_SelectedSmiley,
				i_SelectedBg;

	public float f_StickerX,
				f_StickerY,
				f_SmileyX,
				f_SmileyY,
				f_AddonX,
				f_AddonY;

	public float f_SoapDummyValue,
				 f_ShowerDummyValue;

	public bool isCarrotEnabled;

    public static GameManager Instance
    {
        get
        {
            // Created on the first read of Instance; every later read returns that same object for
            // the rest of the run.
            if (instance == null)
            {
                instance = new GameManager();
            }

            return instance;
        }
    }

    public string s_DialogObjectName = string.Empty;

    public GameObject HandObject;

    #endregion
}
