/*
 * Builds new-format player data from the legacy save held on gPlayer. That covers table items,
 * per-table prize counts, chip, karma and special upgrade states, quest card cell bitmasks, an
 * empty achievement map and notification info. Each public method reads gPlayer and returns a
 * newly built collection or object without writing anything back, so the caller owns the result
 * and decides where to store it. Upgrade and prize dictionaries are keyed by 1-based ids taken
 * from array positions. Each upgrade's level is then fetched from a separate legacy field chosen
 * by that id.
 */
using System.Collections.Generic;
using UnityEngine;

public static class cMasterPrefsConverter
{
    //This function is to convert the previously stored OldData and convert it in to the new workflow.
    //This operation will need to be done only once per player and whenever the OldMasterPrefsData is read for the first time.

    public static List<mTableItemState> GetConvertedTableItems(int tableId)
    {
        // Stays null for an unknown tableId, so after the default branch logs its error the null
        // check below logs a second error and returns null.
        List<mTableItem> oldList = null;

        // Table 0 reads the base save list and table 1 the extension list; these are the only two
        // sources.
        switch (tableId)
        {
            case 0:
                {
                    oldList = gPlayer.data.tableItems;
                    break;
                }
            case 1:
                {
                    oldList = gPlayer.dataExt.tableItems_Jungle;
                    break;
                }
            default:
                {
                    Debug.LogError("Invalid tableId: " + tableId);
                    break;
                }
        }

        if (oldList == null)
        {
            Debug.LogError("No previous data was found for tableId: " + tableId);
            return null;
        }


        List<mTableItemState> listToReturn = new List<mTableItemState>();

        // Each legacy item becomes its own state object in the same order, so positions match the
        // old list; an empty old list yields an empty, non-null list.
        foreach (mTableItem item in oldList)
        {
            mTableItemState stateToAdd = new mTableItemState();
            stateToAdd.Populate(item);

            listToReturn.Add(stateToAdd);
        }

        return listToReturn;
    }

    public static Dictionary<int, mPrizeSet> GetConvertedPrizes(int tableId)
    {
        Dictionary<int, mPrizeSet> dataToReturn = new Dictionary<int, mPrizeSet>();

        // Prize ids 1 to 10 map one-to-one onto the ten stored prize fields, giving keys exactly
        // 1..10, the contiguous range that cPrizeData.GetAllPrizesCount walks.
        ConvertPrize(1, gPlayer.storedPrizes.prize1, tableId, dataToReturn);
        ConvertPrize(2, gPlayer.storedPrizes.prize2, tableId, dataToReturn);
        ConvertPrize(3, gPlayer.storedPrizes.prize3, tableId, dataToReturn);
        ConvertPrize(4, gPlayer.storedPrizes.prize4, tableId, dataToReturn);
        ConvertPrize(5, gPlayer.storedPrizes.prize5, tableId, dataToReturn);
        ConvertPrize(6, gPlayer.storedPrizes.prize6, tableId, dataToReturn);
        ConvertPrize(7, gPlayer.storedPrizes.prize7, tableId, dataToReturn);
        ConvertPrize(8, gPlayer.storedPrizes.prize8, tableId, dataToReturn);
        ConvertPrize(9, gPlayer.storedPrizes.prize9, tableId, dataToReturn);
        ConvertPrize(10, gPlayer.storedPrizes.prize10, tableId, dataToReturn);

        return dataToReturn;
    }

    private static void ConvertPrize(int prizeId, mPrizeStored[,] prize2D, int tableId, Dictionary<int, mPrizeSet> tablePrizesDict)
    {
        mPrizeSet set = new mPrizeSet();
        // Each stored array is indexed [tableId, color] with color 0 yellow, 1 blue and 2 red, the
        // same color codes cPrizeData uses; a tableId outside the first dimension throws
        // IndexOutOfRangeException.
        set.yellowCount = prize2D[tableId, 0].totalCount;
        set.blueCount = prize2D[tableId, 1].totalCount;
        set.redCount = prize2D[tableId, 2].totalCount;

        // Dictionary.Add throws on a duplicate key, so each prizeId may be converted only once per
        // dictionary.
        tablePrizesDict.Add(prizeId, set);
    }

