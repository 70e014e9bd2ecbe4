/*
 * Closes the current HUD dialog, then starts the cShop purchase that matches the inspector-set
 * bundle type; a type outside the four checked values only closes the dialog.
 */
using UnityEngine;

public class eBuyBundle : MonoBehaviour
{
    public BundleType type;

    public void OnClick()
    {
        cHudDialogs.CloseDialog();
       
        if (type == BundleType.iBundle)
        {
            cShop.BuyIBundle();
        }
        if (type == BundleType.eBundle)
        {
            cShop.BuyEBundle();
        }
        if (type == BundleType.bBundle)
        {
            cShop.BuyBBundle();
        }
        if (type == BundleType.sBundle)
        {
            cShop.BuyStarterBundle();
        }
    }
}
