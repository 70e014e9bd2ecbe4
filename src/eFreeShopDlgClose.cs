using UnityEngine;

/// <summary>
/// Hides the free shop dialog together with its blocker, and clears the id of the video dialog.
/// </summary>
public class eFreeShopDlgClose : MonoBehaviour
{
    public GameObject freeShopDlg;
    public GameObject FreeShopBlocker;

    void OnClick()
    {
        NGUITools.SetActive(freeShopDlg, false);
        NGUITools.SetActive(FreeShopBlocker, false);
        if (cHudDialogs.currentDialogId == mHudDialogs.DialogId.videoNotAvailable || cHudDialogs.currentDialogId == mHudDialogs.DialogId.rewardNotAvailable)
            cHudDialogs.currentDialogId = mHudDialogs.DialogId.none;
    }
}
