/*
 * Drives the main-menu dialog. After Initialize stores the dialog references, ShowMenuDialog
 * updates tutorial arrows, may redirect to the coin lab, and otherwise opens the menu and fills it
 * with player stats, Facebook details and one bottom banner. CloseMenuDialog clears the flags that
 * ShowMenuDialog set. The recipe banner also writes tabToOpen and idToFocus, public state that
 * other code can read to open the matching upgrade tab. The static name and icon tables are
 * indexed by a 1-based upgrade id minus one.
 */
using UnityEngine;

public static class cMainMenu
{
    /// <summary>
    /// Set by Initialize; CloseMenuDialog hides refs.menuDlgGroup, the same object ShowMenuDialog
    /// shows through menuRoot.
    /// </summary>
    public static pUIHudDialogReferences refs = null;
    /// <summary>
    /// Controls both the retrieve button and the highest-priority bottom banner, which shows
    /// usersServerLevel.
    /// </summary>
    public static bool shouldShowRetrieveBtn = false;

    private static GameObject menuRoot;
    private static pMenuRefs MenuRefs;
    public static int usersServerLevel;
    

    /// <summary>
    /// Chip names are read at index id-1 for a chip id returned by GetFirstUpgradeReadyId; for
    /// example, id 2 gives "XP Chip".
    /// </summary>
    private static string[] recipecompleteCoinText = new string[] {"Gold Bar Chip", "XP Chip", "Mad Magnet", "Karma Chip", "Blitz Chip", "Comet Chip", "Portal Chip",
                                                                    "Prize Chip","Buck Chip","Joker Chip"};

    /// <summary>
    /// Karma names (13 entries) line up with the 13 icon names below; both are read at karmaId-1
    /// after the same super-tier substitution.
    /// </summary>
    private static string[] recipecompleteKarmaText = new string[] {"Coin Shield", "Coin Quake", "Mega Dozer", "Coin Cannon", "Coin Tornado","Coin Quake",
                                                                    "Pharaoh Magic","Mega Dozer","Dozer Wall","Sand Storm", "Super Magic","Super Dozer","Super Walls"};
    private static string[] recipecompleteSpecialText = new string[] {"Coin Regen", "Regen Max", "Prize Luck", "Chips Luck" };
    private static string[] recipecompleteKarmaCoins = new string[] { "img_icon_karma_1", "img_icon_karma_2", "img_icon_karma_3",
                                                                        "img_icon_karma_4", "img_icon_karma_5", "img_icon_karma_6",
                                                                        "img_icon_karma_7", "img_icon_karma_8", "img_icon_karma_9" ,
                                                                        "img_icon_karma_10", "img_icon_karma_11", "img_icon_karma_12", "img_icon_karma_13"};

    /// <summary>
    /// Written by ShowRecipeReadyBanner: tabToOpen is the upgrade type of the ready recipe, and
    /// idToFocus is its id minus one.
    /// </summary>
    public static UpgradeType tabToOpen = UpgradeType.Karma;
    public static int idToFocus = 0;


    public static void Initialize(pUIHudDialogReferences refs_)
    {
        // Must run before any menu method, since they dereference MenuRefs and menuRoot without
        // null checks.
        refs = refs_;
        menuRoot = refs.menuDlgGroup;
        MenuRefs = refs.MenuRefs;
    }

