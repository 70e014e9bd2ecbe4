/*
 * Holds small bookkeeping objects for multi-coin and prize spawning: a counter with a time stamp,
 * and two classes that turn integer ids into prefabs taken from a shared pInactiveReferences
 * instance. GetPrefab resolves one id per call. loadPrefabs converts a whole id list at once and
 * keeps the results in its own list. Both read the prefabs field, so it must be assigned before
 * either runs.
 */
using System.Collections.Generic;
using UnityEngine;

public class mMultiSpawnBlitz
{
    public int count;
    public float lastStamp;
}
public class mMultiSpawnSpecial
{
    public List<int> coinIds;
    public float lastStamp;
    public int index;
    public pInactiveReferences prefabs;

    /// <summary>
    /// Maps ids 1 to 9 to fixed coin prefabs. Any other value, including 0, negatives and 10 or
    /// above, falls through to coinTypeJoker, so an unexpected id still yields a prefab.
    /// </summary>
    public GameObject GetPrefab(int id)
    {
        if (id == 1)
        {
            return prefabs.coinSmall;
        }
        else if (id == 2)
        {
            return prefabs.coinTypeXP;
        }
        else if (id == 3)
        {
            return prefabs.coinTypeMagnet;
        }
        else if (id == 4)
        {
            return prefabs.coinTypeKarma;
        }
        else if (id == 5)
        {
            return prefabs.coinTypeBlitz;
        }
        else if (id == 6)
        {
            return prefabs.coinTypeComet;
        }
        else if (id == 7)
        {
            return prefabs.coinTypeSidePortal;
        }
        else if (id == 8)
        {
            return prefabs.coinTypePrize;
        }
        else if (id == 9)
        {
            return prefabs.coinTypePremium;
        }
        else
        {
            return prefabs.coinTypeJoker;
        }
    }
}
public class mMultiSpawnPrize
{
    public float lastStamp;
    public int index;
    public pInactiveReferences prefabs;
    public List<GameObject> prizePrefabs = new List<GameObject>();
    /// <summary>
    /// Appends one prefab per id and does not clear prizePrefabs first, so a second call adds to
    /// the results of the first. Duplicate ids each add their own entry, and ids outside 1 to 10
    /// are skipped.
    /// </summary>
    public void loadPrefabs(List<int> prizeIds)
    {
        foreach(int id in prizeIds)
        {
            // The integer overload of Random.Range excludes its upper bound, so rnd is 0, 1 or 2
            // and each prize array needs at least three entries. For example, ids {2, 2} could
            // give prizeTwo[0] and then prizeTwo[2].
            int rnd = Random.Range(0, 3);
            if (id == 1)
            {
                prizePrefabs.Add(prefabs.prizeOne[rnd]);
            }
            else if (id == 2)
            {
                prizePrefabs.Add(prefabs.prizeTwo[rnd]);
            }
            else if (id == 3)
            {
                prizePrefabs.Add(prefabs.prizeThree[rnd]);
            }
            else if (id == 4)
            {
                prizePrefabs.Add(prefabs.prizeFour[rnd]);
            }
            else if (id == 5)
            {
                prizePrefabs.Add(prefabs.prizeFive[rnd]);
            }
            else if (id == 6)
            {
                prizePrefabs.Add(prefabs.prizeSix[rnd]);
            }
            else if (id == 7)
            {
                prizePrefabs.Add(prefabs.prizeSeven[rnd]);
            }
            else if (id == 8)
            {
                prizePrefabs.Add(prefabs.prizeEight[rnd]);
            }
            else if (id == 9)
            {
                prizePrefabs.Add(prefabs.prizeNine[rnd]);
            }
            else if (id == 10)
            {
                prizePrefabs.Add(prefabs.prizeTen[rnd]);
            }
        }
    }
}
