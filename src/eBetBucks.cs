/*
 * Each click steps the bucks bet factor index and has cSlot apply the new bet.
 */
using UnityEngine;

public class eBetBucks : MonoBehaviour
{

    void OnClick()
    {
        cSlot.betBucksFactorIndex++;
        cSlot.UpdateBetBucks();
    }
}
