/*
 * Opens the shop snapped to the bucks tab, recording the coin lab as both the sender and the
 * screen to return to.
 */
using UnityEngine;

public class eShopRedirect : MonoBehaviour
{
    #region Private methods

    private void OnClick()
    {
        cUI.redirectOnCloseUI = cUI.UI.coinLab;
        cShop.SetCameraSnap(ShopCameraSnapTabs.snapBucks);
        cUI.sender = cUI.UI.coinLab;
        cUI.SetUI(cUI.UI.shop);
    }
    #endregion
}
