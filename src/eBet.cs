/*
 * Each click steps the slot's gold bet factor index, then has cSlot recompute the bet.
 */
using UnityEngine;

public class eBet : MonoBehaviour
{

    void OnClick()
    {
        cSlot.betGoldFactorIndex++;
        cSlot.UpdateBet();
    }
}
