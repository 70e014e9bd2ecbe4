/*
 * Holds program-wide configuration and runtime state as static members: fixed identifiers and tier
 * numbers, store and service links, release parameters, gameplay tuning values, and counters,
 * stamps and flags that change during play. Nothing here computes anything. Other code reads and
 * writes these fields directly, so a changed default takes effect everywhere it is read.
 */
using UnityEngine;
using System.Collections.Generic;

public static class gSimulation
{
    /// <summary>
    /// Being const, these values are copied into each referencing site at compile time, so changing
    /// them requires rebuilding all code that uses them.
    /// </summary>
    public const string APPID = "CP_Egypt";
    public const string AppName = "Pharaoh's Party";

    public const int cannonTier = 1;
    public const int shieldTier = 2;
    public const int dozerTier = 3;
    public const int tornadoTier = 4;

    #region Urls
    public static string helpURL = "http://help.example/";

    public static string checkVersionURL = "http://www.google.com.pk/";
    public static string goodleStoreURL = "https://play.google.com/store/apps/details?id=YOUR_PACKAGE_ID";
    public static string amazonURL = "http://www.amazon.com/gp/product/YOUR_AMAZON_PRODUCT_ID";
    public static string appStoreURL = "https://itunes.apple.com/app/idYOUR_APP_STORE_ID";
    public static string Wp8StoreURL = "http://windowsphone.com/s?appid=YOUR_WP8_APP_ID";
    public static string windows10StoreUrl = "https://www.microsoft.com/store/apps/YOUR_WINDOWS_STORE_ID";
    public static string assetBundleURL_Live = "http://assets.example/game_data/production/";

    /// <summary>
    /// The asset bundle URL dev.
    /// </summary>
    public static string assetBundleURL_Dev = "http://assets.example/game_data/dev/";
    public static string tutorialVideoUrl = "https://www.youtube.com/watch?v=YOUR_VIDEO_ID";
    public static string fbLikePageUrl = "https://www.facebook.com/YOUR_PAGE_NAME";
    #endregion
    public static bool isDevelopmentBuild = false;
    public static bool isSandBoxIAP = false;
    // mediation provider
    public static Mediation mediationType = Mediation.MSSolution;

    #region Release Parameters

    /// <summary>
    /// Members take the implicit values 0 to 4 in declaration order, so reordering them changes the
    /// number behind any stored or compared value.
    /// </summary>
    public enum Platform
    {
        iOS,
        Google,
        Amazon,
        WP8,
        WindowsUniversal
    };

    /// <summary>
    /// Colour index of a prize, 0 to 2.
    /// </summary>
    public enum PrizeColors { green = 2 }

    public static string releaseVersion = "1.4.0";
    public static Platform platform = Platform.Google;
    public static string buildVersion = "32";
    #endregion
    #region Misc Gameplay Parameters
    public static bool shuoldShowEventPrizeAwardBtn = false;

    public static bool useRVSSandbox = false;
    public static bool useRVSLocalServer = false;

    /// <summary>
    /// The subject and body are percent-encoded, so edits must stay URL-encoded. Underscore-wrapped
    /// tokens such as _Version_ and _Level_ are plain text within the string.
    /// </summary>
    public static string supportMailTo = "mailto:support%40studio.example?subject=%20Pharaoh's%20Party%20Support&body=%0D%0A%0D%0A%0D%0A%0D%0A**********%0D%0A" +
    "_Version_%20%7C%20_OS_%20%7C%20_Platform_%20%7C%20_DID_%20%7C%20_Level_";

    /// <summary>
    /// Built like supportMailTo, but with a different subject and an extra _CALLSTACK_ token at the
    /// start of the body.
    /// </summary>
    public static string crashMailTo = "mailto:support%40studio.example?subject=Coin%20Party%20Support&body=%0D_CALLSTACK_%0A%0D%0A%0D%0A%0D%0A**********%0D%0A" +
    "_Version_%20%7C%20_OS_%20%7C%20_Platform_%20%7C%20_DID_%20%7C%20_Level_";

    public static string googleKey = "YOUR_GOOGLE_PLAY_LICENSE_KEY";

    public static float dozerSpeed = 0.02f;
    public static float dozerSpeedFast = 0.025f;
    public static float dozerBackSpeed = 0.02f;

    /// <summary>
    /// The dozer range runs from -1.0 to 1.0, a span of 2.0 units. At dozerSpeed 0.02, that span
    /// equals 100 speed units.
    /// </summary>
    public static float dozerMinPos = -1.0f;
    public static float dozerMaxPos = 1.0f;

    public static float megaKarmaLevelUnit = 0.5f;
    public static float megaUpgradeUnit = 0.25f;
    public static float megaDozerSpeed = 0.03f;

    /// <summary>
    /// A wait of 2 equals about 13 fill intervals of 0.15 (2 / 0.15 ≈ 13.3).
    /// </summary>
    public static float limiterFillInterval = 0.15f;
    public static float limiterWaitTime = 2f;

    public static int regenTimer = 0;
    public static float regenTimerLastUpdateStamp = 0f;

    public static int limiterCount = 0;
    public static float limiterWaitingStartStamp = 0f;
    public static float limiterLastFillStamp = 0f;

