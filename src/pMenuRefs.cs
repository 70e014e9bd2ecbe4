using UnityEngine;

/// <summary>
/// Main menu HUD: currency labels, quest and upgrade progress, sale strips, notifications and
/// banners.
/// </summary>
public class pMenuRefs : MonoBehaviour
{
    public UILabel level;
    public UIFilledSprite levelFill;
    public UILabel coins;
    public UILabel bucks;
    public UILabel spinTokens;
    public UILabel diamonds;
    public UILabel goldbars;
    public UILabel potions;

    public UILabel maxRegen;
    public UILabel offlineRegen;

    public UILabel xpToNextLevel;

    public UILabel currentQuestName;
    public UILabel currentQuestprogress;

    public UILabel upgradeProgress;
    public UISlider upgradeProgressBar;

    public GameObject userProfile;

    /// <summary>
    /// The sale strips are separate objects from saleBanner and bigSaleBanner further down.
    /// </summary>
    public GameObject shopBigSaleStrip;
    public GameObject shopSaleStrip;
    public GameObject spinStrip;
    public GameObject megaSpinStrip;

    public UILabel prizesCountLabel;

    /// <summary>
    /// Each notification is a GameObject paired with the label that shows its count.
    /// </summary>
    public GameObject spinTokenNotification;
    public UILabel spinTokenLabel;

    public GameObject questCellsNotification;
    public UILabel questCellsLabel;

    public GameObject upgradeReadyNotification;
    public UILabel upgradeReadyLabel;

    //facebook reference
    public GameObject fbTexture; //picture which downloaded from server
    public GameObject fbImg; //default image if picture was not found on the server
    public UILabel fbName;
    public GameObject fbConnectbtn;

    public GameObject bannersBgStrips; // is used to change the BG of the Banners, where if they are given shortcut ( so needs a different color then the other banners )

    public GameObject saveGameFoundBanner;
    public UILabel saveGameLevelLbl;
    
    public GameObject videoTutorialBanner;
    public GameObject saleBanner;
    public GameObject bigSaleBanner;
    public GameObject unlockCellsReadyBanner;
    public UILabel cardNameLbl;
    public UILabel cellsDescLbl;

    public GameObject upgradesReadyBanner;
    public UISprite upgradesReadyImg;
    public UILabel upgradesReadyName;

    public GameObject rateUsBanner;
    public GameObject likeOnFbBanner;
    public GameObject linkWithFbBanner;

    /// <summary>
    /// One default banner per currency.
    /// </summary>
    public GameObject defaultBannerBucks;
    public GameObject defaultBannerDiamonds;
    public GameObject defaultBannerCoins;
}
