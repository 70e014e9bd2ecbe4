/*
 * Closes the event sale offer dialogue when its object is clicked.
 */
using UnityEngine;

public class eEventSaleCloseClicked : MonoBehaviour
{
    void OnClick()
    {
        cHudDialogs.HideEventSaleOfferDialog();
    }
}
