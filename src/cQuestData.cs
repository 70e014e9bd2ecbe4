using System;
using UnityEngine;

//This Class Contains all functions related to new quests system.
public static class cQuestData
{
    //It is now const because this constant n=is implemented in whole new Quest System. so we will not be able to change this constant.
    private const int TOTAL_CELLS_PER_CARD = 12;

    //Eventhough it is constant but I have made it public because it is needed at various files and I was may be risking making it is constant. because it is 
    //compile time constant and is it modified, all the file depending on it will need re-compilation again and any changes in one function may lead to aonther bug at various places. so
    //I have made it pbulic to avoid such risk. any manupulation to this value can risk the whole system. So, please remember whenever this continue needs a change, it will require
    //change in all the files where it is used. It will need complete re-implementation and if you want to change it, better to know about, how the whole system work.
    // I have added rough comments to help you understand but it is full system written at various places.
    public const int MAX_QUEST = 70;

    /// <summary>
    /// Status codes for a whole card, separate from the per-cell bitmask held in
    /// currentQuestCardState.
    /// </summary>
    private const int CARD_DATA_NOT_LOADED = -1;
    private const int CARD_STATE_LOCKED = 0;
    private const int CARD_STATE_IN_PROGRESS = 1;
    private const int CARD_STATE_REVEALED = 2;

    private static bool needToCalculateNextCardStateAsWell;

    /// <summary>
    /// These per-card cache fields start at -1, meaning no value has been loaded yet.
    /// </summary>
    private static int questCardCannonState = -1;
    private static int questCardShieldState = -1;
    private static int questCardDozerState = -1;
    private static int questCardTornadoState = -1;
    private static int questCardPigmyState = -1;
    private static int questCardAngryMonkeyState = -1;
    private static int questCardFenceState = -1;
    private static int questCardSpiritState = -1;

    /// <summary>
    /// Cells can only be unlocked on the current card; calls for any other tier are ignored without
    /// notice.
    /// </summary>
    public static void UnlockQuestCell(int tierId, int cellId)
    {
        if (tierId == cMasterPrefs.Instance.CurrentQuestCard)
        {
            // Sets bit cellId in the stored mask; for example, state 0b011 with cellId 3 gives
            // 0b1011.
            cMasterPrefs.Instance.currentQuestCardState = GetIntWithBitSet(GetCurrentTierQuestData(tierId), cellId);

            CalculateCardStateForCurrentQuest(tierId, cMasterPrefs.Instance.currentQuestCardState);

            //Refresh the Labels reveal.
            cQuest.RefresCellUnLockedLabel(tierId);
        }
    }

    /// <summary>
    /// Calculate the CardState now as well as we will calculate it when we pass the cardState in function in future when we do not have the Cached data to save time.
    /// </summary>
    /// <param name="tierId"></param>
    public static void CalculateCardStateForCurrentQuest(int tierId, int cardState)
    {
        // The card counts as complete when the number of set bits equals the card's own
        // questCells, which can be fewer than 12.
        int totalCellsUnlocked = GetNumberOfSetBits(cardState);

        mQuestCard card = gEconomy.questCardsList[tierId];

        //if there in 1, it means that its the last Cell. means that Quest is Complete.
        if (totalCellsUnlocked == card.questCells)
        {
            // The reward is paid before the counter moves on, while the card just completed is
            // still the current one.
            GiveRewardOnQuestComplete(card);
            UnlockNextQuest();

            // Only completing the last tier, MAX_QUEST, hides the crown and removes the final
            // island scale.
            if (tierId == MAX_QUEST)
            {
                cQuest.refs.CrownObject.SetActive(false);
                cQuest.refs.questIslands[cQuest.refs.questIslands.Length - 1].destroyLastQuestScale();
            }
        }
    }

