/*
 * Plays a timed burst of random firework explosions from three prefabs. Initialize loads the
 * default prefabs from the FireworksReferences object. The quest or slot flag, set before
 * StartFireworks, swaps in themed prefabs and a different spawn area, and StopFireworks restores
 * the defaults and clears both flags. TickFireWorks does the spawning and has to be called
 * repeatedly while a burst runs.
 */
using UnityEngine;


public static class cFireworks
{
    static bool doFireworks;
    /// <summary>
    /// Filled by Initialize; refs must be set before StartFireworks or StopFireworks swaps these
    /// prefabs.
    /// </summary>
    static GameObject[] explosions = new GameObject[3]; //Here are the prefabs
    static float randDelay;
    static float lastStamp;
    static float startTime;
    public static bool isQuestFireWork = false;
    public static bool isSlotFireWork = false;

    static pFireworksReferences refs;
    public static void Initialize()
    {
        refs = GameObject.Find("FireworksReferences").GetComponent<pFireworksReferences>();
        explosions[0] = refs.purpleFireworks;
        explosions[1] = refs.redFireworks;
        explosions[2] = refs.yellowFireworks;
    }

    public static void StartFireworks()
    {
        //Further check for shaman/temple or quest/mini game fireworks
        if (isQuestFireWork)
        {
            explosions[0] = refs.purpleFireworksQuest;
            explosions[1] = refs.redFireworksQuest;
            explosions[2] = refs.yellowFireworksQuest;
        }
        if (isSlotFireWork)
        {
            // If both flags are set, the slot prefabs win because they are assigned last.
            explosions[0] = refs.purpleFireworksSlot;
            explosions[1] = refs.redFireworksSlot;
            explosions[2] = refs.yellowFireworksSlot;
        }
        doFireworks = true;
        startTime = Time.time;
    }



    public static void StopFireworks()
    {
        if (isQuestFireWork || isSlotFireWork)
        {
            explosions[0] = refs.purpleFireworks;
            explosions[1] = refs.redFireworks;
            explosions[2] = refs.yellowFireworks;
        }
        isQuestFireWork = false;
        isSlotFireWork = false;
        doFireworks = false;
    }
    public static void TickFireWorks()
    {
        if (doFireworks)
        {
            // A burst ends by itself 12 seconds after StartFireworks, but only StopFireworks
            // clears the flags and restores the default prefabs.
            if (Time.time - startTime > 12f)
            {
                doFireworks = false;
                return;
            }


            if (Time.time - lastStamp > (randDelay))
            {
                if (isQuestFireWork)
                {
                    Vector3 pos = new Vector3(Random.Range(-1.8f, 1.8f), Random.Range(-3.5f, 1.4f), -1.5f);
                    // The integer Random.Range picks index 0, 1 or 2, since its upper bound is
                    // exclusive.
                    GameObject.Instantiate(explosions[Random.Range(0, explosions.Length)], pos, Quaternion.Euler(0, 0, 0));
                }
                else if (isSlotFireWork)
                {
                    Vector3 pos = new Vector3(Random.Range(-0.5f, 0.7f), Random.Range(-0.9f, 0.5f), -1.5f);
                    GameObject.Instantiate(explosions[Random.Range(0, explosions.Length)], pos, Quaternion.Euler(0, 0, 0));
                }
                else
                {
                    Vector3 pos = new Vector3(Random.Range(-16f, -5f), Random.Range(-10f, 5f), 0);
                    GameObject.Instantiate(explosions[Random.Range(0, explosions.Length)], pos, Quaternion.Euler(0, 0, 0));
                }
                cAudio.PlaySound(cAudio.Sound.fireWork);
                // The next gap is drawn between 0.2 and 0.8 seconds, so a 12 second burst gives
                // roughly 15 to 60 explosions.
                randDelay = Random.Range(0.2f, 0.8f);
                lastStamp = Time.time;
            }
        }
    }
}