    public static void ShowMenuDialog()
    {
        // Both menu arrows are hidden first. If the HUD spin arrow was visible, opening the menu
        // counts as completing that tutorial step.
        NGUITools.SetActive(cHud.refs.tutorialArrowMenu, false);
        NGUITools.SetActive(cHud.refs.tutorialArrowMainMenuSpin, false);

        if (cHud.refs.tutorialArrowHudSpin.activeSelf)
            cTutorialData.MarkTutorialStepComplete(TutorialSteps.tStepHUDSpinTheWheel);
        NGUITools.SetActive(cHud.refs.tutorialArrowHudSpin, false);

        // The main-menu spin arrow comes back only when the HUD spin step is complete and the
        // main-menu spin step is not.
        if(cTutorialData.IsTutorialStepInComplete(TutorialSteps.tStepHUDSpinTheWheel) == false
            && cTutorialData.IsTutorialStepInComplete(TutorialSteps.tStepMainMenuSpinTheWheel) )
            NGUITools.SetActive(cHud.refs.tutorialArrowMainMenuSpin, true);

        // While the upgrade tutorial step is due, the coin lab opens instead and the menu flags
        // stay unset.
        if (cTutorialData.ShouldShowTutorial(TutorialSteps.tStepUpgradeStarted))
        {
            cUI.SetUI(cUI.UI.coinLab);
            return;
        }

        gSimulation.isMenuOpened = true;
        gSimulation.isMenuRedirected = true;
        NGUITools.SetActiveSelf(menuRoot, true);
        PopulateMenuWithUserStats();
        PopulateMenuWithFbInfo();
        UpdateBottomBanner();

        // Marks the menu as the active analytics area and ends the play area; CloseMenuDialog
        // starts it again.
        cAnalyticsInterface.PlayAreaMenu();
        cAnalyticsInterface.PlayAreaEnd();
    }

    private static void PopulateMenuWithUserStats()
    {
        MenuRefs.level.text = cMasterPrefs.Instance.Level.ToString();
        MenuRefs.levelFill.fillAmount = cData.GetXPProgress();

        MenuRefs.coins.text = cMasterPrefs.Instance.Coins.ToString();
        MenuRefs.bucks.text = cMasterPrefs.Instance.Dollars.ToString();
        MenuRefs.spinTokens.text = cMasterPrefs.Instance.SpinTokens.ToString();
        MenuRefs.diamonds.text = cMasterPrefs.Instance.Diamonds.ToString();
        MenuRefs.goldbars.text = cMasterPrefs.Instance.GoldBars.ToString();
        MenuRefs.potions.text = cMasterPrefs.Instance.InstantKarmaCount.ToString();
        MenuRefs.maxRegen.text = cData.GetRegenMax().ToString();

        MenuRefs.maxRegen.text = cData.GetRegenMax().ToString();

        // XP to go is the difference between the exp entries of the next and the current level.
        // For example, 1500 and 1200 show "300"; at kSizeMaxLevel or above, "MAXED" is shown.
        float currentLevelExp = gEconomy.levels[cMasterPrefs.Instance.Level].exp;
        if (cMasterPrefs.Instance.Level < gConstants.kSizeMaxLevel)
        {
            float nextLevelXp = gEconomy.levels[cMasterPrefs.Instance.Level + 1].exp;
            float toNextLevel = nextLevelXp - currentLevelExp;
            MenuRefs.xpToNextLevel.text = toNextLevel.ToString();
        }
        else
        {
            MenuRefs.xpToNextLevel.text = "MAXED";
        }


        MenuRefs.spinStrip.SetActive(true);
        if (cMasterPrefs.Instance.SpinTokens >= 0)
        {
            MenuRefs.spinTokenNotification.SetActive(true);
            MenuRefs.spinTokenLabel.text = cMasterPrefs.Instance.SpinTokens.ToString();
        }
        else
            MenuRefs.spinTokenNotification.SetActive(false);


        // The rate is split into two fields with a zero-padded remainder. For example, 125 becomes
        // "2:05" and 600 becomes "10:00".
        int offlineRegenRate = cData.GetOfflineRegenRate();
        MenuRefs.offlineRegen.text = (offlineRegenRate / 60) + ":";
        if (offlineRegenRate % 60 < 10)
            MenuRefs.offlineRegen.text += "0";
        MenuRefs.offlineRegen.text += (offlineRegenRate % 60);

        // Card ids from 1 to MAX_QUEST show the card's unlocked-cell count against its questCells;
        // any other id shows the fixed completed text.
        int currentCardId = cQuestData.GetCurrentQuestCardInProgressId(cMasterPrefs.Instance.TableId);
        if (currentCardId > 0 && currentCardId <= cQuestData.MAX_QUEST)
        {
            MenuRefs.currentQuestName.text = GetCurrentTierName() + "   [ " + currentCardId + "/70 ]";
            mQuestCard questCard = gEconomy.questCardsList[currentCardId];
            MenuRefs.currentQuestprogress.text = cQuestData.GetUnlockedQuestCellsCount(currentCardId) + " / " + (questCard.questCells);
        }
        else
        {
            MenuRefs.currentQuestName.text = GetCurrentTierName() + "   [ 70/70 ]";
            MenuRefs.currentQuestprogress.text = "12 / 12 ";
        }

        // The fraction is truncated to a whole percent. For example, 0.456 shows "45 % COMPLETED",
        // while the slider gets 0.456 itself.
        float overallProgress = cUpgradesData.GetAllUpgradesProgressPercentage();
        MenuRefs.upgradeProgress.text = ((int)(overallProgress * 100)).ToString();
        MenuRefs.upgradeProgress.text += " % COMPLETED";
        MenuRefs.upgradeProgressBar.sliderValue = overallProgress;
    }