    private static void GiveRewardOnQuestComplete(mQuestCard questCard)
    {
        // Reward types not listed here give nothing.
        switch (questCard.rewardType)
        {
            case QuestRewardTypes.Coins:
            {
                cMasterPrefs.Instance.Coins += questCard.rewardQuantity;
                break;
            }
                
            case QuestRewardTypes.Token:
            {
                cMasterPrefs.Instance.SpinTokens += questCard.rewardQuantity;
                break;
            }

            case QuestRewardTypes.Potion:
            {
                cMasterPrefs.Instance.InstantKarmaCount += questCard.rewardQuantity;
                break;
            }
                
        }

    }

    private static void UnlockNextQuest()
    {

        //Unlock the next Quest here...
        cMasterPrefs.Instance.CurrentQuestCard = cMasterPrefs.Instance.CurrentQuestCard + 1;

        cPool.InitializeNeededPool((int)POOL_NAME.QUEST_UNLOCKED_SPARKLE);

        // The new card starts with no cells unlocked; ResetCardStates always returns 0 for a valid
        // tier.
        cMasterPrefs.Instance.currentQuestCardState = ResetCardStates(cMasterPrefs.Instance.CurrentQuestCard);

        // The card just finished is CurrentQuestCard - 1, because the counter was increased above.
        cQuest.SetQuestCardLocked(cMasterPrefs.Instance.CurrentQuestCard - 1); // CurrentQuestCard = UnlockedCard + 1 (looking at the login above)

        //Update the Prize Text to Green now... -1  because we have loged CurrentQuestCard + 1 above.
        //Notice that if we increment the Quest in between some operation(like uperading chip, karma, etc)
        //we have need to update the First quest Prize label back to normal here...

        cQuest.isQuestCompleted = true;

        cLeaderboards.ValidateQuestCardsAchievement();
    }

    #region QuestCardState Manipulation

    /// <summary>
    /// Only the current tier has stored cell state; any other tier gives CARD_DATA_NOT_LOADED (-1)
    /// and logs an error.
    /// </summary>
    private static int GetCurrentTierQuestData(int tierId)
    {
        if (tierId < 0 || tierId > MAX_QUEST || tierId != cMasterPrefs.Instance.CurrentQuestCard)
        {
            Debug.LogError("Error! Tier is invalid." + tierId);
            return CARD_DATA_NOT_LOADED;
        }

        return cMasterPrefs.Instance.currentQuestCardState;
    }

    /// <summary>
    /// This sequence is not used any more after Curret Quest ID and Cell ID are known. Quest State list is only used when we open the Quest menu.
    /// Only Useful in that case.
    /// </summary>
    /// <returns></returns>
    public static int GetUnlockedQuestCount()
    {
        //Eventhough, this function can be used any where, but it is ideal to be used once.
        //Currenlty it is used when Entering the Quest Menu, and check the QuestStates.
        //This function is loop inside for loop in CacheQuestInfo() where its running for card 1 to 70(MAX_QUEST).
        return cMasterPrefs.Instance.CurrentQuestCard - 1;
    }

    //######### Helping function to know the Current Quest Status.


    public static bool IsQuestCardRevealed(int tierId)
    {
        // The current card counts as revealed, as do all earlier cards.
        return cMasterPrefs.Instance.CurrentQuestCard >= tierId;
    }

    public static bool IsQuestCardInProgress(int tierId)
    {
        return cMasterPrefs.Instance.CurrentQuestCard == tierId;
    }

    /// <summary>
    /// Earlier tiers report the full 12-bit mask, later tiers report 0, and only the current tier
    /// reports real saved progress.
    /// </summary>
    public static int GetQuestCardStateInfo(int tierId)
    {
        //possible case 1
        if (tierId < cMasterPrefs.Instance.CurrentQuestCard)
        {
            //all cells are completed
            return CompletedCardState(tierId);
        }
        //possible case 2
        else if (tierId > cMasterPrefs.Instance.CurrentQuestCard)
        {
            //no cell is completed 
            return LockedCardState(tierId);
        }

        //possible case 3
        return cMasterPrefs.Instance.currentQuestCardState;
    }

