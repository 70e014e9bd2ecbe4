/*
 * A click opens the free shop UI through cShop.
 */
using UnityEngine;

public class eOpenOfferWall : MonoBehaviour
{
    void OnClick()
    {
        cShop.ShowFreeShopUI();
    }
}
