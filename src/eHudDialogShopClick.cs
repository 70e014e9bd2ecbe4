/*
 * Closes the current dialog and opens the shop with the main menu as both sender and back target.
 * offerWallOpen sets isFreeShopRedirect, which makes the back key leave the free shop straight to
 * the main menu.
 */
using UnityEngine;

public class eHudDialogShopClick : MonoBehaviour
{
    public bool offerWallOpen = false;

    private void OnClick()
    {
        cShop.isFreeShopRedirect = offerWallOpen;

        cHudDialogs.CloseDialog();
        cUI.redirectOnCloseUI = cUI.UI.mainMenu;
        cUI.sender = cUI.UI.mainMenu;
        cUI.SetUI(cUI.UI.shop);
    }
}