    public static int limiterMode = 0;
    // 0 waiting for regen timer - magnet avail
    // 1 waiting for fill after cooldown timer

    public static float spawnSecondStamp = 0;
    public static float spawnIdleWindow = 30;

    public static int tableSpecialCoinCount = 0;
    public static int spinTokenCount = 0;

    public static int maxSpecialCoinSpawn = 3;
    public static int maxSpinToken = 2;
    // if online, regen timers is this
    public static int fixedOnlineRegenRate = 30;


    /// <summary>
    /// The quake pulse interval.
    /// </summary>
    public static float quakePulseInterval = 0.5f;

    public static float dropY = 0.8f;
    public static float dropSpawnY = 4.0f;

    /// <summary>
    /// The drop area spans X from -5.6 to -0.04 (5.56 units) and Z from -2.8 to -1.5 (1.3 units).
    /// dropSpawnY, at 4.0, sits 3.2 units above dropY.
    /// </summary>
    public static float dropMinX = -5.6f;
    public static float dropMaxX = -0.04f;

    public static float dropMinZ = -2.8f;
    public static float dropMaxZ = -1.5f;

    public static float dropThumbOffset = 0.3f;
    public static float dropThumbOffsetY = 1.0f;

    public static float dropZAllowedOffset = 2.0f;
    public static float dropVelcotityY = -3;

    public static bool initComplete = false;

    /// <summary>
    /// The edge X range runs from -4.049835 to -1.649452, about 2.4 units wide. edgeSpawnMinZ, at
    /// -0.6015661, lies about 4.8 units below edgeSpawnZ.
    /// </summary>
    public static float edgeSpawnZ = 4.199101f;
    public static float edgeSpawnMaxX = -1.649452f;
    public static float edgeSpawnMinX = -4.049835f;
    public static float edgeSpawnMinZ = -0.6015661f;

    public static float coinFloatSpeedY = 0.090f;
    public static float coinFloatSpeedX = 0.040f;

    public static float prizeFloatSpeed = 0.090f;
    public static float prizeRotSpeed = 4.0f;

    public static float xpMuteStamp = 0.0f;
    public static float xpMuteTime = 2.0f;

    // ZOMBIE
    public static int zombieTrigger = 150;
    public static int zombieCheckInterval = 5;          // after tirgger, check each by number of spins
    public static int zombieLeaveCoins = 40;            // fill dozer to this many

    /// <summary>
    /// Unlike the float stamps in this class, this one is a double, so it keeps precision at
    /// magnitudes where a float would round.
    /// </summary>
    public static double difLastTimeStamp = 0;

    public static int incentiveCoins = 0;
    public static int regenCoins = 0;
    public static int dailySpinTokenAwardCount = 0;

    public static bool isZombiedlgShownOnTap = false;

    #endregion

    public static float xpAdjust1 = 2;
    public static int incentiveCointLimit = 350;
    public static bool taphereShown = false;


    #region User Facebook Details

    public static Texture2D fbImage = null;
    public static string fbUserName = string.Empty;

    #endregion

    public static bool isScoreSubmittedOnce = false;
    public static float leaderboardTick = 60f;

    #region Quests Data
    public static int currentQuestIsland = 0;
    public static int currentTier = 1;
    public static int previousTier = 1;
    #endregion

    #region Dialog Redirection Data
    public static bool isRedirectedToQuest = false;
    public static bool mainSceneUnloaded = false;
    #endregion


    public static bool isMenuOpened = false;
    public static bool isMenuRedirected = false;

    /// <summary>
    /// mlevelupReward is a class, so both slots start null and each needs an instance before its
    /// fields can be set.
    /// </summary>
    public static mlevelupReward[] levelupRewards = new mlevelupReward[2];

    #region Test FB
    public static string fbTestUserName = "Test User";
    public static string fbTestUserId = "YOUR_FB_TEST_USER_ID";
    #endregion

    /// <summary>
    /// Starts null rather than as an empty array, so readers must check for null.
    /// </summary>
    public static mBundleItems[] bundleItemsInBuyQueue = null;


    /// <summary>
    /// The two lists are separate instances that start empty, so items added to one never appear in
    /// the other.
    /// </summary>
    public static List<mTableInstance> tableItems_Ocean = new List<mTableInstance>();
    public static List<mTableInstance> tableItems_Jungle  = new List<mTableInstance>();

    public static bool collectPortalCoins = false;


    public static bool shuoldShowEventAwardBtn = false;



    public static Material regularCoinMaterial = null;
    public static Material redCoinMaterial = null;
}


/// <summary>
/// chipId is carried alongside rewardType, but nothing here ties it to a particular reward type.
/// </summary>
public class mlevelupReward
{
    /// <summary>
    /// potion is pinned to 0, so coins25, chips and token follow as 1, 2 and 3.
    /// </summary>
    public enum RewardType
    {
        potion = 0,
        coins25,
        chips,
        token
    }

    public RewardType rewardType;
    public int chipId;
}

public class mBundleItems
{
    public enum ItemType
    {
        none = 0,
        potion = 1,
        bucks = 2,
        spinToken = 3,
        goldBars = 4
    }

    /// <summary>
    /// Defaults to potion rather than none, so a newly built item reads as a potion until itemType
    /// is set.
    /// </summary>
    public ItemType itemType = ItemType.potion;
    public int value;
}
