/*
 * Holds each of ten prize types in its own 2×3 grid indexed by table (0 or 1) and tier (0 to 2),
 * with an mPrizeStored in each cell. The grids are filled from sixty PlayerPrefs XML entries or
 * from a sixty-row gift array in a server response. Both loaders write into gPlayer.storedPrizes
 * rather than the instance they are called on, so they affect this object only when it is that
 * shared instance.
 */
using UnityEngine;
using System.IO;
using System.Xml.Serialization;
using System.Text;
using System.Collections.Generic;

public class mStoredPrizes
{
    public mPrizeStored[,] prize1;
    public mPrizeStored[,] prize2;
    public mPrizeStored[,] prize3;
    public mPrizeStored[,] prize4;
    public mPrizeStored[,] prize5;
    public mPrizeStored[,] prize6;
    public mPrizeStored[,] prize7;
    public mPrizeStored[,] prize8;
    public mPrizeStored[,] prize9;
    public mPrizeStored[,] prize10;

    public mStoredPrizes()
    {
        prize1 = new mPrizeStored[2, 3];
        prize2 = new mPrizeStored[2, 3];
        prize3 = new mPrizeStored[2, 3];
        prize4 = new mPrizeStored[2, 3];
        prize5 = new mPrizeStored[2, 3];
        prize6 = new mPrizeStored[2, 3];
        prize7 = new mPrizeStored[2, 3];
        prize8 = new mPrizeStored[2, 3];
        prize9 = new mPrizeStored[2, 3];
        prize10 = new mPrizeStored[2, 3];
    }
    /// <summary>
    /// Reallocates this object's grids, then calls LoadArray for all 2 × 3 × 10 = 60 combinations;
    /// called on any other instance, its own grids keep only null cells.
    /// </summary>
    public void LoadPrizeData()
    {
        prize1 = new mPrizeStored[2, 3];
        prize2 = new mPrizeStored[2, 3];
        prize3 = new mPrizeStored[2, 3];
        prize4 = new mPrizeStored[2, 3];
        prize5 = new mPrizeStored[2, 3];
        prize6 = new mPrizeStored[2, 3];
        prize7 = new mPrizeStored[2, 3];
        prize8 = new mPrizeStored[2, 3];
        prize9 = new mPrizeStored[2, 3];
        prize10 = new mPrizeStored[2, 3];

        for (int i = 0; i < 2; i++)
            for (int j = 0; j < 3; j++)
                for (int prizeId = 1; prizeId < 11; prizeId++)
                {
                    LoadArray(i, j, prizeId);
                }
    }

    public void LoadArray(int i, int j, int prizeId)
    {
        // Table, tier and prize id are appended as text, so i 0, j 1 and prize 4 give
        // "kStoredPrizes014".
        string playerPrefsKey = mPlayerExt.kStoredPrizes + i + j + prizeId;
        mPrizeStored loadedPrize = new mPrizeStored();
        string xmlString = PlayerPrefs.GetString(playerPrefsKey, string.Empty);
        XmlSerializer xmlSerializer = new XmlSerializer(typeof(mPrizeStored));
        StringReader stringReader = new StringReader(xmlString);
        // An absent key keeps the freshly constructed mPrizeStored, so no cell is left null after
        // loading.
        if (xmlString != string.Empty)
        {
            loadedPrize = (mPrizeStored)xmlSerializer.Deserialize(stringReader);
        }

        switch (prizeId)
        {
            case 1:
                gPlayer.storedPrizes.prize1[i, j] = loadedPrize;
                break;
            case 2:
                gPlayer.storedPrizes.prize2[i, j] = loadedPrize;
                break;
            case 3:
                gPlayer.storedPrizes.prize3[i, j] = loadedPrize;
                break;
            case 4:
                gPlayer.storedPrizes.prize4[i, j] = loadedPrize;
                break;
            case 5:
                gPlayer.storedPrizes.prize5[i, j] = loadedPrize;
                break;
            case 6:
                gPlayer.storedPrizes.prize6[i, j] = loadedPrize;
                break;
            case 7:
                gPlayer.storedPrizes.prize7[i, j] = loadedPrize;
                break;
            case 8:
                gPlayer.storedPrizes.prize8[i, j] = loadedPrize;
                break;
            case 9:
                gPlayer.storedPrizes.prize9[i, j] = loadedPrize;
                break;
            case 10:
                gPlayer.storedPrizes.prize10[i, j] = loadedPrize;
                break;
        }
    }

    public void LoadPrizesFromServerResponse(Dictionary<string, object> user_data)
    {

        // The Dictionary indexer throws KeyNotFoundException if "user_gifts" is absent; the text
        // is parsed by cUtils.StringTo2DIntArray into 60 rows of two ints.
        string user_gifts = user_data["user_gifts"].ToString();

        int[,] userGifts = cUtils.StringTo2DIntArray(user_gifts, 60, 2);

        LoadPrizesFrom2DArray(userGifts);
    }

    /// <summary>
    /// Rows run through prizes 1 to 10 for table 0 tier 1, then tier 2, then tier 3, then table 1,
    /// so row i maps to table i / 30, tier index (i / 10) % 3 and prize i % 10 + 1. For example,
    /// row 37 maps to table 1, tier index 0, prize 8, with column 0 as totalCount and column 1 as
    /// consumedCount.
    /// </summary>
    public static void LoadPrizesFrom2DArray(int[,] arr)
    {
        mPrizeStored prize;
        int tableNo = 0;
        int tierNo = 1;
        int PrizeNo = 1;
        for (int i = 0; i < 60; i++)
        {
            prize = new mPrizeStored();
            prize.totalCount = arr[i, 0];
            prize.consumedCount = arr[i, 1];

            switch (PrizeNo)
            {
                case 1:
                    gPlayer.storedPrizes.prize1[tableNo, tierNo - 1] = prize;
                    break;
                case 2:
                    gPlayer.storedPrizes.prize2[tableNo, tierNo - 1] = prize;
                    break;
                case 3:
                    gPlayer.storedPrizes.prize3[tableNo, tierNo - 1] = prize;
                    break;
                case 4:
                    gPlayer.storedPrizes.prize4[tableNo, tierNo - 1] = prize;
                    break;
                case 5:
                    gPlayer.storedPrizes.prize5[tableNo, tierNo - 1] = prize;
                    break;
                case 6:
                    gPlayer.storedPrizes.prize6[tableNo, tierNo - 1] = prize;
                    break;
                case 7:
                    gPlayer.storedPrizes.prize7[tableNo, tierNo - 1] = prize;
                    break;
                case 8:
                    gPlayer.storedPrizes.prize8[tableNo, tierNo - 1] = prize;
                    break;
                case 9:
                    gPlayer.storedPrizes.prize9[tableNo, tierNo - 1] = prize;
                    break;
                case 10:
                    gPlayer.storedPrizes.prize10[tableNo, tierNo - 1] = prize;
                    break;
            }

            // After the tenth prize, PrizeNo is set to 0 so the increment below restarts it at 1,
            // and every third tier rolls over to the next table; after row 59, tableNo reaches 2,
            // but the loop has ended.
            if (PrizeNo % 10 == 0)
            {
                PrizeNo = 0;
                if (tierNo % 3 == 0)
                {
                    tierNo = 1;
                    tableNo++;
                }
                else
                {
                    tierNo++;
                }
            }

            PrizeNo++;
        }
    }
}