    /// <summary>
    /// This function returns the current Quest in Progress
    /// </summary>
    /// <returns></returns>
    public static int GetCurrentQuestCardInProgressId(int tableId)
    {
        // Returns -1 when no quest is in progress, including after all tiers are done and the
        // counter has moved past MAX_QUEST.
        if (cMasterPrefs.Instance.CurrentQuestCard > 0 && cMasterPrefs.Instance.CurrentQuestCard <= MAX_QUEST)
        {
            return cMasterPrefs.Instance.CurrentQuestCard;
        }

        return -1;
    }

    public static int GetReadyToUnlockQuestCellsOfCurrentQuest()
    {
        int questId = cMasterPrefs.Instance.CurrentQuestCard;

        // A counter past MAX_QUEST also counts as 0 ready cells, which is handled below.
        if (questId < 0)
        {
            return 0;
        }

        return (questId > MAX_QUEST) ? 0 : GetReadyToUnlockQuestCells(questId);
    }

    /// <summary>
    /// Counts the locked cells on this card whose requirement the player already meets; unlocked
    /// cells are skipped and unknown types never count.
    /// </summary>
    public static int GetReadyToUnlockQuestCells(int tierId)
    {
        //The Point Behind below test logic is that I only need the Current Quest requirements to check unlockable cells.
        //I will do it for the next quest as well, when I will move to it...
        //That means I do not need the whole list every time so I avoided the list calculations.

        mQuestCard currentQuestData = gEconomy.questCardsList[tierId];

        int totalUnlocableCells = 0;
        for (int i = 0; i < currentQuestData.questCells; ++i)
        {
            mQuestCell questCell = currentQuestData.cellsList[i];
            bool result = IsQuestCellUnLocked(tierId, i);

            if (result) //if unlocked, continue and check for next cell.
            {
                continue;
            }

            //if not unlockerd, Check whether this can be unlocked or not from player prefs.
            switch (questCell.type)
            {
                case gConstants.kBonusCoinCell:
                {
                    //bonus coin
                    if (cData.HasEnoughBonusCoins(questCell.quantity))
                    {
                        totalUnlocableCells++;
                    }
                        
                    break;
                }

                case gConstants.kBucksCell:
                {
                    //PartyBucks
                    if (cData.HasEnoughPartyBucks(questCell.quantity))
                    {
                        totalUnlocableCells++;
                    }
                        
                    break;
                }

                case gConstants.kPrizeCell:
                {
                    // Prize cells check the table the player is on now, not a table tied to the
                    // quest.
                    if (cPrizeData.HasEnoughPrize(cMasterPrefs.Instance.TableId, questCell.prizeId, questCell.prizeColor, questCell.quantity))
                    {
                        totalUnlocableCells++;
                    }
                        
                    break;
                }

                case gConstants.kCoinUpgrade:
                {
                    //Chip
                    if (cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, questCell.prizeId) >= questCell.quantity)
                    {
                        totalUnlocableCells++;
                    }
                        
                    break;
                }

                case gConstants.kKarmaUpgrade:
                {
                    //Karma
                    if (cUpgradesData.GetUpgradeLevel(UpgradeType.Karma, questCell.prizeId) >= questCell.quantity)
                    {
                        totalUnlocableCells++;
                    }
                        
                    break;
                }

                case gConstants.kSpecialUpgrade:
                {
                    //Special
                    if (cUpgradesData.GetUpgradeLevel(UpgradeType.Special, questCell.prizeId) >= questCell.quantity)
                    {
                        totalUnlocableCells++;
                    }
                        
                    break;
                }

                case gConstants.kCoinCell:
                {
                    //Total Coins Earned.
                    if (cMasterPrefs.Instance.CoinScore >= questCell.quantity)
                    {
                        totalUnlocableCells++;
                    }
                        
                    break;
                }

                case gConstants.kDimondCell:
                {
                    //Diamond
                    if (cMasterPrefs.Instance.Diamonds >= questCell.quantity)
                    {
                        totalUnlocableCells++;
                    }
                        
                    break;
                }

                case gConstants.kWinSlot:
                {
                    //Slot Wins
                    //this case can be be removed after next version update. If anyone saves the game in between the version
                    //will be stuck in this quest.
                    if (cMasterPrefs.Instance.SlotWinUsedCount >= questCell.quantity)
                    {
                        totalUnlocableCells++;
                    }
                        
                    break;
                }

                case gConstants.kSpinWheel:
                {
                    //spin wheel
                    if (cMasterPrefs.Instance.SpinWheelUsedCount >= questCell.quantity)
                    {
                        totalUnlocableCells++;
                    }
                        
                    break;
                }

                case gConstants.kBottle:
                {
                    //Inastant powerup (karma use)
                    if (cMasterPrefs.Instance.InstantKarmaUsedCount >= questCell.quantity)
                    {
                        totalUnlocableCells++;
                    }

                    break;
                }

                default:
                {
                    break;
                }
            }

        }

