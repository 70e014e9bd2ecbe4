/*
 * Holds three colored firework objects for each of three sets: the default set, the Quest set and
 * the Slot set, all assigned in the inspector.
 */
using UnityEngine;

public class pFireworksReferences : MonoBehaviour
{
    public GameObject purpleFireworks;
    public GameObject redFireworks;
    public GameObject yellowFireworks;

    public GameObject purpleFireworksQuest;
    public GameObject redFireworksQuest;
    public GameObject yellowFireworksQuest;

    public GameObject purpleFireworksSlot;
    public GameObject redFireworksSlot;
    public GameObject yellowFireworksSlot;
}