    public static void PopulateMenuWithFbInfo()
    {
        DisplayUsersDp();
        NGUITools.SetActive(cHudDialogs.refs.retrieveBtn, shouldShowRetrieveBtn);

        // The name label is hidden when no Facebook name is known, whether it is null or empty.
        if (string.IsNullOrEmpty(gSimulation.fbUserName))
        {
            NGUITools.SetActive(MenuRefs.fbName.gameObject, false);
        }
        else
        {
            NGUITools.SetActive(MenuRefs.fbName.gameObject, true);
            MenuRefs.fbName.text = gSimulation.fbUserName;
        }
    }


    public static void ShowUserProfile()
    {
        // Stats are refreshed first so the profile panel shows current values.
        PopulateMenuWithUserStats();
        MenuRefs.userProfile.SetActive(true);
    }

    public static void HideUserProfile()
    {
        MenuRefs.userProfile.SetActive(false);
    }

    public static void UpdateBottomBanner()
    {

        // Every banner is hidden first, then at most one is enabled by priority: save game found,
        // level below 3, cells ready, recipe ready, like on Facebook, link Facebook, coins below
        // 10, then the random default.
        int cellsReady = cQuestData.GetReadyToUnlockQuestCellsOfCurrentQuest();
        int recipeComplete = cUpgradesData.GetRecepiesReadyCount();
        bool isFbLoggedIn = cFBStateManager.IsUserLoggedIn();

        MenuRefs.bannersBgStrips.SetActive(true);
        MenuRefs.saveGameFoundBanner.SetActive(false);
        MenuRefs.videoTutorialBanner.SetActive(false);
        MenuRefs.unlockCellsReadyBanner.SetActive(false);
        MenuRefs.upgradesReadyBanner.SetActive(false);
        MenuRefs.rateUsBanner.SetActive(false);
        MenuRefs.linkWithFbBanner.SetActive(false);
        MenuRefs.defaultBannerBucks.SetActive(false);
        MenuRefs.defaultBannerCoins.SetActive(false);
        MenuRefs.defaultBannerDiamonds.SetActive(false);
        MenuRefs.likeOnFbBanner.SetActive(false);

        MenuRefs.linkWithFbBanner.SetActive(false);
        if (shouldShowRetrieveBtn)
        {
            MenuRefs.saveGameFoundBanner.SetActive(true);
            MenuRefs.saveGameLevelLbl.text = usersServerLevel.ToString();
        }
        else
        if (cMasterPrefs.Instance.Level < 3)
        {
            MenuRefs.videoTutorialBanner.SetActive(true);
        }
        else
        if (cellsReady > 0)
        {
            MenuRefs.unlockCellsReadyBanner.SetActive(true);
            MenuRefs.cellsDescLbl.text = cellsReady + " cells ready to unlock";
            MenuRefs.cardNameLbl.text = GetCurrentTierName().ToUpper();
        }
        else
        if (recipeComplete > 0)
        {
            ShowRecipeReadyBanner();
        }
        else
        if (!cMasterPrefs.Instance.UserLikedUsOnFb)
        {
            MenuRefs.likeOnFbBanner.SetActive(true);
        }
        else if (!isFbLoggedIn)
        {
            MenuRefs.linkWithFbBanner.SetActive(true);
        }
        else
        if (cMasterPrefs.Instance.Coins < 10)
        {
            MenuRefs.defaultBannerCoins.SetActive(true);
        }
        else
        {
            // The float range is 0 to 2, so values below 0.9 (about 45% of calls) pick diamonds
            // and the rest pick bucks.
            float diamondsOrBucks = UnityEngine.Random.Range(0.0f, 2.0f);
            UnityEngine.Debug.Log(diamondsOrBucks);
            if (diamondsOrBucks < 0.9)
            {
                MenuRefs.defaultBannerDiamonds.SetActive(true);
            }
            else
            {
                MenuRefs.defaultBannerBucks.SetActive(true);
            }
        }
    }

