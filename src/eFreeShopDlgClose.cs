using UnityEngine;

/// <summary>
/// Hides the free shop dialog together with its blocker.
/// </summary>
public class eFreeShopDlgClose : MonoBehaviour
{
    public GameObject freeShopDlg;
    public GameObject FreeShopBlocker;

    void OnClick()
    {
        NGUITools.SetActive(freeShopDlg, false);
        NGUITools.SetActive(FreeShopBlocker, false);
    }
}