    /// <summary>
    /// Any type other than Chip or Karma is treated as Special.
    /// </summary>
    public static Dictionary<int, mUpgradeState> GetConvertedUpgrades(UpgradeType upgradeType_)
    {
        if (upgradeType_ == UpgradeType.Chip)
        {
            return GetConvertedCoinUpgrades();
        }
        else if (upgradeType_ == UpgradeType.Karma)
        {
            return GetConvertedKarmaUpgrades();
        }
        else
        {
            return GetConvertedSpecialUpgrades();
        }
    }

    private static Dictionary<int, mUpgradeState> GetConvertedCoinUpgrades()
    {
        Dictionary<int, mUpgradeState> dataToReturn = new Dictionary<int, mUpgradeState>();

        int length = gPlayer.data.coinUpgrades.Length;

        for (int i = 0; i < length; ++i)
        {
            mUpgradeSlot info = gPlayer.data.coinUpgrades[i];

            mUpgradeState state = new mUpgradeState();
            // Research start time and slot state come straight from the slot, while the level sits
            // in separate legacy fields, hence the id lookup below.
            state.SetResearchTime(info.researchStartTime);
            state.slotState = (int)info.slotState;

            // Ids are 1-based: array slot 0 becomes id 1, which the level lookup maps to
            // levelBonusCoin; a slot past the tenth still gets an entry but with level 0 and an
            // error logged.
            int id = i + 1;
            state.upgradelevel = GetOldCoinLevelById(id);

            dataToReturn.Add(id, state);
        }

        return dataToReturn;
    }

    private static int GetOldCoinLevelById(int coinId)
    {
        switch (coinId)
        {
            case 1:
                return gPlayer.data.levelBonusCoin;
            case 2:
                return gPlayer.data.levelXPCoin;
            case 3:
                return gPlayer.data.levelMagnetCoin;
            case 4:
                return gPlayer.data.levelKarmaCoin;
            case 5:
                return gPlayer.data.levelCoinBlitz;
            case 6:
                return gPlayer.data.levelCometCoin;
            case 7:
                return gPlayer.data.levelSidePortalCoin;
            case 8:
                return gPlayer.data.levelPrizeCoin;
            case 9:
                return gPlayer.data.levelPremiumCoin;
            case 10:
                return gPlayer.data.levelJokerCoin;
            default:
                Debug.LogError("Invalid coinId passed to GetOldCoinLevelById() :" + coinId);
                return 0;
        }
    }

    private static Dictionary<int, mUpgradeState> GetConvertedKarmaUpgrades()
    {
        Dictionary<int, mUpgradeState> dataToReturn = new Dictionary<int, mUpgradeState>();

        // The first four karma slots come from the base save and get ids 1 to 4; karmaId keeps
        // counting into the second loop, so the six extension slots get ids 5 to 10.
        int lengthJungle = 4;

        int karmaId = 1;
        for (int i = 0; i < lengthJungle; i++)
        {
            ConvertKarmaUpgrade(karmaId, gPlayer.data.karmaUpgrades[i], dataToReturn);
            karmaId++;
        }


        int lengthCave = 6;
        for (int i = 0; i < lengthCave; i++)
        {
            ConvertKarmaUpgrade(karmaId, gPlayer.dataExt.karmaUpgrades[i], dataToReturn);
            karmaId++;
        }

        return dataToReturn;
    }

    private static void ConvertKarmaUpgrade(int karmaId, mUpgradeSlot oldInfo, Dictionary<int, mUpgradeState> karmaUpgrades)
    {
        mUpgradeState state = new mUpgradeState();
        state.SetResearchTime(oldInfo.researchStartTime);
        state.slotState = (int)oldInfo.slotState;

        state.upgradelevel = GetOldKarmaLevelById(karmaId);

        karmaUpgrades.Add(karmaId, state);
    }

