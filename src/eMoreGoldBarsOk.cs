/*
 * Closes the slot screen and opens the shop on the gold bar or bucks tab, recording the slot
 * machine as sender and as the return screen. Clicks are ignored while the slot is spinning.
 */
using UnityEngine;

public class eMoreGoldBarsOk : MonoBehaviour
{
    /// <summary>
    /// Values other than 0 and 1 make every click do nothing.
    /// </summary>
    public int type;//1 for bucks, 0 for gold

    void OnClick()
    {
        if (cSlot.isSpinning)
            return;
        if (type == 0)
        {
            cSlot.OnClose();
            cShop.SetCameraSnap(ShopCameraSnapTabs.snapGoldBar);
            cUI.redirectOnCloseUI = cUI.UI.slotMachine;
            cUI.sender = cUI.UI.slotMachine;
            cUI.SetUI(cUI.UI.shop);
        }
        else if (type == 1)
        {
            cSlot.OnClose();
            cShop.SetCameraSnap(ShopCameraSnapTabs.snapBucks);
            cUI.redirectOnCloseUI = cUI.UI.slotMachine;
            cUI.sender = cUI.UI.slotMachine;
            cUI.SetUI(cUI.UI.shop);
        }
    }
}