    private static string GetCurrentTierName()
    {
        // An id of -1 picks a name by table id. Otherwise the first tier constant that the id is
        // below, checked in this order, picks the name, and an id at or past kStormTier keeps the
        // default text.
        string name = "ALL QUEST CARDS COMPLETED";
        int currentQuestCardId = cMasterPrefs.Instance.CurrentQuestCard;
        if (currentQuestCardId == -1)
        {
            name = cMasterPrefs.Instance.TableId == 0 ? "Coin Tornado" : "Pharoh Magic";
            return name;
        }

        if (currentQuestCardId < gConstants.kCanonTier)
        {
            name = "Pharaoh's Magic";
        }
        else
        if (currentQuestCardId < gConstants.kDozerTier)
        {
            name = "Mega Dozer";
        }
        else
        if (currentQuestCardId < gConstants.kWallsTier)
        {
            name = "Dozer Wall";
        }
        else
        if (currentQuestCardId < gConstants.kSuperCannonTier)
        {
            name = "Super Pharaoh's Magic";
        }
        else
        if (currentQuestCardId < gConstants.kSuperMegaDozerTier)
        {
            name = "Super Mega Dozer";
        }
        else
        if (currentQuestCardId < gConstants.kSuperWallsTier)
        {
            name = "Super Dozer Walls";
        }
        else
        if (currentQuestCardId < gConstants.kStormTier)
        {
            name = "Sand Storm";
        }

        return name;
    }

    private static void DisplayUsersDp()
    {
        // The connect button follows login state; when an image exists, it is hidden and the image
        // is shown.
        NGUITools.SetActive(MenuRefs.fbConnectbtn, !cFBStateManager.IsUserLoggedIn());
        if (gSimulation.fbImage == null)
        {
            NGUITools.SetActive(MenuRefs.fbTexture.gameObject, false);
            NGUITools.SetActive(MenuRefs.fbImg.gameObject, true);
        }
        else
        {
            MenuRefs.fbTexture.gameObject.SetActive(true);
            MenuRefs.fbConnectbtn.SetActive(false);
            MenuRefs.fbTexture.gameObject.SetActive(true);

            // Each call builds a new "Unlit/Texture" material for the Facebook image and assigns
            // it to the UITexture when one is present.
            Material UITextureMat = new Material(Shader.Find("Unlit/Texture"));
            UITextureMat.mainTexture = gSimulation.fbImage;

            UITexture ui = MenuRefs.fbTexture.GetComponent<UITexture>();

            if (ui != null && gSimulation.fbImage != null && UITextureMat != null)
            {
                MenuRefs.fbTexture.GetComponent<UITexture>().material = UITextureMat;
            }

            NGUITools.SetActive(MenuRefs.fbImg.gameObject, false);
        }
    }

    public static void CloseMenuDialog()
    {
        // Releases the dialog-busy flag and clears both menu flags set by ShowMenuDialog, then
        // resumes play-area analytics.
        cHudDialogs.dialogBusy = false;
        gSimulation.isMenuRedirected = false;
        gSimulation.isMenuOpened = false;
        cAnalyticsInterface.PlayAreaStart();
        refs.menuDlgGroup.SetActive(false);
    }