    private static int GetOldKarmaLevelById(int karmaId)
    {
        // Cases are matched by value, not order: ids 1 to 4 read base-save fields and ids 5 to 10
        // read extension fields, matching the two loops in GetConvertedKarmaUpgrades.
        switch (karmaId)
        {
            case 1:
                return gPlayer.data.levelPowerupCoinCage;
            case 2:
                return gPlayer.data.levelPowerupCoinQuake;
            case 3:
                return gPlayer.data.levelPowerupMegaDozer;
            case 4:
                return gPlayer.data.levelPowerupCoinCannon;
            case 5:
                return gPlayer.dataExt.levelPowerupTornado;
            case 9:
                return gPlayer.dataExt.levelPowerupFence;
            case 6:
                return gPlayer.dataExt.levelPowerupMonkeyDrum;
            case 8:
                return gPlayer.dataExt.levelPowerupAngryMonkey;
            case 7:
                return gPlayer.dataExt.levelPowerupPigme;
            case 10:
                return gPlayer.dataExt.levelPowerupSpirt;
            default:
                Debug.LogError("Invalid karmaId passed to GetOldKarmaLevelById() :" + karmaId);
                return 0;
        }
    }

    private static Dictionary<int, mUpgradeState> GetConvertedSpecialUpgrades()
    {
        Dictionary<int, mUpgradeState> dataToReturn = new Dictionary<int, mUpgradeState>();

        // Only ids 1 to 4 have a level field; a slot beyond the fourth keeps its research time and
        // slot state but gets level 0 with an error logged.
        int length = gPlayer.data.specialUpgrades.Length;

        for (int i = 0; i < length; ++i)
        {
            mUpgradeSlot info = gPlayer.data.specialUpgrades[i];
            int specialId = i + 1;

            mUpgradeState state = new mUpgradeState();
            state.SetResearchTime(info.researchStartTime);
            state.slotState = (int)info.slotState;
            state.upgradelevel = GetOldSpecialLevelById(specialId);

            dataToReturn.Add(specialId, state);
        }

        return dataToReturn;
    }

    private static int GetOldSpecialLevelById(int specialId)
    {
        switch (specialId)
        {
            case 1:
                return gPlayer.data.levelCoinRegenTime;
            case 2:
                return gPlayer.data.levelCoinRegenTotal;
            case 3:
                return gPlayer.data.levelPrizeLuck;
            case 4:
                return gPlayer.data.levelSpecialCoinLuck;
            default:
                Debug.LogError("Invalid specialId passed to GetOldSpecialLevelById() :" + specialId);
                return 0;
        }
    }

    public static int GetConvertedQuestCardState(int tierId)
    {
        // A tier outside 0..MAX_QUEST (70) logs an error and returns 0, an empty mask.
        if (tierId < 0 || tierId > cQuestData.MAX_QUEST)
        {
            Debug.LogError("Error! value is invalid." + tierId);
            return 0;
        }

        // Tiers are 1-based while questCardsExt is 0-based, so tier 1 reads element 0.
        int index = tierId - 1;
        bool[] list = gPlayer.dataExt.questCardsExt[index].cellsStateList;
        int stateToSet = 0;
        // Packs the first twelve cell flags into a bitmask with bit n set when cell n is done;
        // flags true for cells 0 and 2 give 1 | 4 = 5.
        for (int listIndex = 0; listIndex < 12; listIndex++)
        {
            if (list[listIndex])
            {
                stateToSet = stateToSet | (1 << listIndex);
            }
        }
        return stateToSet;



    }

    /// <summary>
    /// Produces keys 0 to kMaxAchievements - 1, each with value 0; no legacy achievement data is
    /// read.
    /// </summary>
    public static Dictionary<int, int> InitializeAchievements()
    {
        Dictionary<int, int> dataToReturn = new Dictionary<int, int>();

        int totalAchievements = gConstants.kMaxAchievements;
        for (int i = 0; i < totalAchievements; i++)
        {
            dataToReturn.Add(i, 0);
        }

        return dataToReturn;
    }

    public static mNotificationInfo GetConvertedNotification()
    {
        // With no legacy notification data the result is null rather than an empty object, so
        // callers must handle null.
        if (gPlayer.dataExt.notificationInfo == null)
        {
            return null;
        }

        mNotificationInfo notificationInfo = new mNotificationInfo();
        notificationInfo.PopulateWithOldData(gPlayer.dataExt.notificationInfo);

        return notificationInfo;
    }
}
