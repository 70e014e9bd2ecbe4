/*
 * Holds session and economy counters: start times, session and offline counts and lengths, and
 * coins dropped, banked, guttered and earned. The constructor sizes the prize tallies [11, 3] by
 * prize id and tier, so ids 1 to 10 index directly, and sizes the quest tallies [4, 12] by card
 * and cell.
 */
using UnityEngine;
using System.Xml.Serialization;

public class mStats
{
    public float startTime = 0;
    public float lastSessionStart = 0;
    public int coinsBanked = 0;
    public int coinsGuttered = 0;
    public int coinsEarned = 0;
    public int bonusCoinsBanked = 0;
    public int partyBucks = 0;
    public float netSessionLength = 0;
    public int sessionCount = 0;
    public float netOfflinePeriod = 0;
    public int offlineCount = 0;
    public int BounusCoinsDropped = 0;
    public int coinsDropped = 0;
    public int spinTokensDropped = 0;
    public int spinTokensBanked = 0;
    //
    //total Prizes counts are tracked by [prizeid, tierid]
    //second dimension=3 for 3 tiers
    //
    public int[,] totalPrizesDroped;
    public int[,] totalPrizesBanked;
    public int[,] questCellsRevealed;
    public int[] questCardsRevealed;
    public int totalPrizeSold = 0;


    public mStats()
    {
        totalPrizesBanked = new int[11, 3];
        totalPrizesDroped = new int[11, 3];
        questCellsRevealed = new int[4, 12];
        questCardsRevealed = new int[4];
    }

    public struct PrizeCount
    {
        public int tier1;
        public int tier2;
        public int tier3;
    }
}
