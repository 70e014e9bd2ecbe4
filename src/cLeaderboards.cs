/*
 * Routes leaderboard and achievement calls to the Google, Amazon or iOS game-service component
 * that matches gSimulation.platform, and keeps each achievement's state (locked, unlocked,
 * processed) in cMasterPrefs. The Validate methods test game progress and mark achievements
 * unlocked. Unlocked ones are sent one at a time under the submitAchievementInProgress lock,
 * either at once or by the periodic scan that Tick starts. A platform success callback marks the
 * achievement processed, releases the lock and rescans, so pending achievements go out in a chain,
 * while a failure only releases the lock. Initialize must run first, since every other call uses
 * the component it stores.
 */
using UnityEngine;

// THIS CLASS IS THE COMMON INTERFACE FOR SOCIAL MANAGEMENT ON DIFFERENT PLATFORMS

public static class cLeaderboards
{
    /// <summary>
    /// Single-request lock: true from the moment SubmitAchievement starts until a success or
    /// failure callback arrives, or until a branch that sends nothing clears it. While true, scans
    /// and single checks return without sending.
    /// </summary>
    public static bool submitAchievementInProgress = false;

    /// <summary>
    /// Only the field matching the current platform is assigned by Initialize; the others stay
    /// null, and every dispatcher checks the same platform value before using one.
    /// </summary>
    public static cGameServiceGoogle cGameServiceGoogle_;
    public static cGameServiceAmazon cGameServiceAmazon_;
    public static cGameServiceIOS cGameServiceIOS_;

    //---------------------------------------------------------------+
    // Gameservice APIs
    //---------------------------------------------------------------+

    public static void Initialize()
    {
        // Each service component is read from the "GameServices" object. The Google and Amazon
        // components get their own Initialize call here; the iOS component is only looked up.
        GameObject go = GameObject.Find("GameServices");

        if (gSimulation.platform == gSimulation.Platform.Google)
        {
            cGameServiceGoogle_ = go.GetComponent<cGameServiceGoogle>();
            cGameServiceGoogle_.Initialize();
        }
        else if (gSimulation.platform == gSimulation.Platform.Amazon)
        {
            cGameServiceAmazon_ = go.GetComponent<cGameServiceAmazon>();
            cGameServiceAmazon_.Initialize();
        }
        else if (gSimulation.platform == gSimulation.Platform.iOS)
        {
            cGameServiceIOS_ = go.GetComponent<cGameServiceIOS>();
        }

        // Starting the tick clock here makes the first periodic scan wait a full leaderboardTick
        // interval after initialization.
        tickStamp = Time.time;
    }

    /// <summary>
    /// Only Google and iOS have a sign-in step here; on Amazon this call does nothing.
    /// </summary>
    public static void Authenticate()
    {
        if (gSimulation.platform == gSimulation.Platform.Google)
        {
            cGameServiceGoogle_.Authenticate();
        }
        else if (gSimulation.platform == gSimulation.Platform.iOS)
        {
            cGameServiceIOS_.Authenticate();
        }
    }

    public static void ShowLeaderboard()
    {
        if (gSimulation.platform == gSimulation.Platform.iOS)
        {
            cGameServiceIOS_.ShowLeaderboard();
        }
        else if (gSimulation.platform == gSimulation.Platform.Google)
        {
            cGameServiceGoogle_.ShowLeaderboard();
        }
        else if (gSimulation.platform == gSimulation.Platform.Amazon)
        {
            cGameServiceAmazon_.ShowLeaderboard();
        }
    }

    public static void ShowAchievements()
    {
        if (gSimulation.platform == gSimulation.Platform.iOS)
        {
            cGameServiceIOS_.ShowAchievements();
        }
        else if (gSimulation.platform == gSimulation.Platform.Google)
        {
            cGameServiceGoogle_.ShowAchievements();
        }
        else if (gSimulation.platform == gSimulation.Platform.Amazon)
        {
            cGameServiceAmazon_.ShowAchievements();
        }
    }

    /// <summary>
    /// A score of zero or less is never sent. For example, a CoinScore of 0 returns before any
    /// platform call.
    /// </summary>
    public static void ReportCoinScore()
    {
        int coinScore = cMasterPrefs.Instance.CoinScore;
        if (coinScore <= 0)
        {
            return;
        }

        if (gSimulation.platform == gSimulation.Platform.iOS)
        {
            cGameServiceIOS_.ReportScore(coinScore);
        }
        else if (gSimulation.platform == gSimulation.Platform.Google)
        {
            cGameServiceGoogle_.ReportScore(coinScore);
        }
        else if (gSimulation.platform == gSimulation.Platform.Amazon)
        {
            cGameServiceAmazon_.ReportScore(coinScore);
        }
    }