    public static void UpdateRetrieveBtn()
    {
        // Refreshes the banner too, since shouldShowRetrieveBtn also picks the top banner.
        if (cHudDialogs.refs != null && cHudDialogs.refs.retrieveBtn != null)
        {
            NGUITools.SetActive(cHudDialogs.refs.retrieveBtn, shouldShowRetrieveBtn);
            UpdateBottomBanner();
        }
    }

    private static void ShowRecipeReadyBanner()
    {
        // Ready upgrades are searched in the order chip, karma, special, and the first id other
        // than -1 wins. For example, chip id 3 gives name index 2 and icon "img_icon_coin_3".
        int id = cUpgradesData.GetFirstUpgradeReadyId(UpgradeType.Chip);
        string recipeIconName = string.Empty;
        string recipeName = string.Empty;

        if (id != -1)
        {
            tabToOpen = UpgradeType.Chip;
            recipeName = recipecompleteCoinText[id - 1];
            recipeIconName = "img_icon_coin_" + id;
        }
        else
        {
            id = cUpgradesData.GetFirstUpgradeReadyId(UpgradeType.Karma);
            if (id != -1)
            {
                tabToOpen = UpgradeType.Karma;
                recipeIconName = GetKarmaUpgradeSpriteName(id);
                recipeName = GetKarmaUpgradeName(id);
            }
            else
            {
                id = cUpgradesData.GetFirstUpgradeReadyId(UpgradeType.Special);
                if (id != -1)
                {
                    tabToOpen = UpgradeType.Special;
                    recipeName = recipecompleteSpecialText[id - 1];
                    recipeIconName = "img_icon_special_" + id;
                }
            }
        }

        idToFocus = id - 1;

        // With no ready upgrade of any type, id stays -1, so idToFocus becomes -2 and the bucks
        // banner is shown instead.
        if (string.IsNullOrEmpty(recipeIconName) || string.IsNullOrEmpty(recipeName))
        {
            Debug.Log("this condition should not have met!!!!");
            MenuRefs.defaultBannerBucks.SetActive(true);
            return;
        }

        MenuRefs.upgradesReadyBanner.SetActive(true);
        MenuRefs.upgradesReadyName.text = recipeName;
        MenuRefs.upgradesReadyImg.spriteName = recipeIconName;
    }

    private static string GetKarmaUpgradeSpriteName(int karmaId)
    {
        // A base karma id is swapped for its super power-up id once the matching super tier card
        // is revealed, and the result picks the icon at index karmaId-1.
        if (karmaId == cKarma.PHARAOH_MAGIC && cQuestData.IsQuestCardRevealed(gConstants.kSuperCannonTier))
        {
            karmaId = gConstants.kPowerUpSuperCanon;
        }
        else
        if (karmaId == cKarma.MONKEY_MEGA_DOZER && cQuestData.IsQuestCardRevealed(gConstants.kSuperMegaDozerTier))
        {
            karmaId = gConstants.kPowerUpSuperMegaDozer;
        }
        else
        if (karmaId == cKarma.DOZER_WALL && cQuestData.IsQuestCardRevealed(gConstants.kSuperWallsTier))
        {
            karmaId = gConstants.kPowerUpSuperWalls;
        }

        return recipecompleteKarmaCoins[karmaId - 1];
    }

    private static string GetKarmaUpgradeName(int karmaId)
    {
        // Applies the same substitution as GetKarmaUpgradeSpriteName so the banner's name and icon
        // stay paired.
        if (karmaId == cKarma.PHARAOH_MAGIC && cQuestData.IsQuestCardRevealed(gConstants.kSuperCannonTier))
        {
            karmaId = gConstants.kPowerUpSuperCanon;
        }
        else
        if (karmaId == cKarma.MONKEY_MEGA_DOZER && cQuestData.IsQuestCardRevealed(gConstants.kSuperMegaDozerTier))
        {
            karmaId = gConstants.kPowerUpSuperMegaDozer;
        }
        else
        if (karmaId == cKarma.DOZER_WALL && cQuestData.IsQuestCardRevealed(gConstants.kSuperWallsTier))
        {
            karmaId = gConstants.kPowerUpSuperWalls;
        }

        return recipecompleteKarmaText[karmaId - 1];
    }
}
