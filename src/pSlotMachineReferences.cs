/*
 * Gathers the slot machine screen's references in one component: currency and bet labels, the win
 * display, reels and lights, the gold bar, diamond and bucks dialogs, buttons, animations and the
 * news feed video. It has no methods; controller scripts read and drive these fields.
 */
using UnityEngine;


public class pSlotMachineReferences : MonoBehaviour
{
    public UILabel lblCoins;
    public UILabel lblDiamonds;
    public UILabel lblTokens;
    public UILabel lblPotion;
    public UILabel lblGoldBars;
    public UILabel lblBucks;
    public UILabel lblBetAmount;
    public UILabel lblBetFactorCountMachine;
    public UILabel winningLabel;
    public UISprite winningSmallSprite;
    public ePayTableDlg payTableDlgController;
    public TweenScale comingSoonAnim;

    public GameObject jungleHeaderFooterParent;
    public UISprite backBtnBg;
    public GameObject normalTitle;
    public GameObject winTitle;
    public UILabel WinPrizeLabel;

    /// <summary>
    /// reels is sized in the inspector, and any code that indexes it relies on that count.
    /// </summary>
    public GameObject[] reels;
    public GameObject sidebulbs;
    public GameObject toplights;

    public GameObject moreGoldBarDlg;

    public GameObject diamondDlg;
    public UILabel diamondCounLbl;
    public UILabel diamondlbl;

    public GameObject moreBuckBarDlg;
    public GameObject touchBlocker;

    /// <summary>
    /// Three numbered win animations as separate fields, plus the boxes object that goes with them.
    /// </summary>
    public GameObject winningSlotAnimation_1;
    public GameObject winningSlotAnimation_2;
    public GameObject winningSlotAnimation_3;
    public GameObject winningBoxes;

    /// <summary>
    /// Typed as NGUI UIImageButton rather than GameObject, so callers can change each button's
    /// enabled state directly.
    /// </summary>
    public UIImageButton betGoldBarsButton;
    public UIImageButton betBucksButton;
    public UIImageButton spinButton;
    public UIImageButton payTableBtn;
    public UISpriteAnimation handleAnimation;
    public UISprite betMode;
    public UISprite betModeTotal;

    public GameObject newsFeedVideo;
    public GameObject newsFeedVideoButton;
    public eStarsTrail starAnimator;
}
