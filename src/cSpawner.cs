/*
 * Spawns coins, spin tokens and prizes onto the active table and records each registered object
 * through RegisterSpawn in the ocean or jungle instance list held by gSimulation; the same call
 * drives the on-table counters that cap later spawns. TickSpawns is the per-frame entry point. It
 * drains three timed queues filled by MultiBlitzSpawn, MultiPrizeSpawn and MultiSpecialSpawn.
 * Then, at most once a second and only while a recent tap drop keeps the idle window open, it
 * rolls special coins, spin tokens and zombie conversion. Initialize must run before ticking,
 * because it sets the drop stamps and the ZombieHelper used by TickZombies, and saved tables are
 * rebuilt through GetPrefab's name mapping.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public static class cSpawner
{
    /// <summary>
    /// Scene component holding the coin, prize and effect prefabs; it is looked up lazily by the
    /// GameObject name InactiveReferences in Initialize, SpawnDefaultTable and GetPrefab.
    /// </summary>
    public static pInactiveReferences coinRefData;
    
    /// <summary>
    /// Time of the last tap drop; TickSpawns skips its once-a-second ambient spawns once more than
    /// gSimulation.spawnIdleWindow has passed since this stamp.
    /// </summary>
    public static float lastDropStamp;
    public static float lastPrizeSpawnStamp;

    /// <summary>
    /// Heads of the three queues below, each played out one item per interval by TickSpawns; null
    /// means the next tick takes the queue's first element.
    /// </summary>
    public static mMultiSpawnBlitz currentMultiSpawnBlitz = null;
    public static mMultiSpawnPrize currentMultiSpawnPrize = null;
    public static mMultiSpawnSpecial currentMultiSpawnSpecial = null;
    
    /// <summary>
    /// Index into pdzZ for the next prize drop outside the first session; it cycles from 0 to
    /// maxPrizeDropZoneIndex.
    /// </summary>
    private static int lastPrizeDropZoneIndex = 0;

    private static float[] pdzMinX = new float[]{-3.341257f,-3.341257f,-4.299432f};
    private static float[] pdzMaxX = new float[]{-2.2795f,-2.2795f,-1.347226f};
    /// <summary>
    /// Prize drop z positions, used in turn by GetPrizeDropPosition.
    /// </summary>
    private static float[] pdzZ = new float[]{-0.02818966f,2.26f };

    /// <summary>
    /// FIFO queues of pending multi-spawn batches; only the element at index 0 is played, and it is
    /// removed once exhausted.
    /// </summary>
    public static List<mMultiSpawnBlitz> multiSpawnBlitzQ = new List<mMultiSpawnBlitz>();
    public static List<mMultiSpawnPrize> multiSpawnPrizeQ = new List<mMultiSpawnPrize>();
    public static List<mMultiSpawnSpecial> multiSpawnSpecialQ = new List<mMultiSpawnSpecial>();

    public static float lastMultiBlitzStamp = 0;

    public static int maxMultiBlitz;

    public static int multiBlitzCount = 0;

    public static bool doMultiBlitz = false;

    /// <summary>
    /// Set by RegisterSpawn when an item tagged magnetCoin is registered; nothing in this class
    /// clears it.
    /// </summary>
    public static bool magnetSpawned = false;
    
    public static void Initialize()
    {
        // Back-dating by exactly the idle window means that once Time.time advances, now -
        // lastDropStamp exceeds the window, so ambient spawns stay off until DropTapCoin refreshes
        // the stamp.
        lastDropStamp = Time.time - gSimulation.spawnIdleWindow;
        lastPrizeSpawnStamp = Time.time;

        if (coinRefData == null)
        {
            coinRefData = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
        }

        // TickZombies and the zombie warning methods dereference helper, so they depend on this
        // having run.
        helper = coinRefData.zombieHelper.GetComponent<ZombieHelper>();
    }

    public static void TickSpawns()
    {
        //1. DROP RELATED SPAWNS
        var now = Time.time;
        // Blitz queue drops one small coin every 0.25 s. With lastStamp starting at 0, the first
        // coin falls on the first tick after Time.time passes 0.25. A batch of 3 spends four
        // intervals, the fourth only clearing the head, and the next batch then starts on the
        // following frame.
        if (multiSpawnBlitzQ.Count > 0)
        {
            if (currentMultiSpawnBlitz == null)
            {
                currentMultiSpawnBlitz = multiSpawnBlitzQ[0];
            }

            if (now - currentMultiSpawnBlitz.lastStamp > 0.25f)
            {
                if (currentMultiSpawnBlitz.count > 0)
                {
                    DropSpawn(coinRefData.coinSmall);
                    currentMultiSpawnBlitz.count--;
                    currentMultiSpawnBlitz.lastStamp = now;
                }
                else
                {
                    // Clearing current before RemoveAt makes the next tick pick up the new head.
                    currentMultiSpawnBlitz = null;
                    multiSpawnBlitzQ.RemoveAt(0);
                }
            }
        }

        //Prize spawn..
        if (multiSpawnPrizeQ.Count > 0)
        {
            // Prize queue: each prefab goes through DoPrizeSpawn with isPrizeBoxSpawn true, so the
            // prize itself is instantiated directly, 0.3 s apart.
            if (currentMultiSpawnPrize == null)
            {
                currentMultiSpawnPrize = multiSpawnPrizeQ[0];
            }

            if (now - currentMultiSpawnPrize.lastStamp > 0.3f)
            {
                if (currentMultiSpawnPrize.index < currentMultiSpawnPrize.prizePrefabs.Count)
                {
                    GameObject obj = currentMultiSpawnPrize.prizePrefabs[currentMultiSpawnPrize.index];
                    currentMultiSpawnPrize.index++;
                    cAudio.PlaySound(cAudio.Sound.prizeDrop);
                    currentMultiSpawnPrize.lastStamp = now;
                    DoPrizeSpawn(obj, true);
                }
                else
                {
                    currentMultiSpawnPrize = null;
                    multiSpawnPrizeQ.RemoveAt(0);
                }
            }
        }

        //Special coins spawn..
        if (multiSpawnSpecialQ.Count > 0)
        {
            // Special queue: coin ids are turned into prefabs by mMultiSpawnSpecial.GetPrefab and
            // dropped from above like blitz coins.
            if (currentMultiSpawnSpecial == null)
            {
                currentMultiSpawnSpecial = multiSpawnSpecialQ[0];
            }

            if (now - currentMultiSpawnSpecial.lastStamp > 0.25f)
            {
                if (currentMultiSpawnSpecial.index < currentMultiSpawnSpecial.coinIds.Count)
                {
                    int coinTag = currentMultiSpawnSpecial.coinIds[currentMultiSpawnSpecial.index];
                    currentMultiSpawnSpecial.index++;
                    currentMultiSpawnSpecial.lastStamp = now;

                    DropSpawn(currentMultiSpawnSpecial.GetPrefab(coinTag));
                }
                else
                {
                    currentMultiSpawnSpecial = null;
                    multiSpawnSpecialQ.RemoveAt(0);
                }
            }
        }

        // Ambient spawns run at most once per second, measured from gSimulation.spawnSecondStamp.
        var dt = now - gSimulation.spawnSecondStamp;
        if (dt < 1f)
        {
            return;
        }

        // Returning before the stamp is updated means the check repeats every frame while idle, so
        // the first frame after a tap drop runs the ambient block at once.
        if (now - lastDropStamp > gSimulation.spawnIdleWindow)
        {
            return;
        }

        gSimulation.spawnSecondStamp = now;
        // Special coins, spin tokens and zombies are rolled only while the mainMenu UI is active.
        if (cUI.activeId == cUI.UI.mainMenu)
        {
            //3. SPECIAL COINS
            TickSpecialCoins();
            TickSpinTokens();
            TickZombies();
        }
    }

    /// <summary>
    /// Queues a batch of special coin ids; the caller's list reference is stored as given, so later
    /// changes to that list show up in the batch.
    /// </summary>
    public static void MultiSpecialSpawn(List<int> pCoinIds)
    {
        mMultiSpawnSpecial nm = new mMultiSpawnSpecial();
        nm.index = 0;
        nm.lastStamp = 0f;
        nm.coinIds = pCoinIds;
        nm.prefabs = coinRefData;
        multiSpawnSpecialQ.Add(nm);
    }

    /// <summary>
    /// Queues a batch of prizes; lastStamp 0 lets the first prize spawn on the next qualifying
    /// tick.
    /// </summary>
    public static void MultiPrizeSpawn(List<int> pPrizeIds)
    {
        mMultiSpawnPrize nm = new mMultiSpawnPrize();
        nm.index = 0;
        nm.lastStamp = 0f;
        nm.prefabs = coinRefData;
        nm.loadPrefabs(pPrizeIds);
        multiSpawnPrizeQ.Add(nm);
    }

    /// <summary>
    /// Queues count small-coin drops; a count of 0 or less drops nothing, and the entry is removed
    /// on its first due tick.
    /// </summary>
    public static void MultiBlitzSpawn(int count)
    {
        mMultiSpawnBlitz nm = new mMultiSpawnBlitz();
        nm.count = count;
        nm.lastStamp = 0f;
        multiSpawnBlitzQ.Add(nm);
    }

    //1. PRIZE SPAWN ON TABLE
    public static void SpawnPrize()
    {
        // Spawns the prize chosen by cNextBarPrize, reports it to analytics, then rolls the
        // following one; passing false makes DoPrizeSpawn create a PrizeBox rather than the prize.
        mNextPrize nextPrize = cNextBarPrize.GetNextPrize();
        cAnalyticsInterface.PlayAreaPrize(nextPrize.prizeId, nextPrize.prizeColor);
        GameObject prefab = GetPrizePrefabObject(nextPrize.prizeId, nextPrize.prizeColor);
        DoPrizeSpawn(prefab, false);
        cNextBarPrize.DecideNextRandomPrize();
    }

    /// <summary>
    /// Maps a prize id from 1 to 10 to its prefab collection and picks the color entry; other ids
    /// fall back to the first prize collection, and color must be a valid index into the chosen
    /// one.
    /// </summary>
    public static GameObject GetPrizePrefabObject(int prizeId, int color)
    {
        GameObject gameObj = null; //default..

        switch(prizeId)
        {
            case 1: gameObj = coinRefData.prizeOne[color]; break;
            case 2: gameObj = coinRefData.prizeTwo[color]; break;
            case 3: gameObj = coinRefData.prizeThree[color]; break;
            case 4: gameObj = coinRefData.prizeFour[color]; break;
            case 5: gameObj = coinRefData.prizeFive[color]; break;
            case 6: gameObj = coinRefData.prizeSix[color]; break;
            case 7: gameObj = coinRefData.prizeSeven[color]; break;
            case 8: gameObj = coinRefData.prizeEight[color]; break;
            case 9: gameObj = coinRefData.prizeNine[color]; break;
            case 10: gameObj = coinRefData.prizeTen[color]; break;

            default: gameObj = coinRefData.prizeOne[color]; break;
        }

        return gameObj;
    }

    public static void TickSpinTokens()
    {
        // Capped by the number of registered spin tokens, which RegisterSpawn increments.
        if (gSimulation.spinTokenCount >= gSimulation.maxSpinToken)
            return;

        float spawnProb = gEconomy.wheelSettings.spinTokenSpawnProb;
        // One roll per ambient tick, roughly once a second: a spinTokenSpawnProb of 0.1 gives
        // about one token per ten active seconds.
        if (UnityEngine.Random.value < spawnProb)
        {
            // TableSpawn places the token at a random point on the table.
            GameObject go = TableSpawn(coinRefData.spinToken);
            cAudio.PlaySound(cAudio.Sound.specialAppear);

            Quaternion rot = Quaternion.Euler(0f, 0f, 0f);
            var spawnEffect = GameObject.Instantiate(coinRefData.pfx_special_spawn, go.transform.position, rot);
            // Parenting keeps the spawn effect on the token as it moves.
            spawnEffect.transform.parent = go.transform;
        }
    }

    //2. SPECIAL COIN SPAWN ON TABLE
    public static void TickSpecialCoins()
    {
        // Capped by tableSpecialCoinCount, which RegisterSpawn raises for the tags listed in
        // isSpecialCoin.
        if(gSimulation.tableSpecialCoinCount >= gSimulation.maxSpecialCoinSpawn)
        {
            return;
        }

        //placed level is 4, so it only has spawn rate upgrade id = 4
        int upgradeLevel = cUpgradesData.GetUpgradeLevel(UpgradeType.Special, gConstants.kUpgradeSpecialCoinLuck);
        // Base chance for the player's level plus the luck upgrade bonus, looked up by the key
        // id_level; for example 0.2 plus 0.05 gives a 25% chance per tick to try a special coin.
        float spawnProb = gEconomy.levels[cMasterPrefs.Instance.Level].specialSpawnProbability;
        string key = gConstants.kUpgradeSpecialCoinLuck + "_" + upgradeLevel;
        spawnProb += gEconomy.upgradesSpecial[key].value1;

        float spawnRand = UnityEngine.Random.value;
        if (spawnRand < spawnProb)
        {
            // Builds cumulative thresholds in a fixed order, each adding one chip's spawnRate to
            // the previous one. Bonus and Premium rates depend on the player's chip upgrade level;
            // the others always read level 1.
            string keySp1 = GetLevelBasedKey(gConstants.kChipTypeBonus); //Bonus
            float bonusProb = gEconomy.upgradesChip[keySp1].spawnRate;

            keySp1 = gConstants.kChipTypeXP + "_1"; //XP
            float xpProb = gEconomy.upgradesChip[keySp1].spawnRate + bonusProb;

            keySp1 = gConstants.kChipTypeMagnet + "_1"; //Magnet
            float magProb = gEconomy.upgradesChip[keySp1].spawnRate + xpProb;

            keySp1 = gConstants.kChipTypeKarma + "_1"; //Karma
            float karmaProb = gEconomy.upgradesChip[keySp1].spawnRate + magProb;

            //Blitz.. Blitz.
            keySp1 = gConstants.kChipTypeBlitz + "_1";
            float blitzProb = gEconomy.upgradesChip[keySp1].spawnRate + karmaProb;

            //Special Comet
            keySp1 = gConstants.kChipTypeComet + "_1"; //Comet
            float cometProb = gEconomy.upgradesChip[keySp1].spawnRate + blitzProb;

            //Special Side..
            keySp1 = gConstants.kChipTypeSidePortal + "_1"; //Chip Upgrades data SideSpecial
            float sideSpecialProb = gEconomy.upgradesChip[keySp1].spawnRate + cometProb;

            keySp1 = gConstants.kChipTypePrize + "_1"; //Chip Upgrades data Prize chip is id=8 , level is 1
            float prizeProb = gEconomy.upgradesChip[keySp1].spawnRate + sideSpecialProb;

            keySp1 = GetLevelBasedKey(gConstants.kChipTypePremium); //Premium chip id = 9
            float premiumProb = gEconomy.upgradesChip[keySp1].spawnRate + prizeProb;

            keySp1 = gConstants.kChipTypeJoker + "_1"; //Jester chip = 10, level is always 1
            float jesterProb = gEconomy.upgradesChip[keySp1].spawnRate + premiumProb;

            //New level based special coin spawns.... 
            float specialRand = UnityEngine.Random.value;
            GameObject spawnObject = null;
            if (specialRand < bonusProb)
            {
                spawnObject = MorphSpawn(coinRefData.coinTypeBonus);
            }
            else if (specialRand < xpProb)
            {
                spawnObject = MorphSpawn(coinRefData.coinTypeXP);
            }
            else if (specialRand < magProb)
            {
                //Event COINS..
                if (cEventsManager.IsEventValid() && specialRand < 0.14f)
                {
                    cMasterPrefs.Instance.ShouldShowEventRewardBtn = true;
                    cHud.UpdateBottomRightBtns();
                }
                else
                {
                    spawnObject = null;
                }
            }
            else if (specialRand < karmaProb)
            {
                spawnObject = MorphSpawn(coinRefData.coinTypeKarma);
            }
            else if (specialRand < blitzProb)
            {
                spawnObject = MorphSpawn(coinRefData.coinTypeBlitz);
            }
            else if (specialRand < cometProb)
            {
                spawnObject = MorphSpawn(coinRefData.coinTypeComet);
            }
            else if (specialRand < sideSpecialProb)
            {
                spawnObject = MorphSpawn(coinRefData.coinTypeSidePortal);
            }
            else if (specialRand < prizeProb)
            {
                spawnObject = MorphSpawn(coinRefData.coinTypePrize);
            }
            else if (specialRand < premiumProb)
            {
                spawnObject = MorphSpawn(coinRefData.coinTypePremium);
            }
            else if (specialRand < jesterProb)
            {
                spawnObject = MorphSpawn(coinRefData.coinTypeJoker);
            }
            else
            {
                spawnObject = null;
            }

            // MorphSpawn yields null when no eligible basic coin exists; in that case no sound or
            // effect plays and no counter changes.
            if (spawnObject == null)
                return;

            cAudio.PlaySound(cAudio.Sound.specialAppear);

            Quaternion rot = Quaternion.Euler(0f, 0f, 0f);
            // The effect is parented to the new coin so it follows it.
            var spawnEffect = GameObject.Instantiate(coinRefData.pfx_special_spawn, spawnObject.transform.position, rot);
            spawnEffect.transform.parent = spawnObject.transform;

            //Remove the landing sounds...
            GameObject.Destroy(spawnObject.GetComponent<eCoinLand>());
        }
    }

    /// <summary>
    /// Builds the upgradesChip key chipId_level from the player's current chip upgrade level; chip
    /// 9 at level 3 gives 9_3.
    /// </summary>
    private static string GetLevelBasedKey(int chipId)
    {
        return chipId + "_" + cUpgradesData.GetUpgradeLevel(UpgradeType.Chip, chipId);
    }

    //BonusCoin is spawned from the right...
    public static void SpawnBonusCoin()
    {
        // Drops a bonus coin from above, the same way queued blitz coins fall, with its own sound.
        cAudio.PlaySound(cAudio.Sound.bonusSpawn);
        DropSpawn(coinRefData.coinTypeBonus);
    }

    public static void    DropSpawn(GameObject prefab)
    {
        // The position is uniform over the gSimulation drop rectangle at height dropSpawnY; a z
        // roll of 0.5 lands midway between dropMinZ and dropMaxZ.
        Vector3 spawnPos = Vector3.zero;
        spawnPos.y = gSimulation.dropSpawnY;
        float z = Random.value;
        spawnPos.z = gSimulation.dropMinZ + (gSimulation.dropMaxZ - gSimulation.dropMinZ) * z;

        float x = Random.value;
        spawnPos.x = gSimulation.dropMinX + (gSimulation.dropMaxX - gSimulation.dropMinX) * x;
        Quaternion rot = Quaternion.Euler(0f, 0f, 0f);
        GameObject spawnedCoin = GameObject.Instantiate(prefab, spawnPos, rot);
        pCoinState state = spawnedCoin.GetComponent<pCoinState>();
        state.canPlaySound = true;
        // Starts the coin falling at 2 units per second; the prefab needs a Rigidbody and a
        // pCoinState.
        spawnedCoin.GetComponent<Rigidbody>().velocity = new Vector3(0f,-2f, 0f);

        // Registered under the prefab, so the table list stores the prefab's name and tag rather
        // than the clone's.
        RegisterSpawn(prefab, spawnedCoin);
    }

    private static Vector3 GetPrizeDropPosition()
    {
        Vector3 spawnPos = Vector3.zero;
        spawnPos.x = -2.8f;
        spawnPos.y = 4f;

        // The first session always uses a fixed z and leaves the zone index alone. Otherwise z
        // alternates through pdzZ and wraps after maxPrizeDropZoneIndex, so successive drops use
        // index 0, 1, 0, 1.
        if(cMasterPrefs.Instance.IsFirstSession)
        {
            spawnPos.z = firstSessionPrizePos;
        }
        else
        {
            spawnPos.z = pdzZ[lastPrizeDropZoneIndex];
            lastPrizeDropZoneIndex ++;
            if(lastPrizeDropZoneIndex > maxPrizeDropZoneIndex)
            {
                lastPrizeDropZoneIndex = 0;
            }
        }

        return spawnPos;
    }

    private static Vector3 GetPrizeDropRotation()
    {
        // Random yaw between -30 and 30 degrees, returned as Euler angles.
        return new Vector3(0f, UnityEngine.Random.Range(-30f, 30f), 0f);
    }

    /// <summary>
    /// Stores prefab, position and rotation in statics that AddPrize reads. With isPrizeBoxSpawn
    /// true the prize itself is created at once; with false only a PrizeBox object is created, and
    /// the stored values remain for a later AddPrize call.
    /// </summary>
    public static GameObject DoPrizeSpawn(GameObject objPrefab, bool isPrizeBoxSpawn)
    {
        currentPrize = objPrefab;
        currentPrizePos = GetPrizeDropPosition();
        currentPrizeRot = GetPrizeDropRotation();
        GameObject prizeGo = null;
        if (isPrizeBoxSpawn)
        {
            prizeGo = AddPrize(currentPrizePos, true);
        }
        else
        {
            prizeGo = ExecPrizeBoxSpawn(currentPrizePos, currentPrizeRot);
        }

        return prizeGo;
    }

    public static GameObject ExecPrizeBoxSpawn(Vector3 pos, Vector3 rot)
    {
        Quaternion rotation = Quaternion.Euler(rot);
        return GameObject.Instantiate(coinRefData.PrizeBox, pos, rotation);
    }

    /// <summary>
    /// Rotation always comes from currentPrizeRot. Box spawns and explicit prefabs keep pos as
    /// given; with no explicit prefab the stored currentPrize is used and y is forced to 0.2, so
    /// DoPrizeSpawn must have run first.
    /// </summary>
    public static GameObject AddPrize(Vector3 pos, bool isPrizeBoxSpawn = false, GameObject prizePrefab = null)
    {
        Quaternion rotation = Quaternion.Euler(currentPrizeRot);
        GameObject prefabInUse = null;
        Vector3 posInUse;
        if (isPrizeBoxSpawn)
        {
            prefabInUse = currentPrize;
            posInUse = pos;
        }
        else if (prizePrefab == null)
        {
            prefabInUse = currentPrize;
            posInUse = new Vector3(pos.x, 0.2f, pos.z);
        }
        else
        {
            prefabInUse = prizePrefab;
            posInUse = pos;
        }

        GameObject prizeInstance = GameObject.Instantiate(prefabInUse, posInUse, rotation);

        GameObject prizeGameObj = null;
        if (prefabInUse != cEventsManager.GetEventGameObject())
        {
            //Only create prize quest indicator for non-event prizes as there are two stageprizes for event prizes
            //and we need to attach particles based on points x and y in event prizes.
            CreateQuestIndicatorIfQuestPrize(prizeInstance);
        }

        prizeGameObj = prizeInstance.transform.gameObject;

        // For the current event prize, the particle position is taken from its first child instead
        // of the root.
        if (prefabInUse.name == cEventsManager.GetCurrentEventPrizeName())
        {
            prizeGameObj = prizeInstance.transform.GetChild(0).gameObject;
        }

        // center.y + extents.y is the top of the renderer bounds, so the particles start on top of
        // the prize; the target needs a Renderer.
        Vector3 newPos = new Vector3(prizeGameObj.transform.position.x, prizeGameObj.GetComponent<Renderer>().bounds.center.y + prizeGameObj.GetComponent<Renderer>().bounds.extents.y, prizeGameObj.transform.position.z);
        var prizeParticles = GameObject.Instantiate(coinRefData.pfx_prizeSpawn, newPos, rotation);
        prizeParticles.transform.parent = prizeInstance.transform;

        // Registration uses the chosen prefab, so a saved table later restores the prize through
        // GetPrefab by that prefab's name.
        RegisterSpawn(prefabInUse, prizeInstance);
        cAudio.PlaySound(cAudio.Sound.prizeDrop);
        return prizeInstance;
    }

    private static void CreateQuestIndicatorIfQuestPrize(GameObject prizeGO)
    {
        // Prizes without pOriginalPrizeState get an error log and no indicator.
        pOriginalPrizeState originalPrize = prizeGO.GetComponent<pOriginalPrizeState>();
        if (originalPrize == null)
        {
            Debug.LogError("pOriginalPrizeState is not added on object");
            return;
        }
        // Quest status depends on the current table id together with the prize's id and color.
        var isQuestPrize = cPrizeData.IsImportantPrize(cMasterPrefs.Instance.TableId, originalPrize.id, originalPrize.color);
        if (isQuestPrize)
        {
            // The indicator prefab is loaded from Resources on each call and given the prize's
            // transform.
            var indclatorGOPrefab = Resources.Load("QuestPrizeIndicatorPrefab");
            var indicatorGO = GameObject.Instantiate(indclatorGOPrefab) as GameObject;
            indicatorGO.GetComponent<QuestPrizeIndicator>().Initialize(prizeGO.transform);
        }
    }

    //Also creates a clone..  
    //A basic morph will morph a basic coin into another coin..
    public static GameObject MorphSpawn(
        GameObject coinPrefab, bool edgeSpawn = false,
        bool magnetSpawn = false)
    {
        // Gathers basic coins on the active table, destroys one at random and spawns coinPrefab at
        // its position. The old list entry keeps a destroyed instance, which later compares equal
        // to null and is skipped here and in TickZombies.
        List<mTableInstance> small = new List<mTableInstance>();
        List<mTableInstance> tableItems_active = null;
        if (cTable.IsOceanTable())
        {
            tableItems_active = gSimulation.tableItems_Ocean;
        }
        else if (cTable.IsJungleTable())
        {
            tableItems_active = gSimulation.tableItems_Jungle;
        }
        foreach (var ins in tableItems_active)
        {
            // Entries whose objects were destroyed stay in the list; Unity's null check skips
            // them.
            if (ins.instance == null)
                continue;

            var p = ins.instance.transform.position;
            // Every candidate must lie inside the edgeSpawn x range and at or beyond
            // edgeSpawnMinZ.
            if (p.x < gSimulation.edgeSpawnMinX || p.x > gSimulation.edgeSpawnMaxX || p.z < gSimulation.edgeSpawnMinZ)
                continue;

            // Only items registered under the name Basic, which GetPrefab maps to coinSmall, can
            // be morphed.
            if (ins.prefabName == "Basic")
            {
                // edgeSpawn takes priority and also requires z of at least edgeSpawnZ. Otherwise
                // magnetSpawn restricts candidates to a fixed box; with neither flag only the
                // outer bounds apply.
                if (edgeSpawn)
                {
                    if (p.z < gSimulation.edgeSpawnZ)
                    {
                        continue;
                    }
                }
                else if (magnetSpawn)
                {
                    if (p.x < -4f || p.x > -1.8f || p.z > 5.3f || p.z < 4.1f)
                    {
                        continue;
                    }
                }

                small.Add(ins);
            }
        }

        if (small.Count == 0)
        {
            return null;
        }

        // The int overload of Random.Range excludes the upper bound, so any index in small can be
        // picked.
        int ind = Random.Range(0, small.Count);
        GameObject targetGo = small[ind].instance;
        var pos = targetGo.transform.position;
        // Destroy takes effect at the end of the frame; only the position is needed, and it was
        // read beforehand.
        GameObject.Destroy(targetGo);

        Quaternion rot = Quaternion.Euler(0f, 0f, 0f);
        return DoSpawn(coinPrefab, pos, rot);
    }

    public static void SpawnWellcomeBackAward(int count)
    {
        // Places count spin tokens at random table points; each raises spinTokenCount through
        // RegisterSpawn, with no check against maxSpinToken.
        for(int i=0;i<count;i++)
        {
            TableSpawn(coinRefData.spinToken);
        }
    }

    //Primitive random spawn on table
    public static GameObject TableSpawn(GameObject coinPrefab)
    {
        // x spans -4.4 to -1.3 and z spans -0.1 to 4.3 at height 1.2; a roll of 0.5 on both gives
        // (-2.85, 1.2, 2.1).
        Vector3 spawnPos = new Vector3();
        spawnPos.y = 1.2f;
        float x = Random.value;
        spawnPos.x = -4.4f + x * 3.1f;
        float z = Random.value;
        spawnPos.z = -0.1f + z * 4.4f;
        var rot = Quaternion.Euler(0f, 0f, 0f);
        return DoSpawn(coinPrefab, spawnPos, rot);
    }

    /// <summary>
    /// Shared instantiate-and-register path; removeAudio strips eCoinLand so silently placed coins
    /// make no landing sound.
    /// </summary>
    public static GameObject DoSpawn(GameObject prefab, Vector3 pos, Quaternion rot, bool removeAudio = false)
    {
        GameObject spawnedCoin = GameObject.Instantiate(prefab, pos, rot);

        if(removeAudio)
        {
            //Remove the landing sounds...
            eCoinLand comp = spawnedCoin.GetComponent<eCoinLand>();
            if(comp != null)
            {
                GameObject.Destroy(spawnedCoin.GetComponent<eCoinLand>());
            }
        }

        RegisterSpawn(prefab, spawnedCoin);
        return spawnedCoin;
    }

    public static void RegisterSpawn(GameObject prefab, GameObject instance)
    {
        // Stores the prefab's name and tag, not the instance's, in the active table's list. If
        // neither table is active nothing is stored, but the counters below are still updated.
        mTableInstance ti = new mTableInstance();
        ti.prefabName = prefab.name;
        ti.instance = instance;
        ti.tag = prefab.tag;
        if (cTable.IsOceanTable())
        {
            gSimulation.tableItems_Ocean.Add(ti);
        }
        else if (cTable.IsJungleTable())
        {
            gSimulation.tableItems_Jungle.Add(ti);
        }

        // Counters only rise here. The tags are checked in order, so magnetCoin and spinToken
        // never reach isSpecialCoin.
        if (ti.tag == "magnetCoin")
        {
            magnetSpawned = true;
        }
        else if (ti.tag == "spinToken")
        {
            gSimulation.spinTokenCount++;
        }
        else if (isSpecialCoin(ti.tag))
        {
            gSimulation.tableSpecialCoinCount++;
        }
    }

    public static void LoadSavedSpawns()
    {
        // Picks the saved item list for the active table; a null list is logged as an error and
        // nothing is spawned.
        List<mTableItemState> tableItemsList = null;
        if (cTable.IsOceanTable())
        {
            tableItemsList = cMasterPrefs.Instance.OceanTableItems;
        }
        else if (cTable.IsJungleTable())
        {
            tableItemsList = cMasterPrefs.Instance.JungleTableItems;
        }


        if (tableItemsList != null)
        {
            LoadSpawnsOnTable(tableItemsList);
            cAudio.UpdateMusic();
        }
        else
            Debug.LogError("Table items not found for tableId : " + cMasterPrefs.Instance.TableId);
    }

    //Do preload of small coin...
    public static GameObject GetCacheCoinGO()
    {
        // Creates one inactive small-coin clone parked at (100, 100, 100) and reuses it as the
        // template for later basic coins. Clones of an inactive object start inactive, which is
        // why callers activate them.
        if (cachedCoinObject == null)
        {
            cachedCoinObject = GameObject.Instantiate(coinRefData.coinSmall);
            cachedCoinObject.transform.position = Vector3.one * 100f;
            cachedCoinObject.SetActive(false);
        }

        return cachedCoinObject;
    }

    private static void LoadSpawnsOnTable(List<mTableItemState> tableItemsList)
    {
        // Rebuilds each saved item at its stored pose; names GetPrefab cannot map return null and
        // are skipped.
        foreach (var ti in tableItemsList)
        {
            var prefab = GetPrefab(ti.prefabName);
            if (prefab == null)
            {
                continue;
            }

            GameObject go = null;
            if (ti.prefabName == "Basic")
            {
                //Always cache the basic coin... Save memory allocation by just setting active..
                go = GameObject.Instantiate(GetCacheCoinGO(), ti.GetPosition(), ti.GetRotation());
                go.SetActive(true);
            }
            else
            {
                go = GameObject.Instantiate(prefab, ti.GetPosition(), ti.GetRotation());
            }


            //Remove specific audio..
            eCoinLand comp = go.GetComponent<eCoinLand>();
            // Restored items lose their eCoinLand component, so reloading the table plays no
            // landing sounds.
            if (comp != null)
            {
                GameObject.Destroy(go.GetComponent<eCoinLand>());
            }

            // The current event prize is registered only while the event is valid, and the scene's
            // event particles are then shown. Otherwise it is still instantiated but left out of
            // the table list and counters.
            if (prefab.name == cEventsManager.GetCurrentEventPrizeName())
            {
                if (cEventsManager.IsEventValid())
                {
                    RegisterSpawn(prefab, go);
                    cEventsManager.ShowEventParticlesInScene();
                }
            }
            else
            {
                RegisterSpawn(prefab, go);
            }

        }
    }

    public static void DropTapCoin(Vector3 dropPoint)
    {
        // Tap drops use a fixed 22.5 degree yaw and the cached coin template, then activate the
        // clone.
        Quaternion rot = Quaternion.Euler(0f, 22.5f, 0f);

        //Use Get cached coin obj ...
        GameObject spawnedCoin = GameObject.Instantiate(GetCacheCoinGO(), dropPoint, rot);
        spawnedCoin.SetActive(true);
        pCoinState state = spawnedCoin.GetComponent<pCoinState>();
        state.canPlaySound = true;
        // The vertical speed comes from gSimulation.dropVelcotityY.
        spawnedCoin.GetComponent<Rigidbody>().velocity = new Vector3(0f, gSimulation.dropVelcotityY, 0f);

        // Registered under coinSmall rather than the cached clone, so the stored name and tag are
        // the prefab's, the same as for other small coins.
        RegisterSpawn(coinRefData.coinSmall, spawnedCoin);

        cBanker.DoTapCoinDropCalculations();
        // Refreshing lastDropStamp reopens the idle window checked in TickSpawns.
        lastDropStamp = Time.time;
    }

    public static void SpawnDefaultTable()
    {
        if (coinRefData == null)
        {
            coinRefData = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
        }

        // Lays 50 small coins in rows 0.7 apart at a fixed height. Six rows of six run from (-1.1,
        // 5) toward negative x and z, followed by rows of 5, 5 and 4 shifted left by half a step
        // or a full step.
        Quaternion rot = Quaternion.Euler(0f, 22.5f, 0f);
        float y = -0.6859702f;

        float startX = -1.1f;
        float startZ = 5f;
        float step = 0.70f;
        float x = startX;
        float z = startZ;
        var prefab = coinRefData.coinSmall;
        for (int i = 0; i < 6; i++)
        {
            //1. 6 x 6
            for (int j = 0; j < 6; j++)
            {
                Vector3 pos = new Vector3(x, y, z);
                // removeAudio true keeps the initial layout silent.
                DoSpawn(prefab, pos, rot, true);
                x -= step;
            }

            z -= step;
            x = startX;
        }

        // next 5...
        x -= step / 2f;
        for (int j = 0; j < 5; j++)
        {
            Vector3 pos = new Vector3(x, y, z);
            DoSpawn(prefab, pos, rot, true);
            x -= step;
        }

        //next 5...
        z -= step;
        // The second row of five sits one step closer at z = 0.1 and also starts at x = -1.45.
        x = startX - step / 2f; //also move over to the left..

        for (int j = 0; j < 5; j++)
        {
            Vector3 pos = new Vector3(x, y, z);
            DoSpawn(prefab, pos, rot, true);
            x -= step;
        }

        //next 4...
        z -= step;
        // The last row of four sits at z = -0.6 and starts at x = -1.8.
        x = startX - step; //also move over to the left..

        for (int j = 0; j < 4; j++)
        {
            Vector3 pos = new Vector3(x, y, z);
            DoSpawn(prefab, pos, rot, true);
            x -= step;
        }
    }

    /// <summary>
    /// Maps a saved prefab name to its reference. Prize names come in two forms, letter suffixes a,
    /// b, c and Prize_id_color with 0, 1, 2, both selecting the color index of the same prefab
    /// collections. Unknown names are logged and return null.
    /// </summary>
    public static GameObject GetPrefab(string prefabName)
    {
        if (coinRefData == null)
        {
            coinRefData = GameObject.Find("InactiveReferences").GetComponent<pInactiveReferences>();
        }

        GameObject prefab = null;
        switch (prefabName)
        {
            case "Basic": prefab = coinRefData.coinSmall; break;
            case "Bonus": prefab = coinRefData.coinTypeBonus; break;
            case "XP": prefab = coinRefData.coinTypeXP; break;
            case "Magnet": prefab = coinRefData.coinTypeMagnet; break;
            case "Karma": prefab = coinRefData.coinTypeKarma; break;
            case "Blitz": prefab = coinRefData.coinTypeBlitz; break;
            case "Comet": prefab = coinRefData.coinTypeComet; break;
            case "Portal": prefab = coinRefData.coinTypeSidePortal; break;
            case "Prize": prefab = coinRefData.coinTypePrize; break;
            case "Premium": prefab = coinRefData.coinTypePremium; break;
            case "Jester": prefab = coinRefData.coinTypeJoker; break;
            case "Burnt": prefab = coinRefData.coinTypeBurnt; break;
            case "SpinToken": prefab = coinRefData.spinToken; break;

            case "1_candy_a": prefab = coinRefData.prizeOne[0]; break;
            case "2_puppy_a": prefab = coinRefData.prizeTwo[0]; break;
            case "3_boomBox_a": prefab = coinRefData.prizeThree[0]; break;
            case "4_chocolates_a": prefab = coinRefData.prizeFour[0]; break;
            case "5_penguin_a": prefab = coinRefData.prizeFive[0]; break;
            case "6_clock_a": prefab = coinRefData.prizeSix[0]; break;
            case "7_panda_a": prefab = coinRefData.prizeSeven[0]; break;
            case "8_car_a": prefab = coinRefData.prizeEight[0]; break;
            case "9_monkey_a": prefab = coinRefData.prizeNine[0]; break;
            case "10_jester_a": prefab = coinRefData.prizeTen[0]; break;

            case "1_candy_b": prefab = coinRefData.prizeOne[1]; break;
            case "2_puppy_b": prefab = coinRefData.prizeTwo[1]; break;
            case "3_boomBox_b": prefab = coinRefData.prizeThree[1]; break;
            case "4_chocolates_b": prefab = coinRefData.prizeFour[1]; break;
            case "5_penguin_b": prefab = coinRefData.prizeFive[1]; break;
            case "6_clock_b": prefab = coinRefData.prizeSix[1]; break;
            case "7_panda_b": prefab = coinRefData.prizeSeven[1]; break;
            case "8_car_b": prefab = coinRefData.prizeEight[1]; break;
            case "9_monkey_b": prefab = coinRefData.prizeNine[1]; break;
            case "10_jester_b": prefab = coinRefData.prizeTen[1]; break;

            case "1_candy_c": prefab = coinRefData.prizeOne[2]; break;
            case "2_puppy_c": prefab = coinRefData.prizeTwo[2]; break;
            case "3_boomBox_c": prefab = coinRefData.prizeThree[2]; break;
            case "4_chocolates_c": prefab = coinRefData.prizeFour[2]; break;
            case "5_penguin_c": prefab = coinRefData.prizeFive[2]; break;
            case "6_clock_c": prefab = coinRefData.prizeSix[2]; break;
            case "7_panda_c": prefab = coinRefData.prizeSeven[2]; break;
            case "8_car_c": prefab = coinRefData.prizeEight[2]; break;
            case "9_monkey_c": prefab = coinRefData.prizeNine[2]; break;
            case "10_jester_c": prefab = coinRefData.prizeTen[2]; break;

            case "Prize_1_0": prefab = coinRefData.prizeOne[0]; break;
            case "Prize_2_0": prefab = coinRefData.prizeTwo[0]; break;
            case "Prize_3_0": prefab = coinRefData.prizeThree[0]; break;
            case "Prize_4_0": prefab = coinRefData.prizeFour[0]; break;
            case "Prize_5_0": prefab = coinRefData.prizeFive[0]; break;
            case "Prize_6_0": prefab = coinRefData.prizeSix[0]; break;
            case "Prize_7_0": prefab = coinRefData.prizeSeven[0]; break;
            case "Prize_8_0": prefab = coinRefData.prizeEight[0]; break;
            case "Prize_9_0": prefab = coinRefData.prizeNine[0]; break;
            case "Prize_10_0": prefab = coinRefData.prizeTen[0]; break;

            case "Prize_1_1": prefab = coinRefData.prizeOne[1]; break;
            case "Prize_2_1": prefab = coinRefData.prizeTwo[1]; break;
            case "Prize_3_1": prefab = coinRefData.prizeThree[1]; break;
            case "Prize_4_1": prefab = coinRefData.prizeFour[1]; break;
            case "Prize_5_1": prefab = coinRefData.prizeFive[1]; break;
            case "Prize_6_1": prefab = coinRefData.prizeSix[1]; break;
            case "Prize_7_1": prefab = coinRefData.prizeSeven[1]; break;
            case "Prize_8_1": prefab = coinRefData.prizeEight[1]; break;
            case "Prize_9_1": prefab = coinRefData.prizeNine[1]; break;
            case "Prize_10_1": prefab = coinRefData.prizeTen[1]; break;

            case "Prize_1_2": prefab = coinRefData.prizeOne[2]; break;
            case "Prize_2_2": prefab = coinRefData.prizeTwo[2]; break;
            case "Prize_3_2": prefab = coinRefData.prizeThree[2]; break;
            case "Prize_4_2": prefab = coinRefData.prizeFour[2]; break;
            case "Prize_5_2": prefab = coinRefData.prizeFive[2]; break;
            case "Prize_6_2": prefab = coinRefData.prizeSix[2]; break;
            case "Prize_7_2": prefab = coinRefData.prizeSeven[2]; break;
            case "Prize_8_2": prefab = coinRefData.prizeEight[2]; break;
            case "Prize_9_2": prefab = coinRefData.prizeNine[2]; break;
            case "Prize_10_2": prefab = coinRefData.prizeTen[2]; break;

            case "potion": prefab = coinRefData.potion; break;

            case "coins_25": prefab = coinRefData.coin25; break;

            default: Debug.Log("Attempt to load unknown prefab name:" + prefabName); break;
        }

        //Check for the event game object..
        if (prefabName == cEventsManager.GetCurrentEventPrizeName())
        {
            prefab = cEventsManager.GetEventGameObject();
        }

        return prefab;
    }

    public static void TutorialSpecialSpawn(
        GameObject prefab, Vector3 position, Vector3 rotation)
    {
        // Tutorial spawns keep the landing sound and add the same spawn effect and sound that
        // random special spawns use.
        GameObject go = DoSpawn(prefab, position, Quaternion.Euler(rotation), false);
        var spawnEffect = GameObject.Instantiate(coinRefData.pfx_special_spawn, go.transform.position, Quaternion.Euler(0f, 0f, 0f));
        spawnEffect.transform.parent = go.transform;
        cAudio.PlaySound(cAudio.Sound.specialAppear);
    }

    public static void MagnetSpawn()
    {
    }


    /// <summary>
    /// Turns surplus small coins into zombies when the active table holds enough live items, at
    /// most once per zombieCheckInterval.
    /// </summary>
    public static void TickZombies()
    {
        // Checks at most once every zombieCheckInterval, counting the active table's list.
        if (Time.time - zombieCheckStamp < gSimulation.zombieCheckInterval)
        {
            return;
        }

        zombieCheckStamp = Time.time;

        List<mTableInstance> smalls = new List<mTableInstance>();
        int tableCount = 0;
        // Unlike the other lookups, any table that is not ocean uses the jungle list. Only live
        // instances are counted, and those tagged smallCoin become candidates.
        foreach (var m in cTable.IsOceanTable() ? gSimulation.tableItems_Ocean : gSimulation.tableItems_Jungle)
        {
            if (m.instance != null)
            {
                if (m.tag == "smallCoin")
                {
                    smalls.Add(m);
                }

                tableCount++;
            }
        }

        if (tableCount < gSimulation.zombieTrigger)
        {
            return;
        }

        //Spawn n-x zombies only....
        int amount = smalls.Count - gSimulation.zombieLeaveCoins;
        if (amount <= 0)
        {
            return;
        }

        List<GameObject> zombifyList = new List<GameObject>();
        // Removing each pick from smalls keeps the picks distinct.
        for (int i = 0; i < amount; i++)
        {
            int ind = UnityEngine.Random.Range(0, smalls.Count);
            zombifyList.Add(smalls[ind].instance);
            smalls.RemoveAt(ind);
        }

        // Hands the picks to ZombieHelper, then hides any warning that is showing.
        helper.Zombify(zombifyList);
        HideZombieWarning();
    }

    /// <summary>
    /// The eight tags counted toward tableSpecialCoinCount; bonus and magnet coins and spin tokens
    /// are not among them.
    /// </summary>
    public static bool isSpecialCoin(string tag)
    {
        return tag == "premiumCoin"
            || tag == "xpCoin"
            || tag == "karmaCoin"
            || tag == "prizeCoin"
            || tag == "blitzCoin"
            || tag == "jokerCoin"
            || tag == "portalCoin"
            || tag == "cometCoin";
    }

    public static bool zombieWarningShown = false;
    /// <summary>
    /// Shows the warning only while it is not already shown. The coroutine runs on cHud.refs
    /// because a static class cannot start coroutines itself, and it hides the warning after 3
    /// seconds.
    /// </summary>
    public static void ShowZombieWarning()
    {
        if(!zombieWarningShown)
        {
            zombieWarningShown = true;
            NGUITools.SetActiveSelf(helper.zombieWarning, true);
            cHud.refs.StartCoroutine(waitAndHideZombieWarning());
        }
    }

    /// <summary>
    /// Clearing the flag lets ShowZombieWarning show the warning again.
    /// </summary>
    private static void HideZombieWarning()
    {
        if(zombieWarningShown)
        {
            zombieWarningShown = false;
            NGUITools.SetActiveSelf(helper.zombieWarning, false);
        }

    }

    private static IEnumerator waitAndHideZombieWarning()
    {
        yield return new WaitForSeconds(3f);
        HideZombieWarning();
    }

    /// <summary>
    /// Set by Initialize from coinRefData.zombieHelper; it holds the warning object and performs
    /// zombification.
    /// </summary>
    private static ZombieHelper helper = null;
    /// <summary>
    /// Time of the last zombie check; 0 lets the first check run once Time.time reaches the
    /// interval.
    /// </summary>
    public static float zombieCheckStamp = 0f;

    /// <summary>
    /// Highest valid index into pdzZ, which has two entries.
    /// </summary>
    private const int maxPrizeDropZoneIndex = 1;
    /// <summary>
    /// z position for every first-session prize drop.
    /// </summary>
    private const float firstSessionPrizePos = 4.5f;

    
    /// <summary>
    /// Set by DoPrizeSpawn and read by AddPrize; only the most recent prize's values are kept.
    /// </summary>
    private static GameObject currentPrize;
    private static Vector3 currentPrizePos;
    private static Vector3 currentPrizeRot;

    private static Dictionary<string, int> kp;

    /// <summary>
    /// Inactive template created by GetCacheCoinGO.
    /// </summary>
    private static UnityEngine.GameObject cachedCoinObject = null;
}
