/*
 * Holds the quest screen's dialogs, among them bucks, gold bar, diamond, coin, prize, potion,
 * slot, wheel, upgrade and island lock dialogs, with their count labels and a shared blocker.
 */
using UnityEngine;

public class pQuestDialogReferences : MonoBehaviour
{
    public GameObject blocker;

    public GameObject bucksDialog;
    public UILabel countBucks;

    public GameObject lockedIslandDialog;
    public GameObject jungleLockedDialog;
    public GameObject jungleUnlockedDialog;

    public GameObject goldBarsDialog;
    public UILabel countGoldBars;

    public GameObject diamondDialog;

    public GameObject slotDialog;
    public GameObject wheelDialog;
    public GameObject PotionDialog;

    public UILabel countDiamonds;

    public GameObject CoinDialog;
    public UILabel countCoins;


    public GameObject prizesDialog;
    public UILabel count;
    public UISprite prize_img;

    public GameObject upgradesDialog;


    public GameObject cellRevealEffect;
    public UILabel upgradeName;
    public GameObject[] stars;

    public UISprite chip_img;

    /// <summary>
    /// Typed as eDialogPrizeClick, so the inspector accepts only a component of that type here.
    /// </summary>
    public eDialogPrizeClick upgradeNowClickScript;
}
