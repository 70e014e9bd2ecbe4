/*
 * Reads and changes per-table prize counts held by cMasterPrefs, where each table maps prize ids
 * to a set of yellow, blue and red counts picked by color codes 0, 1 and 2. Lookups go through
 * GetPrizeForTable, while adding and consuming both funnel into AddTablePrizeCount with a positive
 * or negative amount. IsImportantPrize checks whether a prize and color still appear in a locked
 * cell of the quest card in progress.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public static class cPrizeData
{
    public static mPrizeSet GetPrizeForTable(int tableId, int prizeId)
    {
        Dictionary<int, mPrizeSet> allPrizesDict = cMasterPrefs.Instance.GetTablePrizes(tableId);

        // Returns null both when the table has no prize dictionary and when the prize id is
        // absent.
        if (allPrizesDict != null && allPrizesDict.ContainsKey(prizeId))
        {
            return allPrizesDict[prizeId];
        }

        return null;
    }

    public static int GetCountForPrizeWithColor(int tableId, int prizeId, int color)
    {
        // A prize the table does not hold counts 0.
        mPrizeSet prize = GetPrizeForTable(tableId, prizeId);
        if (prize == null)
        {
            return 0;
        }

        switch (color)
        {
            case 0: return prize.yellowCount;
            case 1: return prize.blueCount;
            case 2: return prize.redCount;
        }

        // Only codes 0 to 2 are valid; any other color returns -1, which fails HasEnoughPrize for
        // every non-negative requirement.
        Debug.LogError("tried to get prize with invalid color :" + color);
        return -1;
    }

    public static int GetAllPrizesCount(int tableId)
    {
        Dictionary<int, mPrizeSet> allPrizesDict = cMasterPrefs.Instance.GetTablePrizes(tableId);
        int totalCount = 0;

        if (allPrizesDict == null)
        {
            Debug.LogError("allPrizesDict was null in GetAllPrizesCount(int tableId)");
            return totalCount;
        }

        // Walks keys 1..Count by index, so it relies on prize ids running contiguously from 1, as
        // GetConvertedPrizes builds them; a gap makes the indexer throw KeyNotFoundException.
        // Example: sets with counts 1/0/2 and 3/1/0 total 7.
        for (int i = 1; i <= allPrizesDict.Count; ++i)
        {
            mPrizeSet prize = allPrizesDict[i];
            totalCount += prize.yellowCount;
            totalCount += prize.blueCount;
            totalCount += prize.redCount;
        }

        return totalCount;
    }

    public static bool HasEnoughPrize(int tableId, int prizeId, int color, int reqQuantity)
    {
        // A missing prize counts as 0, so a required quantity of 0 or less is still met.
        return (GetCountForPrizeWithColor(tableId, prizeId, color) >= reqQuantity);
    }

    public static void AddPrize(int tableId, int prizeId, int color)
    {
        cMasterPrefs.Instance.AddTablePrizeCount(tableId, prizeId, color, 1);
    }

    public static void ConsumePrizeWithRecipe(int tableId, mRecipe recipe)
    {
        // Each recipe slot is tied to a fixed color: prize1 to yellow, prize2 to blue, prize3 to
        // red, each removed by its own count.
        ConsumePrizeWithAmount(tableId, recipe.prize1, 0, recipe.prize1Count);
        ConsumePrizeWithAmount(tableId, recipe.prize2, 1, recipe.prize2Count);
        ConsumePrizeWithAmount(tableId, recipe.prize3, 2, recipe.prize3Count);
    }

    public static void ConsumePrizeWithAmount(int tableId, int prizeId, int color, int decrement)
    {
        // Consumption reuses the add path with a negated amount, so a decrement of 3 is passed as
        // -3.
        cMasterPrefs.Instance.AddTablePrizeCount(tableId, prizeId, color, -1 * decrement);
    }

    /// <summary>
    /// This function returns true if the Passed prizeInfo(PrizeId & prizeColor) is Important or required
    /// for the current quest depending on the passed tableId.
    /// </summary>
    /// <param name="tableId"></param>
    /// <param name="prizeId"></param>
    /// <param name="PrizeColor"></param>
    /// <returns></returns>
    public static bool IsImportantPrize(int tableId, int prizeId, int PrizeColor)
    {
        try
        {
            // The branches differ only in the argument passed. The shown
            // GetCurrentQuestCardInProgressId ignores that argument and returns the shared current
            // quest card, or -1 when it lies outside 1..MAX_QUEST.
            if (tableId == 0)
            {
                int currentQuestTier = cQuestData.GetCurrentQuestCardInProgressId(0);
                if (currentQuestTier == -1)
                {
                    return false;
                }

                return IsPrizeRequiredForQuest(currentQuestTier, prizeId, PrizeColor);
            }
            else
            {
                int currentCaveQuestTier = cQuestData.GetCurrentQuestCardInProgressId(1);
                if (currentCaveQuestTier == -1)
                {
                    return false;
                }

                return IsPrizeRequiredForQuest(currentCaveQuestTier, prizeId, PrizeColor);
            }
        }
        catch (Exception ex)
        {
            // Any exception, such as a quest id outside questCardsList, is logged and the prize is
            // treated as not important.
            Debug.LogError("Exception: " + ex.Message);
        }

        return false;
    }

    private static bool IsPrizeRequiredForQuest(int questId, int prizeId, int PrizeColor)
    {
        for (int cellIndex = 0; cellIndex < gEconomy.questCardsList[questId].questCells; ++cellIndex)
        {
            bool locked = cQuestData.IsQuestCellLocked(questId, cellIndex);
            // Only locked cells count, since a prize whose cell is already unlocked is no longer
            // needed; the first prize cell matching both id and color returns true.
            if (locked == true)
            {
                var itemToCheckWith = gEconomy.questCardsList[questId].cellsList[cellIndex];

                if (itemToCheckWith.type == gConstants.kPrizeCell && prizeId == itemToCheckWith.prizeId && PrizeColor == itemToCheckWith.prizeColor)
                {
                    return true;
                }
            }
        }

        return false;
    }

}