    /// <summary>
    /// Sends the unlock straight to the platform without touching the lock; SubmitAchievement is
    /// the path that sets the lock before calling this.
    /// </summary>
    public static void UnlockAchievement(int id)
    {
        if (gSimulation.platform == gSimulation.Platform.Google)
        {
            cGameServiceGoogle_.UnlockAchievement(id);
        }
        else if (gSimulation.platform == gSimulation.Platform.iOS)
        {
            cGameServiceIOS_.UnlockAchievement(id);
        }
        else if (gSimulation.platform == gSimulation.Platform.Amazon)
        {
            cGameServiceAmazon_.UnlockAchievement(id);
        }
    }

    /// <summary>
    /// A negative id skips marking but still releases the lock and rescans, so other unlocked
    /// achievements keep going out. For a valid id the state becomes processed, which IsUnLocked no
    /// longer matches, so the rescan moves on to the next one.
    /// </summary>
    public static void unlockAchievementSucceededEvent(int id)
    {
        if (id >= 0)
        {
            MarkProcessed(id);
        }

        submitAchievementInProgress = false;
        CheckForAchievements();
    }

    /// <summary>
    /// Leaves the achievement in the unlocked state and does not rescan; it is sent again on the
    /// next scan started by Tick or by another unlock.
    /// </summary>
    public static void unlockAchievementFailedEvent()
    {
        submitAchievementInProgress = false;
    }

    /// <summary>
    /// Runs the scan at most once per gSimulation.leaderboardTick seconds. For example, with a tick
    /// of 30 and tickStamp at 10, the scan runs on the first call after Time.time passes 40, and
    /// tickStamp moves to that time.
    /// </summary>
    public static void Tick()
    {
        float now = Time.time;
        if (now - tickStamp > gSimulation.leaderboardTick)
        {
            tickStamp = now;
            ProcessLeaderboardAndAchivments();
        }
    }

    public static float tickStamp = 0;

    /// <summary>
    /// The coin score is reported only on the first pass while isScoreSubmittedOnce is false. The
    /// flag is set even when ReportCoinScore returned early for a score of zero or less.
    /// </summary>
    private static void ProcessLeaderboardAndAchivments()
    {
        if (!gSimulation.isScoreSubmittedOnce)
        {
            ReportCoinScore();
            gSimulation.isScoreSubmittedOnce = true;
        }

        CheckForAchievements();
    }

    public static void CheckForAchievements()
    {
        // With no network or a request already pending, nothing is sent; unlocked achievements
        // keep their state for a later scan.
        if (!MS.Utility.Utils.IsNetWorkAvailable() || submitAchievementInProgress)
        {
            Debug.Log("not internet or an other achievement is inprogress........." + submitAchievementInProgress);
            return;
        }

        // Only the first id that passes starts a request: the loop stops once SubmitAchievement
        // holds the lock. A path that sends nothing clears it, so the scan goes on.
        for (int i = 0; i < gConstants.kMaxAchievements && !submitAchievementInProgress; i++)
        {
            if (IsUnLocked(i))
            {
                SubmitAchievement(i);
            }
        }
    }

