/*
 * Holds the labels for current bonus coins and party bucks.
 */
using UnityEngine;

public class pQuestCardBottomBarReferences : MonoBehaviour
{
    public UILabel currentBonusCoins;
    public UILabel currentPartyBucks;
}
