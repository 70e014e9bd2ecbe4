/*
 * Hides the event sale offer dialog and starts the bundle purchase.
 */
using UnityEngine;

public class eHudBuyEventClick : MonoBehaviour 
{
    private void OnClick()
	{
        cHudDialogs.HideEventSaleOfferDialog();
        cShop.BuyBBundle();
	}
}
