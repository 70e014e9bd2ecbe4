/*
 * Scrolls the shop camera to the inspector-set tab, ignoring clicks while the free shop is open.
 */
using UnityEngine;

public class eTopItemClicked : MonoBehaviour
{

    public ShopCameraSnapTabs snapToTab;

    void OnClick()
    {
        if (cShop.isFreeShopOpen)
            return;
        cShop.SetCameraSnap(snapToTab);
        cShop.SnapCameraToTab();
    }
}
