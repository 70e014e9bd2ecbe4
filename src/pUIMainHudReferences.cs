/*
 * Holds editor-assigned references to the main HUD: coin, regen, level and score labels, the xp
 * and prize dropper fills, karma glow stages, sale and offer buttons, tutorial arrows, quest and
 * token counters, and the flying box. It has no logic, and other code reads and toggles these
 * fields directly.
 */
using UnityEngine;
using System.Collections.Generic;


public class pUIMainHudReferences : MonoBehaviour
{
    public List<GameObject> defaultDeactivationList;
    
	
	public UILabel coinText;

    public UILabel regenText;

    public GameObject plateGlow;
    public GameObject counter_Glow;

    /// <summary>
    /// Five separate limiter fields rather than an array, so each one is addressed by name.
    /// </summary>
    public GameObject limiter1;

    public GameObject limiter2;

    public GameObject limiter3;

    public GameObject limiter4;

    public GameObject limiter5;

    public GameObject plusOne;

    public GameObject plusOneMax;

    /// <summary>
    /// UIFilledSprite, so progress is shown by changing its fill amount.
    /// </summary>
    public UIFilledSprite xpFill;

    public UILabel levelText;

    #region Karma Glow
    /// <summary>
    /// Four karma fill stages numbered 0 to 3, with the stage 3 background, base, neon and blink
    /// component.
    /// </summary>
    public GameObject karmaFill0Obj;
    public GameObject karmaFill1Obj;
    public GameObject karmaFill2Obj;
    public GameObject karmaFill3Obj;
    public GameObject karmaFill3BG;
    public GameObject karmaBg;
    public GameObject karmaNeon;
    public eKarmaBlink karmaBlink;
    #endregion

    public GameObject menuMegaspinSaleBanner;

    public UIPanel panel;
    
    /// <summary>
    /// Two dev buttons, spawner and editor.
    /// </summary>
    public GameObject devBtnSpawner;

    public GameObject devBtnEditor;

    public GameObject tapHere;

    public GameObject ZombieWarning;

    public GameObject upgradeInprogressAnim;

	public UILabel score;
    public GameObject scoreCrown;

    public UILabel starterPackTimer;
    #region PlusButton
    public GameObject starterPackBtn;
    
    public GameObject karmaPotionBtn;
    public UILabel karmaPotionCount;
    public GameObject karmaPotionBtnCount;
    #endregion

    #region prizeDropper
    /// <summary>
    /// Prize dropper group: the next prize anchor and 2D view, fill bar, gift box, glow, type image
    /// and name, disabled state, karma button and super label.
    /// </summary>
    public GameObject nextPrizeAnchor;

    public GameObject nextPrize2D;

    public UIFilledSprite prizeDropperFill;

    public GameObject giftBox;

    public GameObject prizeBarGlow;

    public UISprite type_img;

    public GameObject disabled_state;

    public GameObject karmaBtn;

    public UILabel typeName;

    public GameObject superLabel;
    #endregion

    public GameObject freeCupidBtn;

    public GameObject specialOfferBtn;

    public GameObject videoAdBtn;

    #region Tutorial stuff
    /// <summary>
    /// Six tutorial arrows, one for each HUD or menu target in its name.
    /// </summary>
    public GameObject tutorialArrow;
    public GameObject tutorialArrowMenu;
    public GameObject tutorialArrowKarma;
    public GameObject tutorialArrowQuests;
    public GameObject tutorialArrowHudSpin;
    public GameObject tutorialArrowMainMenuSpin;
    #endregion

    #region Quest Completed Counter
    public GameObject questCounterParent;
    public UILabel questCounterLabel;
    #endregion

    #region SpinTokenCounter
    public GameObject SpinTokenCounter;
    #endregion

    /// <summary>
    /// Typed as eBumperSaleOffer, so HUD code can call UpdateSaleState on it without a lookup.
    /// </summary>
    public eBumperSaleOffer bumberSaleOffer;

    public eSpecialSaleOffer specialSaleOffer;

    public UISprite specialOfferBtnSprite;

    #region FlyingBox
    /// <summary>
    /// Flying box object together with its particle and image children.
    /// </summary>
    public GameObject flyingBox;
    public GameObject flyingBoxParticles;
    public GameObject flyingBoxImage;
    #endregion
}
