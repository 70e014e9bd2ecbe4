/*
 * Hides the gold bar dialog and opens the shop snapped to the gold bar tab, with the slot machine
 * recorded as the screen to return to on close.
 */
using UnityEngine;

public class eMoreGoldBarDialogOKClick : MonoBehaviour
{
    void OnClick()
    {
        cSlot.HideMoreGoldBarDialog();
        cShop.SetCameraSnap(ShopCameraSnapTabs.snapGoldBar);
        cUI.redirectOnCloseUI = cUI.UI.slotMachine;
        cUI.sender = cUI.UI.slotMachine;
        cUI.SetUI(cUI.UI.shop);
    }
}