    /// <summary>
    /// The lock is taken before the platform branch. Every branch that does not send an unlock
    /// request clears it again, so only a real request leaves it held for the callbacks.
    /// </summary>
    private static void SubmitAchievement(int id)
    {
        submitAchievementInProgress = true;
        if (gSimulation.platform == gSimulation.Platform.Google)
        {
            if (cGameServiceGoogle_.IsSignedIn())
            {
                Debug.Log("google signed in and trying to unlock achievement " + id);
                UnlockAchievement(id);
            }
            else
            {
                // The Google prompt is shown only if the user has not cancelled the login dialog
                // and LoginDialogShownStamp is above 12*60*60 = 43200. The lock is released before
                // the dialog opens, and LoginDialogShown records the new showing.
                if (!cData.IsLoginDialogCanceled() && cData.LoginDialogShownStamp() > 12 * 60 * 60)
                {
                    Debug.Log("achievement completed but user not signed in.......");
                    cGameServiceGoogle.autoCheckForAchievements = true;
                    submitAchievementInProgress = false;
                    cHudDialogs.ShowHallOfFameLoginDialog();
                    cData.LoginDialogShown();
                }
                else
                    submitAchievementInProgress = false;
            }
        }
        else if (gSimulation.platform == gSimulation.Platform.iOS)
        {
            if (cGameServiceIOS_.IsSignedIn())
            {
                Debug.Log("IOS signed in and trying to unlock achievement " + id);
                UnlockAchievement(id);
            }
            else
            {
                // Uses the same cancel and 43200 checks as Google, but starts iOS authentication
                // instead of showing a dialog, and records the showing first.
                if (!cData.IsLoginDialogCanceled() && cData.LoginDialogShownStamp() > 12 * 60 * 60)
                {
                    Debug.Log("achievement completed but user not signed in.......");
                    cData.LoginDialogShown();
                    cGameServiceIOS.autoCheckForAchievements = true;
                    submitAchievementInProgress = false;
                    cGameServiceIOS_.Authenticate();
                }
                else
                    submitAchievementInProgress = false;
            }
        }
        else if (gSimulation.platform == gSimulation.Platform.Amazon)
        {
            // Amazon has no sign-in prompt here: when not signed in, the lock is released and the
            // achievement waits in the unlocked state.
            if (cGameServiceAmazon_.IsSignedIn())
            {
                UnlockAchievement(id);
            }
            else
            {
                submitAchievementInProgress = false;
            }
        }
    }

    /// <summary>
    /// Waits like the scan for the network and a free lock; a skipped achievement stays unlocked and
    /// a later scan sends it.
    /// </summary>
    public static void CheckForSingleAchievement(int achievementId)
    {
        if (IsUnLocked(achievementId) && MS.Utility.Utils.IsNetWorkAvailable() && !submitAchievementInProgress)
        {
            SubmitAchievement(achievementId);
        }
    }

    /// <summary>
    /// Each threshold is checked on its own, so one call can unlock several. For example, a
    /// CoinScore of 1200 with none processed unlocks the 250, 500 and 1000 achievements. The first
    /// takes the lock in CheckForSingleAchievement, and the other two stay unlocked until the
    /// success chain or a later scan sends them.
    /// </summary>
    public static void ValidateCoinsAchievement()
    {
        //If its yet not processed and locked then make it unlocked and save in preferences
        if (
            IsNotProcessed((int)ACHV_TYPE.ACHV_EARNED_250_COINS) &&
            cMasterPrefs.Instance.CoinScore >= 250
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_EARNED_250_COINS);
        }


