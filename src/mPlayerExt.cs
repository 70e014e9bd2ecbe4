/*
 * Holds the player's extended save state, which covers XP recovery, notifications, karma upgrades,
 * achievements, quest cards, jungle table items, analytics counters and assorted flags, and reads
 * it from Unity PlayerPrefs. Load first has the shared gPlayer.storedPrizes reload its prize
 * grids. It then rebuilds XP, deserializes the XML-backed collections and reads scalar keys
 * through the typed Load helpers. On the first run before the jungle table flag is set, it
 * migrates legacy prize and four-card quest data instead of reading the extended quest cards.
 * SetDefaultData fills the same fields with new-user values without reading any preference.
 * Several missing keys fall back to values that differ from the field initializers, so a loaded
 * object can differ from a fresh one.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml.Serialization;
using System.Text;

public class mPlayerExt
{

    #region Private Constants

    /// <summary>
    /// Two, the same as the first dimension of every prize grid in mStoredPrizes.
    /// </summary>
    public const int numberOfTables = 2;

    /// <summary>
    /// Load passes this as the default to LoadString and then compares the result with it to decide
    /// whether an XML blob was stored, so a key holding this exact value is treated as absent.
    /// </summary>
    public const string kStringNotFound = "";
    private const int kIntNotFound = 0;
    private const float kFloatNotFound = 0f;
    private const double kDoubleNotFound = 0d;
    private const bool kBoolNotFound = false;
    public const int kTableIdNotFound = 0;

    private const string kExtPrefCoinScore = "kExtPrefCoinScore";

    /// <summary>
    /// Each string is the exact PlayerPrefs key on disk, so changing one makes values saved under
    /// the old key unreachable.
    /// </summary>
    private const string kNotificationData = "NotificationData";
    private const string kAppReviewed = "kAppReviewed";
    private const string kXPUpdate = "kXPUpdate1";
    private const string kNewUserPrizeList = "kNewUserPrizeList";
    private const string kCoinScore = "kCoinScore";
    private const string kInstantKarma = "kInstantKarmaCount";
    private const string kBonusCoins = "kBonusCoins";
    private const string kQuestCardsState = "kQuestCardsState";
    private const string kQuestCardsStateExt = "kQuestCardsStateExt";
    /// <summary>
    /// Default for musicState when its key is absent in Load, unlike the "false" set by the field
    /// initializer and by SetDefaultData.
    /// </summary>
    public const string kMusicStateNotFound = "true";
    private const string kMusicState = "kMusicState";
    private const string kKarmaUpgrades = "kKarmaUpgrades";
    private const string kLevelPowerupTornado = "kLevelPowerupTornado";
    private const string kLevelPowerupSpirt = "kLevelPowerupSpirt";
    private const string kLevelPowerupPigme = "kLevelPowerupPigme";
    private const string kLevelPowerupMonkeyDrum = "kLevelPowerupMonkeyDrum";
    private const string kLevelPowerupAngryMonkey = "kLevelPowerupAngryMonkey";
    private const string kLevelPowerupFence = "kLevelPowerupFence";
    private const string kAchievements = "kAchievements";
    private const string kLoginDlgShown = "kLoginDlgShown";
    private const string kLoginDlgCanceled = "kLoginDlgCanceled";
    private const string kXPToNextLevel = "kXPToNextLevel";
    private const string kXPProgress = "kXPProgress";
    private const string kAppVersion = "kAppVersion";
    private const string kFreeSpinWaitTimer = "kFreeSpinWaitTimer";
    private const string kAjustChipsLevel = "kAjustChipsLevel";
    private const string kGetPoolList = "kGetPoolList";
    private const string kIsPayingUser = "kIsPayingUser";
    private const string kPaidUserEventSent = "kPaidUserEventSent";
    private const string kFbRetriveDialogShown = "kFbRetriveDialogShown";
    private const string kHallOfFameDialogShown = "kHallOfFameDialogShown";
    private const string kJungleUnlockDialogShown = "kJungleUnlockDialogShown";
    private const string kJungleLoadedFirstTime = "kJungleLoadedFirstTime";
    private const string kCurrentTier = "kCurrentTier";
    private const string kSetPrizeBar = "kSetPrizeBar";
    private const string kIsUpdatedToJungleTable = "kIsUpdatedToJungleTable";
    private const string kLastSpawnedPrizeId = "kLastSpawnedPrizeId";
    private const string kTimeToAwardSpin = "kTimeToAwardSpin";
    private const string KMaxLevelChipCount = "KMaxLevelChipCount";
    private const string KTotalPrizesForOceanTable = "KTotalPrizesForOceanTable";
    private const string kAnalyticsBucketStart = "kAnalyticsBucketStart";
    private const string kAnalyticsBucketCap = "kAnalyticsBucketCap";
    private const string kAnalyticsLastTimeStamp = "kAnalyticsLastTimeStamp";
    private const string kAnalyticsSessionCount = "kAnalyticsSessionCount";
    private const string kAnalyticsBankedCoins = "kAnalyticsBankedCoins";
    private const string kAnalyticsDroppedPrizes = "kAnalyticsDroppedPrizes";
    private const string kAnalyticsTapJoyCoins = "kAnalyticsTapJoyCoins";
    private const string kAnalyticsAdColonyCoins = "kAnalyticsAdColonyCoins";
    private const string kAnalyticsAdColonyBucks = "kAnalyticsAdColonyBucks";
    private const string kAnalyticsAdColonyTokens = "kAnalyticsAdColonyTokens";
    private const string kAnalyticsFlurryCoins = "kAnalyticsFlurryCoins";
    private const string kAnalyticsPrizeSellCoins = "kAnalyticsPrizeSellCoins";
    private const string kAnalyticsPrizeSellBucks = "kAnalyticsPrizeSellBucks";
    private const string kAnalyticsQuestTimer = "kAnalyticsQuestTimer";
    private const string kAnalyticsQuestInProgress = "kAnalyticsQuestInProgress";
    private const string kAnalyticsOldQuestInProgress = "kAnalyticsOldQuestInProgress";
    private const string kSpawnPool = "kSpawnPool";
    private const string kVodoSpawnPool = "kVodoSpawnPool";
    private const string kNotNeededPool = "kNotNeededPool";
    private const string kRecentPrizes = "kRecentPrizes";
    private const string kVodoRecentPrizes = "kVodoRecentPrizes";
    private const string kTableItems_Jungle = "kTableItems_Jungle"; // a list of powerups, decals and props to spawn on jungle table.
    private const string kUserId = "kUserId";
    private const string kTableId = "kTableId";
    private const string kPrizeDroperCoins = "kPrizeDroperCoins";
    #endregion
    #region Serializable Fields

    // -- Prize List (Prize Table) ----------------------------------------------------

    public int tableId = 0;
    public float spawnCometCoin = 0;
    // -- Prize List (Prize Table) ----------------------------------------------------
    //This is when we remind the player to login in next popup(user currently not logged in)
    public float loginDailogShownTime = 0f;
    //This is the user press no to login(in the login popup)
    public int loginDailogCanceled = 0;

    /// <summary>
    /// Load gives true when the key is absent.
    /// </summary>
    public bool setPrizeBar = true;//overide to pull prize list and re-populate prizebar
    //
    public int bonusCoins;//get free chips, per lvl up(only for player who never visit table one)

    /// <summary>
    /// Neither Load nor SetDefaultData assigns these lists, and ClearJunkPoolPrefsOnDisk clears
    /// only the stored keys of the first three, not the lists themselves.
    /// </summary>
    public List<mPoolPrize> spawnPool = new List<mPoolPrize>();
    public List<mPoolPrize> vodooSpawnPool = new List<mPoolPrize>();
    public List<mPoolPrize> notNeededPool = new List<mPoolPrize>();
    public List<mPoolPrize> recentPrizes = new List<mPoolPrize>();
    public List<mPoolPrize> vodoRecentPrizes = new List<mPoolPrize>();

    /// <summary>
    /// Load replaces this list only when stored XML exists; SetDefaultData resets it to a new empty
    /// list.
    /// </summary>
    public List<mTableItem> tableItems_Jungle = new List<mTableItem>(); // a list of powerups, decals and props to spawn on jungle table.
    // -- Notification Info -------------------------------------

    public cNotifications.NotificationInfo notificationInfo;
    // --------------------------------------------------------------------
    //
    public bool isUpdatedToJungleTable = false;

    //-- Coin Score ----------------------------------------------------------------
    public int coinScore;

    //-- Power-Ups ---------------------------------------------------------------

    public int instantKarmaCount;

    //-- Music JungleTable-----------
    public string musicState = "false";//only supported by jungletable

    public string appReviewed = string.Empty;

    //-- Quest Card Collection -------------------------------------

    public mQuestCardState[] questCards = new mQuestCardState[4];

    /// <summary>
    /// InitializeQuestCard writes indices 0 to 63 and needs at least 64 entries, but Load can
    /// replace the array with a deserialized one whose length comes from the stored XML.
    /// </summary>
    public mQuestCardState[] questCardsExt = new mQuestCardState[64];

    //-- Karma Upgrades --------------------------------------------

    public mUpgradeSlot[] karmaUpgrades = new mUpgradeSlot[100];

    /// <summary>
    /// Every powerup level starts at 1, and Load also uses 1 when a key is absent.
    /// </summary>
    public int levelPowerupTornado = 1;
    public int levelPowerupSpirt = 1;
    public int levelPowerupPigme = 1;
    public int levelPowerupMonkeyDrum = 1;
    public int levelPowerupAngryMonkey = 1;
    public int levelPowerupFence = 1;
    //-- Achievements ----------------------------------------------

    public int[] achievements = new int[100];

    public double freeSpinWaitTimer = 0;

    //XP & Level Up-------------------------------------------------
    //*need to save here in PlayerExt so when loading user, still have UI data for users who never reach level 1000
    public int XPToNextLevel = -1;
    /// <summary>
    /// Fraction of the way from the current level's XP threshold to the next, read back by Load's
    /// XP recovery; it is -1 here and after SetDefaultData but 0 after Load when the key is absent.
    /// </summary>
    public float XPProgress = -1;
    public bool isPayingUser = false;
    public bool paidUserEventSent = false;
    public bool fbRetriveDialogShown = false;
    public bool hallOfFameDialogShown = false;
    public bool jungleUnlockDialogShown = false;  //when true this will not show jungle unlock dialogue again
    //
    public bool adjustChipsLevel = true;
    public int maxLevelChipCount = 0;
    //
    public bool getPoolList = true;
    public int lastSpawnedPrizeId = 1;
    /// <summary>
    /// Set to local time at construction; Load overwrites it from an XML-serialized DateTime or, if
    /// absent, with kDateTimeNotFound.
    /// </summary>
    public DateTime timeToAwardSpin = System.DateTime.Now;

    public int totalPrizesForOceanTable = 0;
    //-- Query Params ------
    //
    public string userId = string.Empty;
    // ---------------------------------------------------------------------
    //Analytic vars : start
    public int analyticsBucketStart = -1;
    /// <summary>
    /// Starts at 10 here and in SetDefaultData, but Load uses -1 when the key is absent, as it does
    /// for analyticsBucketStart.
    /// </summary>
    public int analyticsBucketCap = 10;
    public double analyticsLastTimeStamp = 0;
    public int analyticsSessionCount = 0;
    public int analyticsBankedCoins = 0;
    public int analyticsDroppedPrizes = 0;
    public int analyticsTapJoyCoins = 0;
    public int analyticsAdColonyCoins = 0;
    public int analyticsAdColonyBucks = 0;
    public int analyticsAdColonyTokens = 0;
    public int analyticsFlurryCoins = 0;
    public int analyticsPrizeSellCoins = 0;
    public int analyticsPrizeSellBucks = 0;
    public double analyticsQuestTimer = 0;
    public string analyticsQuestInProgress = "false";
    public string analyticsOldQuestInProgress = string.Empty;
    public int prizeDropperCoins = 0;
    //
    private DateTime kDateTimeNotFound = System.DateTime.Now;
    public string kStringTrue = "true";
    public string kStringFalse = "false";

    /// <summary>
    /// Only this initializer and SetDefaultData use the release version; after Load an absent key
    /// leaves kStringNotFound instead.
    /// </summary>
    public string appVersion = gSimulation.releaseVersion;//set releaseVersion as version on player

    // ---------------------------------------------------------------------
    #endregion

    #region Public Functions
    /************   Load Player Extended Data - from PlayerPrefs *************/
    /* loads all of the player ext data */

    /// <summary>
    /// Load
    /// </summary>
    public bool Load()
    {
        // Reloads the shared prize grids first, because LoadPrizeData reallocates every grid;
        // running it after the migration below would wipe the prizes copied there.
        LoadStoredPrizes();

        // Read before the XP block because that block may reuse the stored fraction.
        XPProgress = LoadFloat(kXPProgress, kFloatNotFound);

        //if playerpref xp cannot be found - likely a new release or a returning player transfering to jungle table
        if (gPlayer.data.level < gConstants.kSizeMaxLevel)
        {
			// The guard keeps level below kSizeMaxLevel before levels[level + 1] is read; players
			// at the cap skip XP recovery entirely.
			XPToNextLevel = LoadInt(kXPToNextLevel, kIntNotFound);
			//1)for new release and xp lost users only
			float xpProg = kFloatNotFound;
			// Zero here is kIntNotFound, meaning no stored value, so the player is placed 95% of
			// the way through the current level.
			if (XPToNextLevel == 0)
            {
				Debug.Log("Existing player and pref xptonextlevel not found.......");
				xpProg = 0.95f;
            }
			else if (XPToNextLevel != gEconomy.levels[gPlayer.data.level + 1].exp)
            {  //2)for cases where player quits game midway during lvl up line display
				// A stored target that no longer matches the next level's threshold reuses the
				// saved progress fraction instead.
				xpProg = XPProgress;
            }

			// Still zero means neither case applied, or the saved fraction was itself 0, so xp is
			// left unchanged.
			if (xpProg != kFloatNotFound)
            {
				float currentLevelXP = gEconomy.levels[gPlayer.data.level].exp;
				float nextLevelXP = gEconomy.levels[gPlayer.data.level + 1].exp;
				float xpDiff = nextLevelXP - currentLevelXP;
				// Interpolates between the two thresholds; for example, thresholds of 1000 and
				// 2000 with xpProg 0.95 give 1000 × 0.95 + 1000 = 1950, and the cast truncates any
				// fraction.
				gPlayer.data.xp = (int)(xpDiff * xpProg + currentLevelXP);
			}
		}

        //-- Load Notification Info -----------------------------------------
        string xmlString = LoadString(kNotificationData, kStringNotFound);
        // When nothing is stored, notificationInfo keeps whatever it held before Load.
        if (xmlString != kStringNotFound)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(cNotifications.NotificationInfo));
            StringReader stringReader = new StringReader(xmlString);
            notificationInfo = (cNotifications.NotificationInfo)xmlSerializer.Deserialize(stringReader);
        }
        //------------------------------------------------------------------------

        //-- Load Karma Upgrades ---------------------------------------------

        xmlString = LoadString(kKarmaUpgrades, kStringNotFound);
        // When nothing is stored, InitializeKarmaUpgrades resets the existing array in place,
        // which must hold at least 100 slots, as the initializer and SetDefaultData provide.
        if (xmlString != kStringNotFound)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(mUpgradeSlot[]));
            StringReader stringReader = new StringReader(xmlString);
            karmaUpgrades = (mUpgradeSlot[])xmlSerializer.Deserialize(stringReader);
        }
        else
        {
            //Not Found - If Not Found it Will Have To Still Initialize Here
            InitializeKarmaUpgrades();
        }

        //-- Load Achievements ---------------------------------------------

        xmlString = LoadString(kAchievements, kStringNotFound);
        // When nothing is stored, the current array's first 100 entries are zeroed in place rather
        // than a new array being created.
        if (xmlString != kStringNotFound)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(int[]));
            StringReader stringReader = new StringReader(xmlString);
            achievements = (int[])xmlSerializer.Deserialize(stringReader);
        }
        else
        {
            //Not Found - If Not Found it Will Have To Still Initialize Here
            InitializeAchievements();
        }
        //-- Load Jungle Table Items ----------
        xmlString = LoadString(kTableItems_Jungle, kStringNotFound);
        if (xmlString != kStringNotFound)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<mTableItem>));
            StringReader stringReader = new StringReader(xmlString);
            tableItems_Jungle = (List<mTableItem>)xmlSerializer.Deserialize(stringReader);
        }
        musicState = LoadString(kMusicState, kMusicStateNotFound);
        appReviewed = LoadString(kAppReviewed, kStringNotFound);
        //---------------------------

        tableId = LoadInt(kTableId, kIntNotFound);
        coinScore = LoadInt(kCoinScore, kIntNotFound);
        prizeDropperCoins = LoadInt(kPrizeDroperCoins, kIntNotFound);
        instantKarmaCount = LoadInt(kInstantKarma, kIntNotFound);
        // Read again here without a level check, so the value is also set for players at the level
        // cap, for whom the earlier read is skipped.
        XPToNextLevel = LoadInt(kXPToNextLevel, kIntNotFound);
        bonusCoins = LoadInt(kBonusCoins, kIntNotFound);
        totalPrizesForOceanTable = LoadInt(KTotalPrizesForOceanTable, kIntNotFound);

        //Analytics : start
        analyticsBucketStart = LoadInt(kAnalyticsBucketStart, -1);
        analyticsBucketCap = LoadInt(kAnalyticsBucketCap, -1);
        analyticsSessionCount = LoadInt(kAnalyticsSessionCount, kIntNotFound);
        analyticsBankedCoins = LoadInt(kAnalyticsBankedCoins, kIntNotFound);
        analyticsDroppedPrizes = LoadInt(kAnalyticsDroppedPrizes, kIntNotFound);
        analyticsTapJoyCoins = LoadInt(kAnalyticsTapJoyCoins, kIntNotFound);
        analyticsAdColonyCoins = LoadInt(kAnalyticsAdColonyCoins, kIntNotFound);
        analyticsAdColonyBucks = LoadInt(kAnalyticsAdColonyBucks, kIntNotFound);
        analyticsAdColonyTokens = LoadInt(kAnalyticsAdColonyTokens, kIntNotFound);
        analyticsFlurryCoins = LoadInt(kAnalyticsFlurryCoins, kIntNotFound);
        analyticsPrizeSellCoins = LoadInt(kAnalyticsPrizeSellCoins, kIntNotFound);
        analyticsPrizeSellBucks = LoadInt(kAnalyticsPrizeSellBucks, kIntNotFound);
        // LoadDouble ignores the default passed in, so an absent key gives 0 whatever is supplied.
        analyticsQuestTimer = LoadDouble(kAnalyticsQuestTimer, kDoubleNotFound);
        analyticsLastTimeStamp = LoadDouble(kAnalyticsLastTimeStamp, kDoubleNotFound);
        analyticsQuestInProgress = LoadString(kAnalyticsQuestInProgress, kStringNotFound);
        analyticsOldQuestInProgress = LoadString(kAnalyticsOldQuestInProgress, kStringNotFound);
        //Analytics : end
        //Karma Upgrade items : start
        levelPowerupTornado = LoadInt(kLevelPowerupTornado, 1);
        levelPowerupSpirt = LoadInt(kLevelPowerupSpirt, 1);
        levelPowerupPigme = LoadInt(kLevelPowerupPigme, 1);
        levelPowerupFence = LoadInt(kLevelPowerupFence, 1);
        levelPowerupMonkeyDrum = LoadInt(kLevelPowerupMonkeyDrum, 1);
        levelPowerupAngryMonkey = LoadInt(kLevelPowerupAngryMonkey, 1);
        //Karma Upgrade items : end
        float utcTime = (float)(cNotifications.ConvertToUnixTimestamp(System.DateTime.UtcNow) - 90000d);

        // An absent key reads as the current Unix timestamp less 90000, while SetDefaultData uses
        // the current timestamp itself.
        loginDailogShownTime = LoadFloat(kLoginDlgShown, utcTime);
        loginDailogCanceled = LoadInt(kLoginDlgCanceled, kIntNotFound);
        userId = LoadString(kUserId, kStringNotFound);
        timeToAwardSpin = LoadDateTime(kTimeToAwardSpin, kDateTimeNotFound);

        appVersion = LoadString(kAppVersion, kStringNotFound);
        freeSpinWaitTimer = LoadDouble(kFreeSpinWaitTimer, kDoubleNotFound);
        // These flags are stored as strings, not PlayerPrefs ints, and are parsed by LoadBool.
        adjustChipsLevel = LoadBool(kAjustChipsLevel, true);
        isPayingUser = LoadBool(kIsPayingUser, false);
        paidUserEventSent = LoadBool(kPaidUserEventSent, false);
        fbRetriveDialogShown = LoadBool(kFbRetriveDialogShown, false);
        hallOfFameDialogShown= LoadBool(kHallOfFameDialogShown, false);
		jungleUnlockDialogShown= LoadBool(kJungleUnlockDialogShown, false);
		setPrizeBar = LoadBool(kSetPrizeBar,true);
        isUpdatedToJungleTable = LoadBool(kIsUpdatedToJungleTable, kBoolNotFound);
        // The tier goes into gSimulation rather than this object; an absent key gives 1.
        gSimulation.currentTier = LoadInt(kCurrentTier, 1);
        //Convert old cards setup to new version of jungle cards
        if (!isUpdatedToJungleTable)
        {
            // Runs while isUpdatedToJungleTable is false, including when its key is absent. It
            // copies legacy per-prize data into table 0 of the shared grid, then builds 64 fresh
            // quest cards to receive the old four.
            getPreviouslyStoredPrizes();
            InitializeQuestCard();

            xmlString = LoadString(kQuestCardsState, kStringNotFound);


            // A placeholder that is replaced only when legacy quest-card XML exists; otherwise
            // only the fresh cards remain.
            mQuestCardState[] oldQuestCards = new mQuestCardState[4];
            if (xmlString != kStringNotFound)
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(mQuestCardState[]));
                StringReader stringReader = new StringReader(xmlString);
                oldQuestCards = (mQuestCardState[])xmlSerializer.Deserialize(stringReader);

                // Copies the first four legacy cards over cards 0 to 3. The stored array needs at
                // least four cards with twelve cells each or indexing throws; the target cards are
                // never null because InitializeQuestCard just filled them.
                for (int i = 0; i < 4; ++i)
                {
                    questCardsExt[i].Id = oldQuestCards[i].Id;
                    questCardsExt[i].cardLockState = oldQuestCards[i].cardLockState;
                    questCardsExt[i].cardRevealState = oldQuestCards[i].cardRevealState;
                    for (int j = 0; j < 12; ++j)
                    {
                        questCardsExt[i].cellsStateList[j] = oldQuestCards[i].cellsStateList[j];
                    }
                }
            }
            // The flag is set in memory only, and the early return skips reading the extended
            // quest-card key, so the cards built above are kept.
            isUpdatedToJungleTable = true;
            return true;
        }
        //-- Load Quest Cards ---------------------------------------------
        xmlString = LoadString(kQuestCardsStateExt, kStringNotFound);
        // Stored extended cards replace the array wholesale; otherwise 64 fresh cards are built.
        if (xmlString != kStringNotFound)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(mQuestCardState[]));
            StringReader stringReader = new StringReader(xmlString);
            questCardsExt = (mQuestCardState[])xmlSerializer.Deserialize(stringReader);
        }
        else
        {
            //Not Found - If Not Found it Will Have To Still Initialize Here
            InitializeQuestCard();
        }
        
        // Every path returns true; a deserialization failure throws rather than returning false.
        return true;
    }

    /// <summary>
    /// Overwrites the three pool keys in place, so the keys remain present. The in-memory pool
    /// lists are not touched, and PlayerPrefs.Save is not called here.
    /// </summary>
    public void ClearJunkPoolPrefsOnDisk()
    {
        string prefCleared = string.Empty;
        PlayerPrefs.SetString(kSpawnPool, prefCleared);
        PlayerPrefs.SetString(kVodoSpawnPool, prefCleared);
        PlayerPrefs.SetString(kNotNeededPool, prefCleared);
    }
    #endregion

    #region Private Methods
    /// <summary>
    /// Builds 64 new cards whose Id equals their index. Only card 0 is unlocked, all twelve cells
    /// start false, and cardRevealState keeps its type default.
    /// </summary>
    private void InitializeQuestCard()
    {
        for (int i = 0; i < 64; i++)
        {
            mQuestCardState card = new mQuestCardState();
            card.Id = i;
            if (i == 0)
            {
                card.cardLockState = false;
            }
            else
            {
                card.cardLockState = true;
            }
            card.cellsStateList = new bool[12];
            for (int j = 0; j < 12; j++)
            {
                card.cellsStateList[j] = false;
            }
            questCardsExt[i] = card;
        }
    }

    /// <summary>
    /// Writes the first 100 slots in place, marking each as SlotState.none with a research start of
    /// the current local time.
    /// </summary>
    private void InitializeKarmaUpgrades()
    {
        for (int i = 0; i < 100; ++i)
        {
            karmaUpgrades[i].slotState = SlotState.none;
            karmaUpgrades[i].researchStartTime = DateTime.Now;
        }
    }

    private void InitializeAchievements()
    {
        for (int i = 0; i < 100; ++i)
        {
            achievements[i] = 0;
        }
    }

    /// <summary>
    /// Every caller passes its own default.
    /// </summary>
    private int LoadInt(string key, int defaultValue)
    {
        return PlayerPrefs.GetInt(key, defaultValue);
    }

    private string LoadString(string key, string defaultValue)
    {
        return PlayerPrefs.GetString(key, defaultValue);
    }

    private float LoadFloat(string key, float defaultValue)
    {
        return PlayerPrefs.GetFloat(key, defaultValue);
    }

    private double LoadDouble(string key, double defaultValue)
    {
        string strVal = PlayerPrefs.GetString(key, string.Empty);

        if (strVal.Equals(string.Empty))
        {
            return 0d;
        }

        return Convert.ToDouble(strVal);
    }

    private bool LoadBool(string key, bool defaultValue)
    {
        // An absent key returns defaultValue. Only an exact, case-sensitive match with kStringTrue
        // gives true, so "True" or any other text reads as false.
        string boolString = PlayerPrefs.GetString(key, string.Empty);
        if (boolString.Equals(string.Empty))
        {
            return defaultValue;
        }

        if (boolString.Equals(kStringTrue))
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    private DateTime LoadDateTime(string key, DateTime defaultValue)
    {
        // Expects a DateTime serialized as XML; an absent key returns defaultValue.
        string strVal = PlayerPrefs.GetString(key, string.Empty);
        if (strVal.Equals(string.Empty))
        {
            return defaultValue;
        }

        XmlSerializer xmlSerializer = new XmlSerializer(typeof(DateTime));
        StringReader stringReader = new StringReader(strVal);
        return (DateTime)xmlSerializer.Deserialize(stringReader);
    }

    private void LoadStoredPrizes()
    {
        // Called on the shared instance, so the grids LoadPrizeData reallocates are the same ones
        // LoadArray fills.
        gPlayer.storedPrizes.LoadPrizeData();
    }


    /// <summary>
    /// For each of the three tiers, copies legacy gPlayer.data.prizeN[i] into table 0 of the shared
    /// grid; for example, data.prize3[2] lands in prize3[0, 2].
    /// </summary>
    private mStoredPrizes getPreviouslyStoredPrizes()
    {
        Debug.Log("*********** Get Previously Stored Prizes");
        mStoredPrizes oldArray = new mStoredPrizes();
        for (int i = 0; i < 3; i++)
        {
            gPlayer.storedPrizes.prize1[0, i] = gPlayer.data.prize1[i];
            gPlayer.storedPrizes.prize2[0, i] = gPlayer.data.prize2[i];
            gPlayer.storedPrizes.prize3[0, i] = gPlayer.data.prize3[i];
            gPlayer.storedPrizes.prize4[0, i] = gPlayer.data.prize4[i];
            gPlayer.storedPrizes.prize5[0, i] = gPlayer.data.prize5[i];
            gPlayer.storedPrizes.prize6[0, i] = gPlayer.data.prize6[i];
            gPlayer.storedPrizes.prize7[0, i] = gPlayer.data.prize7[i];
            gPlayer.storedPrizes.prize8[0, i] = gPlayer.data.prize8[i];
            gPlayer.storedPrizes.prize9[0, i] = gPlayer.data.prize9[i];
            gPlayer.storedPrizes.prize10[0, i] = gPlayer.data.prize10[i];

        }
        return oldArray;
    }

    /// <summary>
    /// Applies new-user values without reading PlayerPrefs and marks the jungle migration as done.
    /// Fields not assigned here keep their current values, such as userId, isPayingUser, the dialog
    /// flags, setPrizeBar, getPoolList, timeToAwardSpin and the pool lists.
    /// </summary>
    public void SetDefaultData()
    {
        spawnCometCoin = 0;
        // The current timestamp, unlike Load's fallback of now minus 90000.
        loginDailogShownTime = (float)cNotifications.ConvertToUnixTimestamp(System.DateTime.UtcNow);
        loginDailogCanceled = 0;

        bonusCoins = 30;
        adjustChipsLevel = true;


        notificationInfo = new cNotifications.NotificationInfo();
        coinScore = 0;
        instantKarmaCount = 3; // 3 by default for new users
        musicState = "false";
		appReviewed = string.Empty;
        XPToNextLevel = -1;
        XPProgress = -1;

        questCardsExt = new mQuestCardState[64];

        // A new array that is not passed through InitializeKarmaUpgrades, so every slot holds its
        // element type's default.
        karmaUpgrades = new mUpgradeSlot[100];

        levelPowerupTornado = 1;
        levelPowerupSpirt = 1;
        levelPowerupFence = 1;
        levelPowerupMonkeyDrum = 1;
        levelPowerupAngryMonkey = 1;
        levelPowerupPigme = 1;
        achievements = new int[100];
        freeSpinWaitTimer = 0;

        isUpdatedToJungleTable = true;

        //Analytic vars : start
        analyticsBucketStart = -1;
        analyticsBucketCap = 10;
        analyticsLastTimeStamp = 0;
        analyticsSessionCount = 0;
        analyticsBankedCoins = 0;
        analyticsDroppedPrizes = 0;
        analyticsTapJoyCoins = 0;
        analyticsAdColonyCoins = 0;
        analyticsAdColonyBucks = 0;
        analyticsAdColonyTokens = 0;
        analyticsFlurryCoins = 0;
        analyticsPrizeSellCoins = 0;
        analyticsPrizeSellBucks = 0;
        analyticsQuestTimer = 0;
        prizeDropperCoins = 0;

        appVersion = gSimulation.releaseVersion;//set version in vars

        analyticsOldQuestInProgress = string.Empty;
        analyticsQuestInProgress = kStringFalse;
        //Analytic vars : end
        InitializeQuestCard();
        // Replaces the shared prize grid with a fresh one, discarding any prizes loaded earlier.
        gPlayer.storedPrizes = new mStoredPrizes();

        tableId = 0;

        tableItems_Jungle = new List<mTableItem>();
	}


	/// <summary>
	/// Prefix of every stored-prize key. LoadArray appends the table, tier and prize id, so table
	/// 1, tier index 2 and prize 10 give "kStoredPrizes1210".
	/// </summary>
	public static string kStoredPrizes = "kStoredPrizes";

	#endregion
}