        return totalUnlocableCells;
    }




    //this function will first get the number of unlocked questcells of a tierId
    // if it is 12, then we will take the calculated as Reveal State else as InProgress State.
    private static int GetCalculatedStateFromCardData(int cardState)
    {
        //if there in 1, it means that its the last Unlock. means that Quest is Complete.
        int totalCellsUnlocked = GetNumberOfSetBits(cardState);
        if (totalCellsUnlocked == TOTAL_CELLS_PER_CARD)
        {
            needToCalculateNextCardStateAsWell = true;
            return CARD_STATE_REVEALED;
        }

        return CARD_STATE_IN_PROGRESS;
    }

    public static bool IsQuestCellLocked(int tierId, int cellId)
    {
        return !IsQuestCellUnLocked(tierId, cellId);
    }

    /// <summary>
    /// This function is used to check only the current quest Cell because we will have only one quest cell unlocked for sure and other locked.
    /// </summary>
    /// <param name="questTierId"></param>
    /// <param name="cellId"></param>
    /// <returns></returns>
    public static bool IsQuestCellUnLocked(int tierId, int cellId)
    {
        // Any tier before the current one counts as fully unlocked and any tier after it as fully
        // locked, whatever cellId is given.
        if (tierId < cMasterPrefs.Instance.CurrentQuestCard)
        {
            //this function should tell that Quest list is unlocked. rather consider as unlocked only  .
            return true;
        }
        else if (tierId > cMasterPrefs.Instance.CurrentQuestCard)
        {
            //the list is even below then current one..(meaning locked)
            return false;
        }

        //completed cells indexes set to 1
        return IsBitSet(cMasterPrefs.Instance.currentQuestCardState, cellId);
    }

    /// <summary>
    /// This is used only in few specific situations when we need total number of unlocked cell for any specific Quest and it may not be
    /// current quest as well.
    /// </summary>
    /// <param name="questTierId"></param>
    /// <returns></returns>
    public static int GetUnlockedQuestCellsCount(int tierId)
    {
        // Past cards report 12 even when their questCells is smaller.
        if (tierId < cMasterPrefs.Instance.CurrentQuestCard)
        {
            //Quest is even below than the current unlocked Quest (means it is already unlocked and revealed fully.)
            return TOTAL_CELLS_PER_CARD; //means all the cells are reavealed and only 1 active cell is needed to unlock to reveal next quest.
        }
        else if (tierId > cMasterPrefs.Instance.CurrentQuestCard)
        {
            //Quest is completely locked.
            return 0; //no quest cell are even not unlocked.
        }

        //Quest is the current Quest.

        return GetNumberOfSetBits(cMasterPrefs.Instance.currentQuestCardState);
    }

    /// <summary>
    /// cellId must be from 0 to 30 so the shift stays inside a positive int.
    /// </summary>
    private static int GetIntWithBitSet(int cardState, int cellId)
    {
        return cardState | (1 << cellId);
    }


    private static bool IsBitSet(int cardState, int cellId)
    {
        return (cardState & (1 << cellId)) != 0;
    }

    //This is used only for albums for now.
    public static int GetNumberOfSetBits(int number)
    {
        // The loop stops when number is 0 or below, so a negative input, such as the -1 marker,
        // returns 0 instead of counting its bits.
        int count = 0;
        while (number > 0)
        {
            if ((number & 1) == 1)
            {
                count++;
            }
            number >>= 1;
        }

        return count;
    }

    /// <summary>
    /// When a new quest is completed and we move to next quest, all the pre-loaded states need to be reset to 0;
    /// </summary>
    /// <param name="tierId">this is the new tier that is started just now.</param>
    private static int ResetCardStates(int tierId)
    {
        // The top limit is MAX_QUEST + 1 because this runs after the counter has moved past the
        // last card.
        if (tierId < 0 || tierId > (MAX_QUEST + 1))
        {
            Debug.LogError("Error! value is invalid." + tierId);
            return 0;
        }

        bool[] list = new bool[TOTAL_CELLS_PER_CARD];

        for (int listIndex = 0; listIndex < TOTAL_CELLS_PER_CARD; listIndex++)
        {
            list[listIndex] = false;
        }

        int stateToSet = 0;
        for (int listIndex = 0; listIndex < TOTAL_CELLS_PER_CARD; listIndex++)
        {
            if (list[listIndex])
            {
                stateToSet = stateToSet | (1 << listIndex);
            }
        }
        return stateToSet;
    }

    /// <summary>
    /// For a past tier this returns the 12-bit mask 0xFFF (4095); for any other valid tier it
    /// returns -1.
    /// </summary>
    private static int CompletedCardState(int tierId)
    {
        if (tierId < 0 || tierId > MAX_QUEST)
        {
            Debug.LogError("Error! value is invalid." + tierId);
            return 0;
        }

        if (tierId < cMasterPrefs.Instance.CurrentQuestCard)
        {
            //All the 12 cells are unlocked.
            bool[] list = new bool[TOTAL_CELLS_PER_CARD];

            for (int listIndex = 0; listIndex < TOTAL_CELLS_PER_CARD; listIndex++)
            {
                list[listIndex] = true;
            }

            int stateToSet = 0;
            for (int listIndex = 0; listIndex < TOTAL_CELLS_PER_CARD; listIndex++)
            {
                if (list[listIndex])
                {
                    stateToSet = stateToSet | (1 << listIndex);
                }
            }


            return stateToSet;
        }
        else
        {
            return -1;
        }
    }

    /// <summary>
    /// For a future tier this returns 0, meaning no bits set; for any tier not after the current
    /// one it returns -1.
    /// </summary>
    private static int LockedCardState(int tierId)
    {
        if (tierId < 0 || tierId > MAX_QUEST)
        {
            Debug.LogError("Error! value is invalid." + tierId);
            return 0;
        }

        if (tierId > cMasterPrefs.Instance.CurrentQuestCard)
        {
            //All the 12 cells are locked for the given cardId.
            bool[] list = new bool[TOTAL_CELLS_PER_CARD];


            for (int listIndex = 0; listIndex < TOTAL_CELLS_PER_CARD; listIndex++)
            {
                list[listIndex] = false;
            }

            int stateToSet = 0;
            for (int listIndex = 0; listIndex < TOTAL_CELLS_PER_CARD; listIndex++)
            {
                if (list[listIndex])
                {
                    stateToSet = stateToSet | (1 << listIndex);
                }
            }


            return stateToSet;
        }
        else
        {
            return -1;
        }
    }
    #endregion
}
