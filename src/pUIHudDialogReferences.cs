/*
 * Holds editor-assigned references for every HUD dialog: level up, need coins, welcome, spin, sale
 * offers, instant karma, fb retrieve, event rewards, rate and feedback, and several blockers. It
 * has no logic. Dialog code reads these fields to show, hide and fill in each dialog, and a
 * renamed field loses its scene assignment.
 */
using UnityEngine;

public class pUIHudDialogReferences : MonoBehaviour
{
    #region Base

	public GameObject recipeCoin;

    public UILabel chipName;

    #endregion


    #region Zomebie Dialog
    public GameObject dlgZombieGroup;
	#endregion

    #region Level Up Dialog
    /// <summary>
    /// Level up dialog: the group to show, labels for level, offline regen and regen max, and two
    /// reward slots.
    /// </summary>
    public GameObject dlgLevelUpGroup;

    public UILabel lblLevel;

    public UILabel offlineRegen;

    public UILabel regenMax;

    /// <summary>
    /// Each of the two reward slots has a potion, coin and token object plus a chip sprite, matched
    /// by the reward1 and reward2 prefixes.
    /// </summary>
    public GameObject reward1Potion;

    public GameObject reward1Coin;

    public GameObject reward1Token;

    public UISprite reward1Chip;
    
    public GameObject reward2Potion;

    public GameObject reward2Coin;

    public GameObject reward2Token;

    public UISprite reward2Chip;

    #endregion

    #region Need Coins Dialog
    public GameObject dlgNeedCoinsGroup;

    /// <summary>
    /// Held as the controller component rather than its object, so callers reach the need-coins
    /// dialog's methods without a lookup.
    /// </summary>
    public cNeedMoreCoinsDailog needCoinsDlgController;
    #endregion


    #region Welcome Dialog

    /// <summary>
    /// Welcome dialog: earned and current coins, level, xp to next level and regen limit labels.
    /// </summary>
    public GameObject welcomeDialogGroup;

    public UILabel earnedCoins;

    public UILabel level;

    public UILabel currentCoins;

    public UILabel xpToNextLevel;

    public UILabel regenLimit;
	//some var for app updates
	public UILabel bucksWelcomeBack, goldbarsWelcomeBack;

    #endregion

    #region Spin Dialog

    /// <summary>
    /// Spin dialog: separate reward and no-reward objects, a spin count label and an event award
    /// object.
    /// </summary>
    public GameObject spin_reward;

    public GameObject spin_no_reward;

    public UILabel spinCountLbl;

    public GameObject eventAward;

    #endregion 

    public GameObject dialogBlocker;

    public GameObject specialSaleOffer;

    public GameObject bumperSaleOffer;

    public GameObject starterPackSaleOffer;

    public UILabel starterPackTimer;    

    public GameObject updateDialogGroup;

    public GameObject instantKarmaDialogGroup;

    /// <summary>
    /// Two tornado button objects, one locked and one unlocked, declared on one line.
    /// </summary>
    public GameObject tornadoLockBtn, tornadoUnLockBtn;

    public UILabel instantKarmaCount;

    public UILabel freeInstantKarmaCount;

    public GameObject instantKarmaFreeTries;
    
    /// <summary>
    /// Six buttons in the instant karma dialog: five powers plus the buy button.
    /// </summary>
    public GameObject instantKarmaCannonBtn, instantKarmaShieldBtn, instantCoinQuakeBtn, instantTornadoBtn, instantKarmaDozerBtn, instantKarmaBuyBtn;

    public GameObject instantKarmaDlgCount;

    public GameObject instantKarmaDlgBlocker;

    public GameObject instantKarmaPowerLockedDialogGroup;

    public GameObject exitGameDlgGroup;

    public GameObject needPotionDlgGroup;

    public GameObject leaderboardDlgGroup;

    public GameObject internetAvailableDlgGroup;

    public GameObject freeShopDlgBlocker;

    public GameObject hallOfFameLoginDlgGroup;

    public GameObject needKarmaPotionDlgBlocker;

    public GameObject menuDlgGroup;

    /// <summary>
    /// Points at the menu's own reference holder, so menu fields are reached through this one.
    /// </summary>
    public pMenuRefs MenuRefs;

    #region FB Retrieve Progress

    /// <summary>
    /// The fb retrieve dialog has a level label, a loading group, error title and text, an OK
    /// button, a loading animation and a retrieve button.
    /// </summary>
    public GameObject fbRetriveDlgGroup;

    public UILabel fbRetriveLevel;

    public GameObject fbLoadinglgGroup;

    public UILabel fbError;

    public UILabel fbErrorTitle;

    public GameObject fbDlgOKBtn;

    public GameObject fbDlgLoadingAnim;

    public GameObject retrieveBtn;
    #endregion

    public GameObject scienceEventRewardDialog;
    public GameObject concertEventRewardDialog;

    public GameObject specialOfferDlgGroup;

    public GameObject changeUpcomingPrizeDlg;

    public UISprite eventOfferCharacter;

    #region EventsComponents
    /// <summary>
    /// Event sale offer button plus the reward and welcome dialogs used by the events.
    /// </summary>
    public GameObject EventSaleOffer;

    public GameObject GrantAWishEventRewardDlg;

    public GameObject BreakEggsEventRewardsDlg;

    public GameObject HiddenBoxAndPrizesDlg;

    public GameObject eventWelcomeDlg;
    #endregion

    #region cRateAndFeedback popups
    /// <summary>
    /// Separate rate-us and feedback dialogs.
    /// </summary>
    public GameObject RateUsDlg;
    public GameObject FeedbackDlg;
    #endregion

    public GameObject AdsConfirmationDlg;

    public GameObject karmaDlgTutorialArrow;
}
