/*
 * Holds editor-assigned references for the prize cabinet screen: the slot arrays, scroll detector,
 * drag camera, currency labels and floating effects, themed headers and footers, the sell dialog
 * and its blocker, and a glow tint. It has no logic.
 */
using UnityEngine;

public class pUIPrizeCabinetReferences : MonoBehaviour
{
	#region Prize Cabinets
	
	/// <summary>
	/// Two parallel slot arrays, slots and Vodooslots, sized in the editor.
	/// </summary>
	public GameObject[] slots;
	public GameObject[] Vodooslots;
	
	#endregion

    #region Scroll Detector
    public BoxCollider scrollDetector;
    #endregion

    public GameObject dragCamera;
    
    public UILabel coinsLabel, bucksLabel;

    public GameObject floatingBucks, floatingCoins;

    public GameObject carnivalHF, vodoHF;

    public GameObject closeBtn;

    public GameObject topNotchA, topNitchB;

    public GameObject sellDialog;

    public UILabel dlgPrizeName;

    public UISprite dlgPrizeImg;

    public GameObject dialogBlocker;

    public UISprite glowTint;
}