        if (
            IsNotProcessed((int)ACHV_TYPE.ACHV_EARNED_500_COINS) &&
            cMasterPrefs.Instance.CoinScore >= 500
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_EARNED_500_COINS);
        }


        if (
            IsNotProcessed((int)ACHV_TYPE.ACHV_EARNED_1000_COINS) &&
            cMasterPrefs.Instance.CoinScore >= 1000
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_EARNED_1000_COINS);
        }


        if (
            IsNotProcessed((int)ACHV_TYPE.ACHV_EARNED_5000_COINS) &&
            cMasterPrefs.Instance.CoinScore >= 5000
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_EARNED_5000_COINS);
        }


        if (
            IsNotProcessed((int)ACHV_TYPE.ACHV_EARNED_10000_COINS) &&
            cMasterPrefs.Instance.CoinScore >= 10000
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_EARNED_10000_COINS);
        }


        if (
            IsNotProcessed((int)ACHV_TYPE.ACHV_EARNED_50000_COINS) &&
            cMasterPrefs.Instance.CoinScore >= 50000
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_EARNED_50000_COINS);
        }


        if (
            IsNotProcessed((int)ACHV_TYPE.ACHV_EARNED_100000_COINS) &&
            cMasterPrefs.Instance.CoinScore >= 100000
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_EARNED_100000_COINS);
        }


        if (
            IsNotProcessed((int)ACHV_TYPE.ACHV_EARNED_250000_COINS) &&
            cMasterPrefs.Instance.CoinScore >= 250000
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_EARNED_250000_COINS);
        }


        if (
            IsNotProcessed((int)ACHV_TYPE.ACHV_EARNED_500000_COINS) &&
            cMasterPrefs.Instance.CoinScore >= 500000
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_EARNED_500000_COINS);
        }


        if (
            IsNotProcessed((int)ACHV_TYPE.ACHV_EARNED_1000000_COINS) &&
            cMasterPrefs.Instance.CoinScore >= 1000000
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_EARNED_1000000_COINS);
        }
    }

    /// <summary>
    /// Uses the same independent threshold pattern on GetAllPrizesCount(1), at 1, 10, 100, 500 and
    /// 1000.
    /// </summary>
    public static void ValidatePrizeAchievement()
    {
        if (
            cPrizeData.GetAllPrizesCount(1) >= 1 &&
            IsNotProcessed((int)ACHV_TYPE.ACHV_EARNED_1_PRIZE)
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_EARNED_1_PRIZE);
        }

        if (
            cPrizeData.GetAllPrizesCount(1) >= 10 &&
            IsNotProcessed((int)ACHV_TYPE.ACHV_EARNED_15_PRIZE)
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_EARNED_15_PRIZE);
        }

        if (
            cPrizeData.GetAllPrizesCount(1) >= 100 &&
            IsNotProcessed((int)ACHV_TYPE.ACHV_EARNED_100_PRIZE)
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_EARNED_100_PRIZE);
        }

        if (
            cPrizeData.GetAllPrizesCount(1) >= 500 &&
            IsNotProcessed((int)ACHV_TYPE.ACHV_EARNED_500_PRIZE)
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_EARNED_500_PRIZE);
        }

        if (
            cPrizeData.GetAllPrizesCount(1) >= 1000 &&
            IsNotProcessed((int)ACHV_TYPE.ACHV_EARNED_1000_PRIZE)
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_EARNED_1000_PRIZE);
        }
    }

    public static void ValidateQuestCellsAchievement()
    {
        int val = cQuestData.GetUnlockedQuestCellsCount(11);
    }

    /// <summary>
    /// The unlocked quest count is read once and compared with 1, 5, 10, 25, 50 and 70, each
    /// unlocking its own achievement.
    /// </summary>
    public static void ValidateQuestCardsAchievement()
    {
        int unlockedQuestCount = cQuestData.GetUnlockedQuestCount();
        if (
            unlockedQuestCount >= 1 &&
            IsNotProcessed((int)ACHV_TYPE.ACHV_EARNED_1_QUEST_CARD)
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_EARNED_1_QUEST_CARD);
        }

        if (
            unlockedQuestCount >= 5 &&
            IsNotProcessed((int)ACHV_TYPE.ACHV_EARNED_5_QUEST_CARD)
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_EARNED_5_QUEST_CARD);
        }

        if (
            unlockedQuestCount >= 10 &&
            IsNotProcessed((int)ACHV_TYPE.ACHV_EARNED_10_QUEST_CARD)
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_EARNED_10_QUEST_CARD);
        }

        if (
            unlockedQuestCount >= 25 &&
            IsNotProcessed((int)ACHV_TYPE.ACHV_EARNED_25_QUEST_CARD)
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_EARNED_25_QUEST_CARD);
        }

        if (
            unlockedQuestCount >= 50 &&
            IsNotProcessed((int)ACHV_TYPE.ACHV_EARNED_50_QUEST_CARD)
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_EARNED_50_QUEST_CARD);
        }

        if (
            unlockedQuestCount >= 70 &&
            IsNotProcessed((int)ACHV_TYPE.ACHV_EARNED_70_QUEST_CARD)
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_EARNED_70_QUEST_CARD);
        }
    }

    /// <summary>
    /// Compares the stored level with 10, 25, 50, 100, 250 and 500 in turn.
    /// </summary>
    public static void ValidateLevelUpAchievement()
    {
        if (
            cMasterPrefs.Instance.Level >= 10 &&
            IsNotProcessed((int)ACHV_TYPE.ACHV_UP_10_LEVELS)
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_UP_10_LEVELS);
        }

        if (
            cMasterPrefs.Instance.Level >= 25 &&
            IsNotProcessed((int)ACHV_TYPE.ACHV_UP_25_LEVELS)
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_UP_25_LEVELS);
        }

        if (
            cMasterPrefs.Instance.Level >= 50 &&
            IsNotProcessed((int)ACHV_TYPE.ACHV_UP_50_LEVELS)
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_UP_50_LEVELS);
        }

        if (
            cMasterPrefs.Instance.Level >= 100 &&
            IsNotProcessed((int)ACHV_TYPE.ACHV_UP_100_LEVELS)
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_UP_100_LEVELS);
        }

        if (
            cMasterPrefs.Instance.Level >= 250 &&
            IsNotProcessed((int)ACHV_TYPE.ACHV_UP_250_LEVELS)
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_UP_250_LEVELS);
        }

        if (
            cMasterPrefs.Instance.Level >= 500 &&
            IsNotProcessed((int)ACHV_TYPE.ACHV_UP_500_LEVELS)
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_UP_500_LEVELS);
        }
    }

    /// <summary>
    /// The thresholds apply to the count of the nine chip types at UPGRADE_MAX_LEVEL, so the "all"
    /// achievement needs all nine, and a count of 5 unlocks the 1, 3 and 5 achievements.
    /// </summary>
    public static void ValidateUpgradeChipsAchievement()
    {
        int maxedOutChips = GetTotalMaxedOutUpgrades();

        bool atLeastOnceChips = maxedOutChips >= 1;
        bool atLeastThreeChips = maxedOutChips >= 3;
        bool atLeastFiveChips = maxedOutChips >= 5;
        bool atLeastAllChips = maxedOutChips >= 9;

        if (
            IsPlatinumComplete() &&
            IsNotProcessed((int)ACHV_TYPE.ACHV_PLATINUM_COMPLETE)
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_PLATINUM_COMPLETE);
        }


        if (
            atLeastOnceChips &&
            IsNotProcessed((int)ACHV_TYPE.ACHV_ATLEAST_1_UPGRADE_CHIPS)
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_ATLEAST_1_UPGRADE_CHIPS);
        }


        if (
            atLeastThreeChips &&
            IsNotProcessed((int)ACHV_TYPE.ACHV_ATLEAST_3_UPGRADE_CHIPS)
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_ATLEAST_3_UPGRADE_CHIPS);
        }


        if (
            atLeastFiveChips &&
            IsNotProcessed((int)ACHV_TYPE.ACHV_ATLEAST_5_UPGRADE_CHIPS)
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_ATLEAST_5_UPGRADE_CHIPS);
        }


        if (
            atLeastAllChips &&
            IsNotProcessed((int)ACHV_TYPE.ACHV_ATLEAST_ALL_UPGRADE_CHIPS)
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_ATLEAST_ALL_UPGRADE_CHIPS);
        }
    }

    /// <summary>
    /// Returns true as soon as any one of the nine chip types has an upgrade level above 1, checked
    /// in the listed order; it returns false only if every one is at 1 or below.
    /// </summary>
    private static bool IsPlatinumComplete()
    {
        int maxlevel = 1;
        if (cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, gConstants.kChipTypeBonus) > maxlevel)
            return true;

        if (cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, gConstants.kChipTypeXP) > maxlevel)
            return true;

        if (cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, gConstants.kChipTypeKarma) > maxlevel)
            return true;

        if (cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, gConstants.kChipTypeBlitz) > maxlevel)
            return true;

        if (cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, gConstants.kChipTypeComet) > maxlevel)
            return true;

        if (cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, gConstants.kChipTypeSidePortal) > maxlevel)
            return true;

        if (cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, gConstants.kChipTypePrize) > maxlevel)
            return true;

        if (cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, gConstants.kChipTypePremium) > maxlevel)
            return true;

        if (cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, gConstants.kChipTypeJoker) > maxlevel)
            return true;

        return false;
    }

    /// <summary>
    /// A chip counts only when its level equals UPGRADE_MAX_LEVEL exactly; the result ranges from 0
    /// to 9.
    /// </summary>
    private static int GetTotalMaxedOutUpgrades()
    {
        int count = 0;

        if (cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, gConstants.kChipTypeBonus) == gConstants.UPGRADE_MAX_LEVEL)
            count++;

        if (cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, gConstants.kChipTypeXP) == gConstants.UPGRADE_MAX_LEVEL)
            count++;

        if (cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, gConstants.kChipTypeKarma) == gConstants.UPGRADE_MAX_LEVEL)
            count++;

        if (cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, gConstants.kChipTypeBlitz) == gConstants.UPGRADE_MAX_LEVEL)
            count++;

        if (cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, gConstants.kChipTypeComet) == gConstants.UPGRADE_MAX_LEVEL)
            count++;

        if (cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, gConstants.kChipTypeSidePortal) == gConstants.UPGRADE_MAX_LEVEL)
            count++;

        if (cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, gConstants.kChipTypePrize) == gConstants.UPGRADE_MAX_LEVEL)
            count++;

        if (cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, gConstants.kChipTypePremium) == gConstants.UPGRADE_MAX_LEVEL)
            count++;

        if (cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, gConstants.kChipTypeJoker) == gConstants.UPGRADE_MAX_LEVEL)
            count++;

        return count;
    }

    /// <summary>
    /// Like the other one-off achievements below, this has no condition besides not being
    /// processed: the caller invokes it when the event has happened.
    /// </summary>
    public static void ValidateSellPrizeAchievement()
    {
        if (IsNotProcessed((int)ACHV_TYPE.ACHV_FIRST_SELL_A_PRIZE))
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_FIRST_SELL_A_PRIZE);
        }
    }

    public static void ValidateRateUsAchievement()
    {
        if (IsNotProcessed((int)ACHV_TYPE.ACHV_RATE_US))
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_RATE_US);
        }
    }

    public static void ValidateFacebookAchievement()
    {
        if (IsNotProcessed((int)ACHV_TYPE.ACHV_FACEBOOK_CONNECT))
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_FACEBOOK_CONNECT);
        }
    }

    public static void ValidateSpinWheelAchievement()
    {
        if (IsNotProcessed((int)ACHV_TYPE.ACHV_FIRST_DAILY_WHEEL_SPIN))
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_FIRST_DAILY_WHEEL_SPIN);
        }
    }

    public static void ValidateSlotAchievement()
    {
        if (IsNotProcessed((int)ACHV_TYPE.ACHV_FIRST_SLOT_MACHINE))
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_FIRST_SLOT_MACHINE);
        }
    }

    /// <summary>
    /// Unlocks once the stored diamond count is at least 1.
    /// </summary>
    public static void ValidateWinADiamondAchievement()
    {
        if (
            cMasterPrefs.Instance.Diamonds >= 1 &&
            IsNotProcessed((int)ACHV_TYPE.ACHV_FIRST_DIAMOND)
            )
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_FIRST_DIAMOND);
        }
    }

    public static void ValidateInstantKarmaAchievement()
    {
        if (IsNotProcessed((int)ACHV_TYPE.ACHV_INSTANT_KARMA))
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_INSTANT_KARMA);
        }
    }

    public static void ValidateInstantKarmaBankedAchievement()
    {
        if (IsNotProcessed((int)ACHV_TYPE.ACHV_BANKED_INSTANT_KARMA))
        {
            MarkUnlockedAndSubmit((int)ACHV_TYPE.ACHV_BANKED_INSTANT_KARMA);
        }
    }

    /////////////////////////////////////////////////
    /// Achievement state storage and retrieval       
    /////////////////////////////////////////////////
    private static void MarkUnlockedAndSubmit(int achvId)
    {
        // The unlocked state is saved before the send is tried, so if the network is down or the
        // lock is held, a later scan still finds and sends it.
        cMasterPrefs.Instance.SetAchievement(achvId, (int)ACHV_STATE.ACHV_UNLOCKED);
        CheckForSingleAchievement(achvId);
    }

    private static void MarkProcessed(int achvId)
    {
        // Processed is the final state: IsUnLocked no longer matches it and IsNotProcessed stops
        // every Validate check from unlocking it again.
        cMasterPrefs.Instance.SetAchievement(achvId, (int)ACHV_STATE.ACHV_PROCESSED);
    }

    /// <summary>
    /// A stored value of -1 is treated as not unlocked, so the scan never sends it.
    /// </summary>
    private static bool IsUnLocked(int achvId)
    {
        int state = cMasterPrefs.Instance.GetAchievement(achvId);
        if (state == -1)
        {//wierd bug on privateLoadInstance()
            return false;
        }
        else
        return state == (int)ACHV_STATE.ACHV_UNLOCKED;
    }


    /// <summary>
    /// Follows the same -1 rule as IsUnLocked, reporting false.
    /// </summary>
    private static bool IsLocked(int achvId)
    {
        int state = cMasterPrefs.Instance.GetAchievement(achvId);
        if (state == -1)
        {//wierd bug on privateLoadInstance()
            return false;
        }
        else
            return state == (int)ACHV_STATE.ACHV_LOCKED;
    }
    /// <summary>
    /// A stored value of -1 counts as processed, which stops the Validate methods from marking it
    /// unlocked.
    /// </summary>
    private static bool IsProcessed(int achvId)
    {
        int state = cMasterPrefs.Instance.GetAchievement(achvId);
        if (state == -1)
        {//wierd bug on privateLoadInstance()
            return true;
        }
        else
        return state == (int)ACHV_STATE.ACHV_PROCESSED;
    }
    /// <summary>
    /// True for both the locked and the unlocked state, so the Validate methods can re-mark an
    /// already unlocked achievement and try to send it again.
    /// </summary>
    private static bool IsNotProcessed(int achvId)
    {
        return !IsProcessed(achvId);
    }
}
